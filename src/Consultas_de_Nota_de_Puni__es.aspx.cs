/*
 * Lists rows of the tb_nota_culpa table in a paged Repeater1, filtered by the text in txtPesquisa
 * across seven columns, and moves the data provider to a row's record when a control inside that
 * row posts back. OnInit attaches DataPage_Load. On a postback that handler trims the event target
 * down to the clicked repeater item and looks up that item's key in Repeater1Index, the ViewState
 * table saved by the previous render. OnLoadComplete then calls StartListControls, which builds
 * the filter, applies the page number set by the pager handler, rebuilds Repeater1Index and binds
 * the list, while Repeater1_ItemDataBound formats each row. InitializeAlias copies the search text
 * and the current item's columns into fields and into PageProvider.AliasVariables, and three
 * button handlers navigate to Cadastro_Nota_de_Puni__es.aspx.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using COMPONENTS;
using COMPONENTS.Data;
using COMPONENTS.Security;
using Telerik.Web.UI;
using zentatro;
using zentatro.DataProviders;
using System.Linq;
using System.Dynamic;

namespace zentatro.DataPages
{
    /// <summary>
    /// IRequiresSessionState is the ASP.NET marker interface that gives the page read-write session
    /// state during the request.
    /// </summary>
    public class Consultas_de_Nota_de_Puni__es : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Typed view of Context.Profile; the cast throws InvalidCastException if the profile is
        /// not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)Context.Profile;
            }
        }

        /// <summary>
        /// Typed view of the running HttpApplication, cast to the class generated for Global.asax.
        /// </summary>
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return (ASP.global_asax)Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// Control fields that ASP.NET assigns from the page markup by matching control IDs.
        /// </summary>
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
        /// <summary>
        /// Built in CreateProvider; it supplies the repeater's data provider, the main provider,
        /// the alias dictionary and the validation used across this page.
        /// </summary>
        protected zentatro.DataProviders.Consultas_de_Nota_de_Puni__esPageProvider PageProvider;

        /// <summary>
        /// Fixed identifiers and settings that GeneralDataPage reads through these overrides; each
        /// one returns a literal.
        /// </summary>
        public override string FormID
        {
            get
            {
                return "24090";
            }
        }
        public override string TableName
        {
            get
            {
                return "tb_nota_culpa";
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
                return "Consultas_de_Nota_de_Puni__es.aspx";
            }
        }
        public override string ProjectID
        {
            get
            {
                return "1E7059CF";
            }
        }
        /// <summary>
        /// Search text copied from txtPesquisa by InitializeAlias and placed inside every LIKE
        /// pattern that StartListControls builds.
        /// </summary>
        public string PesquisaValorField = "";
        public override string TableParameters
        {
            get
            {
                return "false";
            }
        }
        /// <summary>
        /// Always false, so OnInit always calls DisableEnableContros(false), and ClearFields
        /// disables controls whenever the state is Normal.
        /// </summary>
        public override bool PageInsert
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Edit, insert and delete permission are recomputed from the validation methods on each
        /// read, while viewing is always allowed.
        /// </summary>
        public override bool CanEdit
        {
            get
            {
                return UpdateValidation();
            }
        }
        public override bool CanInsert
        {
            get
            {
                return InsertValidation();
            }
        }
        public override bool CanDelete
        {
            get
            {
                return DeleteValidation();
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
        /// <summary>
        /// Values of the current record, which InitializeAlias resets to defaults and then parses
        /// from the item; each keeps 0, an empty string or null when its column is absent or fails
        /// to parse.
        /// </summary>
        public long NOTA_IDField = 0;
        public long NOTA_GCMField = 0;
        public string NOTA_PROCESSOField = "";
        public string NOTA_TRANSGRESSAOField = "";

        public DateTime? NOTA_DATAField = null;

        public string NOTA_TIPO_PUNICAOField = "";

        public DateTime? NOTA_PUBLICACAOField = null;

        public long NOTA_STATUSField = 0;
        public string NOTA_DOC_FOTOField = "";
        public string NOTA_TIPO_NOTAField = "";

        public DateTime? NOTA_DATA_PUNICAOField = null;

        public string NOTA_COMPORTAMENTOField = "";
        public string NOTA_ENQUADRAMENTOField = "";
        public string NOTA_RESUMOField = "";
        public string N_NOTAField = "";

        /// <summary>
        /// Creates PageProvider and passes it this page.
        /// </summary>
        public override void CreateProvider()
        {
            PageProvider = new Consultas_de_Nota_de_Puni__esPageProvider(this);
        }

        private void InitializePageContent()
        { 
        }

        /// <summary>
        /// DataPage_Load must be attached here, before the Load event fires, or it would not run in
        /// this request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.AjaxPanel = MainAjaxPanel;
            if (IsPostBack)
            {
                // Only on postbacks, queues a script on the Ajax panel's response that calls
                // InitializeClient after a 100 ms delay.
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            ErrorLabel = labError;
            if (!PageInsert)
                DisableEnableContros(false);
            Load += DataPage_Load;

            base.OnInit(e); 
        }

        /// <summary>
        /// Rebuilds the list on every request: it replaces the row-key table, sets the provider's
        /// filter, lets the pager settle the page number and binds Repeater1, whose ItemDataBound
        /// refills the key table.
        /// </summary>
        private void StartListControls()
        {
            // A fresh table replaces the keys from the last render. DataPage_Load has already used
            // the old table during Load, so replacing it here does not lose the click lookup.
            Repeater1Index = new System.Collections.Hashtable();
            #region REPEATER Repeater1
            GeneralDataProvider DataProvider = PageProvider.Repeater1RepeaterProvider.DataProvider;
            DataProvider.PrepareSelectCountCommands();
            // Only users allowed to view get real rows. Otherwise the filter '1 = 2' is false for
            // every row, so the list binds empty.
            if (Utility.CheckAllowView(this))
            {
                try
                {
                    // Seven LIKE tests joined by OR, each with the pattern '%' + search + '%'
                    // passed through Dao.ToSql as a STRING and each column name through
                    // Dao.PoeColAspas. With the search 'abc', a row matches when any of the seven
                    // columns contains 'abc'. With an empty search the pattern is '%%', which LIKE
                    // matches against any non-null value.
                    DataProvider.FiltroAtual = "((((((" + Dao.PoeColAspas("N_NOTA") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + " ) or  " + Dao.PoeColAspas("NOTA_PROCESSO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + " ) or  " + Dao.PoeColAspas("NOTA_TRANSGRESSAO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + " ) or  " + Dao.PoeColAspas("NOTA_TIPO_PUNICAO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + " ) or  " + Dao.PoeColAspas("NOTA_TIPO_NOTA") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + " ) or  " + Dao.PoeColAspas("NOTA_COMPORTAMENTO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + " ) or  " + Dao.PoeColAspas("NOTA_DOC_FOTO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.STRING) + "";
                }
                catch
                {
                    // Any exception while building the filter falls back to '1 = 2', so the list
                    // shows no rows instead of an error.
                    DataProvider.FiltroAtual = "1 = 2";
                }
            }
            else
                DataProvider.FiltroAtual = "1 = 2"; //Nenhum registro! Permissão negada!
            // Pagina e Lista
            int newPageNumber = Repeater1_PageNumber;
            // ControlPagesButtons gets the stored page number by reference and returns the rows to
            // bind. Whatever value it leaves in newPageNumber is written back to ViewState, so the
            // next postback starts from that number.
            Repeater1.DataSource = RepeaterPagerControler.ControlPagesButtons(Pager1, 5, 15, ref newPageNumber, true, true, DataProvider);
            Repeater1_PageNumber = newPageNumber;
            // The handler is attached before DataBind so every bound row fills Repeater1Index and
            // its labels. The page object is rebuilt on each request, so the handler is attached
            // once per instance.
            Repeater1.ItemDataBound += new RepeaterItemEventHandler(Repeater1_ItemDataBound);
            Repeater1.DataBind();
            #endregion
        }

        /// <summary>
        /// Current zero-based page of Repeater1, kept in ViewState so it survives postbacks; 0 when
        /// nothing has been stored yet.
        /// </summary>
        public int Repeater1_PageNumber
        {
            get
            {
                if (ViewState["Repeater1_PageNumber"] != null)
                    return (int)ViewState["Repeater1_PageNumber"];
                return 0;

            }
            set
            {
                ViewState["Repeater1_PageNumber"] = value;
            }
        }

        /// <summary>
        /// ASP.NET raises click events after Load and before LoadComplete, so the page number set
        /// here is the one StartListControls binds in the same request.
        /// </summary>
        public void __Pager1__Click(object sender, EventArgs e)
        {
            int newPageNumber;
            // The letters are compared after ToUpper, so 'f' and 'F' both select the first page.
            string ComandoWEB = ((Button)sender).CommandArgument.ToUpper();
            switch (ComandoWEB)
            {
                case "F":
                    //FIRST
                    Repeater1_PageNumber = 0;
                    return;
                // Example: on page 0, 'P' leaves the number at 0; on page 3 it becomes 2.
                case "P":
                    //PREVIOUS
                    if (Repeater1_PageNumber > 0)
                        Repeater1_PageNumber--;
                    return;
                // No upper bound is checked here; the number still passes through
                // ControlPagesButtons by reference before binding.
                case "N":
                    //NEXT
                    Repeater1_PageNumber++;
                    return;
                case "L":
                    //LAST
                    Repeater1_PageNumber = -1;//Vai para última página! será ajustado depois
                    return;
            }
            // Any other argument is read as a page number; text that is not an integer leaves the
            // page unchanged.
            if (Int32.TryParse(((Button)sender).CommandArgument, out newPageNumber))
            {
                //Número específico
                Repeater1_PageNumber = newPageNumber;
            }
        }

        /// <summary>
        /// Positions Provider on one record. With a DataRow it locates that row directly; otherwise
        /// it looks up LineIndex in Repeaterindex, whose values are name=value pairs separated by
        /// '§'.
        /// </summary>
        public void DataListProviderSinc(object LineIndex, Hashtable Repeaterindex, GeneralDataProvider Provider)
        {
            // This branch never reads Repeaterindex, which is why Repeater1_ItemDataBound can pass
            // null along with a DataRow.
            if (LineIndex is DataRow)
                Provider.LocateRecordByRow((DataRow)LineIndex);
            else
            if (Repeaterindex.Count > 0)
            {
                // A key that is not in the table leaves the provider where it was.
                if (Repeaterindex.ContainsKey(LineIndex))
                {
                    Dictionary<string, object> KeyField = new Dictionary<string, object>();
                    // Example: the stored value 'NOTA_ID=42' yields one pair, so FindRecord
                    // receives {NOTA_ID: "42"}, with the value still a string.
                    string[] Keyes = Repeaterindex[LineIndex].ToString().Split('§');
                    foreach (string KeyField1 in Keyes)
                    {
                        // Each pair splits at its first '=', so any later '=' stays in the value;
                        // a repeated key name makes Dictionary.Add throw ArgumentException.
                        KeyField.Add(KeyField1.Substring(0, KeyField1.IndexOf("=")), KeyField1.Substring(KeyField1.IndexOf("=") + 1));
                    }
                    Provider.FindRecord(KeyField);
                }
            }
        }

        /// <summary>
        /// On postbacks, works out which repeater item raised the event and moves the repeater's
        /// provider to that item's record before the click handlers run.
        /// </summary>
        private void DataPage_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                string EventTarget = Request["__EVENTTARGET"]; //Repeater1$ctl07$ImageButton1
                // Without a '$' the name is not a nested control, so the code looks for the real
                // target inside __EVENTARGUMENT instead.
                int Separator = EventTarget.LastIndexOf("$");
                if (Separator == -1)
                {
                    EventTarget = Request["__EVENTARGUMENT"]; //Partial postback
                    int TargetIndex = EventTarget.LastIndexOf("|TargetControl:");
                    if (TargetIndex > -1)
                    {
                        // The marker "|TargetControl:" is 15 characters long, so the name starts
                        // 15 characters after TargetIndex. It ends at the next '|' or at the end of
                        // the string. Example: in "x|TargetControl:Repeater1$ctl03$B|y", TargetIndex
                        // is 1, the next '|' is at 33, so TargetLength is 33 - 15 - 1 = 17 and the
                        // result is "Repeater1$ctl03$B".
                        int TargetLength = EventTarget.IndexOf("|", TargetIndex + 1) > -1 ? EventTarget.IndexOf("|", TargetIndex + 1) - 15 - TargetIndex : EventTarget.Length - 15 - TargetIndex;
                        EventTarget = EventTarget.Substring(TargetIndex + 15, TargetLength);
                    }
                }
                int LastSeparator = EventTarget.LastIndexOf("$");
                // Only events from inside Repeater1 reposition the record, and PageShow(Middle) is
                // called before the lookup.
                if (EventTarget.StartsWith("Repeater1$") && LastSeparator != -1)
                {
                    PageShow(FormPositioningEnum.Middle);
                    // Drops the last segment, which names the control that fired, then trims until
                    // one '$' remains. That gives the item's UniqueID, the key stored in
                    // Repeater1Index. Example: 'Repeater1$ctl07$Panel$Btn' becomes
                    // 'Repeater1$ctl07$Panel', then 'Repeater1$ctl07'.
                    string PosIndex = EventTarget.Substring(0, LastSeparator);
                    while (PosIndex.Count(c => c.Equals('$')) > 1)
                        PosIndex = PosIndex.Substring(0, PosIndex.LastIndexOf("$"));
                    // Repeater1Index here is still the table saved by the previous render, because
                    // StartListControls replaces it only at LoadComplete.
                    DataListProviderSinc(PosIndex, Repeater1Index, PageProvider.Repeater1RepeaterProvider.DataProvider);
                }
            }
        }

        /// <summary>
        /// Maps each bound item's UniqueID to the key string 'NOTA_ID=&lt;value&gt;'. It is kept in
        /// ViewState so the next postback can find the clicked row, and it is null until
        /// StartListControls first creates it.
        /// </summary>
        public System.Collections.Hashtable Repeater1Index
        {
            get
            {
                if (ViewState["Repeater1Index"] != null)
                {
                    return (System.Collections.Hashtable)ViewState["Repeater1Index"];
                }
                return null;
            }
            set
            {
                ViewState["Repeater1Index"] = value;
            }
        }

        /// <summary>
        /// Runs for every item DataBind creates, including header items; only items backed by a
        /// data row are synced, keyed and formatted.
        /// </summary>
        private void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            object Item = e.Item.DataItem;
            // Rows bound from a DataView arrive wrapped in DataRowView, so the underlying DataRow
            // is taken to read columns by name.
            if (Item is DataRowView)
                Item = ((DataRowView)Item).Row;
            DataRow dr = Item as DataRow;

            if (dr != null)
            {
                // The provider moves to the row being rendered, and the key saved next is what
                // DataPage_Load will look up after a click inside this item.
                DataListProviderSinc(dr, null, PageProvider.Repeater1RepeaterProvider.DataProvider);
                Repeater1Index[e.Item.UniqueID] = "NOTA_ID=" + dr["NOTA_ID"].ToString();
            }

            switch (e.Item.ItemType)
            {
                // Header and EditItem items get no formatting.
                case ListItemType.Header:
                    break;
                // Item and AlternatingItem fill the same columns into differently named controls:
                // Item rows use Label3, Label6 and so on with GMultiMedia1, and AlternatingItem
                // rows use Label4, Label7 and so on with GMultiMedia2.
                case ListItemType.Item:
                    if (dr != null)
                    {
                        RadLabel Cell = null;
                        Cell = e.Item.FindControl("Label3") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            // Each cell takes the column's text and escapes '<' and '>' so markup
                            // in the data shows as text. Numeric columns then get Mask.ApplyMask
                            // with pattern '9999999999' and type NUMBER, after the escaping.
                            Cell.Text = dr["NOTA_ID"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");

                            Cell.Text = Mask.ApplyMask(Cell.Text, "9999999999", "NUMBER");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label6") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            // Dates go through DateField with the pattern 'dd/MM/yy'; in .NET
                            // format terms that renders 5 March 2024 as '05/03/24'.
                            Cell.Text = new DateField("", dr["NOTA_DATA"].ToString()).GetFormattedValue("dd/MM/yy");
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label9") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["N_NOTA"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label12") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_GCM"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");

                            Cell.Text = Mask.ApplyMask(Cell.Text, "9999999999", "NUMBER");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label15") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_PROCESSO"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label18") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_TRANSGRESSAO"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label21") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_TIPO_PUNICAO"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label24") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = new DateField("", dr["NOTA_DATA_PUNICAO"].ToString()).GetFormattedValue("dd/MM/yy");
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label27") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = new DateField("", dr["NOTA_PUBLICACAO"].ToString()).GetFormattedValue("dd/MM/yy");
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label30") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_TIPO_NOTA"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label42") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_STATUS"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");

                            Cell.Text = Mask.ApplyMask(Cell.Text, "9999999999", "NUMBER");
                            #endregion
                        }
                        // The media control is set up only when NOTA_DOC_FOTO has a value. Its
                        // handler name joins the item's ClientID, a fixed text and ItemIndex, so
                        // each row gets its own name, and PrepareMediaHandler receives the raw
                        // column value under that name.
                        COMPONENTS.GMultiMedia midia = e.Item.FindControl("GMultiMedia1") as COMPONENTS.GMultiMedia;
                        if (!(dr["NOTA_DOC_FOTO"] is System.DBNull))
                        {
                            midia.SessionHandlerObjectName = e.Item.ClientID + "NOTA_DOC_FOTO2200424" + e.Item.ItemIndex.ToString();
                            MediaHandlerHelper.PrepareMediaHandler(dr["NOTA_DOC_FOTO"], midia.SessionHandlerObjectName, true, false);
                        }
                    }
                    break;
                case ListItemType.AlternatingItem:
                    if (dr != null)
                    {
                        RadLabel Cell = null;
                        Cell = e.Item.FindControl("Label4") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            // Same formatting as the Item branch, written to the alternate label
                            // IDs; a change to one branch needs the same change in the other to
                            // keep both kinds of row alike.
                            Cell.Text = dr["NOTA_ID"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");

                            Cell.Text = Mask.ApplyMask(Cell.Text, "9999999999", "NUMBER");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label7") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = new DateField("", dr["NOTA_DATA"].ToString()).GetFormattedValue("dd/MM/yy");
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label10") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["N_NOTA"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label13") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_GCM"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");

                            Cell.Text = Mask.ApplyMask(Cell.Text, "9999999999", "NUMBER");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label16") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_PROCESSO"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label19") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_TRANSGRESSAO"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label22") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_TIPO_PUNICAO"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label25") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = new DateField("", dr["NOTA_DATA_PUNICAO"].ToString()).GetFormattedValue("dd/MM/yy");
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label28") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = new DateField("", dr["NOTA_PUBLICACAO"].ToString()).GetFormattedValue("dd/MM/yy");
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label31") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_TIPO_NOTA"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");
                            #endregion
                        }
                        Cell = e.Item.FindControl("Label43") as RadLabel;
                        {
                            #region FORMATAÇÃO
                            Cell.Text = dr["NOTA_STATUS"].ToString();
                            Cell.Text = Cell.Text.Replace("<", "&lt;").Replace(">", "&gt;");

                            Cell.Text = Mask.ApplyMask(Cell.Text, "9999999999", "NUMBER");
                            #endregion
                        }
                        // Uses GMultiMedia2 and a different fixed text in the handler name than
                        // the Item branch does.
                        COMPONENTS.GMultiMedia midia = e.Item.FindControl("GMultiMedia2") as COMPONENTS.GMultiMedia;
                        if (!(dr["NOTA_DOC_FOTO"] is System.DBNull))
                        {
                            midia.SessionHandlerObjectName = e.Item.ClientID + "NOTA_DOC_FOTO2200425" + e.Item.ItemIndex.ToString();
                            MediaHandlerHelper.PrepareMediaHandler(dr["NOTA_DOC_FOTO"], midia.SessionHandlerObjectName, true, false);
                        }
                    }
                    break;
                case ListItemType.EditItem:
                    break;

            }
        }

        /// <summary>
        /// Sends the list back to the first page.
        /// </summary>
        public override void ResetRepeaterList()
        {
            Repeater1_PageNumber = 0;
        }

        /// <summary>
        /// Navigates to Cadastro_Nota_de_Puni__es.aspx. The inner catch only rethrows; the outer
        /// one records the message in PageErrors and calls ShowErrors instead of letting the
        /// exception escape.
        /// </summary>
        protected void ___Button3_OnClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    PageNavigate(new string[] { 
                        "Cadastro_Nota_de_Puni__es.aspx"
                     });
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                PageErrors.Add("Error", ex.Message);
                ShowErrors();
            }

        }

        /// <summary>
        /// Same navigation and error handling as ___Button3_OnClick.
        /// </summary>
        protected void ___Button4_OnClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    PageNavigate(new string[] { 
                        "Cadastro_Nota_de_Puni__es.aspx"
                     });
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                PageErrors.Add("Error", ex.Message);
                ShowErrors();
            }

        }

        /// <summary>
        /// Same navigation and error handling as ___Button3_OnClick.
        /// </summary>
        protected void ___Button7_OnClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    PageNavigate(new string[] { 
                        "Cadastro_Nota_de_Puni__es.aspx"
                     });
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                PageErrors.Add("Error", ex.Message);
                ShowErrors();
            }

        }

        /// <summary>
        /// Refreshes the alias fields and AliasVariables from Item through InitializeAlias.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            if ((PageState != FormStateEnum.Normal) && IsPostBack)
            {

            }
            InitializeAlias(Item);
        }

        /// <summary>
        /// In Normal state the item is the main provider's current record at PageNumber; otherwise
        /// the item from GetDataProviderItem is kept. With validation on, aliases are set,
        /// auxiliary tables are filled for INSERT, and PageProvider.Validate runs.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem Ret = PageProvider.GetDataProviderItem(this.DataProvider);
            if (PageState != FormStateEnum.Normal)
            {
            }
            else
            {
                Ret = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.CurrentRecord);
            }
            if (EnableValidation)
            {
                InitializeAlias(Ret);
                if (PageState == FormStateEnum.INSERT)
                {
                    FillAuxiliarTables();
                }
                PageProvider.Validate(Ret);
            }
            // The item's errors are copied to PageErrors only when an item exists.
            if (Ret != null)
                PageErrors.Add(Ret.Errors);
            return Ret;
        }

        public override void DefineMask()
        {

        }

        /// <summary>
        /// Registers txtPesquisa with Utility.SetControlTabOnEnter when start scripts are defined.
        /// </summary>
        public override void DefineStartScripts()
        {
            Utility.SetControlTabOnEnter(txtPesquisa);
        }

        public override void DisableEnableContros(bool Action)
        {
        }

        /// <summary>
        /// Whatever ShouldClearFields is, controls are disabled in Normal state and enabled in any
        /// other state, since PageInsert is false.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (ShouldClearFields)
            {
            }

            if (!PageInsert && (PageState == FormStateEnum.Normal))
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

        /// <summary>
        /// Enables the controls first, then hands over to base.PageEdit.
        /// </summary>
        public override void PageEdit()
        {
            DisableEnableContros(true);
            base.PageEdit();
        }

        /// <summary>
        /// Escapes '&lt;' and '&gt;' in Label1's text so it is shown literally instead of being
        /// read as markup.
        /// </summary>
        public override void ShowFormulas()
        {
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
        }

        /// <summary>
        /// Applies the search box's masks and the page's own content setup before
        /// base.DefinePageContent runs.
        /// </summary>
        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            ApplyMasks(txtPesquisa);
            InitializePageContent();
            base.DefinePageContent(Item);
        }

        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // A new dictionary on each call means the Add calls below never meet keys left from an
            // earlier call.
            PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();

            PesquisaValorField = "";
            // A failure here leaves the search empty, which turns every LIKE pattern in
            // StartListControls into '%%'.
            try { PesquisaValorField = txtPesquisa.Text; }
            catch { }
            NOTA_IDField = 0;
            // Each value is reset, then parsed inside a try that ignores errors, so a missing
            // column or bad text keeps the default. For example, an empty NOTA_ID makes long.Parse
            // throw and NOTA_IDField stays 0.
            try { NOTA_IDField = long.Parse(Item["NOTA_ID"].GetFormattedValue()); }
            catch { }
            NOTA_GCMField = 0;
            try { NOTA_GCMField = long.Parse(Item["NOTA_GCM"].GetFormattedValue()); }
            catch { }
            NOTA_PROCESSOField = "";
            try { NOTA_PROCESSOField = Item["NOTA_PROCESSO"].GetFormattedValue(); }
            catch { }
            NOTA_TRANSGRESSAOField = "";
            try { NOTA_TRANSGRESSAOField = Item["NOTA_TRANSGRESSAO"].GetFormattedValue(); }
            catch { }
            NOTA_DATAField = null;
            // DateTime.Parse uses the current culture, so the text from GetFormattedValue must
            // match it; otherwise the field stays null.
            try { NOTA_DATAField = DateTime.Parse(Item["NOTA_DATA"].GetFormattedValue()); }
            catch { }
            NOTA_TIPO_PUNICAOField = "";
            try { NOTA_TIPO_PUNICAOField = Item["NOTA_TIPO_PUNICAO"].GetFormattedValue(); }
            catch { }
            NOTA_PUBLICACAOField = null;
            try { NOTA_PUBLICACAOField = DateTime.Parse(Item["NOTA_PUBLICACAO"].GetFormattedValue()); }
            catch { }
            NOTA_STATUSField = 0;
            try { NOTA_STATUSField = long.Parse(Item["NOTA_STATUS"].GetFormattedValue()); }
            catch { }
            NOTA_DOC_FOTOField = "";
            try { NOTA_DOC_FOTOField = Item["NOTA_DOC_FOTO"].GetFormattedValue(); }
            catch { }
            NOTA_TIPO_NOTAField = "";
            try { NOTA_TIPO_NOTAField = Item["NOTA_TIPO_NOTA"].GetFormattedValue(); }
            catch { }
            NOTA_DATA_PUNICAOField = null;
            try { NOTA_DATA_PUNICAOField = DateTime.Parse(Item["NOTA_DATA_PUNICAO"].GetFormattedValue()); }
            catch { }
            NOTA_COMPORTAMENTOField = "";
            try { NOTA_COMPORTAMENTOField = Item["NOTA_COMPORTAMENTO"].GetFormattedValue(); }
            catch { }
            NOTA_ENQUADRAMENTOField = "";
            try { NOTA_ENQUADRAMENTOField = Item["NOTA_ENQUADRAMENTO"].GetFormattedValue(); }
            catch { }
            NOTA_RESUMOField = "";
            try { NOTA_RESUMOField = Item["NOTA_RESUMO"].GetFormattedValue(); }
            catch { }
            N_NOTAField = "";
            try { N_NOTAField = Item["N_NOTA"].GetFormattedValue(); }
            catch { }

            // Publishes every value under its field name, plus the page itself as BasePage, for
            // code that reads PageProvider.AliasVariables.
            PageProvider.AliasVariables.Add("PesquisaValorField", PesquisaValorField);
            PageProvider.AliasVariables.Add("NOTA_IDField", NOTA_IDField);
            PageProvider.AliasVariables.Add("NOTA_GCMField", NOTA_GCMField);
            PageProvider.AliasVariables.Add("NOTA_PROCESSOField", NOTA_PROCESSOField);
            PageProvider.AliasVariables.Add("NOTA_TRANSGRESSAOField", NOTA_TRANSGRESSAOField);
            PageProvider.AliasVariables.Add("NOTA_DATAField", NOTA_DATAField);
            PageProvider.AliasVariables.Add("NOTA_TIPO_PUNICAOField", NOTA_TIPO_PUNICAOField);
            PageProvider.AliasVariables.Add("NOTA_PUBLICACAOField", NOTA_PUBLICACAOField);
            PageProvider.AliasVariables.Add("NOTA_STATUSField", NOTA_STATUSField);
            PageProvider.AliasVariables.Add("NOTA_DOC_FOTOField", NOTA_DOC_FOTOField);
            PageProvider.AliasVariables.Add("NOTA_TIPO_NOTAField", NOTA_TIPO_NOTAField);
            PageProvider.AliasVariables.Add("NOTA_DATA_PUNICAOField", NOTA_DATA_PUNICAOField);
            PageProvider.AliasVariables.Add("NOTA_COMPORTAMENTOField", NOTA_COMPORTAMENTOField);
            PageProvider.AliasVariables.Add("NOTA_ENQUADRAMENTOField", NOTA_ENQUADRAMENTOField);
            PageProvider.AliasVariables.Add("NOTA_RESUMOField", NOTA_RESUMOField);
            PageProvider.AliasVariables.Add("N_NOTAField", N_NOTAField);
            PageProvider.AliasVariables.Add("BasePage", this);
        }

        /// <summary>
        /// The list is built here, after Load and after postback events such as pager clicks, so it
        /// uses the latest page number and follows the row lookup done in DataPage_Load.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
            StartListControls();
            base.OnLoadComplete(e);
        }

        /// <summary>
        /// Passes server command requests to ExecuteLocalCommandRequest with the same arguments.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

    }
}
