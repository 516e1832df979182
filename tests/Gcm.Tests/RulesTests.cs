/*
 * Unit checks, without the running site, of the helpers the pages use to write SQL literals, apply
 * display masks and format dates.
 */
using COMPONENTS.Data;
using Xunit;
using zentatro;
using zentatro.DataAccess;

namespace Gcm.Tests
{
    public class RulesTests
    {
        [Fact]
        public void ToSqlQuotesTextAndWritesOtherTypesAsLiterals()
        {
            DataAccessObject Dao = new DataAccessObject("gcm");
            // Quotes are doubled and the backslash escaped, so d'agua \ x becomes 'd''agua \\ x'.
            Assert.Equal("'d''agua \\\\ x'", Dao.ToSql("d'agua \\ x", FieldType.ANSI));
            Assert.Equal("42", Dao.ToSql("42", FieldType.Long));
            // A Long is written bare, but a pattern like %4% passed as Integer stays quoted.
            Assert.Equal("'%4%'", Dao.ToSql("%4%", FieldType.Integer));
            Assert.Equal("NULL", Dao.ToSql(System.DBNull.Value, FieldType.Text));
            // PoeColAspas wraps a name in backticks and doubles any backtick inside it.
            Assert.Equal("`a``b`", Dao.PoeColAspas("a`b"));
        }

        [Fact]
        public void MasksFillNumbersFromTheRightAndTextFromTheLeft()
        {
            Assert.Equal("123.456.789-01", Mask.ApplyMask("12345678901", "999.999.999-99", "TEXT"));
            // NUMBER masks fill from the right: 123456 in 9999/99 gives 1234/56, and 42 stays 42
            // with no padding.
            Assert.Equal("1234/56", Mask.ApplyMask("123456", "9999/99", "NUMBER"));
            Assert.Equal("42", Mask.ApplyMask("42", "9999999999", "NUMBER"));
            // TEXT masks fill from the left: 1234 in 999-99 gives 123-4, a value longer than the
            // mask comes back unchanged, and @! upper-cases.
            Assert.Equal("123-4", Mask.ApplyMask("1234", "999-99", "TEXT"));
            Assert.Equal("1234567", Mask.ApplyMask("1234567", "999-99", "TEXT"));
            Assert.Equal("ZELO D'AGUA", Mask.ApplyMask("zelo d'agua", "@!", "TEXT"));
        }

        [Fact]
        public void DateFieldWritesTheFormatOrNothing()
        {
            Assert.Equal("05/03/19", new DateField("", new System.DateTime(2019, 3, 5).ToString()).GetFormattedValue("dd/MM/yy"));
            // An empty value formats to an empty string.
            Assert.Equal("", new DateField("", "").GetFormattedValue("dd/MM/yyyy"));
        }
    }
}
