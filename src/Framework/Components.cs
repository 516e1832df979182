namespace COMPONENTS.Data
{
    using System;
    using System.Globalization;

    /// <summary>
    /// The text kinds share one value.
    /// </summary>
    public enum FieldType
    {
        ANSI = 0,
        STRING = 0,
        String = 0,
        Text = 0,
        Memo = 0,
        Binary,
        Boolean,
        DateTime,
        Decimal,
        Integer,
        Long
    }

    /// <summary>
    /// A date held as text, written in a given format.
    /// </summary>
    public class DateField
    {
        private string Name;
        private string Value;

        public DateField(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }

        /// <summary>
        /// Empty when the text is not a date.
        /// </summary>
        public string GetFormattedValue(string Format)
        {
            DateTime Date;
            if (DateTime.TryParse(Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out Date))
                return Date.ToString(Format, CultureInfo.InvariantCulture);
            return "";
        }
    }
}
