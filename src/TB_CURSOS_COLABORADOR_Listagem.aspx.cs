namespace zentatro.DataPages {
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Web;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Mail;
    using System.Web.SessionState;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.Compilation;
    using System.Web.Util;
    using System.Web.UI.HtmlControls;
    using System.Data;
    using System.Data.Odbc;
    using Telerik.Web.UI;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Linq;
    using zentatro;
    using zentatro.DataProviders;
    using COMPONENTS.Data;
    
    
    public partial class TB_CURSOS_COLABORADOR_Listagem : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        public long CUR_IDField = 0;
        
        public long CUR_ID_COLABORADORField = 0;
        
        public String CUR_CURSOField = "";
        
        public String CUR_INSTITUICAOField = "";
        
        public Nullable<System.DateTime> CUR_ANO_INICIOField = null;
        
        public Nullable<System.DateTime> CUR_ANO_CONCLUSAOField = null;
        
        public long CUR_CARGA_HORARIAField = 0;
        
        public String CUR_CIDADEField = "";
        
        public String CUR_UFField = "";
        
        /// <summary>
        /// Identifier of the form.
        /// </summary>
        public override string FormID {
            get {
                return "28600";
            }
        }
        
        /// <summary>
        /// Name of the table used by the page.
        /// </summary>
        public override string TableName {
            get {
                return "tb_cursos_colaborador";
            }
        }
        
        /// <summary>
        /// Name of the database used by the page.
        /// </summary>
        public override string DatabaseName {
            get {
                return "gcm";
            }
        }
        
        /// <summary>
        /// Name of the aspx page.
        /// </summary>
        public override string PageName {
            get {
                return "TB_CURSOS_COLABORADOR_Listagem.aspx";
            }
        }
        
        /// <summary>
        /// Identifier of the project.
        /// </summary>
        public override string ProjectID {
            get {
                return "1E7059CF";
            }
        }
        
        /// <summary>
        /// Table parameters of the page.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }
        
        /// <summary>
        /// Define whether the page starts in insert state.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Define whether the user can edit records.
        /// </summary>
        public override bool CanEdit {
            get {
                return UpdateValidation();
            }
        }
        
        /// <summary>
        /// Define whether the user can insert records.
        /// </summary>
        public override bool CanInsert {
            get {
                return InsertValidation();
            }
        }
        
        /// <summary>
        /// Define whether the user can delete records.
        /// </summary>
        public override bool CanDelete {
            get {
                return DeleteValidation();
            }
        }
        
        /// <summary>
        /// Define whether the user can view records.
        /// </summary>
        public override bool CanView {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Define whether the page is opened in edit mode.
        /// </summary>
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Define the data provider according with the data page used in this aspx page. 
        /// </summary>
        public override void CreateProvider() {
            this.PageProvider = new TB_CURSOS_COLABORADOR_ListagemPageProvider(this);
        }
        
        /// <summary>
        /// Define the asp.net page content according with the data values of the current provider. 
        /// </summary>
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// Do rebinds on grids.
        /// </summary>
        public override void GridRebind() {
            this.Grid1.CurrentPageIndex = 0;
            this.Grid1.DataSource = null;
            this.Grid1.Rebind();
        }
        
        /// <param name="e"></param>
        /// <summary>
        /// This method is reponsible for creating all dinamic contents of the page, 
        /// usually grids, panels and internal tables.
        /// </summary>
        /// <param Name="e"></param>
        protected override void OnInit(System.EventArgs e) {
            this.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            this.ErrorLabel = this.labError;
            if ((this.PageInsert != true)) {
                this.DisableEnableContros(false);
            }
            base.OnInit(e);
        }
        
        /// <summary>
        /// Transfer the changes on user interface components to the data objects, to be used in data queries.
        /// </summary>
        public override void UpdateItemFromControl(zentatro.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != FormStateEnum.Browse) 
                        && this.IsPostBack)) {
            }
            // Send the values of the fields to the alias list.
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// In this procedure the data handled by the user interface 
        /// components is transfered to the data objects used by the data providers
        /// and database providers in a independent manner.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            // Ensure the current item is initialized.
            zentatro.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Browse)) {
            }
            else {
                // Read the current item being displayed. 
                // This procedure is necessary to ensure that modified items by other processes must be updated before save the user changes in the itew.
                Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Last);
            }
            if (EnableValidation) {
                // Initialize gloabal fields.
                this.InitializeAlias(Item);
                if ((this.PageState == FormStateEnum.Insert)) {
                    this.FillAuxiliarTables();
                }
                // Validate and flag fields that are filled out incorrectly.
                this.PageProvider.Validate(Item);
            }
            // Retrieve Component Error Collection and attach to the page Error Collection
            if ((Item != null)) {
                this.PageErrors.Add(Item.Errors);
            }
            // Return the current item to the calling procedure.
            return Item;
        }
        
        /// <summary>
        /// In this procedure the components maks are defined according 
        /// with the locale used by the browser.
        /// </summary>
        public override void DefineMask() {
        }
        
        /// <summary>
        /// This procedure initialize the component's javascript behavior.
        /// </summary>
        public override void DefineStartScripts() {
        }
        
        /// <summary>
        /// This routine toggle the state of the main controls to insert/update state.
        /// </summary>
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// This procedure resset the field values in the page if it is asked.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if (ShouldClearFields) {
            }
            if ((this.PageInsert == false) 
                        && (this.PageState == FormStateEnum.Browse)) {
                this.DisableEnableContros(false);
            }
            else {
                this.DisableEnableContros(true);
            }
        }
        
        /// <summary>
        /// This procedure transfers the data retrieved from the database to the components on 
        /// the page according with the user profile. 
        /// </summary>
        public override void ShowInitialValues() {
        }
        
        /// <summary>
        /// This procedure start components with its default values in insert state. After this it load a basic record from the data provider to start filling the fields and let the page in edit state.
        /// </summary>
        public override void PageEdit() {
            // Configure the fields to be ready to be edited.
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        /// <summary>
        /// This procedure aplies all data map rules on current displayed data.
        /// </summary>
        public override void ShowFormulas() {
        }
        
        /// <summary>
        /// Initialize all variables for all process that are started on page load.  
        /// </summary>
        public override void DefinePageContent(zentatro.DataProviders.GeneralDataProviderItem Item) {
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Initialize all variables that comes from cookies or other values stored in the client space,
        /// which was read in CreateProvider() method.
        /// </summary>
        public override void InitializeAlias(zentatro.DataProviders.GeneralDataProviderItem Item) {
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            // Fill the variables with the data on the screen.
            try {
                CUR_IDField = long.Parse(Item["CUR_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                CUR_IDField = 0;
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_ID_COLABORADORField = long.Parse(Item["CUR_ID_COLABORADOR"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                CUR_ID_COLABORADORField = 0;
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_CURSOField = Item["CUR_CURSO"].GetFormattedValue();
            }
            catch {
                CUR_CURSOField = "";
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_INSTITUICAOField = Item["CUR_INSTITUICAO"].GetFormattedValue();
            }
            catch {
                CUR_INSTITUICAOField = "";
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_ANO_INICIOField = DateTime.Parse(Item["CUR_ANO_INICIO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                CUR_ANO_INICIOField = null;
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_ANO_CONCLUSAOField = DateTime.Parse(Item["CUR_ANO_CONCLUSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                CUR_ANO_CONCLUSAOField = null;
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_CARGA_HORARIAField = long.Parse(Item["CUR_CARGA_HORARIA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                CUR_CARGA_HORARIAField = 0;
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_CIDADEField = Item["CUR_CIDADE"].GetFormattedValue();
            }
            catch {
                CUR_CIDADEField = "";
            }
            // Fill the variables with the data on the screen.
            try {
                CUR_UFField = Item["CUR_UF"].GetFormattedValue();
            }
            catch {
                CUR_UFField = "";
            }
            // Create variables to herit the value of data fields for SQL Injection command strings. 
            this.PageProvider.AliasVariables.Add("CUR_IDField", CUR_IDField);
            this.PageProvider.AliasVariables.Add("CUR_ID_COLABORADORField", CUR_ID_COLABORADORField);
            this.PageProvider.AliasVariables.Add("CUR_CURSOField", CUR_CURSOField);
            this.PageProvider.AliasVariables.Add("CUR_INSTITUICAOField", CUR_INSTITUICAOField);
            this.PageProvider.AliasVariables.Add("CUR_ANO_INICIOField", CUR_ANO_INICIOField);
            this.PageProvider.AliasVariables.Add("CUR_ANO_CONCLUSAOField", CUR_ANO_CONCLUSAOField);
            this.PageProvider.AliasVariables.Add("CUR_CARGA_HORARIAField", CUR_CARGA_HORARIAField);
            this.PageProvider.AliasVariables.Add("CUR_CIDADEField", CUR_CIDADEField);
            this.PageProvider.AliasVariables.Add("CUR_UFField", CUR_UFField);
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        #region Custom Command Routines
        
        /// <summary>
        /// Redirect to the correct method to process the custom command to open the filtered data found from the link.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        #endregion
        
        #region Grid Events
        
        /// <summary>
        /// Get the values from the controls contained in the changed grid item.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) {
            zentatro.DataProviders.GeneralDataProviderItem Item = null;
            switch (GridId) {
                case "Grid1":
                    if ((this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.DataProvider.Item == null)) {
                        // Ensure the current item is initialized.
                        Item = this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GetDataProviderItem();
                    }
                    else {
                        Item = this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.DataProvider.Item;
                    }
                    // Verify and initialize master grid fields.
                    this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.RaiseSetRelationFields(this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider, Item);
                    Item.SetFieldValue(Item["CUR_ID"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_ID"]);
                    Item.SetFieldValue(Item["CUR_ID_COLABORADOR"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_ID_COLABORADOR"]);
                    Item.SetFieldValue(Item["CUR_CURSO"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_CURSO"]);
                    Item.SetFieldValue(Item["CUR_INSTITUICAO"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_INSTITUICAO"]);
                    Item.SetFieldValue(Item["CUR_ANO_INICIO"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_ANO_INICIO"]);
                    Item.SetFieldValue(Item["CUR_ANO_CONCLUSAO"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_ANO_CONCLUSAO"]);
                    Item.SetFieldValue(Item["CUR_CARGA_HORARIA"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_CARGA_HORARIA"]);
                    Item.SetFieldValue(Item["CUR_UF"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_UF"]);
                    Item.SetFieldValue(Item["CUR_CIDADE"], this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.GridData["CUR_CIDADE"]);
                    // Initialize fields alias according with unique values per grid row.
                    this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.InitializeAlias(Item);
                    if (EnableValidation) {
                        // Validate page fields.
                        this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider.Validate(Item);
                    }
                    break;
            }
            return Item;
        }
        
        /// <summary>
        /// This routine configure the grid permitions.
        /// </summary>
        public override void setGridPerm() {
            // Configure the operations permitions on data page.
            if ((this.PageOperations.AllowInsert == false)) {
                Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            }
            if (((Grid1.Columns[0] is GridEditCommandColumn) 
                        && (this.PageOperations.AllowUpdate == false))) {
                Grid1.Columns[0].Visible = false;
            }
            if (((Grid1.Columns.Count > 0) 
                        && (((Grid1.Columns[(Grid1.Columns.Count - 1)] is GridButtonColumn) 
                        && ((Grid1.Columns[(Grid1.Columns.Count - 1)] as GridButtonColumn).CommandName == "Delete") 
                        && (this.PageOperations.AllowDelete == false))))) {
                Grid1.Columns[(Grid1.Columns.Count - 1)].Visible = false;
            }
        }
        
        /// <summary>
        /// This method is called when a item on the grid is created.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, GridItemEventArgs e) {
            if ((e.Item is GridEditableItem) 
                        && (e.Item.IsInEditMode == true)) {
                // If edit command column is visible, it is resized to a fixed size.
                if ((Grid1.Columns[0].ColumnType == "GridEditCommandColumn") 
                            && (this.PageOperations.AllowUpdate == true)) {
                    if (((Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20)) 
                                && (Grid1.Columns[0].Visible == true))) {
                        Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
                    }
                    else {
                        Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
                    }
                }
                // Change the behaviour of columns in edit mode. 
                GridEditableItem editedItem = ((GridEditableItem)(e.Item));
                TextBox textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn1"))).TextBoxControl;
                textBox.Width = Unit.Pixel(52);
                Mask.SetMask(textBox, "9999999999", 10, true);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn2"))).TextBoxControl;
                textBox.Width = Unit.Pixel(78);
                Mask.SetMask(textBox, "9999999999", 10, true);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn3"))).TextBoxControl;
                textBox.Width = Unit.Pixel(78);
                Mask.SetMask(textBox, "@!", 30, false);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn4"))).TextBoxControl;
                textBox.Width = Unit.Pixel(78);
                Mask.SetMask(textBox, "@!", 50, false);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                Telerik.Web.UI.RadDatePicker datePicker = ((Telerik.Web.UI.GridDateTimeColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn5"))).PickerControl;
                datePicker.Width = Unit.Pixel(78);
                Mask.SetMask(datePicker.DateInput, "MM/yyyy", 7, false);
                datePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                datePicker.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(datePicker.DateInput);
                datePicker = ((Telerik.Web.UI.GridDateTimeColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn6"))).PickerControl;
                datePicker.Width = Unit.Pixel(78);
                Mask.SetMask(datePicker.DateInput, "MM/yyyy", 7, false);
                datePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                datePicker.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(datePicker.DateInput);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn7"))).TextBoxControl;
                textBox.Width = Unit.Pixel(78);
                Mask.SetMask(textBox, "9999999999", 10, true);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn8"))).TextBoxControl;
                textBox.Width = Unit.Pixel(78);
                Mask.SetMask(textBox, "@!", 2, false);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn9"))).TextBoxControl;
                textBox.Width = Unit.Pixel(78);
                Mask.SetMask(textBox, "@!", 50, false);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                this.GridItemCreatedFinished(sender, e);
            }
        }
        
        /// <summary>
        /// This routine do all grid adjusts.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e) {
            if ((e.Item is GridPagerItem)) {
                GridPagerItem pager = ((GridPagerItem)(e.Item));
                // Hide the page size change combo.
                RadComboBox pagerCombo = ((Telerik.Web.UI.RadComboBox)(pager.FindControl("PageSizeComboBox")));
                pagerCombo.Visible = false;
                Label pagerLabel = ((Label)(pager.FindControl("ChangePageSizeLabel")));
                pagerLabel.Visible = false;
            }
        }
        
        /// <summary>
        /// This method is called when a custom command is fired in the grid.
        /// </summary>
        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e) {
            RadGrid SourceGrid = ((RadGrid)(source));
            // Verify if item is insert for clear itens in edit.
            if ((e.CommandName == "InitInsert")) {
                SourceGrid.MasterTableView.ClearEditItems();
            }
            // Verify if item is edit to not allow the row to change to insert mode.
            if ((e.CommandName == "Edit")) {
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            // Verify if is an expand and not the item itself, to collapse this other one.
            if ((e.CommandName == "ExpandCollapse")) {
                foreach (GridItem item in e.Item.OwnerTableView.Items) {
                    if (((item.Expanded == true) 
                                && (item != e.Item))) {
                        item.Expanded = false;
                    }
                }
            }
            // Process export commands.
            if (((e.CommandName == "ExportToWord") 
                        || ((e.CommandName == "ExportToPdf") 
                        || ((e.CommandName == "ExportToExcel") || (e.CommandName == "ExportToCsv"))))) {
                SourceGrid.AllowPaging = false;
                SourceGrid.ExportSettings.IgnorePaging = true;
                SourceGrid.ExportSettings.OpenInNewWindow = true;
            }
            // Verify if item is edit and do the editing.
            if (((e.Item is GridDataItem) 
                        && (!(e.Item is Telerik.Web.UI.GridDataInsertItem) 
                        && ((e.CommandName != "Cancel") 
                        && ((e.CommandName != "Update") && (e.CommandName != "Insert")))))) {
                // Verify if there are master slave fields.
                DataProviders.GeneralGridProvider usedProvider = this.GetGridProvider(SourceGrid);
                System.Collections.Hashtable ItemValues = new System.Collections.Hashtable();
                GridDataItem gridItem = ((GridDataItem)(e.Item));
                // Verify if the item was selected or if it is a edited item.
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != ""))) {
                    int index = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out index)) {
                        gridItem = e.Item.OwnerTableView.Items[index];
                    }
                }
                // Extract values from the current item.
                gridItem.ExtractValues(ItemValues);
                // Verify the current item key.
                foreach (string key in gridItem.OwnerTableView.DataKeyNames) {
                    if ((usedProvider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")) {
                        ItemValues[usedProvider.DataProvider.Item.GetFieldAliasByFieldName(key)] = gridItem.GetDataKeyValue(key);
                    }
                    else {
                        ItemValues[key] = gridItem.GetDataKeyValue(key);
                    }
                }
                usedProvider.SelectItem(this, SourceGrid.ID, ItemValues);
                // Verify if is clicked on a custom imagebutton.
                switch (e.CommandName) {
                    case "GridColumn10":
                        // The custom command call method ExecuteCommand('FUNCTIONCALL')
                        // this are the code to link the user interface.
                        string GoToURL;
                        try {
                            try {
                                string[] aliasParameterValue = new string[] {
                                        ("TB_CURSOS_COLABORADOR.aspx?Param_CUR_ID=" + System.Convert.ToInt32(usedProvider.DataProvider.Item["CUR_ID"].GetValue()).ToString())};
                                GoToURL = aliasParameterValue[0];
                                if ((this.IsPostBack == false)) {
                                    Page.ClientScript.RegisterStartupScript(GetType(), "OnLinkClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                                    + (GoToURL + ("\',\'WindowHome\', { Modal: false, Center: true });</script>" + ""))));
                                }
                                else {
                                    this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                                    + (GoToURL + "\',\'WindowHome\', { Modal: false, Center: true });")));
                                }
                            }
                            catch (System.Exception) {
                                throw;
                            }
                        }
                        catch (System.Exception ex) {
                            // This code show the exceptions treated on the execution of the command.
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                }
            }
            // Verify if a filter is fired.
            if ((e.CommandName == "Filter")) {
                System.Web.UI.Pair pair = ((System.Web.UI.Pair)(e.CommandArgument));
                SourceGrid.MasterTableView.Columns.FindByUniqueName(pair.Second.ToString()).CurrentFilterFunction = ((
                        Telerik.Web.UI.GridKnownFunction)(System.Enum.Parse(typeof(Telerik.Web.UI.GridKnownFunction), pair.First.ToString())));
            }
        }
        
        /// <summary>
        /// This method receives a datatype defined into the framework, converting
        ///  this to a data type accepted by ASP.NET.
        /// </summary>
        /// <param name="dataType">
        /// string datatype: This data type has a string type value and this value is 
        ///     used to make the convertion of datatype, allowing this to accepted in ASP.NET.
        /// </param>
        /// <returns>
        /// This method returns a datatype accepted by ASP.NET
        /// </returns>
        /// <remarks>
        /// The acepted types are the alias and datatype defined in the collection
        /// of datatypes, on the class MainFilter, on the class COMPONENTS.DATA.
        /// </remarks>
        protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType) {
            switch (dataType) {
                case "Binary":
                    return COMPONENTS.Data.FieldType.Binary;
                case "Boolean":
                    return COMPONENTS.Data.FieldType.Boolean;
                case "DateTime":
                    return COMPONENTS.Data.FieldType.DateTime;
                case "Decimal":
                case "Double":
                    return COMPONENTS.Data.FieldType.Decimal;
                case "Int32":
                    return COMPONENTS.Data.FieldType.Integer;
                case "Int64":
                case "Long":
                    return COMPONENTS.Data.FieldType.Long;
                case "Memo":
                    return COMPONENTS.Data.FieldType.Memo;
                default:
                    return COMPONENTS.Data.FieldType.String;
            }
        }
        
        /// <summary>
        /// Restart grid state to be used with a new item on submit operation.
        /// </summary>
        public override void RefreshOnNavigation() {
            this.Grid1.MasterTableView.ClearEditItems();
            this.Grid1.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// This routine check the filter types for a similar type
        /// supported by the data engine.
        /// </summary>
        protected void Grid_Init(object sender, System.EventArgs e) {
            // Cast sender as a RadGrid.
            RadGrid grid = sender as RadGrid;
            // Get the grid filter menu.
            GridFilterMenu menu = grid.FilterMenu;
            int i = 0;
            // Remove the between filters.
            while ((i < menu.Items.Count)) {
                if (((menu.Items[i].Value == "Between") || (menu.Items[i].Value == "NotBetween"))) {
                    menu.Items.RemoveAt(i);
                }
                else {
                    i = (i + 1);
                }
            }
        }
        
        /// <summary>
        /// This routine return the grid datasource.
        /// </summary>
        protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {
            int VirtualItemCount = 0;
            string filterExpression = "";
            RadGrid sourceGrid = ((RadGrid)(source));
            string currentDataField;
            foreach (GridColumn column in sourceGrid.MasterTableView.Columns) {
                switch (column.CurrentFilterFunction.ToString()) {
                    case "Contains":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (this.Dao.PoeColAspas(currentDataField) + (" LIKE " 
                                    + this.Dao.ToSql(("%" + (column.CurrentFilterValue + "%")), this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "DoesNotContain":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (this.Dao.PoeColAspas(currentDataField) + (" NOT LIKE " 
                                    + this.Dao.ToSql(("%" + (column.CurrentFilterValue + "%")), this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "StartsWith":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (this.Dao.PoeColAspas(currentDataField) + (" LIKE " 
                                    + this.Dao.ToSql((column.CurrentFilterValue + "%"), this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "EndsWith":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (this.Dao.PoeColAspas(currentDataField) + (" LIKE " 
                                    + this.Dao.ToSql(("%" + column.CurrentFilterValue), this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "EqualTo":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (this.Dao.PoeColAspas(currentDataField) + (" = " 
                                    + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "NotEqualTo":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = ((filterExpression + ("Not " + currentDataField)) 
                                    + (" = " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name))));
                        continue;
                    case "GreaterThan":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (currentDataField + (" > " 
                                    + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "LessThan":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (currentDataField + (" < " 
                                    + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "GreaterThanOrEqualTo":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (currentDataField + (" >= " 
                                    + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "LessThanOrEqualTo":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression 
                                    + (currentDataField + (" <= " 
                                    + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        continue;
                    case "IsEmpty":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression + (currentDataField + " = \'\'"));
                        continue;
                    case "NotIsEmpty":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression + (currentDataField + " <> \'\'"));
                        continue;
                    case "IsNull":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression + (currentDataField + " IS NULL "));
                        continue;
                    case "NotIsNull":
                        // Verify if the filter expression already contais data.
                        if ((!(string.IsNullOrEmpty(filterExpression)) == true)) {
                            // Add the operator in the filter expresion.
                            filterExpression = (filterExpression + " AND ");
                        }
                        // Fill the other fields to compose the query.
                        currentDataField = ((GridEditableColumn)(column)).GetActiveDataField();
                        filterExpression = (filterExpression + (currentDataField + " IS NOT NULL "));
                        continue;
                }
            }
            // Verify if the filter expression was filled.
            if ((filterExpression != "")) {
                // Clear the grid filter expression and send the filter to the data provider.
                sourceGrid.MasterTableView.FilterExpression = "";
                this.GetGridProvider(sourceGrid).DataProvider.InitialFilter = filterExpression;
            }
            // Verify if the order was changed.
            if ((sourceGrid.MasterTableView.SortExpressions.Count > 0)) {
                string orderExpression = "";
                foreach (GridSortExpression expression in sourceGrid.MasterTableView.SortExpressions) {
                    orderExpression = (orderExpression 
                                + (this.GetGridProvider(sourceGrid).DataProvider.Dao.PoeColAspas(expression.FieldName) + (" " + (expression.SortOrderAsString() + ", "))));
                }
                // Remove the last ', ' characters.
                this.GetGridProvider(sourceGrid).DataProvider.OrderBy = orderExpression.Remove((orderExpression.Length 
                                - 2));
            }
            // Fill the datasource.
            sourceGrid.DataSource = GetGridProvider(sourceGrid).DataProvider.SelectItems(sourceGrid.CurrentPageIndex, sourceGrid.PageSize, out VirtualItemCount);
            // Initialize the virtual item count.
            sourceGrid.VirtualItemCount = VirtualItemCount;
        }
        
        /// <summary>
        /// This routine update all records based on the dataset updated
        /// in the grid.
        /// </summary>
        protected void Grid_UpdateCommand(object source, GridCommandEventArgs e) {
            GridEditableItem item = ((GridEditableItem)(e.Item));
            RadGrid sourceGrid = ((RadGrid)(source));
            System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> _itemValues;
            _itemValues = FillGridValues(item, sourceGrid);
            // Update data found in the grid.
            this.GetGridProvider(sourceGrid).UpdateItem(this, sourceGrid.ID, DefineGridInsertValues(sourceGrid.ID, _itemValues.Item1), _itemValues.Item2);
            if ((this.GetGridProvider(sourceGrid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(sourceGrid).PageErrors);
            }
            else {
                // Rebind the grid.
                sourceGrid.DataSource = null;
                sourceGrid.Rebind();
                // Reposition the page on the first item.
                this.PageShow(FormPositioningEnum.Last, true, false, false);
            }
        }
        
        /// <summary>
        /// This routine insert all records based on the dataset inserted
        /// in the grid.
        /// </summary>
        protected void Grid_InsertCommand(object source, GridCommandEventArgs e) {
            GridEditableItem item = ((GridEditableItem)(e.Item));
            RadGrid sourceGrid = ((RadGrid)(source));
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(values, item);
            // Insert the data found in the grid as a new record in the database.
            this.GetGridProvider(sourceGrid).InsertItem(this, sourceGrid.ID, this.DefineGridInsertValues(sourceGrid.ID, values));
            if ((this.GetGridProvider(sourceGrid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(sourceGrid).PageErrors);
            }
            else {
                // Reposition the page on the first item.
                this.PageShow(FormPositioningEnum.Last, true, false, false);
            }
        }
        
        /// <summary>
        /// This method received a RadGrid and a GridEditableItem and with this parameter,
        /// it performs a delete of the record selected in the current grid.
        /// </summary>
        protected void Grid_DeleteCommand(object source, GridCommandEventArgs e) {
            RadGrid sourceGrid = ((RadGrid)(source));
            // Delete the record of the data base.
            DeleteGrid(sourceGrid, false, ((GridEditableItem)(e.Item)));
            if ((this.GetGridProvider(sourceGrid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(sourceGrid).PageErrors);
            }
            else {
                // Reposition the page on the first item.
                this.PageShow(FormPositioningEnum.Last, true, false, false);
            }
        }
        
        #endregion
        
        /// <summary>
        /// This method deletes child records when a master slave record dependency is used.
        /// </summary>
        public override void DeleteChildItens() {
            base.DeleteChildItens();
        }
        
        #region Custom Delete Methods for All Grids
        
        /// <summary>
        /// This method receives a RadGrid, a boolean and a GridEditableItem. With this data,
        /// it can do a delete on all grid records or only on the item selected by the user.
        /// </summary>
        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem) {
            int rowIndex = 0;
            if ((DeleteAllItems == false)) {
                rowIndex = SingleItem.ItemIndex;
            }
            else {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            while (((Grid.Items.Count != 0) 
                        && (this.PageErrors.Count == 0))) {
                for (int i = rowIndex; (Grid.MasterTableView.Items.Count > i); i = (i + 1)) {
                    System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> _itemValues;
                    // Fill current grid values.
                    _itemValues = FillGridValues(Grid.MasterTableView.Items[i], Grid);
                    GetGridProvider(Grid).DeleteItem(this, Grid.ID, _itemValues.Item1, _itemValues.Item2);
                    if ((this.GetGridProvider(Grid).PageErrors != null)) {
                        this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
                    }
                    if ((DeleteAllItems == false)) {
                        break;
                    }
                }
                // Rebind the grid.
                Grid.DataSource = null;
                if ((DeleteAllItems == true)) {
                    Grid.CurrentPageIndex = 0;
                }
                // Verify if it is last item on grid.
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
        
        #endregion
        
        #region Grid Control Methods
        
        /// <summary>
        /// This method transfers all the grid controls to two hastables.
        /// The first hastable is used on data update operations.
        /// The second hastable is used on data edition operations.
        /// </summary>
        private System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid) {
            // Set values to update data.
            System.Collections.Hashtable itemValues = new System.Collections.Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(itemValues, editableItem);
            System.Collections.Hashtable newValues = (itemValues.Clone() as System.Collections.Hashtable);
            string keyAlias;
            foreach (string key in Grid.MasterTableView.DataKeyNames) {
                keyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
                if ((itemValues.ContainsKey(key) == false)) {
                    itemValues.Add(key, editableItem.GetDataKeyValue(key));
                }
                // Verify if the field exists in the current record.
                if ((newValues.ContainsKey(keyAlias) == false)) {
                    newValues.Add(keyAlias, editableItem.GetDataKeyValue(key));
                }
                else {
                    newValues[keyAlias] = editableItem.GetDataKeyValue(key);
                }
            }
            return new System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(itemValues, newValues);
        }
        
        /// <summary>
        /// Retrieve the specialized provider for the choosen grid.
        /// </summary>
        public override zentatro.DataProviders.GeneralGridProvider GetGridProvider(RadGrid Grid) {
            switch (Grid.ID) {
                case "Grid1":
                    return this.PageProvider.TB_CURSOS_COLABORADOR_Listagem_Grid1Provider;
            }
            return null;
        }
        #endregion
    }
}
