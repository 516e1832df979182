namespace zentatro.DataPages
{
    using System;
    using System.Collections;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using COMPONENTS.Security;
    using zentatro.DataAccess;
    using zentatro.DataProviders;

    /// <summary>
    /// Display names share one value and insert names another, so each page keeps its own names.
    /// </summary>
    public enum FormStateEnum
    {
        DISPLAYED = 0,
        Normal = 0,
        Browse = 0,
        ReadOnly = 0,
        READONLY = 0,
        INSERTED = 1,
        INSERT = 1,
        Insert = 1,
        Query = 1
    }

    /// <summary>
    /// What the user may do on the page, from the page's rights.
    /// </summary>
    public class GeneralPageOperations
    {
        private GeneralDataPage Page;

        public GeneralPageOperations(GeneralDataPage Page)
        {
            this.Page = Page;
        }

        public bool AllowInsert { get { return Page.CanInsert; } }

        public bool AllowUpdate { get { return Page.CanEdit; } }

        public bool AllowDelete { get { return Page.CanDelete; } }
    }

    /// <summary>
    /// Base of the generated pages. It creates the page provider, keeps PageState and PageNumber,
    /// reads the controls into the item on every request and dispatches the command buttons to
    /// ExecuteServerCommandRequest.
    /// </summary>
    public abstract class GeneralDataPage : System.Web.UI.Page
    {
        #region CONSTANTS

        public abstract string FormID { get; }

        public abstract string TableName { get; }

        public abstract string DatabaseName { get; }

        public abstract string PageName { get; }

        public abstract string ProjectID { get; }

        public abstract string TableParameters { get; }

        public abstract bool PageInsert { get; }

        public abstract bool CanEdit { get; }

        public abstract bool CanInsert { get; }

        public abstract bool CanDelete { get; }

        public abstract bool CanView { get; }

        public abstract bool OpenInEditMode { get; }

        #endregion

        #region PROPERTIES

        private GeneralErrorList _PageErrors = new GeneralErrorList();

        public GeneralErrorList PageErrors
        {
            get { return _PageErrors; }
        }

        public Label ErrorLabel { get; set; }

        public Telerik.Web.UI.RadAjaxPanel AjaxPanel { get; set; }

        /// <summary>
        /// The main data provider of the page, set by the page provider when it is created.
        /// </summary>
        public GeneralDataProvider DataProvider { get; set; }

        public DataAccessObject Dao
        {
            get { return DataProvider.Dao; }
        }

        public GeneralPageOperations PageOperations
        {
            get { return new GeneralPageOperations(this); }
        }

        public int PageNumber
        {
            get
            {
                if (ViewState["PageNumber"] != null)
                    return (int)ViewState["PageNumber"];
                return 0;
            }
            set { ViewState["PageNumber"] = value; }
        }

        public FormStateEnum PageState
        {
            get
            {
                if (ViewState["PageState"] != null)
                    return (FormStateEnum)ViewState["PageState"];
                return FormStateEnum.Browse;
            }
            set { ViewState["PageState"] = value; }
        }

        #endregion

        #region PAGE VERBS

        public abstract void CreateProvider();

        public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);

        public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);

        public abstract void DefineMask();

        public abstract void DefineStartScripts();

        public abstract void ShowInitialValues();

        public abstract void ShowFormulas();

        public abstract void DisableEnableContros(bool Action);

        public abstract void ClearFields(bool ShouldClearFields);

        public abstract void InitializeAlias(GeneralDataProviderItem Item);

        public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);

        /// <summary>
        /// Puts the page in insert state with the initial values shown.
        /// </summary>
        public virtual void PageEdit()
        {
            PageState = FormStateEnum.Insert;
            ShowInitialValues();
        }

        public virtual void DefinePageContent(GeneralDataProviderItem Item)
        {
            ShowFormulas();
        }

        public virtual void ResetRepeaterList()
        {
        }

        public virtual void DeleteListItem(string ControlName)
        {
        }

        public virtual void OnCommiting()
        {
        }

        public virtual void OnRollbacking()
        {
        }

        public virtual void GridRebind()
        {
        }

        public virtual void setGridPerm()
        {
        }

        public virtual void RefreshOnNavigation()
        {
        }

        public virtual GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {
            return null;
        }

        public virtual void DeleteChildItens()
        {
        }

        public virtual GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid)
        {
            return null;
        }

        public virtual void FillAuxiliarTables()
        {
        }

        public virtual Hashtable DefineGridInsertValues(string GridId, Hashtable Values)
        {
            return Values;
        }

        public virtual void GridItemCreatedFinished(object sender, Telerik.Web.UI.GridItemEventArgs e)
        {
        }

        #endregion

        #region RIGHTS

        public bool UpdateValidation()
        {
            return AccessRights.IsAllowed(FormID, AccessRights.Update);
        }

        public bool InsertValidation()
        {
            return AccessRights.IsAllowed(FormID, AccessRights.Insert);
        }

        public bool DeleteValidation()
        {
            return AccessRights.IsAllowed(FormID, AccessRights.Delete);
        }

        #endregion

        #region LIFE CYCLE

        protected override void OnInit(EventArgs e)
        {
            CreateProvider();
            base.OnInit(e);
        }

        /// <summary>
        /// Reads the controls into the item before the page's Load handlers run, so that
        /// InitializeAlias has set the alias fields (the search text among them) by OnLoadComplete.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            DefineMask();
            DefineStartScripts();
            if (!IsPostBack)
                ShowInitialValues();
            GeneralDataProviderItem Item = LoadItemFromControl(false);
            UpdateItemFromControl(Item);
            if (!IsPostBack)
            {
                ClearFields(false);
                DefinePageContent(Item);
            }
            setGridPerm();
            base.OnLoad(e);
        }

        /// <summary>
        /// After the button's own click handler, a button with a CommandName is handed to
        /// ExecuteServerCommandRequest with its UniqueID as the target.
        /// </summary>
        protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)
        {
            base.RaisePostBackEvent(sourceControl, eventArgument);
            IButtonControl Button = sourceControl as IButtonControl;
            if (Button != null && !String.IsNullOrEmpty(Button.CommandName))
                ExecuteServerCommandRequest(Button.CommandName, ((Control)sourceControl).UniqueID, new string[] { Button.CommandArgument });
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (PageErrors.Count > 0)
                ShowErrors();
            base.OnPreRender(e);
        }

        #endregion

        #region COMMANDS

        /// <summary>
        /// The commands the framework knows: "Search" starts a new search on the first page,
        /// "Delete" deletes the list item that holds the button.
        /// </summary>
        public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            switch (CommandName)
            {
                case "Search":
                    ResetRepeaterList();
                    break;
                case "Delete":
                    if (PageOperations.AllowDelete)
                    {
                        try
                        {
                            OnCommiting();
                            DeleteListItem(TargetName);
                        }
                        catch (Exception ex)
                        {
                            OnRollbacking();
                            PageErrors.Add("Error", ex.Message);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Positions the main provider on the record at PageNumber and shows it.
        /// </summary>
        public GeneralDataProviderItem PageShow(FormPositioningEnum Positioning)
        {
            return PageShow(Positioning, false, false, false);
        }

        public GeneralDataProviderItem PageShow(FormPositioningEnum Positioning, bool Refresh, bool ShouldClearFields, bool ShowInitial)
        {
            GeneralDataProviderItem Item = DataProvider.SelectItem(PageNumber, Positioning);
            if (Refresh)
                RefreshOnNavigation();
            ClearFields(ShouldClearFields);
            if (ShowInitial)
                ShowInitialValues();
            DefinePageContent(Item);
            return Item;
        }

        /// <summary>
        /// Goes to the first of the given addresses.
        /// </summary>
        public void PageNavigate(string[] Parameters)
        {
            Response.Redirect(Parameters[0], false);
        }

        public void ShowErrors()
        {
            if (ErrorLabel != null)
                ErrorLabel.Text = Server.HtmlEncode(PageErrors.ToString());
        }

        /// <summary>
        /// Shows the control's text through the mask Mask.SetMask put on it.
        /// </summary>
        public void ApplyMasks(WebControl Control)
        {
            ITextControl TextControl = Control as ITextControl;
            string ControlMask = Control.Attributes["Mask"];
            if (TextControl != null && !String.IsNullOrEmpty(ControlMask))
                TextControl.Text = Mask.ApplyMask(TextControl.Text, ControlMask, Control.Attributes["MaskType"]);
        }

        #endregion
    }
}
