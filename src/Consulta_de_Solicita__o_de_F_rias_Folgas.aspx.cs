/*
 * Code-behind for a query page that lists rows in one Telerik RadGrid (Grid1) and lets the user
 * edit, insert, delete and open a row, with all data work handed to a page provider.
 * CreateProvider builds that provider, and GetGridProvider routes every grid event to its Grid1
 * sub-provider. Grid_NeedDataSource fetches one sorted page at a time. The update, insert and
 * delete handlers gather the row's values into hashtables and pass them to the provider, then
 * either merge its errors into PageErrors and cancel, or rebind and reposition the page.
 * InitializeAlias copies an item's field values into the public fields and the provider's
 * AliasVariables dictionary before validation runs.
 */
using System;
using System.Linq;

namespace zentatro.DataPages {
    
    
    /// <summary>
    /// Implementing IRequiresSessionState makes ASP.NET give this handler read/write access to
    /// session state.
    /// </summary>
    public class Consulta_de_Solicita__o_de_F_rias_Folgas : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Set by CreateProvider and read by almost every member, including GetGridProvider,
        /// InitializeAlias and the combo handlers, so it must exist before any grid event fires.
        /// </summary>
        protected zentatro.DataProviders.Consulta_de_Solicita__o_de_F_rias_FolgasPageProvider PageProvider;
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.ScriptManager MainScriptManager;
        
        protected System.Web.UI.WebControls.Label labModuleTitle;
        
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        /// <summary>
        /// The page's only grid; GetGridProvider and LoadItemFromGridControl recognise it by the ID
        /// string "Grid1", so renaming the control means changing those string checks too.
        /// </summary>
        protected Telerik.Web.UI.RadGrid Grid1;
        
        protected System.Web.UI.WebControls.Label labError;
        
        protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Each of these identity overrides returns a fixed literal and reads no request or page
        /// state.
        /// </summary>
        public override string FormID {
            get {
                return "23728";
            }
        }
        
        public override string TableName {
            get {
                return "tb_solicitacao_ferias";
            }
        }
        
        public override string DatabaseName {
            get {
                return "gcm";
            }
        }
        
        public override string PageName {
            get {
                return "Consulta_de_Solicita__o_de_F_rias_Folgas.aspx";
            }
        }
        
        public override string ProjectID {
            get {
                return "1E7059CF";
            }
        }
        
        /// <summary>
        /// Returns the text "false", not a bool, so any consumer has to compare strings.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }
        
        /// <summary>
        /// Fixed at false, so the PageInsert checks in OnInit and ClearFields always take their "no
        /// insert" branch.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// CanEdit, CanInsert and CanDelete call their validation methods on every read, so the
        /// results are not cached and can change within a request.
        /// </summary>
        public override bool CanEdit {
            get {
                return this.UpdateValidation();
            }
        }
        
        public override bool CanInsert {
            get {
                return this.InsertValidation();
            }
        }
        
        public override bool CanDelete {
            get {
                return this.DeleteValidation();
            }
        }
        
        public override bool CanView {
            get {
                return true;
            }
        }
        
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Passes this page into the provider. The call must come before any grid event or alias
        /// call, because those dereference PageProvider without a null check.
        /// </summary>
        public override void CreateProvider() {
            this.PageProvider = new zentatro.DataProviders.Consulta_de_Solicita__o_de_F_rias_FolgasPageProvider(this);
        }
        
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// Going back to page 0 and clearing DataSource makes Rebind raise Grid_NeedDataSource
        /// again, so rows are re-queried instead of taken from the previous binding.
        /// </summary>
        public override void GridRebind() {
            this.Grid1.CurrentPageIndex = 0;
            this.Grid1.DataSource = null;
            this.Grid1.Rebind();
        }
        
        /// <summary>
        /// AjaxPanel and ErrorLabel are assigned before base.OnInit runs. Both client calls are
        /// delayed by 100 ms through setTimeout and queued on the AJAX panel's response scripts.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            this.AjaxPanel = this.MainAjaxPanel;
            // InitializeClient is queued only on postbacks, while RegisterClientValidateScript is
            // queued on every request, first load included.
            if (this.IsPostBack) {
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
            this.ErrorLabel = this.labError;
            // PageInsert is always false, so this call always runs; DisableEnableContros has an
            // empty body here, so it changes no control.
            if ((this.PageInsert == false)) {
                this.DisableEnableContros(false);
            }
            base.OnInit(e);
        }
        
        /// <summary>
        /// Its only effect is to refresh the alias fields and the provider's AliasVariables from
        /// Item through InitializeAlias; no control values are written into Item.
        /// </summary>
        public override void UpdateItemFromControl(zentatro.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != FormStateEnum.ReadOnly) 
                        && this.IsPostBack)) {
            }
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// Builds an item from the provider. In ReadOnly state it uses the first record for the
        /// current PageNumber instead. When validation is requested, the order is aliases, then
        /// auxiliary tables (Query state only), then Validate, so validation sees the fresh
        /// aliases. The item's errors are added to PageErrors whether or not validation ran.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            zentatro.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.ReadOnly)) {
            }
            else {
                // The item from GetDataProviderItem is thrown away in this branch and replaced by
                // what the main provider selects; this can be null if nothing is found.
                Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, zentatro.DataProviders.FormPositioningEnum.First);
            }
            if (EnableValidation) {
                this.InitializeAlias(Item);
                if ((this.PageState == FormStateEnum.Query)) {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(Item);
            }
            // Guards the error merge, since the ReadOnly branch can yield a null item.
            if ((Item != null)) {
                this.PageErrors.Add(Item.Errors);
            }
            return Item;
        }
        
        public override void DefineMask() {
        }
        
        public override void DefineStartScripts() {
        }
        
        /// <summary>
        /// The body is empty, so the calls from OnInit, ClearFields and PageEdit have no effect on
        /// any control on this page.
        /// </summary>
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// Picks enable or disable from the page state. With PageInsert always false, ReadOnly
        /// disables and every other state enables, but both calls reach the empty
        /// DisableEnableContros.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if (ShouldClearFields) {
            }
            if (((this.PageInsert == false) 
                        && (this.PageState == FormStateEnum.ReadOnly))) {
                this.DisableEnableContros(false);
            }
            else {
                this.DisableEnableContros(true);
            }
        }
        
        public override void ShowInitialValues() {
        }
        
        /// <summary>
        /// Controls are enabled before base.PageEdit runs, so the base edit step already sees the
        /// enabled state.
        /// </summary>
        public override void PageEdit() {
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        public override void ShowFormulas() {
        }
        
        /// <summary>
        /// InitializePageContent is empty, so this reduces to the base call with Item.
        /// </summary>
        public override void DefinePageContent(zentatro.DataProviders.GeneralDataProviderItem Item) {
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Recomputes the eleven alias fields from Item and publishes them, together with the page
        /// itself, in a new AliasVariables dictionary. Any exception while reading or parsing a
        /// field, including a null Item, is caught per field, and that field falls back to 0, "" or
        /// a null date. One bad field therefore never blocks the others.
        /// </summary>
        public override void InitializeAlias(zentatro.DataProviders.GeneralDataProviderItem Item) {
            // A new dictionary is created on every call, which is why the Add calls below cannot
            // hit duplicate keys when this method runs more than once per request.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            try {
                // Parses the formatted text with the current culture and the default integer
                // style. For example, "42" gives 42, while text with a group separator such as
                // "1.234" throws FormatException and the field becomes 0.
                this.SOL_IDField = long.Parse(Item["SOL_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_IDField = 0;
            }
            try {
                this.SOL_ID_GCMField = long.Parse(Item["SOL_ID_GCM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_ID_GCMField = 0;
            }
            try {
                // String fields keep the formatted text exactly as given and fall back to "" on
                // any exception.
                this.SOL_DESCRICAOField = Item["SOL_DESCRICAO"].GetFormattedValue();
            }
            catch {
                this.SOL_DESCRICAOField = "";
            }
            try {
                this.SOL_TIPO_FOLGAField = long.Parse(Item["SOL_TIPO_FOLGA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_TIPO_FOLGAField = 0;
            }
            try {
                // Date text is parsed with the current culture, so day and month order follow that
                // culture. Text that cannot be parsed leaves the field as a null DateTime rather
                // than a default date.
                this.SOL_DATA_INICIOField = System.DateTime.Parse(Item["SOL_DATA_INICIO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_DATA_INICIOField = new System.Nullable<System.DateTime>();
            }
            try {
                this.SOL_DATA_TERMINOField = System.DateTime.Parse(Item["SOL_DATA_TERMINO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_DATA_TERMINOField = new System.Nullable<System.DateTime>();
            }
            try {
                this.SOL_RESUMOField = Item["SOL_RESUMO"].GetFormattedValue();
            }
            catch {
                this.SOL_RESUMOField = "";
            }
            try {
                this.SOL_SITUACAOField = long.Parse(Item["SOL_SITUACAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_SITUACAOField = 0;
            }
            try {
                this.SOL_DIASField = long.Parse(Item["SOL_DIAS"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_DIASField = 0;
            }
            try {
                this.SOL_DATA_TERMINO_REFField = System.DateTime.Parse(Item["SOL_DATA_TERMINO_REF"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_DATA_TERMINO_REFField = new System.Nullable<System.DateTime>();
            }
            try {
                this.SOL_DATA_INICIO_REFField = System.DateTime.Parse(Item["SOL_DATA_INICIO_REF"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.SOL_DATA_INICIO_REFField = new System.Nullable<System.DateTime>();
            }
            // Dictionary.Add throws ArgumentException on a repeated key. These eleven keys are
            // distinct, and the dictionary is new, so every Add succeeds.
            this.PageProvider.AliasVariables.Add("SOL_IDField", this.SOL_IDField);
            this.PageProvider.AliasVariables.Add("SOL_ID_GCMField", this.SOL_ID_GCMField);
            this.PageProvider.AliasVariables.Add("SOL_DESCRICAOField", this.SOL_DESCRICAOField);
            this.PageProvider.AliasVariables.Add("SOL_TIPO_FOLGAField", this.SOL_TIPO_FOLGAField);
            this.PageProvider.AliasVariables.Add("SOL_DATA_INICIOField", this.SOL_DATA_INICIOField);
            this.PageProvider.AliasVariables.Add("SOL_DATA_TERMINOField", this.SOL_DATA_TERMINOField);
            this.PageProvider.AliasVariables.Add("SOL_RESUMOField", this.SOL_RESUMOField);
            this.PageProvider.AliasVariables.Add("SOL_SITUACAOField", this.SOL_SITUACAOField);
            this.PageProvider.AliasVariables.Add("SOL_DIASField", this.SOL_DIASField);
            this.PageProvider.AliasVariables.Add("SOL_DATA_TERMINO_REFField", this.SOL_DATA_TERMINO_REFField);
            this.PageProvider.AliasVariables.Add("SOL_DATA_INICIO_REFField", this.SOL_DATA_INICIO_REFField);
            // The page instance itself is exposed under "BasePage", next to the scalar values.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Server command requests are handled only by the local command path; nothing extra is
        /// done for this page.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Builds the Grid1 provider's working item from the current grid row. It reuses the
        /// provider's existing Item when there is one and otherwise creates one. Then it sets
        /// relation fields, copies seven columns from GridData, sets aliases and optionally
        /// validates. Any other GridId returns null.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) {
            zentatro.DataProviders.GeneralDataProviderItem Item = null;
            if ((GridId == "Grid1")) {
                if ((this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.DataProvider.Item == null)) {
                    Item = this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GetDataProviderItem();
                }
                else {
                    Item = this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.DataProvider.Item;
                }
                this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.RaiseSetRelationFields(this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider, Item);
                // Only SOL_ID, SOL_ID_GCM, SOL_DESCRICAO, SOL_TIPO_FOLGA, SOL_DATA_INICIO,
                // SOL_DATA_TERMINO and SOL_SITUACAO are copied. SOL_RESUMO, SOL_DIAS and the two
                // _REF dates keep whatever the item already held.
                Item.SetFieldValue(Item["SOL_ID"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_ID"]);
                Item.SetFieldValue(Item["SOL_ID_GCM"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_ID_GCM"]);
                Item.SetFieldValue(Item["SOL_DESCRICAO"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_DESCRICAO"]);
                Item.SetFieldValue(Item["SOL_TIPO_FOLGA"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_TIPO_FOLGA"]);
                Item.SetFieldValue(Item["SOL_DATA_INICIO"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_DATA_INICIO"]);
                Item.SetFieldValue(Item["SOL_DATA_TERMINO"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_DATA_TERMINO"]);
                Item.SetFieldValue(Item["SOL_SITUACAO"], this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.GridData["SOL_SITUACAO"]);
                // Aliases are set on the grid provider after the copy, so validation below sees
                // the values just taken from GridData.
                this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.InitializeAlias(Item);
                if (EnableValidation) {
                    this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider.Validate(Item);
                }
            }
            return Item;
        }
        
        /// <summary>
        /// Hides grid UI to match the permissions. The command bar (add button) goes when insert is
        /// not allowed, column 0 when it is an edit column and update is not allowed, and the last
        /// column when it is a Delete button column and delete is not allowed.
        /// </summary>
        public override void setGridPerm() {
            if ((this.PageOperations.AllowInsert == false)) {
                this.Grid1.MasterTableView.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            }
            // The 'as' cast yields null when column 0 is not an edit column, and the null check
            // below then leaves that column visible.
            Telerik.Web.UI.GridEditCommandColumn column = (this.Grid1.Columns[0] as Telerik.Web.UI.GridEditCommandColumn);
            if (((column != null) 
                        && (this.PageOperations.AllowUpdate == false))) {
                this.Grid1.Columns[0].Visible = false;
            }
            // The count check comes before indexing Count - 1, so a grid with no columns never
            // reaches the Delete-column test.
            if (((this.Grid1.Columns.Count > 0) 
                        && (this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] is Telerik.Web.UI.GridButtonColumn))) {
                if (((((Telerik.Web.UI.GridButtonColumn)(this.Grid1.Columns[(this.Grid1.Columns.Count - 1)])).CommandName == "Delete") 
                            && (this.PageOperations.AllowDelete == false))) {
                    this.Grid1.Columns[(this.Grid1.Columns.Count - 1)].Visible = false;
                }
            }
        }
        
        /// <summary>
        /// Runs for every created item but acts only on editable items in edit mode. It adjusts the
        /// edit column width, then sets size, input mask and client validation attributes on four
        /// column editors. The direct casts need GridColumn1 and GridColumn3 to be text-box editors
        /// and GridColumn5 and GridColumn6 to be date editors; otherwise InvalidCastException is
        /// thrown.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if (((e.Item is Telerik.Web.UI.GridEditableItem) 
                        && e.Item.IsInEditMode)) {
                if (((this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn") 
                            && (this.PageOperations.AllowUpdate == true))) {
                    // Toggles the width on each call. A visible column at 20 px becomes 70 px;
                    // anything else, including a hidden column, is set to 20 px. So two edit items
                    // created in one pass end back at 20 px.
                    if (((this.Grid1.Columns[0].HeaderStyle.Width == System.Web.UI.WebControls.Unit.Pixel(20)) 
                                && this.Grid1.Columns[0].Visible)) {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(70);
                    }
                    else {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                    }
                }
                Telerik.Web.UI.GridEditableItem item = ((Telerik.Web.UI.GridEditableItem)(e.Item));
                System.Web.UI.WebControls.TextBox control = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn1"))).TextBoxControl;
                control.Width = System.Web.UI.WebControls.Unit.Pixel(29);
                // The mask has ten 9 placeholders, matching the length argument 10. The date masks
                // below use "dd/MM/yy", which is 8 characters, matching length 8.
                zentatro.Mask.SetMask(control, "9999999999", 10, true);
                // OnMaskBlur runs on leaving the field, and the isGrid attribute marks the input
                // as living inside a grid for client scripts.
                control.Attributes.Add("onblur", "OnMaskBlur();");
                control.Attributes.Add("isGrid", "true");
                this.ApplyMasks(control);
                control = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn3"))).TextBoxControl;
                control.Width = System.Web.UI.WebControls.Unit.Pixel(178);
                // These two attributes are read by the jQuery validationEngine attached at the end
                // of this method. funcCall names the client function GridColumn3_Validation, and
                // the message is the text shown when it fails.
                control.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn3_Validation]]");
                control.Attributes.Add("data-validation-message", "DESCRICAO não pode ser vazio!");
                Telerik.Web.UI.RadDatePicker dtPick = ((Telerik.Web.UI.GridDateTimeColumnEditor)(item.EditManager.GetColumnEditor("GridColumn5"))).PickerControl;
                dtPick.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                zentatro.Mask.SetMask(dtPick.DateInput, "dd/MM/yy", 8, false);
                dtPick.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                dtPick.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(dtPick.DateInput);
                dtPick = ((Telerik.Web.UI.GridDateTimeColumnEditor)(item.EditManager.GetColumnEditor("GridColumn6"))).PickerControl;
                dtPick.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // Only the GridColumn6 date gets a validation rule; the GridColumn5 date above has
                // just a mask.
                dtPick.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn6_Validation]]");
                dtPick.DateInput.Attributes.Add("data-validation-message", "DATA_TERMINO não pode ser vazio!");
                zentatro.Mask.SetMask(dtPick.DateInput, "dd/MM/yy", 8, false);
                dtPick.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                dtPick.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(dtPick.DateInput);
                // validationEngine is attached to #Grid1 after all editor attributes are set.
                // Because it is queued on the AJAX panel, it runs on the client once the partial
                // response has arrived.
                this.AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
                this.GridItemCreatedFinished(sender, e);
            }
        }
        
        /// <summary>
        /// Seeds a combo with a single known row. SelectedValue comes from the FieldValueName
        /// column, and the text from the DISPLAY_FIELD column, optionally passed through
        /// Crypt.Decripta first. The AllowFilter attribute is set to "False" even when row is null.
        /// </summary>
        private void PrepareCombo(Telerik.Web.UI.RadComboBox cbo, string FieldTextName, string FieldValueName, System.Data.DataRow row, bool AutoCryptDecript) {
            if ((row != null)) {
                cbo.SelectedValue = row[FieldValueName].ToString();
                if ((AutoCryptDecript == false)) {
                    cbo.Text = row["DISPLAY_FIELD"].ToString();
                }
                else {
                    cbo.Text = zentatro.Crypt.Decripta(row["DISPLAY_FIELD"].ToString());
                }
            }
            cbo.Attributes.Add("AllowFilter", "False");
        }
        
        /// <summary>
        /// Hides the pager's page-size picker and its label on pager items. For rows being edited,
        /// it preselects the three combo editors from the row's stored values by looking up each
        /// matching record through the page provider.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if ((e.Item is Telerik.Web.UI.GridPagerItem)) {
                Telerik.Web.UI.GridPagerItem pager = ((Telerik.Web.UI.GridPagerItem)(e.Item));
                Telerik.Web.UI.RadComboBox combo = ((Telerik.Web.UI.RadComboBox)(pager.FindControl("PageSizeComboBox")));
                combo.Visible = false;
                System.Web.UI.WebControls.Label label = ((System.Web.UI.WebControls.Label)(pager.FindControl("ChangePageSizeLabel")));
                label.Visible = false;
            }
            if (e.Item.IsInEditMode) {
                Telerik.Web.UI.GridEditableItem editItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
                // Insert rows are skipped; only existing rows are read here as a DataRowView, to
                // seed the combos with current values.
                if ((editItem is Telerik.Web.UI.IGridInsertItem == false)) {
                    Telerik.Web.UI.RadComboBox combo = ((Telerik.Web.UI.RadComboBox)(editItem.FindControl("GridColumn2_ComboBox")));
                    object v = ((System.Data.DataRowView)(e.Item.DataItem))["SOL_ID_GCM"];
                    // A database NULL reaches this point as DBNull.Value, not null. It passes the
                    // check and is handed on as an empty string from ToString().
                    if ((v != null)) {
                        // The combo's value comes from the GCM_ID column of the looked-up row and
                        // its text from that row's DISPLAY_FIELD column; column names in the text
                        // expression are quoted through Dao.PoeColAspas.
                        this.PrepareCombo(combo, "Concat( + \' \' + cast(" + this.Dao.PoeColAspas("GCM_RE_MATRICULA") + " as char)  , \'/\' , " + this.Dao.PoeColAspas("GCM_GUERRA") + " , \'/\' , " + this.Dao.PoeColAspas("GCM_NOME") + ")", "GCM_ID", this.PageProvider.Grid1_GridColumn2_ComboBox_GetComboItem(v.ToString()), false);
                    }
                    combo = ((Telerik.Web.UI.RadComboBox)(editItem.FindControl("GridColumn4_ComboBox")));
                    v = ((System.Data.DataRowView)(e.Item.DataItem))["SOL_TIPO_FOLGA"];
                    if ((v != null)) {
                        this.PrepareCombo(combo, "Concat( \' \' , " + this.Dao.PoeColAspas("TIPFOL_DESCRICAO") + ")", "TIPFOL_ID", this.PageProvider.Grid1_GridColumn4_ComboBox_GetComboItem(v.ToString()), false);
                    }
                    combo = ((Telerik.Web.UI.RadComboBox)(editItem.FindControl("GridColumn7_ComboBox")));
                    v = ((System.Data.DataRowView)(e.Item.DataItem))["SOL_SITUACAO"];
                    if ((v != null)) {
                        // The GridColumn7 combo takes its value from a column named "Value",
                        // unlike the two combos above, which use id columns.
                        this.PrepareCombo(combo, "DISPLAY_FIELD", "Value", this.PageProvider.Grid1_GridColumn7_ComboBox_GetComboItem(v.ToString()), false);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the three combo selections into newValues under their field names. This
        /// overwrites anything ExtractValues produced for those keys, so the provider gets the
        /// selected ids. Any other GridId leaves newValues unchanged.
        /// </summary>
        private void FillGridComboValues(string GridId, System.Collections.Hashtable newValues, Telerik.Web.UI.GridTableRow item) {
            Telerik.Web.UI.RadComboBox combo;
            if ((GridId == "Grid1")) {
                combo = ((Telerik.Web.UI.RadComboBox)(item.FindControl("GridColumn2_ComboBox")));
                newValues["SOL_ID_GCM"] = combo.SelectedValue;
                combo = ((Telerik.Web.UI.RadComboBox)(item.FindControl("GridColumn4_ComboBox")));
                newValues["SOL_TIPO_FOLGA"] = combo.SelectedValue;
                combo = ((Telerik.Web.UI.RadComboBox)(item.FindControl("GridColumn7_ComboBox")));
                newValues["SOL_SITUACAO"] = combo.SelectedValue;
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Handles grid commands. Insert and edit forms are kept mutually exclusive, only one row
        /// stays expanded, exports include every row, and for a data-row command the provider's
        /// current item is set from that row. The GridColumn8 command then opens the selected
        /// record in a window.
        /// </summary>
        protected void Grid1_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            // Opening an insert form closes any open edit forms.
            if ((e.CommandName == "InitInsert")) {
                grid.MasterTableView.ClearEditItems();
            }
            // Opening an edit form closes any open insert form.
            if ((e.CommandName == "Edit")) {
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if ((e.CommandName == "ExpandCollapse")) {
                // Collapses every other expanded row, so at most the clicked row stays expanded.
                foreach (Telerik.Web.UI.GridItem exploreItem in e.Item.OwnerTableView.Items) {
                    if (((exploreItem.Expanded == true) 
                                && (exploreItem != e.Item))) {
                        exploreItem.Expanded = false;
                    }
                }
            }
            if (((e.CommandName == "ExportToWord") 
                        || ((e.CommandName == "ExportToPdf") 
                        || ((e.CommandName == "ExportToExcel") 
                        || (e.CommandName == "ExportToCsv"))))) {
                // Paging is switched off and IgnorePaging set so the export contains all rows, not
                // just the visible page; the file opens in a new window.
                grid.AllowPaging = false;
                grid.ExportSettings.IgnorePaging = true;
                grid.ExportSettings.OpenInNewWindow = true;
            }
            // Only existing data rows are handled, and Cancel, Update and Insert are left to their
            // own handlers. For any other command, the row's values are collected into h and made
            // the provider's selected item.
            if (((e.Item is Telerik.Web.UI.GridDataItem) 
                        && (((e.Item is Telerik.Web.UI.GridDataInsertItem) == false) 
                        && ((e.CommandName != "Cancel") 
                        && ((e.CommandName != "Update") 
                        && (e.CommandName != "Insert")))))) {
                zentatro.DataProviders.GeneralGridProvider provider = this.GetGridProvider(grid);
                System.Collections.Hashtable h = new System.Collections.Hashtable();
                Telerik.Web.UI.GridDataItem dataItem = ((Telerik.Web.UI.GridDataItem)(e.Item));
                // A numeric CommandArgument selects the row at that index in the same table view;
                // for example "3" picks Items[3]. A non-numeric argument keeps the clicked row,
                // and an index beyond Items throws ArgumentOutOfRangeException.
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != ""))) {
                    int intCommandArgument = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out intCommandArgument)) {
                        dataItem = e.Item.OwnerTableView.Items[intCommandArgument];
                    }
                }
                dataItem.ExtractValues(h);
                // The display labels carry the record id in a "Value" attribute, so GCM_ID and
                // TIPFOL_ID come from there; a missing attribute stores null.
                System.Web.UI.WebControls.Label GCM_ID_Label = ((System.Web.UI.WebControls.Label)(dataItem["GridColumn2"].FindControl("GridColumn2_Label")));
                h["GCM_ID"] = GCM_ID_Label.Attributes["Value"];
                System.Web.UI.WebControls.Label TIPFOL_ID_Label = ((System.Web.UI.WebControls.Label)(dataItem["GridColumn4"].FindControl("GridColumn4_Label")));
                h["TIPFOL_ID"] = TIPFOL_ID_Label.Attributes["Value"];
                // Data keys are stored under the provider's alias for the field when one exists,
                // and under the raw field name when the alias lookup returns "". This overwrites
                // any value ExtractValues stored under the same key.
                foreach (string fieldName in dataItem.OwnerTableView.DataKeyNames) {
                    if ((provider.DataProvider.Item.GetFieldAliasByFieldName(fieldName) != "")) {
                        h[provider.DataProvider.Item.GetFieldAliasByFieldName(fieldName)] = dataItem.GetDataKeyValue(fieldName);
                    }
                    else {
                        h[fieldName] = dataItem.GetDataKeyValue(fieldName);
                    }
                }
                provider.SelectItem(this, grid.ID, h);
                // The SOL_ID of the item just selected goes into the query string. Any exception
                // is caught, added to PageErrors and shown. The method returns either way, so no
                // later handling runs for this command.
                if ((e.CommandName == "GridColumn8")) {
                    try {
                        try {
                            // Convert.ToInt32 throws on a SOL_ID above int range or of a type it
                            // cannot convert. The inner catch passes that exception on, so no window
                            // opens and the error is shown.
                            string[] targetStr = new string[] {
                                    ("Cadastro_de_Solicita__o_de_F_rias_e_Folgas.aspx?Param_ID_SOLICITACAO=" + System.Convert.ToInt32(provider.DataProvider.Item["SOL_ID"].GetValue()).ToString())};
                            foreach (string s in targetStr) {
                                if ((this.IsPostBack == false)) {
                                    // On a first load the script is registered as a startup script
                                    // under a fixed key, so a second registration with the same
                                    // key is ignored. On postbacks it goes out through the AJAX
                                    // panel instead.
                                    this.ClientScript.RegisterStartupScript(this.GetType(), "OnLinkClick_WindowHome", string.Concat("<script>NavigateTargetByReference(\'", s, "\',\'WindowHome\', { Modal: false, Center: true });</script>"));
                                }
                                else {
                                    this.AjaxPanel.ResponseScripts.Add(string.Concat("NavigateTargetByReference(\'", s, "\',\'WindowHome\', { Modal: false, Center: true });"));
                                }
                            }
                        }
                        catch (System.Exception) {
                            throw;
                        }
                    }
                    catch (System.Exception exc) {
                        this.PageErrors.Add("Error", exc.Message);
                        this.ShowErrors();
                    }
                    return;
                }
            }
        }
        
        /// <summary>
        /// Closes any open edit or insert form so navigation starts with the grid in plain display
        /// mode.
        /// </summary>
        public override void RefreshOnNavigation() {
            this.Grid1.MasterTableView.ClearEditItems();
            this.Grid1.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// Removes the Between and NotBetween options from the grid's filter menu. The index
        /// advances only when nothing was removed, because RemoveAt shifts later items down. For
        /// example, with [A, Between, NotBetween, B], i stays at 1 through both removals and ends
        /// with [A, B].
        /// </summary>
        protected void Grid_Init(object sender, System.EventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(sender));
            Telerik.Web.UI.GridFilterMenu menu = grid.FilterMenu;
            int i = 0;
            while ((i < menu.Items.Count)) {
                if (((menu.Items[i].Value == "Between") 
                            || (menu.Items[i].Value == "NotBetween"))) {
                    menu.Items.RemoveAt(i);
                }
                else {
                    i = (i + 1);
                }
            }
        }
        
        /// <summary>
        /// Supplies one page of rows. The grid's sort expressions become the provider's OrderBy.
        /// Then SelectItems is asked for the page at CurrentPageIndex of size PageSize, for example
        /// index 2 with size 10 gives the third ten rows. VirtualItemCount gets the total count so
        /// the pager reflects the full result.
        /// </summary>
        protected void Grid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e) {
            int resultCount = 0;
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            if ((grid.MasterTableView.SortExpressions.Count > 0)) {
                string sortExpr = "";
                // Each sort adds the quoted column, a space, its direction text and ", ". For two
                // sorts, this gives "colA ASC, colB DESC, " before the trailing separator is
                // trimmed.
                foreach (Telerik.Web.UI.GridSortExpression sortEx in grid.MasterTableView.SortExpressions) {
                    sortExpr = (sortExpr 
                                + (this.GetGridProvider(grid).DataProvider.Dao.PoeColAspas(sortEx.FieldName) 
                                + (" " 
                                + (sortEx.SortOrderAsString() + ", "))));
                }
                // The Count > 0 check guarantees at least one ", " suffix, so removing the last
                // two characters is always in range. With no sort expressions OrderBy is not
                // touched, so the provider's existing value stays.
                this.GetGridProvider(grid).DataProvider.OrderBy = sortExpr.Remove((sortExpr.Length - 2));
            }
            grid.DataSource = this.GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex, grid.PageSize, out resultCount);
            grid.VirtualItemCount = resultCount;
        }
        
        /// <summary>
        /// Collects new values plus key-bearing old values, lets the combo selections override the
        /// new values, and passes them to UpdateItem. Provider errors cancel the command, which
        /// keeps the edit form open, and are merged into PageErrors. On success the grid is
        /// re-queried and the page repositioned to its first record.
        /// </summary>
        protected void Grid_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> hts = this.FillGridValues(editableItem, grid);
            // Must run after FillGridValues so the combo ids replace whatever was extracted for
            // those three fields.
            this.FillGridComboValues(grid.ID, hts.Item1, e.Item);
            this.GetGridProvider(grid).UpdateItem(this, grid.ID, this.DefineGridInsertValues(grid.ID, hts.Item1), hts.Item2);
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else {
                grid.DataSource = null;
                grid.Rebind();
                this.PageShow(zentatro.DataProviders.FormPositioningEnum.First, true, false, false);
            }
        }
        
        /// <summary>
        /// Same flow as Grid_UpdateCommand but with new values only. On success there is no
        /// explicit rebind here; only PageShow runs.
        /// </summary>
        protected void Grid_InsertCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Collections.Hashtable htNewValues = new System.Collections.Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(htNewValues, editableItem);
            this.FillGridComboValues(grid.ID, htNewValues, e.Item);
            this.GetGridProvider(grid).InsertItem(this, grid.ID, this.DefineGridInsertValues(grid.ID, htNewValues));
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else {
                this.PageShow(zentatro.DataProviders.FormPositioningEnum.First, true, false, false);
            }
        }
        
        /// <summary>
        /// Deletes just the clicked row through DeleteGrid. Provider errors cancel the command and
        /// are merged into PageErrors; otherwise the page is repositioned to its first record.
        /// </summary>
        protected void Grid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            this.DeleteGrid(grid, false, ((Telerik.Web.UI.GridEditableItem)(e.Item)));
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else {
                this.PageShow(zentatro.DataProviders.FormPositioningEnum.First, true, false, false);
            }
        }
        
        public override void DeleteChildItens() {
            base.DeleteChildItens();
        }
        
        /// <summary>
        /// Deletes either the one row SingleItem points to, or every row in the grid page by page.
        /// For all rows, it restarts from page 0 after each pass and stops as soon as PageErrors
        /// holds anything. The grid is rebound after each pass.
        /// </summary>
        public void DeleteGrid(Telerik.Web.UI.RadGrid Grid, bool DeleteAllItems, Telerik.Web.UI.GridEditableItem SingleItem) {
            int itemIndex = 0;
            if ((DeleteAllItems == false)) {
                itemIndex = SingleItem.ItemIndex;
            }
            else {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            // When deleting all rows, this repeats until the grid comes back empty or an error has
            // been recorded. A single delete leaves through the return below after one pass.
            while (((Grid.Items.Count != 0) 
                        && (this.PageErrors.Count == 0))) {
                // When deleting all rows, every row on the current page is deleted before the grid
                // is rebound. A single delete breaks after the row at SingleItem's index.
                for (int itemIndexI = itemIndex; (Grid.MasterTableView.Items.Count > itemIndexI); itemIndexI++) {
                    System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> ht = this.FillGridValues(Grid.MasterTableView.Items[itemIndexI], Grid);
                    this.GetGridProvider(Grid).DeleteItem(this, Grid.ID, ht.Item1, ht.Item2);
                    if ((this.GetGridProvider(Grid).PageErrors != null)) {
                        this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
                    }
                    if ((DeleteAllItems == false)) {
                        break;
                    }
                }
                Grid.DataSource = null;
                if ((DeleteAllItems == true)) {
                    Grid.CurrentPageIndex = 0;
                }
                // Items still reflects the page as it was before this delete, so a count of 1
                // means the deleted row was the page's only row. For example, deleting the single
                // row on page index 2 moves to index 1, so the rebind does not show an empty page.
                if (((DeleteAllItems == false) 
                            && ((Grid.Items.Count == 1) 
                            && (Grid.CurrentPageIndex > 0)))) {
                    Grid.CurrentPageIndex = (Grid.CurrentPageIndex - 1);
                }
                Grid.Rebind();
                if ((DeleteAllItems == false)) {
                    return;
                }
            }
        }
        
        /// <summary>
        /// Returns two tables. New values are the editor values plus any data key not already
        /// present, under its field name. Old values start as a shallow clone of the new ones, and
        /// each data key is then added or overwritten under the provider's alias for that field.
        /// For example, key SOL_ID stored under alias K gives new["SOL_ID"] and old[K], both set to
        /// the row's key value.
        /// </summary>
        private System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(Telerik.Web.UI.GridEditableItem editableItem, Telerik.Web.UI.RadGrid Grid) {
            System.Collections.Hashtable htNewValues = new System.Collections.Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(htNewValues, editableItem);
            System.Collections.Hashtable htOldValues = (htNewValues.Clone() as System.Collections.Hashtable);
            foreach (string key in Grid.MasterTableView.DataKeyNames) {
                // The alias is the dictionary key of the first provider field whose Name equals
                // the data key name.
                string keyAlias = this.GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => (f.Value.Name == key)).Select(f => f.Key).FirstOrDefault();
                if ((htNewValues.ContainsKey(key) == false)) {
                    htNewValues.Add(key, editableItem.GetDataKeyValue(key));
                }
                if ((htOldValues.ContainsKey(keyAlias) == false)) {
                    htOldValues.Add(keyAlias, editableItem.GetDataKeyValue(key));
                }
                else {
                    htOldValues[keyAlias] = editableItem.GetDataKeyValue(key);
                }
            }
            return new System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(htNewValues, htOldValues);
        }
        
        /// <summary>
        /// Only "Grid1" maps to a provider; other IDs return null, and callers here dereference the
        /// result without checking.
        /// </summary>
        public override zentatro.DataProviders.GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid) {
            if ((Grid.ID == "Grid1")) {
                return this.PageProvider.Consulta_de_Solicita__o_de_F_rias_Folgas_Grid1Provider;
            }
            return null;
        }
        
        protected void ___Grid1_GridColumn2_ComboBox_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            System.Collections.Generic.KeyValuePair<string, object> AllowFilter = e.Context.Where(c => (c.Key == "AllowFilter")).FirstOrDefault();
            bool AllowFilterValue = false;
            if ((AllowFilter.Value != null)) {
                AllowFilterValue = Convert.ToBoolean(AllowFilter.Value);
            }
            System.Collections.Generic.KeyValuePair<string, object> IsRefreshParameter = e.Context.Where(c => (c.Key == "IsRefresh")).FirstOrDefault();
            bool IsRefresh = false;
            if ((IsRefreshParameter.Value != null)) {
                IsRefresh = Convert.ToBoolean(IsRefreshParameter.Value);
            }
            int itemsCount = Convert.ToInt32(e.Context["ItemsCount"]);
            Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem("Todos");
            item.Font.Bold = true;
            if (((Telerik.Web.UI.RadComboBox)(sender)).ID.EndsWith("Filter")) {
                ((Telerik.Web.UI.RadComboBox)(sender)).Items.Add(item);
            }
            e.EndOfItems = this.PageProvider.FillGrid1_GridColumn2_ComboBox((sender as Telerik.Web.UI.RadComboBox), e.NumberOfItems, e.Text, AllowFilterValue);
        }
        
        /// <summary>
        /// Same request handling as the GridColumn2 handler; only the fill call differs, using
        /// FillGrid1_GridColumn4_ComboBox.
        /// </summary>
        protected void ___Grid1_GridColumn4_ComboBox_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            System.Collections.Generic.KeyValuePair<string, object> AllowFilter = e.Context.Where(c => (c.Key == "AllowFilter")).FirstOrDefault();
            bool AllowFilterValue = false;
            if ((AllowFilter.Value != null)) {
                AllowFilterValue = Convert.ToBoolean(AllowFilter.Value);
            }
            System.Collections.Generic.KeyValuePair<string, object> IsRefreshParameter = e.Context.Where(c => (c.Key == "IsRefresh")).FirstOrDefault();
            bool IsRefresh = false;
            if ((IsRefreshParameter.Value != null)) {
                IsRefresh = Convert.ToBoolean(IsRefreshParameter.Value);
            }
            int itemsCount = Convert.ToInt32(e.Context["ItemsCount"]);
            Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem("Todos");
            item.Font.Bold = true;
            if (((Telerik.Web.UI.RadComboBox)(sender)).ID.EndsWith("Filter")) {
                ((Telerik.Web.UI.RadComboBox)(sender)).Items.Add(item);
            }
            e.EndOfItems = this.PageProvider.FillGrid1_GridColumn4_ComboBox((sender as Telerik.Web.UI.RadComboBox), e.NumberOfItems, e.Text, AllowFilterValue);
        }
        
        /// <summary>
        /// Same request handling as the GridColumn2 handler; only the fill call differs, using
        /// FillGrid1_GridColumn7_ComboBox.
        /// </summary>
        protected void ___Grid1_GridColumn7_ComboBox_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            System.Collections.Generic.KeyValuePair<string, object> AllowFilter = e.Context.Where(c => (c.Key == "AllowFilter")).FirstOrDefault();
            bool AllowFilterValue = false;
            if ((AllowFilter.Value != null)) {
                AllowFilterValue = Convert.ToBoolean(AllowFilter.Value);
            }
            System.Collections.Generic.KeyValuePair<string, object> IsRefreshParameter = e.Context.Where(c => (c.Key == "IsRefresh")).FirstOrDefault();
            bool IsRefresh = false;
            if ((IsRefreshParameter.Value != null)) {
                IsRefresh = Convert.ToBoolean(IsRefreshParameter.Value);
            }
            int itemsCount = Convert.ToInt32(e.Context["ItemsCount"]);
            Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem("Todos");
            item.Font.Bold = true;
            if (((Telerik.Web.UI.RadComboBox)(sender)).ID.EndsWith("Filter")) {
                ((Telerik.Web.UI.RadComboBox)(sender)).Items.Add(item);
            }
            e.EndOfItems = this.PageProvider.FillGrid1_GridColumn7_ComboBox((sender as Telerik.Web.UI.RadComboBox), e.NumberOfItems, e.Text, AllowFilterValue);
        }
        
        /// <summary>
        /// Typed access to the request's profile; the cast throws if Context.Profile is not a
        /// DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the application instance; the cast throws if it is not the global_asax
        /// class.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The public alias fields start at 0, "" or null and are overwritten on each
        /// InitializeAlias call. A field parse that fails resets its field to that same default
        /// rather than keeping the earlier value.
        /// </summary>
        public long SOL_IDField = 0;
        
        public long SOL_ID_GCMField = 0;
        
        public string SOL_DESCRICAOField = "";
        
        public long SOL_TIPO_FOLGAField = 0;
        
        /// <summary>
        /// A null value here means no date could be read or parsed from the item; it is never a
        /// substitute default date.
        /// </summary>
        public System.Nullable<System.DateTime> SOL_DATA_INICIOField = new System.Nullable<System.DateTime>();
        
        public System.Nullable<System.DateTime> SOL_DATA_TERMINOField = new System.Nullable<System.DateTime>();
        
        public string SOL_RESUMOField = "";
        
        public long SOL_SITUACAOField = 0;
        
        public long SOL_DIASField = 0;
        
        public System.Nullable<System.DateTime> SOL_DATA_TERMINO_REFField = new System.Nullable<System.DateTime>();
        
        public System.Nullable<System.DateTime> SOL_DATA_INICIO_REFField = new System.Nullable<System.DateTime>();
    }
}
