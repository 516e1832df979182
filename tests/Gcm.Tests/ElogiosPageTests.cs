/*
 * Checks the commendations list page against rows written straight into tb_elogios: each row's
 * masked ordinance number, its date and its upper-cased nature, then a search with an apostrophe
 * and an AJAX postback, both of which must leave only the matching row.
 */
using System.Linq;
using Xunit;

namespace Gcm.Tests
{
    /// <summary>
    /// TB_ELOGIOS_Repeater.aspx, the commendations list.
    /// </summary>
    public class ElogiosPageTests
    {
        public ElogiosPageTests()
        {
            // The constructor runs before each fact, so every fact starts with an empty table.
            Site.Sql("DELETE FROM tb_elogios");
        }

        [Fact]
        public void ListsRowsWithTheirMasksAndDatesAndSearchesThem()
        {
            Site.Sql("INSERT INTO tb_elogios (ELO_PORTARIA, ELO_DATA, ELO_NATUREZA, ELO_DATA_FATO, ELO_RESUMO) VALUES ('12345', '2026-03-05', 'bravura', '2026-03-01', 'um'), ('54321', '2025-12-31', 'zelo d''agua', NULL, 'dois')");
            Site Page = new Site().Open("TB_ELOGIOS_Repeater.aspx");
            // Label[67] matches both Label6 and Label7 in one pattern, and the texts come back in
            // page order, so '12345' must show as 123-45.
            Assert.Equal(new[] { "123-45", "543-21" }, Page.Texts("Repeater1_ctl\\d+_Label[67]_\\d+"));
            Assert.Equal(new[] { "05/03/2026", "31/12/2025" }, Page.Texts("Repeater1_ctl\\d+_Label(9|10)_\\d+"));
            Assert.Equal(new[] { "BRAVURA", "ZELO D'AGUA" }, Page.Texts("Repeater1_ctl\\d+_Label1[23]_\\d+"));

            Page.PostBack("Button1", "txtPesquisa", "d'ag");
            Assert.Equal(new[] { "543-21" }, Page.Texts("Repeater1_ctl\\d+_Label[67]_\\d+"));

            // An empty event target with this argument imitates the page's AJAX request from the
            // open button of row ctl01, and the search filter must survive it.
            Page.PostBack("", "__EVENTARGUMENT", "AjaxRequestFromTheMainPanelOfThePage|TargetControl:Repeater1$ctl01$Button3|x");
            Assert.Equal(new[] { "543-21" }, Page.Texts("Repeater1_ctl\\d+_Label[67]_\\d+"));
        }
    }
}
