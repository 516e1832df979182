/*
 * An ASP.NET Web Forms page lists rows of the file_proc_disc_prel table in a paged repeater,
 * filtered by a LIKE search on the URL column, and links each row to an edit page. On a postback,
 * DataPage_Load works out which repeater row raised the event and moves the repeater's data
 * provider to that record, using the row keys saved in ViewState. Pager click handlers run after
 * Load, so the page number they change is in place before OnLoadComplete calls StartListControls.
 * StartListControls builds the filter, picks the page, binds the repeater and, through
 * Repeater1_ItemDataBound, saves each row's key again. The row buttons then read ID_FILE from
 * whichever record the provider is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;


using COMPONENTS.Data;
using zentatro.DataProviders;

namespace zentatro.DataPages
{
    /// <summary>
    /// Page class whose overrides the GeneralDataPage base calls during its own form lifecycle.
    /// </summary>
    public class PROC_DISC_PREL_ARQUIVOS___CONSULTA : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.ScriptManager MainScriptManager;
        protected System.Web.UI.WebControls.Label labModuleTitle;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected Telerik.Web.UI.RadLabel Label1;
        protected Telerik.Web.UI.RadTextBox txtPesquisa;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ___DIVtxtPesquisa;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Repeater Repeater1;
        protected System.Web.UI.WebControls.Button __Pager1__Button1;
        protected System.Web.UI.WebControls.Button __Pager1__Button2;
        protected System.Web.UI.WebControls.Button __Pager1__Button3;
        protected System.Web.UI.WebControls.Button __Pager1__Button4;
        protected System.Web.UI.WebControls.Button __Pager1__Button5;
        protected System.Web.UI.WebControls.Button __Pager1__Button6;
        protected System.Web.UI.WebControls.Button __Pager1__Button7;
        protected System.Web.UI.WebControls.Button __Pager1__Button8;
        protected System.Web.UI.WebControls.Button __Pager1__Button9;
        protected System.Web.UI.WebControls.Panel Pager1;
        protected System.Web.UI.WebControls.Button Button7;
        protected System.Web.UI.WebControls.Label labError;
        protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected PROC_DISC_PREL_ARQUIVOS___CONSULTAPageProvider PageProvider;

        /// <summary>
        /// Creates the provider that gives access to the main provider and the Repeater1 list
        /// provider used throughout the page.
        /// </summary>
        public override void CreateProvider()
        {
            PageProvider = new PROC_DISC_PREL_ARQUIVOS___CONSULTAPageProvider(this);
        }

        private void InitializePageContent()
        {
        }

        protected new global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected new global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override string FormID { get { return @"24083"; } }

        public override string TableName { get { return @"file_proc_disc_prel"; } }

        public override string DatabaseName { get { return @"gcm"; } }

        public override string PageName { get { return @"PROC_DISC_PREL_ARQUIVOS___CONSULTA.aspx"; } }

        public override string ProjectID { get { return @"1E7059CF"; } }

        public override string TableParameters { get { return @"false"; } }

        public override bool PageInsert { get { return false; } }

        /// <summary>
        /// The Can* flags are worked out on each read from the base validation methods; only
        /// viewing is unconditionally allowed.
        /// </summary>
        public override bool CanEdit { get { return UpdateValidation(); } }

        public override bool CanInsert { get { return InsertValidation(); } }

        public override bool CanDelete { get { return DeleteValidation(); } }

        public override bool CanView { get { return true; } }

        public override bool OpenInEditMode { get { return false; } }


        /// <summary>
        /// Hooks the Ajax panel, the error label and the Load handler before base.OnInit, so base
        /// initialisation already sees them.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            AjaxPanel = MainAjaxPanel;
            if (IsPostBack)
            {
                // On Ajax postbacks the client re-runs InitializeClient after a 100 ms delay.
                AjaxPanel.ResponseScripts.Add(String.Concat("setTimeout(\"InitializeClient();\",", 100, ");"));
            }
            ErrorLabel = labError;
            // PageInsert is false here, so this call always runs, but DisableEnableContros has an
            // empty body in this class.
            if(!PageInsert)
                DisableEnableContros(false);
            this.Load+=DataPage_Load;

            base.OnInit(e);
        }

        /// <summary>
        /// Only the part of the control name before the first '$' is used. A name such as
        /// "Repeater1$ctl02$Button3" deletes the list provider's current Item, which DataPage_Load
        /// has already moved to that row. A name with no '$', or one starting with '$', does
        /// nothing.
        /// </summary>
        public override void DeleteListItem(string ControlName)
        {
            int sub = ControlName.IndexOf(@"$");
            if (sub > 0)
            {
                string subName = ControlName.Substring(0, sub);
                switch(subName)
                {
                case @"Repeater1":
                    PageProvider.Repeater1RepeaterProvider.MainProvider.DataProvider.DeleteItem(PageProvider.Repeater1RepeaterProvider.MainProvider.DataProvider.Item);
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the row-key table from scratch, sets the list filter, then lets the pager
        /// helper choose the rows for the current page before binding.
        /// </summary>
        private void StartListControls()
        {
            Repeater1Index = new Hashtable();
            PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();
            // If the user may not view, "1 = 2" is a condition that is never true, so the list
            // comes back empty.
            if (!zentatro.Utility.CheckAllowView(this))
            {
                PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual=@"1 = 2";
            }
            else
            {
                try
                {
                    // With a search of "abc" this filters on the quoted URL column LIKE '%abc%'.
                    // If building the filter throws, the catch below falls back to the empty-list
                    // filter.
                    PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual=String.Concat(Dao.PoeColAspas(@"URL"), @" LIKE ", Dao.ToSql(String.Concat(@"%", PesquisaValorField, @"%"), FieldType.Memo));
                }
                catch
                {
                    PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual=(@"1 = 2");
                }
            }
            int pageNumber = Repeater1_PageNumber;
            // The helper is given the pager panel, the numbers 5 and 10, and the page number by
            // ref. Whatever value it leaves in pageNumber is saved back to ViewState on the next
            // line.
            Repeater1.DataSource = RepeaterPagerControler.ControlPagesButtons(Pager1, 5, 10, ref pageNumber, true, true, PageProvider.Repeater1RepeaterProvider.DataProvider);
            Repeater1_PageNumber = pageNumber;
            Repeater1.ItemDataBound+=Repeater1_ItemDataBound;
            Repeater1.DataBind();
        }

        /// <summary>
        /// Kept in ViewState so the page number survives postbacks; when nothing is stored it is 0,
        /// the first page.
        /// </summary>
        public int Repeater1_PageNumber { get { if (ViewState[@"Repeater1_PageNumber"] != null)return (int)ViewState[@"Repeater1_PageNumber"]; else return 0; } set { ViewState[@"Repeater1_PageNumber"]=value; } }

        /// <summary>
        /// CommandArgument "F", "P", "N" and "L" mean first, previous, next and last, where last is
        /// stored as -1. Any other argument is read as a page number; text that does not parse
        /// leaves the page unchanged. "P" stops at 0, while "N" has no upper bound here.
        /// </summary>
        public void __Pager1__Click(object sender, EventArgs e)
        {
            int targetPage;
            switch(((System.Web.UI.WebControls.Button)sender).CommandArgument.ToUpper())
            {
                case "F":
                    Repeater1_PageNumber=0;
                    return;
                case "P":
                    if (Repeater1_PageNumber > 0)Repeater1_PageNumber -= 1;
                    return;
                case "N":
                    Repeater1_PageNumber+=1;
                    return;
                case "L":
                    Repeater1_PageNumber=-1;
                    return;
                default:
                break;
            }
            if (Int32.TryParse(((System.Web.UI.WebControls.Button)sender).CommandArgument, out targetPage))
            {
                Repeater1_PageNumber=targetPage;
            }
        }

        /// <summary>
        /// Maps each repeater item's UniqueID to its key string, for example "ID_FILE=42". It
        /// returns null until StartListControls has stored a table.
        /// </summary>
        public Hashtable Repeater1Index
        {
            get
            {
                if (ViewState[@"Repeater1Index"] != null)
                {
                    return (Hashtable)ViewState[@"Repeater1Index"];
                }
                    
                return null;
            }

            set
            {
                ViewState[@"Repeater1Index"]=value;
            }
        }

        /// <summary>
        /// Runs once per bound item. For data rows it first moves the provider to that row and
        /// records the item's key, so later postbacks can find the same record.
        /// </summary>
        private void Repeater1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            object Source = e.Item.DataItem;
            if (Source is System.Data.DataRowView)
                Source = ((DataRowView)Source).Row;
            System.Data.DataRow Row = Source as System.Data.DataRow;
            if (Row != null)
            {
                // Passing a DataRow makes DataListProviderSinc use LocateRecordByRow rather than
                // the key table.
                DataListProviderSinc(Row, null, PageProvider.Repeater1RepeaterProvider.DataProvider);
                Repeater1Index[e.Item.UniqueID]=@"ID_FILE=" +Row[@"ID_FILE"].ToString();
            }
                
            // Item and AlternatingItem rows are filled the same way, but their templates use
            // different control IDs, so each case looks up its own labels and media control.
            switch(e.Item.ItemType)
            {
                case System.Web.UI.WebControls.ListItemType.Header:
                    
                    
                break;
                
                case System.Web.UI.WebControls.ListItemType.Item:

                    if (Row != null)
                    {
                        Telerik.Web.UI.RadLabel Label3 = (Telerik.Web.UI.RadLabel)e.Item.FindControl(@"Label3");
                        // Each value is turned into a string, then '<' and '>' are escaped so the
                        // label cannot inject markup, then the number mask is applied.
                        Label3.Text=Row[@"ID_FILE"].ToString();
                        Label3.Text=Label3.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                        Label3.Text=zentatro.Mask.ApplyMask(Label3.Text, @"9999999999", @"NUMBER");
                        Telerik.Web.UI.RadLabel Label6 = (Telerik.Web.UI.RadLabel)e.Item.FindControl(@"Label6");
                        Label6.Text=Row[@"PROC_ID"].ToString();
                        Label6.Text=Label6.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                        Label6.Text=zentatro.Mask.ApplyMask(Label6.Text, @"9999999999", @"NUMBER");
                        COMPONENTS.GMultiMedia GMultiMedia1 = (COMPONENTS.GMultiMedia)e.Item.FindControl(@"GMultiMedia1");
                        // The media handler is prepared only when URL is not null. The session
                        // object name joins the item's ClientID, a fixed token and the ItemIndex,
                        // so each row gets its own name.
                        if (Row[@"URL"] != DBNull.Value)
                        {
                            GMultiMedia1.SessionHandlerObjectName=e.Item.ClientID+@"URL2200026" + e.Item.ItemIndex;
                            MediaHandlerHelper.PrepareMediaHandler(Row[@"URL"], GMultiMedia1.SessionHandlerObjectName, true, false);
                        }
                        
                    }
                    
                
                    
                break;
                
                case System.Web.UI.WebControls.ListItemType.AlternatingItem:

                    if (Row != null)
                    {
                        Telerik.Web.UI.RadLabel Label4 = (Telerik.Web.UI.RadLabel)e.Item.FindControl(@"Label4");
                        Label4.Text=Row[@"ID_FILE"].ToString();
                        Label4.Text=Label4.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                        Label4.Text=zentatro.Mask.ApplyMask(Label4.Text, @"9999999999", @"NUMBER");
                        Telerik.Web.UI.RadLabel Label7 = (Telerik.Web.UI.RadLabel)e.Item.FindControl(@"Label7");
                        Label7.Text=Row[@"PROC_ID"].ToString();
                        Label7.Text=Label7.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                        Label7.Text=zentatro.Mask.ApplyMask(Label7.Text, @"9999999999", @"NUMBER");
                        COMPONENTS.GMultiMedia GMultiMedia2 = (COMPONENTS.GMultiMedia)e.Item.FindControl(@"GMultiMedia2");
                        if (Row[@"URL"] != DBNull.Value)
                        {
                            GMultiMedia2.SessionHandlerObjectName=e.Item.ClientID+@"URL2200027" + e.Item.ItemIndex;
                            MediaHandlerHelper.PrepareMediaHandler(Row[@"URL"], GMultiMedia2.SessionHandlerObjectName, true, false);
                        }
                        
                    }
                    
                break;
            }
        }

        /// <summary>
        /// Sends the list back to the first page.
        /// </summary>
        public override void ResetRepeaterList()
        {
            Repeater1_PageNumber=0;
        }

        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            InitializeAlias(Item);
        }

        /// <summary>
        /// In READONLY state the item comes from the main provider's current record instead of the
        /// blank item from GetDataProviderItem. Validation, when asked for, runs after the alias
        /// values are loaded. Any errors on a non-null item are added to PageErrors.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
            if (PageState == FormStateEnum.READONLY)
            {
                Item=PageProvider.MainProvider.DataProvider.SelectItem(PageNumber,FormPositioningEnum.CURRENTREG);
            }
                
            if (EnableValidation)
            {
                InitializeAlias(Item);
                if (PageState == FormStateEnum.INSERT)
                {
                    FillAuxiliarTables();
                }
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
            zentatro.Utility.SetControlTabOnEnter(txtPesquisa);

		}

		public override void DisableEnableContros(bool Action)
		{
        }

        /// <summary>
        /// ShouldClearFields is not read. Controls are disabled only when the page is read-only and
        /// inserting is off.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (!PageInsert && PageState == FormStateEnum.READONLY)
                DisableEnableContros(false);
            else
                DisableEnableContros(true);
        }

        public override void ShowInitialValues()
        {
			
        }

		public override void OnCommiting()
		{
        }

		public override void OnRollbacking()
		{
        }

        public override void PageEdit()
        {
            DisableEnableContros(true);
            base.PageEdit();
        }



        /// <summary>
        /// Escapes angle brackets in Label1's text so it displays as plain text.
        /// </summary>
        public override void ShowFormulas()
        {
            Label1.Text=Label1.Text.Replace("<", "&lt;");
            Label1.Text=Label1.Text.Replace(">", "&gt;");
        }

        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            ApplyMasks(txtPesquisa);
            InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        
        /// <summary>
        /// Rebuilds the alias dictionary on each call, so the Add calls below never meet keys left
        /// over from an earlier call. Each value falls back to 0 or "" if it cannot be read. For
        /// example, a formatted ID_FILE that does not parse in the current culture becomes 0.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            try
            {
                PesquisaValorField = txtPesquisa.Text;
            }
            catch
            {
                PesquisaValorField = "";
            }
            try
            {
                ID_FILEField = long.Parse(Item["ID_FILE"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch
            {
                ID_FILEField = 0;
            }
            try
            {
                PROC_IDField = long.Parse(Item["PROC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch
            {
                PROC_IDField = 0;
            }
            try
            {
                URLField = Item["URL"].GetFormattedValue();
            }
            catch
            {
                URLField = "";
            }
            PageProvider.AliasVariables.Add(@"PesquisaValorField", PesquisaValorField);
            PageProvider.AliasVariables.Add(@"ID_FILEField", ID_FILEField);
            PageProvider.AliasVariables.Add(@"PROC_IDField", PROC_IDField);
            PageProvider.AliasVariables.Add(@"URLField", URLField);
            PageProvider.AliasVariables.Add(@"BasePage", this);
        }

        /// <summary>
        /// The search text; StartListControls builds its LIKE pattern from this field.
        /// </summary>
        public string PesquisaValorField = "";

        public long ID_FILEField = 0;

        public long PROC_IDField = 0;

        public string URLField = "";

        protected void ___Button3_OnClick(object sender, System.EventArgs e)
        {
            string[] posAction;
            try
            {
                try
                {
                    // Opens the edit page for the row chosen by the postback sync. Convert.ToInt32
                    // throws on IDs above Int32.MaxValue, and the inner catch passes that on to
                    // the outer one, which shows the error.
                    posAction = new string[]{@"ADD_Arquivos.aspx?Param_ID_FILE=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item[@"ID_FILE"].GetValue()).ToString() + @""};
                    PageNavigate(posAction);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception exx)
            {
                this.PageErrors.Add(@"Error", exx.Message);
                this.ShowErrors();
            }
        }

        /// <summary>
        /// Opens the same edit page as Button3's handler, for the record the provider is currently
        /// on.
        /// </summary>
        protected void ___Button4_OnClick(object sender, System.EventArgs e)
        {
            string[] posAction;
            try
            {
                try
                {
                    posAction = new string[]{@"ADD_Arquivos.aspx?Param_ID_FILE=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item[@"ID_FILE"].GetValue()).ToString() + @""};
                    PageNavigate(posAction);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception exx)
            {
                this.PageErrors.Add(@"Error", exx.Message);
                this.ShowErrors();
            }
        }

        /// <summary>
        /// Any error raised while navigating is added to PageErrors and shown, like in the other
        /// button handlers.
        /// </summary>
        protected void ___Button7_OnClick(object sender, System.EventArgs e)
        {
            string[] posAction;
            try
            {
                try
                {
                    posAction = new string[]{@"Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx?Param_ID_PROC=" + "".ToString() + @""};
                    PageNavigate(posAction);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception exx)
            {
                this.PageErrors.Add(@"Error", exx.Message);
                this.ShowErrors();
            }
        }

        /// <summary>
        /// Binding is done here, after Load and after postback event handlers, so paging and search
        /// changes from this request are already applied.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
            StartListControls();
            base.OnLoadComplete(e);
        }

        /// <summary>
        /// A DataRow argument is located directly. Any other argument is treated as an item
        /// UniqueID and looked up in the key table. A value such as "ID_FILE=42" (pairs are split
        /// on '§') becomes the key {"ID_FILE": "42"}, which is passed to FindRecord. Unknown IDs or
        /// an empty table leave the provider where it is.
        /// </summary>
        public void DataListProviderSinc(object LineIndex, Hashtable Repeaterindex, GeneralDataProvider Provider)
        {
            if (LineIndex is DataRow)
            {
                Provider.LocateRecordByRow((DataRow)LineIndex);
            }
            else
            {
                if (Repeaterindex.Count > 0 && Repeaterindex.ContainsKey(LineIndex))
                {
                    Dictionary<string, object> key = new Dictionary<string, object>();
                    string[] KeyValues = Repeaterindex[LineIndex].ToString().Split('§');
                    foreach (string s in KeyValues)
                    {
                        key.Add(s.Substring(0, s.IndexOf("=")), s.Substring(s.IndexOf("=") + 1));
                    }
                    
                    Provider.FindRecord(key);
                }
            }
        }

        /// <summary>
        /// Finds the control that raised the postback. It uses __EVENTTARGET when that contains
        /// '$'; otherwise it reads the text after "|TargetControl:" (15 characters) in
        /// __EVENTARGUMENT, up to the next '|' or the end of the string.
        /// </summary>
        private void DataPage_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                string ControlName = Request[@"__EVENTTARGET"];
                int sub = ControlName.LastIndexOf(@"$");
                if (sub == -1)
                    {
                        ControlName = Request[@"__EVENTARGUMENT"];
                        int SourceIndex = ControlName.LastIndexOf("|TargetControl:");
                        if (SourceIndex>-1)
                        {
                            sub = ControlName.IndexOf("|", SourceIndex + 1) > -1 ? ControlName.IndexOf("|", SourceIndex + 1) - 15 - SourceIndex : ControlName.Length - 15 - SourceIndex;
                            ControlName = ControlName.Substring(SourceIndex + 15, sub);
                        }
                    }

                sub = ControlName.LastIndexOf(@"$");
                // "Repeater1$ctl02$Button4" gives the key "Repeater1$ctl02", and a deeper name
                // such as "Repeater1$ctl02$Panel$Button4" is cut back to the same key. That key
                // matches the item UniqueID saved in Repeater1Index.
                if (ControlName.StartsWith(@"Repeater1$") && sub != -1)
                {
                    PageShow(zentatro.DataProviders.FormPositioningEnum.CURRENTREG);
                    string key = ControlName.Substring(0, sub);
                    while (key.Count(c => c.Equals('$')) > 1)
                    {
                        key = key.Substring(0, key.LastIndexOf(@"$"));
                    }
                    
                    DataListProviderSinc(key, Repeater1Index, PageProvider.Repeater1RepeaterProvider.DataProvider);
                }
            }
        }

        /// <summary>
        /// Server command requests are handled the same way as local ones.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
    }
}
