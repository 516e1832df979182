/*
 * Exercises the Repeater list pages over HTTP with rows written straight into their tables. It
 * covers label masks and date formats, searches, the numbered pager, opening and deleting a
 * clicked row, the media handler links of the notes and files lists, and an empty list when the
 * view right is withheld. Rows reads each row's id and serves most facts.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Gcm.Tests
{
    /// <summary>
    /// The Repeater list pages: each row's masks and formats, search, paging, opening a row,
    /// deleting it, a withheld view right, and the media of the notes and files lists.
    /// </summary>
    public class ListPagesTests
    {
        private const string Rows = "Repeater1_ctl\\d+_Label(3|4)_\\d+";

        [Fact]
        public void NotesListShowsDatesAndPicturesAndSearchesWithAnApostrophe()
        {
            // A small file starting with the GIF header gives note 7 a picture to serve.
            File.WriteAllText(Path.Combine(Site.Folder, "App_Data", "nota.gif"), "GIF89a");
            Site.Sql("DELETE FROM tb_nota_culpa");
            Site.Sql("INSERT INTO tb_nota_culpa (NOTA_ID, NOTA_DATA, N_NOTA, NOTA_TRANSGRESSAO, NOTA_DOC_FOTO) VALUES (7, '2019-03-05', 'N7', 'atraso d''agua', 'App_Data/nota.gif'), (8, '2020-01-02', 'N8', 'falta', NULL)");
            Site Page = new Site().Open("Consultas_de_Nota_de_Puni__es.aspx");
            Assert.Equal(new[] { "05/03/19", "02/01/20" }, Page.Texts("Repeater1_ctl\\d+_Label(6|7)_\\d+"));
            // Counting the pieces of a split on the image tag, minus one, counts the tags: note 7
            // has one, and the NULL of note 8 yields none.
            Assert.Equal(1, Page.Html.Split(new[] { "<img src=\"/MediaHandler.axd?key=" }, System.StringSplitOptions.None).Length - 1);
            Page.PostBack("Button1", "txtPesquisa", "d'ag");
            Assert.Equal(new[] { "7" }, Page.Texts(Rows));

            string Picture = System.Text.RegularExpressions.Regex.Match(Page.Html, "<img src=\"/(MediaHandler.axd[^\"]*)\"").Groups[1].Value;
            // The src is HTML-encoded in the page, so it is decoded before the handler is asked
            // for the file's contents.
            Page.Open(System.Web.HttpUtility.HtmlDecode(Picture));
            Assert.Equal("GIF89a", Page.Html);

            // Targets lists the open buttons in row order, so index 1 is the second note; Site
            // doesn't follow redirects, so the answer's Location is checked.
            Page.Open("Consultas_de_Nota_de_Puni__es.aspx").PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button3")[1]);
            Assert.Equal("/Cadastro_Nota_de_Puni__es.aspx", Page.Location);
        }

        [Fact]
        public void ProceedingsListPagesMasksOpensAndDeletesTheClickedRow()
        {
            Site.Sql("DELETE FROM tb_proc_disc_prel");
            // seq_1_to_40 yields 1 to 40, giving ids 1..40 and registrations 202401..202440.
            Site.Sql("INSERT INTO tb_proc_disc_prel (PROC_ID, PROC_RE_MATRICULA, PROC_PARTE) SELECT seq, 202400 + seq, CONCAT('parte ', seq) FROM seq_1_to_40");
            Site Page = new Site().Open("Consulta_de_Procedimento_Disciplinar_Preliminar.aspx");
            // Registration 202401 shows as 2024/01, the split the number mask makes in RulesTests.
            Assert.Equal("2024/01", Page.Texts("Repeater1_ctl\\d+_Label(9|10)_\\d+")[0]);
            Assert.Equal(15, Page.Texts(Rows).Count);

            // Fifteen rows per page put page 3 at 31: the last page shows 31 to 40, Button8 leaves
            // it at 31, Button2 steps to 16, Button1 to 1 and Button5 to 31.
            Page.PostBack("__Pager1__Button9");
            Assert.Equal(new[] { "31", "40" }, new[] { Page.Texts(Rows).First(), Page.Texts(Rows).Last() });
            Page.PostBack("__Pager1__Button8");
            Assert.Equal("31", Page.Texts(Rows).First());
            Page.PostBack("__Pager1__Button2");
            Assert.Equal("16", Page.Texts(Rows).First());
            Page.PostBack("__Pager1__Button1");
            Assert.Equal("1", Page.Texts(Rows).First());
            Page.PostBack("__Pager1__Button5");
            Assert.Equal("31", Page.Texts(Rows).First());
            // Among 1..40 only 'parte 4' and 'parte 40' contain this text, so the ids are 4 and
            // 40.
            Page.PostBack("Button1", "txtPesquisa", "parte 4");
            Assert.Equal(new[] { "4", "40" }, Page.Texts(Rows));

            Page.PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button3")[1]);
            Assert.Equal("/Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx?Param_ID_PROC=40", Page.Location);
            Page.PostBack("Button7");
            Assert.Equal("/Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx?Param_ID_PROC=", Page.Location);
            // Deleting the first filtered row, id 4, must keep the search in force, leaving id 40
            // shown and 39 rows in the table.
            Page.PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button5")[0]);
            Assert.Equal(new[] { "40" }, Page.Texts(Rows));
            Assert.Equal(39L, Site.Scalar("SELECT COUNT(*) FROM tb_proc_disc_prel"));

            Page.PostBack("", "__EVENTARGUMENT", "AjaxRequestFromTheMainPanelOfThePage|TargetControl:Repeater1$ctl01$Button3|x");
            Assert.Equal(new[] { "40" }, Page.Texts(Rows));
        }

        [Fact]
        public void GcmListMasksTheCpfAndOpensTheClickedGuard()
        {
            Site.Sql("DELETE FROM tb_gcm");
            Site.Sql("INSERT INTO tb_gcm (GCM_ID, GCM_NOME, GCM_GUERRA, GCM_RG, GCM_CPF) VALUES (5, 'joao', 'silva', NULL, '12345678901'), (6, 'maria', 'souza', '1', '98765432100')");
            Site Page = new Site().Open("Listagem_Geral_de_GCM.aspx");
            Assert.Equal(new[] { "123.456.789-01", "987.654.321-00" }, Page.Texts("Repeater1_ctl\\d+_Label(21|22)_\\d+"));
            Page.PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button2")[0]);
            // Opening a guard gives no redirect; the page writes a navigation script carrying the
            // first row's id, 5.
            Assert.Contains("NavigateTargetByReference('Cadastro_GCM.aspx?Param_id=5','WindowHome', { Modal: false, Center: false });", Page.Html);
        }

        [Fact]
        public void FilesListLinksToTheAddressOpensAndDeletesTheClickedFile()
        {
            Site.Sql("DELETE FROM file_proc_disc_prel");
            Site.Sql("INSERT INTO file_proc_disc_prel (ID_FILE, PROC_ID, URL) VALUES (3, 1, 'https://example.org/a.pdf'), (4, 1, 'https://example.org/b.pdf')");
            Site Page = new Site().Open("PROC_DISC_PREL_ARQUIVOS___CONSULTA.aspx");
            // The link text is the stored address, but its href points at the media handler; the
            // href is kept for later.
            string Link = System.Text.RegularExpressions.Regex.Match(Page.Html, "<a href=\"/(MediaHandler.axd[^\"]*)\">https://example.org/a.pdf</a>").Groups[1].Value;
            Page.PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button4")[1]);
            Assert.Equal("/ADD_Arquivos.aspx?Param_ID_FILE=4", Page.Location);
            Page.Open(System.Web.HttpUtility.HtmlDecode(Link));
            // The handler answers with a redirect to the stored address, which Site records
            // without following.
            Assert.Equal("https://example.org/a.pdf", Page.Location);

            Page.Open("PROC_DISC_PREL_ARQUIVOS___CONSULTA.aspx").PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button5")[0]);
            Assert.Equal(new[] { "4" }, Page.Texts(Rows));
        }

        [Fact]
        public void ElogiosListOpensTheClickedRow()
        {
            Site.Sql("DELETE FROM tb_elogios");
            Site.Sql("INSERT INTO tb_elogios (ID_ELOGIO, ELO_PORTARIA) VALUES (11, '1'), (12, '2')");
            Site Page = new Site().Open("TB_ELOGIOS_Repeater.aspx");
            Page.PostBack(Page.Targets("Repeater1\\$ctl\\d+\\$Button4")[1]);
            Assert.Equal("/TB_ELOGIOS.aspx?Param_ID_ELOGIO=12", Page.Location);
        }

        [Fact]
        public void AFormWhoseViewRightIsWithheldShowsAnEmptyList()
        {
            Site.Sql("DELETE FROM tb_proc_disc_prel");
            Site.Sql("INSERT INTO tb_proc_disc_prel (PROC_ID, PROC_PARTE) VALUES (1, 'joao')");
            try
            {
                // Insert, Update and Delete without View must empty the list; the finally removes
                // the file and waits for the seeded row to return, so later facts see the default
                // rights.
                SetRights("<appSettings><add key=\"Rights.23724\" value=\"Insert,Update,Delete\" /></appSettings>", 0);
            }
            finally
            {
                SetRights(null, 1);
            }
        }

        /// <summary>
        /// Writes the rights stand-in's file (or removes it), restarts the site and waits until the
        /// proceedings list shows the given number of rows.
        /// </summary>
        private static void SetRights(string Settings, int Expected)
        {
            string RightsFile = Path.Combine(Site.Folder, "App_Data", "rights.config");
            if (Settings == null)
                File.Delete(RightsFile);
            else
                File.WriteAllText(RightsFile, Settings);
            // Touching Web.config makes ASP.NET restart the application, so the rights file is
            // read again.
            File.SetLastWriteTimeUtc(Path.Combine(Site.Folder, "Web.config"), System.DateTime.UtcNow);
            int Shown = -1;
            // The restart takes time, so this polls every 500 ms for up to 60 tries, about 30
            // seconds; Shown starts at -1 so at least one request is made.
            for (int i = 0; i < 60 && Shown != Expected; i++)
            {
                Thread.Sleep(500);
                Shown = new Site().Open("Consulta_de_Procedimento_Disciplinar_Preliminar.aspx").Texts(Rows).Count;
            }
            Assert.Equal(Expected, Shown);
        }
    }
}
