/*
 * Drives the staff courses listing page end to end, seeding and reading the tb_cursos_colaborador
 * table directly through Site's static SQL helpers and driving the page through a Site instance's
 * postbacks. Each test opens the page, posts back grid commands (sort, filter, insert, update,
 * delete, row click) and checks the rendered grid rows or the page HTML.
 */
using System.Linq;
using Xunit;

namespace Gcm.Tests
{
    /// <summary>
    /// TB_CURSOS_COLABORADOR_Listagem.aspx, the staff courses grid.
    /// </summary>
    public class CoursesPageTests
    {
        private const string Url = "TB_CURSOS_COLABORADOR_Listagem.aspx";

        /// <summary>
        /// xUnit builds a new instance for every test, so this empties the table before each one
        /// and keeps seeded rows from leaking between tests.
        /// </summary>
        public CoursesPageTests()
        {
            Site.Sql("DELETE FROM tb_cursos_colaborador");
        }

        [Fact]
        public void ListsSortsAndFiltersCourses()
        {
            Site.Sql("INSERT INTO tb_cursos_colaborador (CUR_ID_COLABORADOR, CUR_CURSO, CUR_ANO_INICIO, CUR_CARGA_HORARIA) VALUES (1, 'DIREITO PENAL', '2024-03-01', 40), (2, 'PRIMEIROS SOCORROS', NULL, 20), (1, 'DIREITOS HUMANOS', '2023-02-01', 20)");
            Site Page = new Site().Open(Url);
            // Skip(2) passes over the two leading cells; the date '2024-03-01' is expected to
            // render as month/year "03/2024", and a NULL text or end date as "".
            Assert.Equal(new[] { "1", "DIREITO PENAL", "", "03/2024", "", "40" }, Page.GridRows()[0].Skip(2).Take(6));

            Page.PostBack("Grid1$Header$GridColumn3_Sort");
            Assert.Equal(new[] { "DIREITO PENAL", "DIREITOS HUMANOS", "PRIMEIROS SOCORROS" }, Page.GridRows().Select(Row => Row[3]));

            Page.PostBack("Grid1$Filter$GridColumn3_Filter", "Grid1$Filter$GridColumn3_FilterText", "DIREITO", "Grid1$Filter$GridColumn3_FilterFunction", "Contains");
            Assert.Equal(new[] { "DIREITO PENAL", "DIREITOS HUMANOS" }, Page.GridRows().Select(Row => Row[3]));

            // This filter stacks on the name filter: PRIMEIROS SOCORROS also has 20 hours but was
            // already dropped, leaving only DIREITOS HUMANOS.
            Page.PostBack("Grid1$Filter$GridColumn7_Filter", "Grid1$Filter$GridColumn7_FilterText", "20", "Grid1$Filter$GridColumn7_FilterFunction", "EqualTo");
            Assert.Equal(new[] { "DIREITOS HUMANOS" }, Page.GridRows().Select(Row => Row[3]));
        }

        [Fact]
        public void AddsEditsAndDeletesACourse()
        {
            Site Page = new Site().Open(Url).GridInsert("GridColumn2", "7", "GridColumn3", "TIRO DEFENSIVO", "GridColumn4", "ACADEMIA",
                "GridColumn5$dateInput", "05/2025", "GridColumn7", "16", "GridColumn8", "SP", "GridColumn9", "SANTOS");
            Assert.Equal(new[] { "7", "TIRO DEFENSIVO", "ACADEMIA", "05/2025", "", "16", "SP", "SANTOS" }, Page.GridRows().Single().Skip(2).Take(8));

            // Row 0 is the only row; this sets the end month and changes the hours from 16 to 20.
            Page.GridUpdate(0, "GridColumn6$dateInput", "11/2025", "GridColumn7", "20");
            Assert.Equal(new[] { "7", "TIRO DEFENSIVO", "ACADEMIA", "05/2025", "11/2025", "20", "SP", "SANTOS" }, Page.GridRows().Single().Skip(2).Take(8));

            Page.PostBack("Grid1$Item0$DeleteColumn");
            Assert.Empty(Page.GridRows());
            // COUNT(*) comes back as a long, so 0L is needed for Equal to match.
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM tb_cursos_colaborador"));
        }

        [Fact]
        public void OpensTheFormOfTheClickedCourse()
        {
            Site.Sql("INSERT INTO tb_cursos_colaborador (CUR_CURSO) VALUES ('UM'), ('DOIS')");
            object Id = Site.Scalar("SELECT MAX(CUR_ID) FROM tb_cursos_colaborador");
            // Item1 is the second grid row; the test expects it to carry the larger CUR_ID, which
            // must appear in the navigation script.
            Site Page = new Site().Open(Url).PostBack("Grid1$Item1$GridColumn10");
            Assert.Contains("NavigateTargetByReference('TB_CURSOS_COLABORADOR.aspx?Param_CUR_ID=" + Id + "','WindowHome'", Page.Html);
        }
    }
}
