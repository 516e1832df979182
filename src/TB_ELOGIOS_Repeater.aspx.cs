/*
 * Code-behind for a read-only, paged list of tb_elogios records in the gcm database, filtered by a
 * search value matched against ELO_PORTARIA and ELO_NATUREZA. OnInit wires the Ajax panel and
 * subscribes DataPage_Load. On postbacks, DataPage_Load finds which repeater row raised the event
 * and moves the repeater's data provider to that record, using the Repeater1Index map that the
 * previous render's data binding saved in ViewState. OnLoadComplete then calls StartListControls,
 * which builds the filter, fetches the current page through the pager helper and binds Repeater1.
 * Repeater1's ItemDataBound handler fills each row's labels and records the row's key. The row
 * buttons read the synced provider's current ID_ELOGIO to open the detail page.
 */
namespace zentatro.DataPages
{
    using zentatro.DataProviders;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public partial class TB_ELOGIOS_Repeater : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        #region COMMON VARIABLES & PROPERTIES
        
        /// <summary>
        /// Created in CreateProvider. Its Repeater1RepeaterProvider.DataProvider is filtered and
        /// paged in StartListControls and repositioned by DataListProviderSinc, and its
        /// AliasVariables are rebuilt by InitializeAlias.
        /// </summary>
        protected zentatro.DataProviders.TB_ELOGIOS_RepeaterPageProvider PageProvider;
        
        #region CONTROLS
        
        #region CONTROLS PROPERTIES
        
        #endregion

        #endregion

        #region PROVIDERS
        
        /// <summary>
        /// Every member that dereferences PageProvider depends on this having run first.
        /// </summary>
        public override void CreateProvider()
        {
            PageProvider = new zentatro.DataProviders.TB_ELOGIOS_RepeaterPageProvider(this);
        }
        
        #endregion

        #region MANIPULATING VARIABLES & PROPERTIES
        
        #region CONSTANTS
        
        /// <summary>
        /// Fixed identifiers read by the base page, returned as literal strings.
        /// </summary>
        public override string FormID
        {
            get
            {
                return "28607";
            }
        }
        
        public override string TableName
        {
            get
            {
                return "tb_elogios";
            }
        }
        
        public override string DatabaseName
        {
            get
            {
                return "gcm";
            }
        }
        
        public override string PageName
        {
            get
            {
                return "TB_ELOGIOS_Repeater.aspx";
            }
        }
        
        public override string ProjectID
        {
            get
            {
                return "1E7059CF";
            }
        }
        
        #endregion
        
        #region PUBLIC
        
        /// <summary>
        /// Search text copied from txtPesquisa in InitializeAlias and placed inside the LIKE
        /// pattern in StartListControls. When it is empty, the pattern becomes "%%".
        /// </summary>
        public string PesquisaValorField = "";

/// <summary>
/// These fields hold the current item's values as parsed by InitializeAlias. They fall back to 0,
/// "" or null when a value is missing or cannot be parsed.
/// </summary>
public long ID_ELOGIOField = 0;

public string ELO_PORTARIAField = "";

public DateTime? ELO_DATAField = null;

public string ELO_NATUREZAField = "";

public DateTime? ELO_DATA_FATOField = null;

public string ELO_RESUMOField = "";

        /// <summary>
        /// Returned as the string "false", not as a bool.
        /// </summary>
        public override string TableParameters
        {
            get
            {
                return "false";
            }
        }
        
        /// <summary>
        /// Because this is false, OnInit disables controls and ClearFields decides from PageState
        /// alone.
        /// </summary>
        public override bool PageInsert
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Each read calls the base validation method again rather than caching a result.
        /// </summary>
        public override bool CanEdit
        {
            get
            {
                return this.UpdateValidation();
            }
        }
        
        public override bool CanInsert
        {
            get
            {
                return this.InsertValidation();
            }
        }
        
        public override bool CanDelete
        {
            get
            {
                return this.DeleteValidation();
            }
        }
        
        public override bool CanView
        {
            get
            {
                return true;
            }
        }
        
        public override bool OpenInEditMode
        {
            get
            {
                return false;
            }
        }
        
        #endregion

        #endregion

        #region MASK
        
        #endregion
        
        #region SCRIPTS

        #region START SCRIPTS

        #endregion
        
        #region TIMED SCRIPTS

        #endregion
        
        #region CLIENT SAVE SCRIPTS
        
        #endregion
        
        #region DEBUG SCRIPTS

        #endregion
        
        #region HOTKEY SCRIPTS

        #endregion
        
        #endregion

        #region FUNCTIONS

        #region GENERAL

        private void InitializePageContent()
{

}

/// <summary>
/// Sets AjaxPanel, queues the client init script on postbacks and subscribes DataPage_Load, all
/// before base.OnInit runs.
/// </summary>
protected override void OnInit(EventArgs e)

{

// ==============================================================

// Input: Ajax object for ajax operations in controls - MainAjaxPanel

        AjaxPanel = MainAjaxPanel;

// Used for scriptmanager problems

        if (IsPostBack)

        {

            // On postbacks, InitializeClient is run again on the client 100 ms after the Ajax
            // response arrives.
            AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");

        }

// ==============================================================

        if (!PageInsert) DisableEnableContros(false);

        // Subscribing here makes DataPage_Load run in the Load phase, before OnLoadComplete
        // rebinds the repeater and replaces Repeater1Index. The row sync needs the previous
        // render's map, so it must happen before that rebinding.
        Load += new System.EventHandler(this.DataPage_Load);

        base.OnInit(e);

}
        #endregion

        #region SERVER POPULATES

        private void StartListControls()
        {
            #region REPEATER1

            // A fresh map replaces the old one in ViewState. From this point the previous render's
            // row keys are gone, which is why DataPage_Load reads them earlier in the request.
            Repeater1Index = new Hashtable();

            // Prepare grid 
            PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();

            // Set Filter

            if (!Utility.CheckAllowView(this))
            {
                // "1 = 2" matches no row, so a user without view permission gets an empty list
                // instead of an error.
                PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
            }
            else
            {
                try
                {
                    // Builds "(ELO_PORTARIA LIKE x ) or ELO_NATUREZA LIKE x", where x is '%' +
                    // search + '%', with the column names and literal passed through Dao helpers.
                    // For example, the search "12" lists every record whose portaria or natureza
                    // contains "12".
                    PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "(" + Dao.PoeColAspas("ELO_PORTARIA") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.ANSI) + " ) or " +  " " + Dao.PoeColAspas("ELO_NATUREZA") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.ANSI) + "";
                }
                catch
                {
                    // Any failure while building the filter falls back to an empty list.
                    PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
                }
            }

            // Get the start page number by the button last pressed

            int PageNumber = Repeater1_PageNumber;

            // The stored page number goes in by reference and the rows for that page come back.
            // The helper can change the number, such as the -1 stored by the Last button, so the
            // adjusted value is written back to ViewState right after.
            Repeater1.DataSource = RepeaterPagerControler.ControlPagesButtons(
                                                          Pager1,
                                                          5,
                                                          30,
                                                          ref PageNumber,
                                                          true,
                                                          true,
                                                          PageProvider.Repeater1RepeaterProvider.DataProvider);

            // Get back the real page number

            Repeater1_PageNumber = PageNumber;

            // StartListControls runs once per request from OnLoadComplete, so the handler is
            // attached once before DataBind raises ItemDataBound for each item.
            Repeater1.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.Repeater1_ItemDataBound);

            Repeater1.DataBind();

            #endregion

        }
        
        #region REPEATER1

        /// <summary>
        /// Current zero-based page of Repeater1, kept in ViewState. It is 0 when nothing has been
        /// stored yet.
        /// </summary>
        public int Repeater1_PageNumber
        {
            get
            {
                if (ViewState["Repeater1_PageNumber"] != null)
                    return (int)ViewState["Repeater1_PageNumber"];
                else
                    return 0;
            }
            set { ViewState["Repeater1_PageNumber"] = value; }
        }
        
        /// <summary>
        /// Postback event handlers run after Load and before LoadComplete, so the page number set
        /// here is used by the binding in the same request.
        /// </summary>
        public void __Pager1__Click(object sender, EventArgs e)
        {

            int PageNumber;

            // It was used button ? Not is a number
            
            switch (((System.Web.UI.WebControls.Button)sender).CommandArgument.ToUpper())
            {
                case "F": // First
                    Repeater1_PageNumber = 0;
                    break;
                case "P": // Prior
                    // Prior stops at page 0.
                    if (Repeater1_PageNumber > 0)
                        Repeater1_PageNumber--;
                    break;
                case "N": // Next
                    // Only incremented here; the value is handed to the pager helper when the list
                    // is rebound.
                    Repeater1_PageNumber++;
                    break;
                case "L": // Last
                    // -1 marks the last page for the pager helper to resolve.
                    Repeater1_PageNumber = -1;
                    break;

                default: // One page number
                    // A numeric argument selects that page directly. An argument that is neither a
                    // letter code nor a number leaves the page unchanged.
                    if (Int32.TryParse(((System.Web.UI.WebControls.Button)sender).CommandArgument, out PageNumber))
                    {
                        Repeater1_PageNumber = PageNumber;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Maps each repeater item's UniqueID to a key string such as "ID_ELOGIO=42". It is written
        /// during binding and read back on the next postback by DataPage_Load. Returns null when
        /// ViewState has no entry.
        /// </summary>
        public Hashtable Repeater1Index
        {
            get
            {
                if (ViewState["Repeater1Index"] != null)
                {
                    return (Hashtable)ViewState["Repeater1Index"];
                }
                else
                    return null;
            }
            set { ViewState["Repeater1Index"] = value; }
        }
        
        private void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Object DataItem = e.Item.DataItem;

            // Bound items may arrive as DataRowView; unwrapping to DataRow lets the provider sync
            // and the column reads share one path.
            if (DataItem is DataRowView)
                DataItem = ((DataRowView)DataItem).Row;

            DataRow Row = DataItem as DataRow;

            if (Row != null)
            {
                // Positions the provider on this row. No index is needed here, because
                // DataListProviderSinc takes the DataRow branch.
                DataListProviderSinc(Row,
                                     null,
                                     PageProvider.Repeater1RepeaterProvider.DataProvider);

                // For example, an item with UniqueID "Repeater1$ctl02" and ID_ELOGIO 42 is stored
                // as "ID_ELOGIO=42". This is the same form DataListProviderSinc splits on '='.
                Repeater1Index[e.Item.UniqueID] = "ID_ELOGIO=" + Row["ID_ELOGIO"].ToString();
            }
            
            // Header items do nothing. Item and AlternatingItem fill separate label sets with
            // identical formatting, and any other item type falls through unhandled.
            switch (e.Item.ItemType)
            {
                case ListItemType.Header:
                    
                    break;
                case ListItemType.Item:
                    
                    #region ON ITEM

                    if (Row != null)
                    {
                        
        
        // FindControl with "as" yields null when the template lacks the label, so each label ID
        // must exist in the item template.
        Telerik.Web.UI.RadLabel RadLabel3 = e.Item.FindControl("Label3") as Telerik.Web.UI.RadLabel;

        RadLabel3.Text = Row["ID_ELOGIO"].ToString();

        // The < and > characters are escaped before the mask is applied, so the mask sees the
        // escaped text.
        RadLabel3.Text = RadLabel3.Text.Replace("<", "&lt;").Replace(">", "&gt;");RadLabel3.Text = Mask.ApplyMask(RadLabel3.Text, "9999999999", "NUMBER");
        
        Telerik.Web.UI.RadLabel RadLabel6 = e.Item.FindControl("Label6") as Telerik.Web.UI.RadLabel;

        RadLabel6.Text = Row["ELO_PORTARIA"].ToString();

        RadLabel6.Text = RadLabel6.Text.Replace("<", "&lt;").Replace(">", "&gt;");RadLabel6.Text = Mask.ApplyMask(RadLabel6.Text, "999-99", "TEXT");
        
        Telerik.Web.UI.RadLabel RadLabel9 = e.Item.FindControl("Label9") as Telerik.Web.UI.RadLabel;

        // Date columns go through DateField and are shown as dd/MM/yyyy.
        RadLabel9.Text = new COMPONENTS.Data.DateField("", Row["ELO_DATA"].ToString()).GetFormattedValue("dd/MM/yyyy");

        RadLabel9.Text = RadLabel9.Text.Replace("<", "&lt;").Replace(">", "&gt;");
        
        Telerik.Web.UI.RadLabel RadLabel12 = e.Item.FindControl("Label12") as Telerik.Web.UI.RadLabel;

        RadLabel12.Text = Row["ELO_NATUREZA"].ToString();

        RadLabel12.Text = RadLabel12.Text.Replace("<", "&lt;").Replace(">", "&gt;");RadLabel12.Text = Mask.ApplyMask(RadLabel12.Text, "@!", "TEXT");
        
        Telerik.Web.UI.RadLabel RadLabel15 = e.Item.FindControl("Label15") as Telerik.Web.UI.RadLabel;

        RadLabel15.Text = new COMPONENTS.Data.DateField("", Row["ELO_DATA_FATO"].ToString()).GetFormattedValue("dd/MM/yyyy");

        RadLabel15.Text = RadLabel15.Text.Replace("<", "&lt;").Replace(">", "&gt;");
        
        Telerik.Web.UI.RadLabel RadLabel18 = e.Item.FindControl("Label18") as Telerik.Web.UI.RadLabel;

        RadLabel18.Text = Row["ELO_RESUMO"].ToString();

        RadLabel18.Text = RadLabel18.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                    }
                    
                    #endregion
                    
                    break;
                case ListItemType.AlternatingItem:
                    
                    #region ON ALTERNATING ITEM

                    // Mirrors the Item branch with the alternating template's label IDs. A change
                    // to one branch needs the same change in the other.
                    if (Row != null)
                    {
                        
        
        Telerik.Web.UI.RadLabel RadLabel4 = e.Item.FindControl("Label4") as Telerik.Web.UI.RadLabel;

        RadLabel4.Text = Row["ID_ELOGIO"].ToString();

        RadLabel4.Text = RadLabel4.Text.Replace("<", "&lt;").Replace(">", "&gt;");RadLabel4.Text = Mask.ApplyMask(RadLabel4.Text, "9999999999", "NUMBER");
        
        Telerik.Web.UI.RadLabel RadLabel7 = e.Item.FindControl("Label7") as Telerik.Web.UI.RadLabel;

        RadLabel7.Text = Row["ELO_PORTARIA"].ToString();

        RadLabel7.Text = RadLabel7.Text.Replace("<", "&lt;").Replace(">", "&gt;");RadLabel7.Text = Mask.ApplyMask(RadLabel7.Text, "999-99", "TEXT");
        
        Telerik.Web.UI.RadLabel RadLabel10 = e.Item.FindControl("Label10") as Telerik.Web.UI.RadLabel;

        RadLabel10.Text = new COMPONENTS.Data.DateField("", Row["ELO_DATA"].ToString()).GetFormattedValue("dd/MM/yyyy");

        RadLabel10.Text = RadLabel10.Text.Replace("<", "&lt;").Replace(">", "&gt;");
        
        Telerik.Web.UI.RadLabel RadLabel13 = e.Item.FindControl("Label13") as Telerik.Web.UI.RadLabel;

        RadLabel13.Text = Row["ELO_NATUREZA"].ToString();

        RadLabel13.Text = RadLabel13.Text.Replace("<", "&lt;").Replace(">", "&gt;");RadLabel13.Text = Mask.ApplyMask(RadLabel13.Text, "@!", "TEXT");
        
        Telerik.Web.UI.RadLabel RadLabel16 = e.Item.FindControl("Label16") as Telerik.Web.UI.RadLabel;

        RadLabel16.Text = new COMPONENTS.Data.DateField("", Row["ELO_DATA_FATO"].ToString()).GetFormattedValue("dd/MM/yyyy");

        RadLabel16.Text = RadLabel16.Text.Replace("<", "&lt;").Replace(">", "&gt;");
        
        Telerik.Web.UI.RadLabel RadLabel19 = e.Item.FindControl("Label19") as Telerik.Web.UI.RadLabel;

        RadLabel19.Text = Row["ELO_RESUMO"].ToString();

        RadLabel19.Text = RadLabel19.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                    }
                    
                    #endregion

                    break;
            }

        }
        
        /// <summary>
        /// Sends the list back to its first page on the next binding.
        /// </summary>
        public override void ResetRepeaterList()
        {
            // REPEATER1
            Repeater1_PageNumber = 0;

}

        #endregion

        #endregion

        #region CLIENT POPULATES

        #endregion
        
        #region CONTROL HANDLING

        #region LOADS

        #endregion

        #region UPDATES

        /// <summary>
        /// The postback branch is empty, so this only rebuilds the alias variables from Item.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
{

            if (PageState != FormStateEnum.DISPLAYED && IsPostBack)
            {

}   

            InitializeAlias(Item);

}

        #endregion
        
        #endregion

        #region PAGE PROCEDURES

        #region CLIENT
        
        /// <summary>
        /// In the DISPLAYED state, the provider's item is replaced by the main provider's record at
        /// PageNumber. With validation on, aliases are rebuilt, auxiliary tables are filled for
        /// inserts, and the item is validated. Its errors are then copied into PageErrors whenever
        /// the item is not null.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
{

            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

            if (PageState != FormStateEnum.DISPLAYED)
            {
            }
            else
            {
                Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.CURRENT);

            }

            if (EnableValidation)
            {
                InitializeAlias(Item);
                
                if (PageState == FormStateEnum.INSERTED)
                    FillAuxiliarTables();

                PageProvider.Validate(Item);
            }
            
            if (Item != null)
                PageErrors.Add(Item.Errors);
            
return Item;

        }
        
        public override void DefineMask()
        {
        
        }

        public override void DefineStartScripts()
        {
            // Pressing Enter in the search box moves focus as Tab would.
            Utility.SetControlTabOnEnter(txtPesquisa);
        }
        
        public override void DisableEnableContros(bool Action)
        {
        
        }
        
        /// <summary>
        /// Controls are disabled only when the page is not in insert mode and is in the DISPLAYED
        /// state. Otherwise they are enabled.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {

            if (ShouldClearFields)
            {
                
            }
            
            if (!PageInsert && PageState == FormStateEnum.DISPLAYED)
                DisableEnableContros(false);
            else
                DisableEnableContros(true);

        }
        
        public override void ShowInitialValues()
        {
        
}

        /// <summary>
        /// Controls are enabled before the base edit logic runs.
        /// </summary>
        public override void PageEdit()
        {
            DisableEnableContros(true);

            base.PageEdit();
        }

        #endregion

        #region DISPLAY

        public override void ShowFormulas()
        {
            // Escapes < and > in Label1's text before it is rendered.
            Label1.Text = Label1.Text.Replace("<", "&lt;");Label1.Text = Label1.Text.Replace(">", "&gt;");
}
        
        /// <summary>
        /// The search box mask is applied before the base class fills the rest of the page content.
        /// </summary>
        public override void DefinePageContent(GeneralDataProviderItem Item)

{
            

            ApplyMasks(txtPesquisa);

            InitializePageContent();

            base.DefinePageContent(Item);
        
        }

        #endregion

        #region ALIASES

        /// <summary>
        /// Copies the search text and the item's column values into the page fields, then publishes
        /// them by name, together with the page itself, in PageProvider.AliasVariables.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
{
            // A new dictionary on every call means the Add calls below cannot collide with keys
            // from an earlier call.
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            
            try
            {
                // Each value is read in its own try block, so one missing or unparsable column
                // resets only its own field.
                PesquisaValorField = txtPesquisa.Text;
            }
            catch
            {
                PesquisaValorField = "";
            }
            try
            {
                // Parsed with the current culture, so the formatted text must match that culture's
                // number and date conventions.
                ID_ELOGIOField = long.Parse(Item["ID_ELOGIO"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            catch
            {
                ID_ELOGIOField = 0;
            }
            try
            {
                ELO_PORTARIAField = Item["ELO_PORTARIA"].GetFormattedValue();
            }
            catch
            {
                ELO_PORTARIAField = "";
            }
            try
            {
                ELO_DATAField = DateTime.Parse(Item["ELO_DATA"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            catch
            {
                ELO_DATAField = null;
            }
            try
            {
                ELO_NATUREZAField = Item["ELO_NATUREZA"].GetFormattedValue();
            }
            catch
            {
                ELO_NATUREZAField = "";
            }
            try
            {
                ELO_DATA_FATOField = DateTime.Parse(Item["ELO_DATA_FATO"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            catch
            {
                ELO_DATA_FATOField = null;
            }
            try
            {
                ELO_RESUMOField = Item["ELO_RESUMO"].GetFormattedValue();
            }
            catch
            {
                ELO_RESUMOField = "";
            }
            PageProvider.AliasVariables.Add("PesquisaValorField", PesquisaValorField);
           PageProvider.AliasVariables.Add("ID_ELOGIOField", ID_ELOGIOField);
           PageProvider.AliasVariables.Add("ELO_PORTARIAField", ELO_PORTARIAField);
           PageProvider.AliasVariables.Add("ELO_DATAField", ELO_DATAField);
           PageProvider.AliasVariables.Add("ELO_NATUREZAField", ELO_NATUREZAField);
           PageProvider.AliasVariables.Add("ELO_DATA_FATOField", ELO_DATA_FATOField);
           PageProvider.AliasVariables.Add("ELO_RESUMOField", ELO_RESUMOField);
// Lets consumers of AliasVariables reach the page instance itself.
PageProvider.AliasVariables.Add("BasePage", this);
}

        #endregion

        #region HANDLERS
        
        #region REPEATERS
        
        #region REPEATER1
        
        #region BUTTONS

        #region ON EDIT

        #region SOURCE CONTROL
        
        /// <summary>
        /// Opens TB_ELOGIOS.aspx for the provider's current record, which DataPage_Load positioned
        /// on the clicked row earlier in the same request. For example, ID_ELOGIO 42 gives
        /// "TB_ELOGIOS.aspx?Param_ID_ELOGIO=42".
        /// </summary>
        protected void ___Button3_OnClick(object sender, System.EventArgs e)
        {
            try{
                try{
                    string[] PageParameters = new string[] { "TB_ELOGIOS.aspx?Param_ID_ELOGIO=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item["ID_ELOGIO"].GetValue()).ToString() };

                    PageNavigate(PageParameters);
                }catch (Exception){
                    // The inner catch only rethrows. Conversion or navigation failures end in the
                    // outer catch and are shown as page errors.
                    throw;
                }
                    
                }catch (Exception ex){
                    PageErrors.Add("Error", ex.Message);
                    ShowErrors();
                }

        }
        
        #endregion


        #endregion

        #region ON VIEW DETAILS

        #region SOURCE CONTROL
        
        /// <summary>
        /// Same navigation as ___Button3_OnClick, driven by the same synced provider record.
        /// </summary>
        protected void ___Button4_OnClick(object sender, System.EventArgs e)
        {
            try{
                try{
                    string[] PageParameters = new string[] { "TB_ELOGIOS.aspx?Param_ID_ELOGIO=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item["ID_ELOGIO"].GetValue()).ToString() };

                    PageNavigate(PageParameters);
                }catch (Exception){
                    throw;
                }
                    
                }catch (Exception ex){
                    PageErrors.Add("Error", ex.Message);
                    ShowErrors();
                }

        }
        
        #endregion


        #endregion

        #endregion
        
        #region IMAGE BUTTONS
        
        #endregion
        
        #region CHECK BOXES
        
        #endregion
        
        #region PAGER 1
        
        #endregion
        
        #endregion
        
        #endregion

        #region GENERAL BUTTONS
        
        #endregion
        
        #endregion

        #region ONLOADCOMPLETE

        /// <summary>
        /// Binding happens here, after Load and the postback event handlers, so the list reflects
        /// the page number chosen in this request.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {

            StartListControls();

            base.OnLoadComplete(e);
            
        }
        
        #endregion

        #region AUXILIAR

        #region SYNC

        /// <summary>
        /// Positions Provider on one record in one of two ways. A DataRow is located directly.
        /// Otherwise LineIndex is looked up in Repeaterindex, its key string is split on '§' into
        /// name=value pairs, and FindRecord is called with them. For example, "ID_ELOGIO=42"
        /// becomes the condition ID_ELOGIO = "42". An unknown key leaves the provider where it is.
        /// </summary>
        public void DataListProviderSinc(
        object LineIndex, 
        System.Collections.Hashtable Repeaterindex,
        GeneralDataProvider Provider)
        {

            if (LineIndex is DataRow)
            {
                Provider.LocateRecordByRow(
                    (DataRow)LineIndex);
            }
            else
            {
                if (Repeaterindex.Count > 0 && Repeaterindex.ContainsKey(LineIndex))
                {
                    Dictionary<string, object> Condicoes = new Dictionary<string, object>();

                    string[] KeyValues = Repeaterindex[LineIndex].ToString().Split(new char[] { '§' });

                    foreach (String KeyValue in KeyValues)
                    {
                        // Splits at the first '=', so a value may itself contain '='.
                        Condicoes.Add(KeyValue.Substring(0, KeyValue.IndexOf("=")), KeyValue.Substring(KeyValue.IndexOf("=") + 1));
                    }
                    Provider.FindRecord(Condicoes);
                }
            }
        }
        #endregion
        
        private void DataPage_Load(object sender, EventArgs e)
        {
            if (IsPostBack){

                // On a standard postback, __EVENTTARGET holds the UniqueID of the control that
                // posted, such as "Repeater1$ctl02$Button3".
                string Target = Request["__EVENTTARGET"];
                int TargetIndexInit = Target.LastIndexOf("$");
                
                // A target without '$' is treated as an Ajax request, and the control name is
                // taken from __EVENTARGUMENT instead.
                if (TargetIndexInit == -1){
                    Target = Request["__EVENTARGUMENT"];

                    TargetIndexInit = Target.LastIndexOf("|TargetControl:");

                    int TargetLength = 0;

                    if (TargetIndexInit > -1){
                        // 15 is the length of "|TargetControl:". The name runs from just after
                        // that marker to the next '|', or to the end of the argument. For example,
                        // "a|TargetControl:Repeater1$ctl02$Button3|b" yields
                        // "Repeater1$ctl02$Button3".
                        TargetLength = Target.IndexOf("|", TargetIndexInit + 1) > -1 ? Target.IndexOf("|", TargetIndexInit + 1) - 15 - TargetIndexInit : Target.Length - 15 - TargetIndexInit;
                        
                        Target = 
                            Target.Substring(TargetIndexInit + 15, TargetLength);
                    }
                }

                int lastSeparator = Target.LastIndexOf("$");

                // Only events raised from inside Repeater1 trigger a provider sync.
                if (Target.StartsWith("Repeater1$") && lastSeparator != -1) {

                    PageShow(FormPositioningEnum.CURRENT);    

                    // Drops the control's own ID segment, then trims until at most one '$'
                    // remains. For example, "Repeater1$ctl02$Panel$Button3" becomes
                    // "Repeater1$ctl02", the item UniqueID that ItemDataBound used as the key.
                    string DataItemId = Target.Substring(0, lastSeparator);

                    while (DataItemId.Count(c => c.Equals('$')) > 1) {
                        DataItemId = DataItemId.Substring(0, DataItemId.LastIndexOf("$"));
                    }

                    DataListProviderSinc(DataItemId,
                                            Repeater1Index,
                                            PageProvider.Repeater1RepeaterProvider.DataProvider);

                }

            }
            
        }


        /// <summary>
        /// Server command requests are handled by the local command handler.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
{
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        #endregion

        #region PROPERTIES

        #region PROFILE

        /// <summary>
        /// Typed access to the request's profile, cast from Context.Profile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)Context.Profile;
            }
        }
        
        #endregion

        #region APPLICATION

        /// <summary>
        /// Typed access to the application instance, cast from Context.ApplicationInstance.
        /// </summary>
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return (ASP.global_asax)Context.ApplicationInstance;
            }
        }

        #endregion
        
        #endregion

        #endregion

        #endregion

        #endregion

    }

}
