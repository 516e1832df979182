/*
 * Lists records from tb_proc_disc_prel in a paged Repeater, filtered by the search box text
 * matched with LIKE against PROC_PARTE, PROC_MOTIVO and PROC_CONCLUSAO. OnInit hooks
 * DataPage_Load. On a postback that handler finds the row behind the clicked control, using the
 * "PROC_ID=value" map that the previous binding saved in ViewState, and positions the repeater's
 * data provider there. Button handlers then read that row's PROC_ID to open
 * Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx. OnLoadComplete rebuilds the filter, pages
 * and binds the list, and Repeater1_ItemDataBound fills each row's labels and rewrites the key
 * map. InitializeAlias copies the search text and current record values into the public fields and
 * PageProvider.AliasVariables.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using zentatro;
using zentatro.DataProviders;
using COMPONENTS.Data;
using System.Data.OracleClient;
using Telerik.Web.UI;
using System.Web.UI.WebControls.Expressions;

namespace zentatro.DataPages
{
  public partial class Consulta_de_Procedimento_Disciplinar_Preliminar : GeneralDataPage
  {
	/// <summary>
	/// Set by InitializeAlias from txtPesquisa, and read by StartListControls as the LIKE search
	/// term.
	/// </summary>
	public string PesquisaValorField = "";
	public Int64 PROC_IDField = 0;
	public Int64 PROC_RE_MATRICULAField = 0;
	public Int64 PROC_ID_GCMField = 0;
	public string PROC_PARTEField = "";
	public string PROC_MOTIVOField = "";
	public Int64 PROC_OSField = 0;
	public DateTime? PROC_RECEBIMENTOField = null;
	public DateTime? PROC_PRAZOField = null;
	public string PROC_CONCLUSAOField = "";
	public string PROC_OBSERVACAOField = "";
	#region Properties
    /// <summary>
    /// The base page uses these fixed overrides to pick the form, table, database and page
    /// identity. The Can* flags are recomputed by the validation methods on every read.
    /// </summary>
    public override string FormID { get { return "23724"; } }
    public override string TableName { get { return "tb_proc_disc_prel"; } }
    public override string DatabaseName{ get { return "gcm"; } }
    public override string PageName { get { return "Consulta_de_Procedimento_Disciplinar_Preliminar.aspx"; } }
    public override string ProjectID {  get { return "1E7059CF"; } }
    public override string TableParameters {  get { return "false"; } }
    /// <summary>
    /// With PageInsert false, OnInit and ClearFields call DisableEnableContros(false) while the
    /// page is browsing.
    /// </summary>
    public override bool PageInsert { get { return false; } }
    public override bool CanEdit { get { return UpdateValidation(); } }
    public override bool CanInsert { get { return InsertValidation(); } }
    public override bool CanDelete { get { return DeleteValidation(); } }
    public override bool CanView {get{ return true;}}
    public override bool OpenInEditMode {get{return false;}}
	#endregion
  
	public override void CreateProvider()
	{
		PageProvider = new Consulta_de_Procedimento_Disciplinar_PreliminarPageProvider(this);
	}
  
      
	
	
	
	
	
	
	#region Page Verbs
	void InitializePageContent()
	{
		
	}
	#endregion
	protected override void OnInit(EventArgs e)
	{
		AjaxPanel = MainAjaxPanel;
		if (IsPostBack)
		{
			// Only on postbacks, queues InitializeClient on the AJAX panel's response with a 100
			// ms delay.
			AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
		}
    
		ErrorLabel = labError;

		
		if (!PageInsert) DisableEnableContros(false);
    // Registers DataPage_Load so the clicked row is located during Load. This runs before the
    // button and pager events, and before OnLoadComplete binds the list.
    Load += new EventHandler(DataPage_Load);
    base.OnInit(e);
	}
  
	/// <summary>
	/// The prefix before the first '$' in the control name selects the list. Only "Repeater1" is
	/// handled, and it deletes whatever item the repeater's provider is positioned on (set earlier
	/// by DataPage_Load). Names with no '$', or with '$' at index 0, do nothing.
	/// </summary>
	public override void DeleteListItem(string ControlName)
	{
    int i = ControlName.IndexOf("$");
    if (i > 0)
    {
      string ControlID = ControlName.Substring(0, i);

      switch (ControlID)
      {
          case "Repeater1":
            PageProvider.Repeater1RepeaterProvider.MainProvider.DataProvider.DeleteItem(PageProvider.Repeater1RepeaterProvider.MainProvider.DataProvider.Item);
            break;
      }
    }
  }
      
	#region BaseListControls
	void StartListControls()
	{
    // Starts a fresh key map before binding, because Repeater1_ItemDataBound writes one entry per
    // row into it. DataPage_Load has already read the previous request's map by this point.
    Repeater1Index = new Hashtable();
    PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();
    if (!Utility.CheckAllowView(this))
    {
      // "1 = 2" never matches, so a user without view permission gets an empty list.
      PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
    }
    else
    {
      try
      {
      // The result has the form ((PROC_PARTE LIKE '%x%') or PROC_MOTIVO LIKE '%x%') or
      // PROC_CONCLUSAO LIKE '%x%'. An empty search text gives '%%', which matches every non-null
      // value.
      PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "((" + Dao.PoeColAspas("PROC_PARTE") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.String) + " ) or  "
+ Dao.PoeColAspas("PROC_MOTIVO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.String) + " ) or  "
+ Dao.PoeColAspas("PROC_CONCLUSAO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", FieldType.String);
      }
      catch
      {
        // If building the filter throws, the list falls back to showing no rows.
        PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
      }
    }
    // The page number goes through a local variable because ControlPagesButtons takes it by ref
    // and may change it. The result is stored back in ViewState.
    int pn_Repeater1 = Repeater1_PageNumber;
    Repeater1.DataSource = RepeaterPagerControler.ControlPagesButtons(Pager1, 5, 15, ref pn_Repeater1, true, true, PageProvider.Repeater1RepeaterProvider.DataProvider);
    Repeater1_PageNumber = pn_Repeater1;
    Repeater1.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
    Repeater1.DataBind();

  }
  
  
  public int Repeater1_PageNumber
  {
    get
    {
      // Kept in ViewState so the page survives postbacks, with a default of 0 on the first
      // request.
      if (ViewState["Repeater1_PageNumber"] != null)
        return ((int)ViewState["Repeater1_PageNumber"]);
      return 0;
    }
    set
    {
      ViewState["Repeater1_PageNumber"] = value;
    }
  }

  /// <summary>
  /// Runs after Load and before OnLoadComplete, so the new page number is already set when
  /// StartListControls binds. F sets 0, P steps back but not below 0, N steps forward, L stores -1,
  /// and a numeric argument is used as the page number. Any other text leaves the page unchanged.
  /// </summary>
  public void __Pager1__Click(Object sender, System.EventArgs e)
  {
    int n;
    switch (((Button)sender).CommandArgument.ToUpper())
    {
      case "F": Repeater1_PageNumber = 0; break;
      case "P": if (Repeater1_PageNumber > 0) Repeater1_PageNumber--; break;
      case "N": Repeater1_PageNumber++; break;
      case "L": Repeater1_PageNumber = -1; break;
      default:
        if (int.TryParse(((Button)sender).CommandArgument, out n))
        {
          Repeater1_PageNumber = n;
        }
        break;
    }
  }

  /// <summary>
  /// The map from the repeater item UniqueID to its "COLUMN=value" key. The getter returns the
  /// object stored in ViewState, so entries added during binding are saved with the page.
  /// </summary>
  public Hashtable Repeater1Index
  {
    get
    {
      if (ViewState["Repeater1Index"] != null)
      {
        return ((Hashtable)ViewState["Repeater1Index"]);
      }
      return null;
    }

    set
    {
      ViewState["Repeater1Index"] = value;
    }
  }

	/// <summary>
	/// The item becomes a DataRow whether the source yields DataRowView or DataRow. When it does,
	/// the provider is positioned on that row and its PROC_ID is recorded under the item's UniqueID
	/// for later postbacks.
	/// </summary>
	void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		object ItemDataItem = e.Item.DataItem;
    
		if (ItemDataItem is DataRowView) 
      ItemDataItem = ((DataRowView)ItemDataItem).Row;
    
		DataRow Line = ItemDataItem as DataRow;
    if (Line != null)
    {
      DataListProviderSinc(Line, null, PageProvider.Repeater1RepeaterProvider.DataProvider);
      Repeater1Index[e.Item.UniqueID] = "PROC_ID=" + Line["PROC_ID"];
    }
            
		switch (e.Item.ItemType)
		{
			case ListItemType.Header: // The Header List item
				break;
			//---
			case ListItemType.Item: // The Item
				if (Line != null)
				{
					//PROC_ID 
					Telerik.Web.UI.RadLabel Label3 = e.Item.FindControl("Label3") as Telerik.Web.UI.RadLabel;
					Label3.Text = Line["PROC_ID"].ToString();
          // Each value has < and > encoded before the mask is applied. Item and AlternatingItem
          // fill the same columns into different label controls.
          Label3.Text = Label3.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          Label3.Text = Mask.ApplyMask(Label3.Text,"9999999999", "NUMBER");
					//PROC_RE_MATRICULA 
					Telerik.Web.UI.RadLabel Label9 = e.Item.FindControl("Label9") as Telerik.Web.UI.RadLabel;
					Label9.Text = Line["PROC_RE_MATRICULA"].ToString();
          Label9.Text = Label9.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          Label9.Text = Mask.ApplyMask(Label9.Text,"9999/99", "NUMBER");
					//PROC_ID_GCM 
					Telerik.Web.UI.RadLabel Label12 = e.Item.FindControl("Label12") as Telerik.Web.UI.RadLabel;
					Label12.Text = Line["PROC_ID_GCM"].ToString();
          Label12.Text = Label12.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          Label12.Text = Mask.ApplyMask(Label12.Text,"9999999999", "NUMBER");
					//PROC_PARTE 
					Telerik.Web.UI.RadLabel Label15 = e.Item.FindControl("Label15") as Telerik.Web.UI.RadLabel;
					Label15.Text = Line["PROC_PARTE"].ToString();
          Label15.Text = Label15.Text.Replace("<", "&lt;").Replace(">", "&gt;");
					//PROC_MOTIVO 
					Telerik.Web.UI.RadLabel Label18 = e.Item.FindControl("Label18") as Telerik.Web.UI.RadLabel;
					Label18.Text = Line["PROC_MOTIVO"].ToString();
          Label18.Text = Label18.Text.Replace("<", "&lt;").Replace(">", "&gt;");
					//PROC_RECEBIMENTO 
					Telerik.Web.UI.RadLabel Label24 = e.Item.FindControl("Label24") as Telerik.Web.UI.RadLabel;
					// Dates pass through DateField with the "dd/MM/yy" pattern and are then
					// HTML-encoded like the other columns.
					Label24.Text = new DateField("", Line["PROC_RECEBIMENTO"].ToString()).GetFormattedValue("dd/MM/yy");
          Label24.Text = Label24.Text.Replace("<", "&lt;").Replace(">", "&gt;");
					//PROC_PRAZO 
					Telerik.Web.UI.RadLabel Label27 = e.Item.FindControl("Label27") as Telerik.Web.UI.RadLabel;
					Label27.Text = new DateField("", Line["PROC_PRAZO"].ToString()).GetFormattedValue("dd/MM/yy");
          Label27.Text = Label27.Text.Replace("<", "&lt;").Replace(">", "&gt;");
				}
				break;
			//---
			case ListItemType.AlternatingItem: // The Alternate Item
				if (Line != null)
				{
					//PROC_ID 
					Telerik.Web.UI.RadLabel Label4 = e.Item.FindControl("Label4") as Telerik.Web.UI.RadLabel;
					Label4.Text = Line["PROC_ID"].ToString();
          Label4.Text = Label4.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          Label4.Text = Mask.ApplyMask(Label4.Text,"9999999999", "NUMBER");
					//PROC_RE_MATRICULA 
					Telerik.Web.UI.RadLabel Label10 = e.Item.FindControl("Label10") as Telerik.Web.UI.RadLabel;
					Label10.Text = Line["PROC_RE_MATRICULA"].ToString();
          Label10.Text = Label10.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          Label10.Text = Mask.ApplyMask(Label10.Text,"9999/99", "NUMBER");
					//PROC_ID_GCM 
					Telerik.Web.UI.RadLabel Label13 = e.Item.FindControl("Label13") as Telerik.Web.UI.RadLabel;
					Label13.Text = Line["PROC_ID_GCM"].ToString();
          Label13.Text = Label13.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          Label13.Text = Mask.ApplyMask(Label13.Text,"9999999999", "NUMBER");
					//PROC_PARTE 
					Telerik.Web.UI.RadLabel Label16 = e.Item.FindControl("Label16") as Telerik.Web.UI.RadLabel;
					Label16.Text = Line["PROC_PARTE"].ToString();
          Label16.Text = Label16.Text.Replace("<", "&lt;").Replace(">", "&gt;");
					//PROC_MOTIVO 
					Telerik.Web.UI.RadLabel Label19 = e.Item.FindControl("Label19") as Telerik.Web.UI.RadLabel;
					Label19.Text = Line["PROC_MOTIVO"].ToString();
          Label19.Text = Label19.Text.Replace("<", "&lt;").Replace(">", "&gt;");
					//PROC_RECEBIMENTO 
					Telerik.Web.UI.RadLabel Label25 = e.Item.FindControl("Label25") as Telerik.Web.UI.RadLabel;
					Label25.Text = new DateField("", Line["PROC_RECEBIMENTO"].ToString()).GetFormattedValue("dd/MM/yy");
          Label25.Text = Label25.Text.Replace("<", "&lt;").Replace(">", "&gt;");
					//PROC_PRAZO 
					Telerik.Web.UI.RadLabel Label28 = e.Item.FindControl("Label28") as Telerik.Web.UI.RadLabel;
					Label28.Text = new DateField("", Line["PROC_PRAZO"].ToString()).GetFormattedValue("dd/MM/yy");
          Label28.Text = Label28.Text.Replace("<", "&lt;").Replace(">", "&gt;");
				}
				break;
		}
	}

  /// <summary>
  /// Sends the list back to page 0, for example after the search changes.
  /// </summary>
  public override void ResetRepeaterList()
  {
    Repeater1_PageNumber = 0;
  }
	#endregion

	/// <summary>
	/// The postback branch is empty, so the only effect is refreshing the alias fields from Item.
	/// </summary>
	public override void UpdateItemFromControl(GeneralDataProviderItem Item)
	{
		if(PageState != FormStateEnum.Browse)
    {
      if (IsPostBack)
      {
      }
    }
    InitializeAlias(Item);
	}

  /// <summary>
  /// In Browse state, the item is replaced with the main provider's record at PageNumber. With
  /// validation on, the alias values are refreshed first, auxiliary tables are filled only on
  /// Insert, and the errors from PageProvider.Validate are added to PageErrors.
  /// </summary>
  public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
	{
    GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

    if(PageState != FormStateEnum.Browse)
    {
    }
    else
    {
      Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.AtNumber);
    }

    if(EnableValidation)
    {
      InitializeAlias(Item);

      if (PageState == FormStateEnum.Insert)
      {
        FillAuxiliarTables();
      }

      PageProvider.Validate(Item);
    }
		if (Item!=null) PageErrors.Add(Item.Errors);
		return Item;
	}
  public override void DefineMask()
  {
    
  }
  
	public override void DefineStartScripts()
	{
		Utility.SetControlTabOnEnter(txtPesquisa);
	}

	public override void DisableEnableContros(bool Action)
	{
		
	}
  public override void ClearFields(bool ShouldClearFields)
  {
    if (ShouldClearFields)
    {
            
    }
    // Controls stay disabled only while browsing and page insert is off. Every other state enables
    // them.
    if (!PageInsert && PageState == FormStateEnum.Browse) DisableEnableContros(false);
    else DisableEnableContros(true);
  }

  public override void ShowInitialValues()
  {
  }
  
  public override void PageEdit()
  {
    DisableEnableContros(true);
    base.PageEdit();
  }
	public override void ShowFormulas()
	{
    // Encodes < and > in Label1 text.
    Label1.Text = Label1.Text.Replace("<", "&lt;");
    Label1.Text = Label1.Text.Replace(">", "&gt;");
	}
	
  public override void DefinePageContent(zentatro.DataProviders.GeneralDataProviderItem Item)
	{
    ApplyMasks(txtPesquisa);
		InitializePageContent();
    base.DefinePageContent(Item);
	}
  /// <summary>
  /// Each value is parsed in its own try block, so one bad value falls back alone. For example, an
  /// empty PROC_ID fails long.Parse and becomes 0, while the other fields still load. Failed dates
  /// become null and failed strings become "". Numbers and dates are parsed with the current
  /// culture.
  /// </summary>
  public override void InitializeAlias(GeneralDataProviderItem Item)
  {
    // A new dictionary is needed on every call, because the Add calls below would throw on keys
    // left from a previous call.
    PageProvider.AliasVariables = new Dictionary<String, Object>();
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
      PROC_IDField = long.Parse(Item["PROC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
    }
    catch
    {
      PROC_IDField = 0;
    }
    try
    {
      PROC_RE_MATRICULAField = long.Parse(Item["PROC_RE_MATRICULA"].GetFormattedValue(), CultureInfo.CurrentCulture);
    }
    catch
    {
      PROC_RE_MATRICULAField = 0;
    }
    try
    {
      PROC_ID_GCMField = long.Parse(Item["PROC_ID_GCM"].GetFormattedValue(), CultureInfo.CurrentCulture);
    }
    catch
    {
      PROC_ID_GCMField = 0;
    }
    try
    {
			PROC_PARTEField = Item["PROC_PARTE"].GetFormattedValue();
    }
    catch
    {
      PROC_PARTEField = "";
    }
    try
    {
			PROC_MOTIVOField = Item["PROC_MOTIVO"].GetFormattedValue();
    }
    catch
    {
      PROC_MOTIVOField = "";
    }
    try
    {
      PROC_OSField = long.Parse(Item["PROC_OS"].GetFormattedValue(), CultureInfo.CurrentCulture);
    }
    catch
    {
      PROC_OSField = 0;
    }
    try
    {
      PROC_RECEBIMENTOField = DateTime.Parse(Item["PROC_RECEBIMENTO"].GetFormattedValue(), CultureInfo.CurrentCulture);
    }
    catch
    {
      PROC_RECEBIMENTOField = null;
    }
    try
    {
      PROC_PRAZOField = DateTime.Parse(Item["PROC_PRAZO"].GetFormattedValue(), CultureInfo.CurrentCulture);
    }
    catch
    {
      PROC_PRAZOField = null;
    }
    try
    {
			PROC_CONCLUSAOField = Item["PROC_CONCLUSAO"].GetFormattedValue();
    }
    catch
    {
      PROC_CONCLUSAOField = "";
    }
    try
    {
			PROC_OBSERVACAOField = Item["PROC_OBSERVACAO"].GetFormattedValue();
    }
    catch
    {
      PROC_OBSERVACAOField = "";
    }
    PageProvider.AliasVariables.Add("PesquisaValorField", PesquisaValorField);
    PageProvider.AliasVariables.Add("PROC_IDField", PROC_IDField);
    PageProvider.AliasVariables.Add("PROC_RE_MATRICULAField", PROC_RE_MATRICULAField);
    PageProvider.AliasVariables.Add("PROC_ID_GCMField", PROC_ID_GCMField);
    PageProvider.AliasVariables.Add("PROC_PARTEField", PROC_PARTEField);
    PageProvider.AliasVariables.Add("PROC_MOTIVOField", PROC_MOTIVOField);
    PageProvider.AliasVariables.Add("PROC_OSField", PROC_OSField);
    PageProvider.AliasVariables.Add("PROC_RECEBIMENTOField", PROC_RECEBIMENTOField);
    PageProvider.AliasVariables.Add("PROC_PRAZOField", PROC_PRAZOField);
    PageProvider.AliasVariables.Add("PROC_CONCLUSAOField", PROC_CONCLUSAOField);
    PageProvider.AliasVariables.Add("PROC_OBSERVACAOField", PROC_OBSERVACAOField);
    // The page itself is also exposed to alias consumers under "BasePage".
    PageProvider.AliasVariables.Add("BasePage", this);
  }
    protected void ___Button3_OnClick(object sender, EventArgs e)
  { 
    try
    {
      try
      {
        
        // Item here is the row DataPage_Load located from the clicked control, so the link carries
        // that row's PROC_ID. A missing or non-numeric value makes Convert.ToInt32 throw.
        String[] __navigationUrl = new System.String[] { "Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx?Param_ID_PROC=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item["PROC_ID"].GetValue())};
        PageNavigate(__navigationUrl);
      }
      catch (Exception)
      {
        throw;
        
      }
    }
    catch(Exception ex)
    {
      // Exceptions are turned into a page error and shown, instead of escaping the request.
      PageErrors.Add("Error", ex.Message);
      ShowErrors();
    }
  }

    protected void ___Button4_OnClick(object sender, EventArgs e)
  { 
    try
    {
      try
      {
        
        // Same navigation as Button3, using the row located for this click.
        String[] __navigationUrl = new System.String[] { "Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx?Param_ID_PROC=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item["PROC_ID"].GetValue())};
        PageNavigate(__navigationUrl);
      }
      catch (Exception)
      {
        throw;
        
      }
    }
    catch(Exception ex)
    {
      PageErrors.Add("Error", ex.Message);
      ShowErrors();
    }
  }

    protected void ___Button7_OnClick(object sender, EventArgs e)
  { 
    try
    {
      try
      {
        
        // Passes an empty Param_ID_PROC. Button3 and Button4 pass the selected row's id instead.
        String[] __navigationUrl = new System.String[] { "Cadastro_de_Procedimento_Disciplinar_Preliminar.aspx?Param_ID_PROC=" + "".ToString()};
        PageNavigate(__navigationUrl);
      }
      catch (Exception)
      {
        throw;
        
      }
    }
    catch(Exception ex)
    {
      PageErrors.Add("Error", ex.Message);
      ShowErrors();
    }
  }

	protected override void OnLoadComplete(EventArgs e)
	{
		// Binding happens here, after all postback events, so it uses the final page number and
		// search text.
		StartListControls();
    base.OnLoadComplete(e);
	}

  /// <summary>
  /// A DataRow locates the record directly. Otherwise LineIndex is looked up as a UniqueID in the
  /// map, and its text is split on '§' into "COLUMN=value" pairs. For example, "PROC_ID=42" becomes
  /// {PROC_ID: "42"}, which is passed to FindRecord. Keys that are not in the map leave the
  /// provider where it is.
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
        Dictionary<string, object> ValorCampos = new Dictionary<string, object>();
        string[] PKCampos = Repeaterindex[LineIndex].ToString().Split('§');
        foreach (string PkCampo in PKCampos)
        {
          ValorCampos.Add(PkCampo.Substring(0, PkCampo.IndexOf("=")), PkCampo.Substring(PkCampo.IndexOf("=") + 1));
        }
        Provider.FindRecord(ValorCampos);
      }
    }
  }

    private void DataPage_Load(object sender, EventArgs e)
  {
    if (IsPostBack)
    {
      // The control that caused the postback comes from __EVENTTARGET. If that has no '$', the
      // name is taken from the "|TargetControl:" part of __EVENTARGUMENT instead.
      string controlNameCaused = Request["__EVENTTARGET"];
      int i = controlNameCaused.LastIndexOf("$");

      if (i == -1)
      {
        controlNameCaused = Request["__EVENTARGUMENT"];
        int ix = controlNameCaused.LastIndexOf("|TargetControl:");
        if (ix > -1)
        {
          // 15 is the length of "|TargetControl:". For "a|TargetControl:R$c|b", ix is 1 and the
          // next '|' is at 19, so the length is 19-15-1=3 and the name becomes "R$c". If no later
          // '|' exists, the name runs to the end of the string.
          i = controlNameCaused.IndexOf("|", ix+1) > -1 ? controlNameCaused.IndexOf("|", ix+1) - 15 - ix : controlNameCaused.Length - 15 - ix;
          controlNameCaused = controlNameCaused.Substring(ix + 15, i);
        }

      }

      int j = controlNameCaused.LastIndexOf("$");
      if (controlNameCaused.StartsWith("Repeater1$") && j != -1)
      {
        PageShow(FormPositioningEnum.AtNumber);
        String DataItemId = controlNameCaused.Substring(0, j);
        // Strips trailing segments until one '$' remains. "Repeater1$ctl03$Panel$Button3" first
        // loses "$Button3", then "$Panel", giving "Repeater1$ctl03". That is the item-level ID
        // under which Repeater1_ItemDataBound stored the key.
        while (DataItemId.Count(c => c.Equals('$')) > 1)
        {
          DataItemId = DataItemId.Substring(0, DataItemId.LastIndexOf("$"));
        }

        DataListProviderSinc(DataItemId, Repeater1Index, PageProvider.Repeater1RepeaterProvider.DataProvider);
      }
    }
  }

    public override void ExecuteServerCommandRequest(String CommandName, String TargetName, String[] Parameters)
    {
        // Server commands are all handled locally, whatever their name or target.
        ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
    }
  }
}
