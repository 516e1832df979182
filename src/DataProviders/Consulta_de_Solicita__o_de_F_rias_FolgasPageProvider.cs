/*
 * Builds the provider of a page whose grid lists tb_solicitacao_ferias rows together with a text
 * from tb_gcm and a description from tb_tipo_folga, and the lookups behind the grid's three combo
 * filters. Columns 2 and 4 read their choices from those two tables with LIKE queries, and column
 * 7 filters a fixed list in memory.
 */
namespace zentatro.DataProviders
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Telerik.Web.UI;
    using zentatro.DataPages;

    public class Consulta_de_Solicita__o_de_F_rias_FolgasPageProvider : GeneralPageProvider
    {
        public Consulta_de_Solicita__o_de_F_rias_FolgasPageProvider(GeneralDataPage Page) : base(Page)
        {
            // This provider is separate from MainProvider but uses the same Dao, so the grid reads
            // this table whatever table the page itself names.
            GeneralDataProvider Requests = new GeneralDataProvider(MainProvider.DataProvider.Dao, "tb_solicitacao_ferias");
            // Each row gains GCM_TEXTO, the same text the column 2 combo shows. LEFT JOIN keeps
            // requests that have no match; their extra columns come back NULL.
            Requests.JoinedColumns = GCM_Display + " AS GCM_TEXTO, `TIPFOL_DESCRICAO`";
            Requests.Joins = "LEFT JOIN `tb_gcm` ON `GCM_ID` = `SOL_ID_GCM` LEFT JOIN `tb_tipo_folga` ON `TIPFOL_ID` = `SOL_TIPO_FOLGA`";
            // The constructor built the commands before JoinedColumns and Joins were set, so
            // without this second call the grid's SELECT would lack the joins and both extra
            // columns.
            Requests.PrepareSelectCountCommands();
            Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider = new GeneralGridProvider(Page, Requests);
        }

        public GeneralGridProvider Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider { get; private set; }

        #region COMBOS

        /// <summary>
        /// Under MySQL's CONCAT, a NULL in any of the three columns makes the whole text NULL.
        /// </summary>
        private const string GCM_Display = "CONCAT(`GCM_RE_MATRICULA`, '/', `GCM_GUERRA`, '/', `GCM_NOME`)";

        /// <summary>
        /// The situations of a request.
        /// </summary>
        private static DataTable Situacoes()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("Value");
            Table.Columns.Add("DISPLAY_FIELD");
            Table.Rows.Add("1", "SOLICITADA");
            Table.Rows.Add("2", "APROVADA");
            Table.Rows.Add("3", "REPROVADA");
            return Table;
        }

        private DataTable Lookup(string Sql, string Name, object Value)
        {
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            Parameters.Add(Name, Value);
            return MainProvider.DataProvider.Dao.ExecuteQuery(Sql, Parameters);
        }

        /// <summary>
        /// Fills the combo with the rows whose text holds what was typed; all of them come at once.
        /// </summary>
        private bool FillCombo(RadComboBox Combo, DataTable Rows, string ValueField)
        {
            // Adds every row it is given; the narrowing by typed text happens in the caller's
            // query or, for column 7, in memory.
            foreach (DataRow Row in Rows.Rows)
                Combo.Items.Add(new RadComboBoxItem(Row["DISPLAY_FIELD"].ToString(), Row[ValueField].ToString()));
            return true;
        }

        private DataRow FirstRow(DataTable Rows)
        {
            return Rows.Rows.Count > 0 ? Rows.Rows[0] : null;
        }

        public bool FillGrid1_GridColumn2_ComboBox(RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            // The typed text may match anywhere in the display text, e.g. "12" finds "123/X/Y",
            // and % or _ typed by the user still act as LIKE wildcards.
            return FillCombo(Combo, Lookup("SELECT `GCM_ID`, " + GCM_Display + " AS DISPLAY_FIELD FROM `tb_gcm` WHERE " + GCM_Display + " LIKE @Text ORDER BY DISPLAY_FIELD", "@Text", "%" + Text + "%"), "GCM_ID");
        }

        public DataRow Grid1_GridColumn2_ComboBox_GetComboItem(string Value)
        {
            return FirstRow(Lookup("SELECT `GCM_ID`, " + GCM_Display + " AS DISPLAY_FIELD FROM `tb_gcm` WHERE `GCM_ID` = @Value", "@Value", Value));
        }

        public bool FillGrid1_GridColumn4_ComboBox(RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            return FillCombo(Combo, Lookup("SELECT `TIPFOL_ID`, `TIPFOL_DESCRICAO` AS DISPLAY_FIELD FROM `tb_tipo_folga` WHERE `TIPFOL_DESCRICAO` LIKE @Text ORDER BY DISPLAY_FIELD", "@Text", "%" + Text + "%"), "TIPFOL_ID");
        }

        public DataRow Grid1_GridColumn4_ComboBox_GetComboItem(string Value)
        {
            return FirstRow(Lookup("SELECT `TIPFOL_ID`, `TIPFOL_DESCRICAO` AS DISPLAY_FIELD FROM `tb_tipo_folga` WHERE `TIPFOL_ID` = @Value", "@Value", Value));
        }

        public bool FillGrid1_GridColumn7_ComboBox(RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            DataTable Rows = Situacoes();
            // Contains is case-sensitive, so the typed text is uppercased to meet the uppercase
            // labels: "prov" keeps APROVADA and REPROVADA and drops SOLICITADA. Select() returns
            // an array, so removing rows inside the loop does not disturb it.
            foreach (DataRow Row in Rows.Select().Where(Row => !Row["DISPLAY_FIELD"].ToString().Contains(Text.ToUpper())))
                Rows.Rows.Remove(Row);
            return FillCombo(Combo, Rows, "Value");
        }

        public DataRow Grid1_GridColumn7_ComboBox_GetComboItem(string Value)
        {
            // Compares as text: "2" gives the APROVADA row, and a value not in the list gives
            // null.
            return Situacoes().Select().FirstOrDefault(Row => Row["Value"].ToString() == Value);
        }

        #endregion
    }
}
