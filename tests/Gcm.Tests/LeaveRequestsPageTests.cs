/*
 * Drives the leave requests grid over HTTP. It checks the listing with guard and leave type texts
 * looked up from tb_gcm and tb_tipo_folga, sorting and paging, adding, editing and deleting a row,
 * refusing an empty description, and opening the form of a clicked row. The constructor runs
 * before each fact, empties the three tables, requests first, and seeds two guards and two leave
 * types.
 */
using System.Linq;
using Xunit;

namespace Gcm.Tests
{
    /// <summary>
    /// Consulta_de_Solicita__o_de_F_rias_Folgas.aspx, the leave requests grid.
    /// </summary>
    public class LeaveRequestsPageTests
    {
        private const string Url = "Consulta_de_Solicita__o_de_F_rias_Folgas.aspx";

        public LeaveRequestsPageTests()
        {
            Site.Sql("DELETE FROM tb_solicitacao_ferias");
            Site.Sql("DELETE FROM tb_gcm");
            Site.Sql("DELETE FROM tb_tipo_folga");
            Site.Sql("INSERT INTO tb_gcm (GCM_ID, GCM_RE_MATRICULA, GCM_GUERRA, GCM_NOME) VALUES (1, 1001, 'SILVA', 'JOAO DA SILVA'), (2, 1002, 'SOUZA', 'MARIA SOUZA')");
            Site.Sql("INSERT INTO tb_tipo_folga (TIPFOL_ID, TIPFOL_DESCRICAO) VALUES (1, 'FERIAS'), (2, 'FOLGA ABONADA')");
        }

        [Fact]
        public void ListsRequestsWithGuardAndLeaveTypeTextsSortsAndPages()
        {
            // For i from 1 to 11, 2 - i % 2 gives 1 for odd i and 2 for even i, so guard and leave
            // type alternate between the two seeded ids, and the descriptions run from 'pedido b'
            // ('a' + 1) to 'pedido l' ('a' + 11).
            for (int i = 1; i <= 11; i++)
                Site.Sql("INSERT INTO tb_solicitacao_ferias (SOL_ID_GCM, SOL_DESCRICAO, SOL_TIPO_FOLGA, SOL_DATA_TERMINO) VALUES (@0, @1, @0, '2026-01-20')", 2 - i % 2, "pedido " + (char)('a' + i));
            Site Page = new Site().Open(Url);
            Assert.Equal(10, Page.GridRows().Count);
            // Skip(2).Take(3) passes over the first two cells and reads the guard as
            // registration/nickname/name, then the description, then the leave type.
            Assert.Equal(new[] { "1001/SILVA/JOAO DA SILVA", "pedido b", "FERIAS" }, Page.GridRows()[0].Skip(2).Take(3));

            // After two clicks on the column 3 sort header, the assertion expects 'pedido l' on
            // top, the highest description.
            Page.PostBack("Grid1$Header$GridColumn3_Sort").PostBack("Grid1$Header$GridColumn3_Sort");
            Assert.Equal("pedido l", Page.GridRows()[0][3]);

            Page.PostBack("Grid1$Pager$Next");
            // Ten rows fill the first page, so in that order the second page holds only the
            // eleventh, 'pedido b'.
            Assert.Equal(new[] { "pedido b" }, Page.GridRows().Select(Row => Row[3]));
        }

        [Fact]
        public void AddsEditsAndDeletesARequest()
        {
            Site Page = new Site().Open(Url).GridInsert("GridColumn2_ComboBox", "2", "GridColumn3", "ferias", "GridColumn4_ComboBox", "1",
                "GridColumn5$dateInput", "05/01/26", "GridColumn6$dateInput", "20/01/26", "GridColumn7_ComboBox", "2");
            // The combo values come back as texts: guard 2 shows as SOUZA and leave type 1 as
            // FERIAS, and the status chosen as 2 shows as APROVADA.
            Assert.Equal(new[] { "1002/SOUZA/MARIA SOUZA", "ferias", "FERIAS", "05/01/26", "20/01/26", "APROVADA" }, Page.GridRows().Single().Skip(2).Take(6));

            Page.GridUpdate(0, "GridColumn3", "ferias de janeiro", "GridColumn6$dateInput", "25/01/26");
            Assert.Equal(new[] { "1002/SOUZA/MARIA SOUZA", "ferias de janeiro", "FERIAS", "05/01/26", "25/01/26", "APROVADA" }, Page.GridRows().Single().Skip(2).Take(6));

            Page.PostBack("Grid1$Item0$DeleteColumn");
            Assert.Empty(Page.GridRows());
            // The count proves the delete reached the table and not just the grid; COUNT(*) comes
            // back as a long, hence 0L.
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM tb_solicitacao_ferias"));
        }

        [Fact]
        public void RefusesARequestWithoutDescription()
        {
            Site Page = new Site().Open(Url).GridInsert("GridColumn6$dateInput", "20/01/26");
            Assert.Equal(new[] { "SOL_DESCRICAO não pode ser vazio!" }, Page.Texts("labError"));
            // After the refusal, the posted date must be written back into the insert row's
            // editor, and nothing is stored.
            Assert.Contains("value=\"20/01/26\" name=\"Grid1$Insert$GridColumn6$dateInput\"", Page.Html);
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM tb_solicitacao_ferias"));
        }

        [Fact]
        public void OpensTheFormOfTheClickedRequest()
        {
            Site.Sql("INSERT INTO tb_solicitacao_ferias (SOL_DESCRICAO, SOL_DATA_TERMINO) VALUES ('um', '2026-01-20'), ('dois', '2026-01-20')");
            object Id = Site.Scalar("SELECT MAX(SOL_ID) FROM tb_solicitacao_ferias");
            // Item1 is the second grid row, and the script the page writes must carry that
            // request's id, read here as MAX(SOL_ID).
            Site Page = new Site().Open(Url).PostBack("Grid1$Item1$GridColumn8");
            Assert.Contains("NavigateTargetByReference('Cadastro_de_Solicita__o_de_F_rias_e_Folgas.aspx?Param_ID_SOLICITACAO=" + Id + "','WindowHome'", Page.Html);
        }
    }
}
