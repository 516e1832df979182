/*
 * Drives a searchable, paged list page over the tb_gcm table. On each request, OnInit hooks
 * DataPage_Load into Load. On a postback from inside Repeater1, DataPage_Load works out which row
 * was clicked and moves the repeater's data provider onto that record. The Button2 and Button3
 * handlers then run and read GCM_ID from that record to open Cadastro_GCM.aspx in a client window.
 * OnLoadComplete runs afterwards and rebuilds the list. It applies a LIKE filter built from the
 * search text, pages the rows through RepeaterPagerControler, and writes each row into escaped,
 * masked labels, recording a key string per row in ViewState for the next postback.
 * InitializeAlias copies the search text and the current record's columns into public fields and
 * into the provider's AliasVariables dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using COMPONENTS.Data;
using zentatro;
using zentatro.DataAccess;
using zentatro.DataProviders;

// Main Class.
namespace zentatro.DataPages
{

public partial class Listagem_Geral_de_GCM : GeneralDataPage
{    
	/// <summary>
	/// Created by CreateProvider. Every list, paging and alias operation below goes through it, so
	/// it must be set before OnLoadComplete runs.
	/// </summary>
	protected Listagem_Geral_de_GCMPageProvider PageProvider;

	#region Page Instance Properties

	/// <summary>
	/// Fixed identifiers consumed by GeneralDataPage. They are returned as literals and nothing
	/// here computes them.
	/// </summary>
	public override string FormID { get { return "23141"; } }

	public override string TableName { get { return "tb_gcm"; } }

	public override string DatabaseName { get { return "gcm"; } }

	public override string PageName { get { return "Listagem_Geral_de_GCM.aspx"; } }

	public override string ProjectID { get { return "1E7059CF"; } }

	public override string TableParameters { get { return @"false"; } }

	/// <summary>
	/// Because PageInsert is false, OnInit and ClearFields pass false to DisableEnableContros
	/// whenever the page is not being edited.
	/// </summary>
	public override bool PageInsert { get { return false; } }

	/// <summary>
	/// The edit, insert and delete permissions are evaluated on each read through the base
	/// validation methods, so they can change within a request. Viewing is always allowed at this
	/// level; StartListControls applies its own view check.
	/// </summary>
	public override bool CanEdit { get { return UpdateValidation(); } }

	public override bool CanInsert { get { return InsertValidation(); } }

	public override bool CanDelete { get { return DeleteValidation(); } }

	public override bool CanView { get { return true; } }

	public override bool OpenInEditMode { get { return false; } }
	#endregion

	#region Page Initialize Events Methods

	
    /// <summary>
    /// Overrides the base hook that supplies the page-specific provider. Everything that
    /// dereferences PageProvider depends on this having run first.
    /// </summary>
    public override void CreateProvider() {
        this.PageProvider = new Listagem_Geral_de_GCMPageProvider(this);
    }

    private void InitializePageContent()
    {

    }

    /// 
    /// Inicializa a página e os seus atributos. Não popula os dados.
    /// 
    /// Parâmetros.    
    protected override void OnInit(EventArgs e)
    {
        // The AJAX panel must be assigned before anything queues response scripts. Both button
        // handlers and the postback client init rely on this.AjaxPanel being non-null.
        this.AjaxPanel = this.MainAjaxPanel;
        // On partial postbacks the client-side InitializeClient routine is re-run 100 ms after the
        // response is applied.
        if (IsPostBack)  this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
        ErrorLabel = labError;
        // With PageInsert false this always runs, calling DisableEnableContros(false), whose body
        // here is empty.
        if (!PageInsert) this.DisableEnableContros(false);

        // The handler is attached before base.OnInit. DataPage_Load therefore runs in the Load
        // phase, ahead of postback click events and ahead of OnLoadComplete, which rebinds the
        // list.
        this.Load += new EventHandler(DataPage_Load); 
        base.OnInit(e);
	}

	#endregion

	#region Lista Repeater

    // Inicializa a o controle Repeater1.
    private void StartListControls()
    {
        
        // A fresh Hashtable replaces the one restored from ViewState. By this point DataPage_Load
        // has already used the old index, so the old keys are no longer needed; the table is
        // refilled with keys for the rows about to be bound.
        Repeater1Index = new Hashtable();
        // The provider prepares its count command before the filter and paging are applied.
        this.PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();

        // When the view check fails, the filter "1 = 2" matches no row, so the list renders empty
        // instead of throwing.
        if ( ! zentatro.Utility.CheckAllowView(this))
            this.PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
        else
        {
            // The search term is wrapped in % on both sides and tested against five columns joined
            // by OR. For a term of "ana", a row matches if any of GCM_GUERRA, GCM_NOME, GCM_RG,
            // GCM_CPF or GCM_FUNCAO contains "ana". An empty term gives '%%', which matches any
            // non-null value. If building the filter throws, the catch falls back to the
            // empty-result filter.
            try
            { this.PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = 
            "((((" + Dao.PoeColAspas("GCM_GUERRA") + " LIKE " + Dao.ToSql("%" + this.PesquisaValorField + "%", FieldType.Text) + " ) or  " + 
Dao.PoeColAspas("GCM_NOME") + " LIKE " + Dao.ToSql("%" + this.PesquisaValorField + "%", FieldType.Text) + " ) or  " + 
Dao.PoeColAspas("GCM_RG") + " LIKE " + Dao.ToSql("%" + this.PesquisaValorField + "%", FieldType.Text) + " ) or  " + 
Dao.PoeColAspas("GCM_CPF") + " LIKE " + Dao.ToSql("%" + this.PesquisaValorField + "%", FieldType.Text) + " ) or  " + 
Dao.PoeColAspas("GCM_FUNCAO") + " LIKE " + Dao.ToSql("%" + this.PesquisaValorField + "%", FieldType.Text);
            }
            catch { this.PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2"; }

        }
        
				
	    // The page number goes in by ref, and whatever ControlPagesButtons leaves in it is written
	    // back to ViewState. The stored number therefore reflects what the pager actually showed,
	    // not just what the click requested.
	    int PN = this.Repeater1_PageNumber;
	    Repeater1.DataSource = global::RepeaterPagerControler.ControlPagesButtons(Pager1, 5, 15, ref PN, true, true, this.PageProvider.Repeater1RepeaterProvider.DataProvider);
	    this.Repeater1_PageNumber = PN;
        // The row handler is attached right before DataBind because StartListControls runs once
        // per request from OnLoadComplete. Attaching it elsewhere as well would make each row bind
        // twice.
        Repeater1.ItemDataBound += new RepeaterItemEventHandler(Repeater1_ItemDataBound);
        Repeater1.DataBind();
   }

    /// <summary>
    /// Current page of Repeater1, kept in ViewState across postbacks. It reads as 0 until first
    /// set, so the first load shows the first page.
    /// </summary>
    public int Repeater1_PageNumber
    {
        get
        {
            if (this.ViewState["Repeater1_PageNumber"] != null)
                return (int)this.ViewState["Repeater1_PageNumber"];
            else
                return 0;
        }
        set
        {
            this.ViewState["Repeater1_PageNumber"] = value;

        }

    }

    /// <summary>
    /// Pager button handler. The button's CommandArgument selects the move and is compared
    /// case-insensitively, so "f" and "F" both go to the first page.
    /// </summary>
    public void __Pager1__Click(object sender, EventArgs e)
    {

	    switch (((Button)sender).CommandArgument.ToUpper())
	    {

            case "F":
                this.Repeater1_PageNumber = 0;                   
                break;                    
            case "P":
                // The previous-page move stops at 0 instead of going negative. The next-page move
                // has no upper bound here, so the clamping is left to the pager call in
                // StartListControls.
                if (this.Repeater1_PageNumber > 0) this.Repeater1_PageNumber -= 1;
                break;                    
            case "N":
                this.Repeater1_PageNumber += 1;
                break;                    
            case "L":
                // Last page is stored as -1 rather than a computed page count, because no page
                // count is computed on this page.
                this.Repeater1_PageNumber = -1;
                break;

	        default:
                int NewPage;
                // Any other argument is treated as an explicit page number; for example, "3" sets
                // the page to 3. A non-numeric argument leaves the page unchanged.
                if (int.TryParse(((Button)sender).CommandArgument, out NewPage))	            
                {
                    this.Repeater1_PageNumber = NewPage;
                }
	            break;
    	}
	}

    /// 
    /// Armazena uma \"chave\" que irá indentificar cada registro do controle Repeater1 para a sincronização dos registros.
    /// 
    public Hashtable Repeater1Index
    {
        // Returns null when nothing has been stored yet. StartListControls assigns a new table
        // before binding, so ItemDataBound can index into it safely.
        get
        {
            if (this.ViewState["Repeater1Index"] != null)
            {
                return (Hashtable)this.ViewState["Repeater1Index"];
            }
            return null;
        }
        set
        {
            this.ViewState["Repeater1Index"] = value;

        }
    }

    /// <summary>
    /// Runs once per repeater item during DataBind. For data rows it positions the provider on the
    /// row, records the row's key, and fills the item's labels.
    /// </summary>
    private void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Pega DataRow através do LineIndex
        var ItemObject = e.Item.DataItem;
        // Data-bound items usually arrive as DataRowView, so the underlying DataRow is unwrapped.
        // Header and footer items have no DataItem, which leaves ItemRow null and skips the
        // data-row work.
        if (ItemObject is DataRowView) ItemObject = ((DataRowView)ItemObject).Row;

        DataRow ItemRow = ItemObject as DataRow;

        if(ItemRow != null)
        {
            // Passes a DataRow, which takes the LocateRecordByRow path in DataListProviderSinc.
            // That path never reads the index, which is why null is passed. As a side effect,
            // after binding the provider sits on the last row bound.
            DataListProviderSinc(ItemRow, null, this.PageProvider.Repeater1RepeaterProvider.DataProvider);
            // Keyed by the item's UniqueID, for example "Repeater1$ctl02". The value looks like
            // "GCM_ID=7§GCM_RE_MATRICULA=120§GCM_RG=…§GCM_CPF=…". DataListProviderSinc later
            // splits this string back into column/value pairs to find the record again.
            Repeater1Index[e.Item.UniqueID] = 
                "GCM_ID=" + ItemRow["GCM_ID"].ToString() +  
                "§GCM_RE_MATRICULA=" + ItemRow["GCM_RE_MATRICULA"].ToString() +  
                "§GCM_RG=" + ItemRow["GCM_RG"].ToString() +  
                "§GCM_CPF=" + ItemRow["GCM_CPF"].ToString()
                ;
        }

        switch (e.Item.ItemType)
        {
            case ListItemType.Header:
                break;
            // Item and AlternatingItem fill the same eight columns into different label sets:
            // Label3 to Label30 for plain rows and Label4 to Label31 for alternating rows. A
            // change to one branch must be mirrored in the other.
            case ListItemType.Item:
                       
                        if(ItemRow != null)
                        {
                             RadLabel Label3_ctrl = e.Item.FindControl("Label3") as RadLabel;
                            Label3_ctrl.Text = ItemRow["GCM_ID"].ToString();
                    // Only < and > are replaced before masking, so markup in the data is shown as
                    // text. The mask is then applied to the escaped string, not the raw value.
                    Label3_ctrl.Text = Label3_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label3_ctrl.Text = zentatro.Mask.ApplyMask(Label3_ctrl.Text, "9999999999", "NUMBER");

                             RadLabel Label6_ctrl = e.Item.FindControl("Label6") as RadLabel;
                            Label6_ctrl.Text = ItemRow["GCM_STATUS"].ToString();
                    Label6_ctrl.Text = Label6_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label6_ctrl.Text = zentatro.Mask.ApplyMask(Label6_ctrl.Text, "9999999999", "NUMBER");

                             RadLabel Label9_ctrl = e.Item.FindControl("Label9") as RadLabel;
                            Label9_ctrl.Text = ItemRow["GCM_GUERRA"].ToString();
                    // GCM_GUERRA is escaped but has no mask applied, unlike the other text
                    // columns.
                    Label9_ctrl.Text = Label9_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");

                             RadLabel Label12_ctrl = e.Item.FindControl("Label12") as RadLabel;
                            Label12_ctrl.Text = ItemRow["GCM_NOME"].ToString();
                    Label12_ctrl.Text = Label12_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label12_ctrl.Text = zentatro.Mask.ApplyMask(Label12_ctrl.Text, "@!", "TEXT");

                             RadLabel Label15_ctrl = e.Item.FindControl("Label15") as RadLabel;
                            Label15_ctrl.Text = ItemRow["GCM_RE_MATRICULA"].ToString();
                    Label15_ctrl.Text = Label15_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label15_ctrl.Text = zentatro.Mask.ApplyMask(Label15_ctrl.Text, "99999999999999999999", "NUMBER");

                             RadLabel Label18_ctrl = e.Item.FindControl("Label18") as RadLabel;
                            Label18_ctrl.Text = ItemRow["GCM_RG"].ToString();
                    Label18_ctrl.Text = Label18_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label18_ctrl.Text = zentatro.Mask.ApplyMask(Label18_ctrl.Text, "@!", "TEXT");

                             RadLabel Label21_ctrl = e.Item.FindControl("Label21") as RadLabel;
                            Label21_ctrl.Text = ItemRow["GCM_CPF"].ToString();
                    Label21_ctrl.Text = Label21_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label21_ctrl.Text = zentatro.Mask.ApplyMask(Label21_ctrl.Text, "999.999.999-99", "TEXT");

                             RadLabel Label24_ctrl = e.Item.FindControl("Label24") as RadLabel;
                            Label24_ctrl.Text = ItemRow["GCM_FUNCAO"].ToString();
                    Label24_ctrl.Text = Label24_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label24_ctrl.Text = zentatro.Mask.ApplyMask(Label24_ctrl.Text, "@!", "TEXT");

                             RadLabel Label30_ctrl = e.Item.FindControl("Label30") as RadLabel;
							// The validity date is reformatted as two-digit day, month and year by
							// DateField, then escaped like the other labels.
							Label30_ctrl.Text = new DateField("", ItemRow["GCM_VALIDADE_CNH"].ToString()).GetFormattedValue("dd/MM/yy");
                    Label30_ctrl.Text = Label30_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        }
                        break;
            // Alternating rows repeat the Item logic against the odd-numbered labels.
            case ListItemType.AlternatingItem:

                        
                        if(ItemRow != null)
                        {
                             RadLabel Label4_ctrl = e.Item.FindControl("Label4") as RadLabel;
                            Label4_ctrl.Text = ItemRow["GCM_ID"].ToString();
                    Label4_ctrl.Text = Label4_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label4_ctrl.Text = zentatro.Mask.ApplyMask(Label4_ctrl.Text, "9999999999", "NUMBER");

                             RadLabel Label7_ctrl = e.Item.FindControl("Label7") as RadLabel;
                            Label7_ctrl.Text = ItemRow["GCM_STATUS"].ToString();
                    Label7_ctrl.Text = Label7_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label7_ctrl.Text = zentatro.Mask.ApplyMask(Label7_ctrl.Text, "9999999999", "NUMBER");

                             RadLabel Label10_ctrl = e.Item.FindControl("Label10") as RadLabel;
                            Label10_ctrl.Text = ItemRow["GCM_GUERRA"].ToString();
                    Label10_ctrl.Text = Label10_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");

                             RadLabel Label13_ctrl = e.Item.FindControl("Label13") as RadLabel;
                            Label13_ctrl.Text = ItemRow["GCM_NOME"].ToString();
                    Label13_ctrl.Text = Label13_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label13_ctrl.Text = zentatro.Mask.ApplyMask(Label13_ctrl.Text, "@!", "TEXT");

                             RadLabel Label16_ctrl = e.Item.FindControl("Label16") as RadLabel;
                            Label16_ctrl.Text = ItemRow["GCM_RE_MATRICULA"].ToString();
                    Label16_ctrl.Text = Label16_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label16_ctrl.Text = zentatro.Mask.ApplyMask(Label16_ctrl.Text, "99999999999999999999", "NUMBER");

                             RadLabel Label19_ctrl = e.Item.FindControl("Label19") as RadLabel;
                            Label19_ctrl.Text = ItemRow["GCM_RG"].ToString();
                    Label19_ctrl.Text = Label19_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label19_ctrl.Text = zentatro.Mask.ApplyMask(Label19_ctrl.Text, "@!", "TEXT");

                             RadLabel Label22_ctrl = e.Item.FindControl("Label22") as RadLabel;
                            Label22_ctrl.Text = ItemRow["GCM_CPF"].ToString();
                    Label22_ctrl.Text = Label22_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label22_ctrl.Text = zentatro.Mask.ApplyMask(Label22_ctrl.Text, "999.999.999-99", "TEXT");

                             RadLabel Label25_ctrl = e.Item.FindControl("Label25") as RadLabel;
                            Label25_ctrl.Text = ItemRow["GCM_FUNCAO"].ToString();
                    Label25_ctrl.Text = Label25_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        Label25_ctrl.Text = zentatro.Mask.ApplyMask(Label25_ctrl.Text, "@!", "TEXT");

                             RadLabel Label31_ctrl = e.Item.FindControl("Label31") as RadLabel;
							Label31_ctrl.Text = new DateField("", ItemRow["GCM_VALIDADE_CNH"].ToString()).GetFormattedValue("dd/MM/yy");
                    Label31_ctrl.Text = Label31_ctrl.Text.Replace("<","&lt;").Replace(">","&gt;");
                        }
                        break;
            default:
                        break;
        }
    }

    /// 
    /// Reseta todas as configurações do controle repeater para o valor default.
    /// 
    public override void ResetRepeaterList()
    {
        // Only the page number is reset; the search filter is rebuilt from the text box on every
        // request anyway.
        this.Repeater1_PageNumber = 0;
    }

    #endregion        

	#region Eventos dos Controles

	#endregion

	#region Set Dataprovider and Load/Update Controls 

    //Inicializa valores do Dataprovider da página. Chamado no final do Page_Load.
    public override void UpdateItemFromControl(GeneralDataProviderItem Item)
    {
        // This block is empty, so the method always ends up only refreshing the alias variables
        // from Item.
        if (PageState != FormStateEnum.Normal && IsPostBack)
        {}
        
        this.InitializeAlias(Item);
    }



    //Inicializa o dataprovider local da página com um novo registro. Usado para o caso de novos registros.
    public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
    {
        // Starts from the page's own provider item. In Normal state it is replaced by the main
        // provider's record at PageNumber.
        GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
	    if (PageState == FormStateEnum.Normal)
	    {
	        Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, zentatro.DataProviders.FormPositioningEnum.GoPageNumber);
	    }
        
        // Validation first refreshes the aliases so that provider formulas see current values.
        // Auxiliary tables are filled only in ReadOnly state before Validate runs.
        if (EnableValidation)
        {
            this.InitializeAlias(Item);
            if (PageState == FormStateEnum.ReadOnly)
                this.FillAuxiliarTables();

            this.PageProvider.Validate(Item);
        }
        // The item's errors are merged into the page's error list even when validation was
        // skipped. A null item adds nothing.
        if(Item != null) this.PageErrors.Add(Item.Errors);
        
        return Item;
    }

    #endregion

	#region Formatting Data Methods

    public override void DefineMask()
    {

    }
    #endregion


	#region Person code behind functions
    
    public override void DefineStartScripts()
    {
        // Pressing Enter in the search box is set to move focus like Tab.
        Utility.SetControlTabOnEnter(this.txtPesquisa);
    }
    
    /// <summary>
    /// The body is empty, so the enable and disable calls from OnInit, ClearFields and PageEdit
    /// change no controls on this page.
    /// </summary>
    public override void DisableEnableContros(Boolean Action)
    {
        
    }

    public override void ClearFields(bool ShouldClearFields)
    {
        if (ShouldClearFields)
        {
        }
        // With PageInsert false, controls are disabled in Normal state and enabled in any other
        // state.
        if(!PageInsert && PageState == FormStateEnum.Normal)
            DisableEnableContros(false);
        else
            DisableEnableContros(true);
    }

    public override void ShowInitialValues()
    {}

    public override void PageEdit()
    {
        // Controls are enabled before the base switches the page into edit mode.
        this.DisableEnableContros(true);
        base.PageEdit();
    }
    #endregion

	#region Page Render and ToHTML

	//Exibe as formulas de cálculo dos campos da página. Não tem utilidade durante a execução da página.
	public override void ShowFormulas()
	{
        // Escapes the formula text in Label1 so it displays literally instead of being parsed as
        // markup.
        Label1.Text = Label1.Text.Replace("<","&lt;");
        Label1.Text = Label1.Text.Replace(">","&gt;");
	}
	#endregion

	#region Popula Controles
    /// 
    /// Popula os campos da página.
    /// 
    /// Dataprovider para a captação dos dados.
    public override void DefinePageContent(GeneralDataProviderItem Item)
    {
        // Masks on the search box are applied before the base populates the page.
        ApplyMasks(this.txtPesquisa);
        
        //Inicializa componentes comuns da página.
        
        this.InitializePageContent();
        
        base.DefinePageContent(Item);
    }
	#endregion
	
    #region AliasVariables

    /// 
    /// Popula variáveis usadas na avaliação das formulas
    /// 
    /// Dataprovider para a captação dos dados.
    public override void InitializeAlias(GeneralDataProviderItem Item)
    {
        // Inicializa o dicionário de variáveis.
        this.PageProvider.AliasVariables = new Dictionary<String, Object>();
        // Clear runs on a dictionary that was just created, so it removes nothing. Because the
        // dictionary is new on every call, the Add calls below cannot hit a duplicate key.
        this.PageProvider.AliasVariables.Clear();
        
        // Inicia as variáveis para uso nas avaliações de formulas.
        try{ this.PesquisaValorField = txtPesquisa.Text; }
        catch{ this.PesquisaValorField = ""; }
        // Each field is parsed inside its own try block, so a missing column or bad value only
        // resets that one field to its default: 0 for Int64, "" for text, null for dates.
        // Int64.Parse uses the current culture with default integer style, which rejects group
        // separators. For example, "1.234" fails and GCM_IDField becomes 0.
        try{ this.GCM_IDField = Int64.Parse(Item["GCM_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_IDField = 0; }
        try{ this.GCM_NOMEField = Item["GCM_NOME"].GetFormattedValue(); }        
        catch{ this.GCM_NOMEField = ""; }
        try{ this.GCM_GUERRAField = Item["GCM_GUERRA"].GetFormattedValue(); }        
        catch{ this.GCM_GUERRAField = ""; }
        try{ this.GCM_RE_MATRICULAField = Int64.Parse(Item["GCM_RE_MATRICULA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_RE_MATRICULAField = 0; }
        try{ this.GCM_RGField = Item["GCM_RG"].GetFormattedValue(); }        
        catch{ this.GCM_RGField = ""; }
        try{ this.GCM_CPFField = Item["GCM_CPF"].GetFormattedValue(); }        
        catch{ this.GCM_CPFField = ""; }
        try{ this.GCM_ENDERECOField = Item["GCM_ENDERECO"].GetFormattedValue(); }        
        catch{ this.GCM_ENDERECOField = ""; }
        try{ this.GCM_NUMEROField = Int64.Parse(Item["GCM_NUMERO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_NUMEROField = 0; }
        try{ this.GCM_BAIRROField = Item["GCM_BAIRRO"].GetFormattedValue(); }        
        catch{ this.GCM_BAIRROField = ""; }
        try{ this.GCM_CIDADEField = Item["GCM_CIDADE"].GetFormattedValue(); }        
        catch{ this.GCM_CIDADEField = ""; }
        try{ this.GCM_PAIField = Item["GCM_PAI"].GetFormattedValue(); }        
        catch{ this.GCM_PAIField = ""; }
        try{ this.GCM_MAEField = Item["GCM_MAE"].GetFormattedValue(); }        
        catch{ this.GCM_MAEField = ""; }
        try{ this.GCM_FUNCAOField = Item["GCM_FUNCAO"].GetFormattedValue(); }        
        catch{ this.GCM_FUNCAOField = ""; }
        try{ this.GCM_NUMERO_PORTEField = Item["GCM_NUMERO_PORTE"].GetFormattedValue(); }        
        catch{ this.GCM_NUMERO_PORTEField = ""; }
        // Dates are parsed from the provider's formatted value in the current culture. Text that
        // does not parse, or an empty value, leaves the field null instead of a default date.
        try{ this.GCM_VALIDADE_PORTEField = DateTime.Parse(Item["GCM_VALIDADE_PORTE"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_VALIDADE_PORTEField = null;}
        try{ this.GCM_DATA_NASCField = DateTime.Parse(Item["GCM_DATA_NASC"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_DATA_NASCField = null;}
        try{ this.GCM_CNHField = Item["GCM_CNH"].GetFormattedValue(); }        
        catch{ this.GCM_CNHField = ""; }
        try{ this.GCM_VALIDADE_CNHField = DateTime.Parse(Item["GCM_VALIDADE_CNH"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_VALIDADE_CNHField = null;}
        try{ this.GCM_DATA_ADMISSAOField = DateTime.Parse(Item["GCM_DATA_ADMISSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_DATA_ADMISSAOField = null;}
        try{ this.GCM_DATA_DEMISSAOField = DateTime.Parse(Item["GCM_DATA_DEMISSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_DATA_DEMISSAOField = null;}
        try{ this.GCM_TIPO_SANGUINEOField = Item["GCM_TIPO_SANGUINEO"].GetFormattedValue(); }        
        catch{ this.GCM_TIPO_SANGUINEOField = ""; }
        try{ this.GCM_NATURALIDADEField = Item["GCM_NATURALIDADE"].GetFormattedValue(); }        
        catch{ this.GCM_NATURALIDADEField = ""; }
        try{ this.GCM_NACIONALIDADEField = Item["GCM_NACIONALIDADE"].GetFormattedValue(); }        
        catch{ this.GCM_NACIONALIDADEField = ""; }
        try{ this.GCM_FATOR_RHField = Item["GCM_FATOR_RH"].GetFormattedValue(); }        
        catch{ this.GCM_FATOR_RHField = ""; }
        try{ this.GCM_DATA_EXP_PORTEField = DateTime.Parse(Item["GCM_DATA_EXP_PORTE"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_DATA_EXP_PORTEField = null;}
        try{ this.GCM_DATA_EXP_ID_FUNCIONALField = DateTime.Parse(Item["GCM_DATA_EXP_ID_FUNCIONAL"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_DATA_EXP_ID_FUNCIONALField = null;}
        try{ this.GCM_CATEG_CNHField = Item["GCM_CATEG_CNH"].GetFormattedValue(); }        
        catch{ this.GCM_CATEG_CNHField = ""; }
        try{ this.GCM_TELEFONEField = Int64.Parse(Item["GCM_TELEFONE"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_TELEFONEField = 0; }
        try{ this.GCM_CELULARField = Int64.Parse(Item["GCM_CELULAR"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_CELULARField = 0; }
        try{ this.GCM_CONTATOField = Item["GCM_CONTATO"].GetFormattedValue(); }        
        catch{ this.GCM_CONTATOField = ""; }
        try{ this.GCM_TIPO_LOGRADOUROField = Item["GCM_TIPO_LOGRADOURO"].GetFormattedValue(); }        
        catch{ this.GCM_TIPO_LOGRADOUROField = ""; }
        try{ this.GCM_UFField = Item["GCM_UF"].GetFormattedValue(); }        
        catch{ this.GCM_UFField = ""; }
        try{ this.GCM_CEPField = Item["GCM_CEP"].GetFormattedValue(); }        
        catch{ this.GCM_CEPField = ""; }
        try{ this.GCM_OBSERVACAOField = Item["GCM_OBSERVACAO"].GetFormattedValue(); }        
        catch{ this.GCM_OBSERVACAOField = ""; }
        try{ this.GCM_COMPORTAMENTOField = Item["GCM_COMPORTAMENTO"].GetFormattedValue(); }        
        catch{ this.GCM_COMPORTAMENTOField = ""; }
        try{ this.GCM_RG_FUNCIONAL_TELRALIAField = Item["GCM_RG_FUNCIONAL_TELRALIA"].GetFormattedValue(); }        
        catch{ this.GCM_RG_FUNCIONAL_TELRALIAField = ""; }
        try{ this.GCM_ELOGIOSField = Item["GCM_ELOGIOS"].GetFormattedValue(); }        
        catch{ this.GCM_ELOGIOSField = ""; }
        try{ this.GCM_CARTEIRA_TRABALHOField = Item["GCM_CARTEIRA_TRABALHO"].GetFormattedValue(); }        
        catch{ this.GCM_CARTEIRA_TRABALHOField = ""; }
        try{ this.GCM_TITULO_ELEITORField = Int64.Parse(Item["GCM_TITULO_ELEITOR"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_TITULO_ELEITORField = 0; }
        try{ this.GCM_RG_FUNCIONALField = Item["GCM_RG_FUNCIONAL"].GetFormattedValue(); }        
        catch{ this.GCM_RG_FUNCIONALField = ""; }
        try{ this.GCM_STATUSField = Int64.Parse(Item["GCM_STATUS"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); }
        catch{ this.GCM_STATUSField = 0; }
        try{ this.GCM_EMAILField = Item["GCM_EMAIL"].GetFormattedValue(); }        
        catch{ this.GCM_EMAILField = ""; }
        
        // PesquisaValorField, set from txtPesquisa above, is also the term StartListControls uses
        // to build the list filter. The filter therefore sees whatever this method last copied
        // from the text box.
        this.PageProvider.AliasVariables.Add("PesquisaValorField", PesquisaValorField);
        this.PageProvider.AliasVariables.Add("GCM_IDField", GCM_IDField);
        this.PageProvider.AliasVariables.Add("GCM_NOMEField", GCM_NOMEField);
        this.PageProvider.AliasVariables.Add("GCM_GUERRAField", GCM_GUERRAField);
        this.PageProvider.AliasVariables.Add("GCM_RE_MATRICULAField", GCM_RE_MATRICULAField);
        this.PageProvider.AliasVariables.Add("GCM_RGField", GCM_RGField);
        this.PageProvider.AliasVariables.Add("GCM_CPFField", GCM_CPFField);
        this.PageProvider.AliasVariables.Add("GCM_ENDERECOField", GCM_ENDERECOField);
        this.PageProvider.AliasVariables.Add("GCM_NUMEROField", GCM_NUMEROField);
        this.PageProvider.AliasVariables.Add("GCM_BAIRROField", GCM_BAIRROField);
        this.PageProvider.AliasVariables.Add("GCM_CIDADEField", GCM_CIDADEField);
        this.PageProvider.AliasVariables.Add("GCM_PAIField", GCM_PAIField);
        this.PageProvider.AliasVariables.Add("GCM_MAEField", GCM_MAEField);
        this.PageProvider.AliasVariables.Add("GCM_FUNCAOField", GCM_FUNCAOField);
        this.PageProvider.AliasVariables.Add("GCM_NUMERO_PORTEField", GCM_NUMERO_PORTEField);
        this.PageProvider.AliasVariables.Add("GCM_VALIDADE_PORTEField", GCM_VALIDADE_PORTEField);
        this.PageProvider.AliasVariables.Add("GCM_DATA_NASCField", GCM_DATA_NASCField);
        this.PageProvider.AliasVariables.Add("GCM_CNHField", GCM_CNHField);
        this.PageProvider.AliasVariables.Add("GCM_VALIDADE_CNHField", GCM_VALIDADE_CNHField);
        this.PageProvider.AliasVariables.Add("GCM_DATA_ADMISSAOField", GCM_DATA_ADMISSAOField);
        this.PageProvider.AliasVariables.Add("GCM_DATA_DEMISSAOField", GCM_DATA_DEMISSAOField);
        this.PageProvider.AliasVariables.Add("GCM_TIPO_SANGUINEOField", GCM_TIPO_SANGUINEOField);
        this.PageProvider.AliasVariables.Add("GCM_NATURALIDADEField", GCM_NATURALIDADEField);
        this.PageProvider.AliasVariables.Add("GCM_NACIONALIDADEField", GCM_NACIONALIDADEField);
        this.PageProvider.AliasVariables.Add("GCM_FATOR_RHField", GCM_FATOR_RHField);
        this.PageProvider.AliasVariables.Add("GCM_DATA_EXP_PORTEField", GCM_DATA_EXP_PORTEField);
        this.PageProvider.AliasVariables.Add("GCM_DATA_EXP_ID_FUNCIONALField", GCM_DATA_EXP_ID_FUNCIONALField);
        this.PageProvider.AliasVariables.Add("GCM_CATEG_CNHField", GCM_CATEG_CNHField);
        this.PageProvider.AliasVariables.Add("GCM_TELEFONEField", GCM_TELEFONEField);
        this.PageProvider.AliasVariables.Add("GCM_CELULARField", GCM_CELULARField);
        this.PageProvider.AliasVariables.Add("GCM_CONTATOField", GCM_CONTATOField);
        this.PageProvider.AliasVariables.Add("GCM_TIPO_LOGRADOUROField", GCM_TIPO_LOGRADOUROField);
        this.PageProvider.AliasVariables.Add("GCM_UFField", GCM_UFField);
        this.PageProvider.AliasVariables.Add("GCM_CEPField", GCM_CEPField);
        this.PageProvider.AliasVariables.Add("GCM_OBSERVACAOField", GCM_OBSERVACAOField);
        this.PageProvider.AliasVariables.Add("GCM_COMPORTAMENTOField", GCM_COMPORTAMENTOField);
        this.PageProvider.AliasVariables.Add("GCM_RG_FUNCIONAL_TELRALIAField", GCM_RG_FUNCIONAL_TELRALIAField);
        this.PageProvider.AliasVariables.Add("GCM_ELOGIOSField", GCM_ELOGIOSField);
        this.PageProvider.AliasVariables.Add("GCM_CARTEIRA_TRABALHOField", GCM_CARTEIRA_TRABALHOField);
        this.PageProvider.AliasVariables.Add("GCM_TITULO_ELEITORField", GCM_TITULO_ELEITORField);
        this.PageProvider.AliasVariables.Add("GCM_RG_FUNCIONALField", GCM_RG_FUNCIONALField);
        this.PageProvider.AliasVariables.Add("GCM_STATUSField", GCM_STATUSField);
        this.PageProvider.AliasVariables.Add("GCM_EMAILField", GCM_EMAILField);
        // Adding the page itself gives formula evaluation access to any public member of this
        // page, not just the copied field values.
        this.PageProvider.AliasVariables.Add("BasePage", this);
    }

    #endregion
    /// <summary>
    /// Public fields that hold the values InitializeAlias copies in. Their initial values match the
    /// fallbacks used in its catch blocks, so they read the same whether InitializeAlias never ran
    /// or a parse failed.
    /// </summary>
    public string PesquisaValorField = "";
    public Int64 GCM_IDField = 0;
    public String GCM_NOMEField = "";
    public String GCM_GUERRAField = "";
    public Int64 GCM_RE_MATRICULAField = 0;
    public String GCM_RGField = "";
    public String GCM_CPFField = "";
    public String GCM_ENDERECOField = "";
    public Int64 GCM_NUMEROField = 0;
    public String GCM_BAIRROField = "";
    public String GCM_CIDADEField = "";
    public String GCM_PAIField = "";
    public String GCM_MAEField = "";
    public String GCM_FUNCAOField = "";
    public String GCM_NUMERO_PORTEField = "";
    public DateTime ? GCM_VALIDADE_PORTEField = null;
    public DateTime ? GCM_DATA_NASCField = null;
    public String GCM_CNHField = "";
    public DateTime ? GCM_VALIDADE_CNHField = null;
    public DateTime ? GCM_DATA_ADMISSAOField = null;
    public DateTime ? GCM_DATA_DEMISSAOField = null;
    public String GCM_TIPO_SANGUINEOField = "";
    public String GCM_NATURALIDADEField = "";
    public String GCM_NACIONALIDADEField = "";
    public String GCM_FATOR_RHField = "";
    public DateTime ? GCM_DATA_EXP_PORTEField = null;
    public DateTime ? GCM_DATA_EXP_ID_FUNCIONALField = null;
    public String GCM_CATEG_CNHField = "";
    public Int64 GCM_TELEFONEField = 0;
    public Int64 GCM_CELULARField = 0;
    public String GCM_CONTATOField = "";
    public String GCM_TIPO_LOGRADOUROField = "";
    public String GCM_UFField = "";
    public String GCM_CEPField = "";
    public String GCM_OBSERVACAOField = "";
    public String GCM_COMPORTAMENTOField = "";
    public String GCM_RG_FUNCIONAL_TELRALIAField = "";
    public String GCM_ELOGIOSField = "";
    public String GCM_CARTEIRA_TRABALHOField = "";
    public Int64 GCM_TITULO_ELEITORField = 0;
    public String GCM_RG_FUNCIONALField = "";
    public Int64 GCM_STATUSField = 0;
    public String GCM_EMAILField = ""; 
		
	/// <summary>
	/// Opens Cadastro_GCM.aspx for the provider's current record. DataPage_Load has already moved
	/// the provider to the clicked row, because Load runs before click events.
	/// </summary>
	protected void ___Button2_OnClick(object sender, System.EventArgs e)
	{
		try
        {
            try
            {
		        // The URL carries GCM_ID as an Int32; for example, an id of 42 gives
		        // "Cadastro_GCM.aspx?Param_id=42". Convert.ToInt32 throws on values outside Int32
		        // range, which is caught below.
		        var TargetURL = new[] {
                "Cadastro_GCM.aspx?" +
                "Param_id=" + Convert.ToInt32(this.PageProvider.Repeater1RepeaterProvider.DataProvider.Item["GCM_ID"].GetValue()).ToString() 
                };

		        foreach (var url in TargetURL)
	            {
	                // On a first request the call is registered as a startup script. On a postback
	                // it is queued on the AJAX panel so it runs after the partial update. The
	                // script key is the same in both button handlers, so only one registration of
	                // that key takes effect per request.
	                if (!IsPostBack) ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','WindowHome', { Modal: false, Center: false });</script>");
	                else this.AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','WindowHome', { Modal: false, Center: false });");
	            }
            }
            catch (Exception)
            {
                // Rethrown unchanged to the outer catch, which shows the message through
                // PageErrors.
                throw;
            }
		}
		catch (Exception Ex)
        {
 		    this.PageErrors.Add("Error", Ex.Message);
		    this.ShowErrors();
		}
	}
		

	/// <summary>
	/// Same as ___Button2_OnClick, except the window is opened with Center set to true.
	/// </summary>
	protected void ___Button3_OnClick(object sender, System.EventArgs e)
	{
		try
        {
            try
            {
		        var TargetURL = new[] {
                "Cadastro_GCM.aspx?" +
                "Param_id=" + Convert.ToInt32(this.PageProvider.Repeater1RepeaterProvider.DataProvider.Item["GCM_ID"].GetValue()).ToString() 
                };

		        foreach (var url in TargetURL)
	            {
	                if (!IsPostBack) ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','WindowHome', { Modal: false, Center: true });</script>");
	                else this.AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','WindowHome', { Modal: false, Center: true });");
	            }
            }
            catch (Exception)
            {
                throw;
            }
		}
		catch (Exception Ex)
        {
 		    this.PageErrors.Add("Error", Ex.Message);
		    this.ShowErrors();
		}
	}
		
    /// <summary>
    /// The list is rebuilt here, after Load and the click events. It therefore reflects any page
    /// change made by the pager handler and the current search text.
    /// </summary>
    protected override void OnLoadComplete(EventArgs e)
    {
        StartListControls();
		base.OnLoadComplete(e);
    }

    /// <summary>
    /// Moves Provider to a row in one of two ways. A DataRow is located directly. Otherwise
    /// LineIndex is looked up as a key in Repeaterindex and its stored "column=value§…" string is
    /// used as the search criteria. An unknown key leaves the provider where it was.
    /// </summary>
    public void DataListProviderSinc(Object LineIndex, System.Collections.Hashtable Repeaterindex, GeneralDataProvider Provider)
    {
        if (LineIndex is DataRow)
        {
            Provider.LocateRecordByRow((DataRow)LineIndex);
        }
        else
        {
            if (Repeaterindex.Count > 0 && Repeaterindex.ContainsKey(LineIndex))
            {
                var FilterValues = new Dictionary<String, Object>();
                foreach (var rule in Repeaterindex[LineIndex].ToString().Split('§'))
                {
                    // Each part is split at its first '=' only; for example, "GCM_RG=12=3" gives
                    // key GCM_RG and value "12=3".
                    FilterValues.Add(rule.Substring(0, rule.IndexOf("=")), rule.Substring(rule.IndexOf("=") + 1));
                }
                Provider.FindRecord(FilterValues);
            }
        }
    }

    /// <summary>
    /// On postback this maps the control that raised the event back to a repeater row, so that
    /// click handlers see the provider on that row.
    /// </summary>
    private void DataPage_Load(object sender, EventArgs e)
    {
        // Chama o evento que está faltando em controles e formulários DataGrid.
        if (IsPostBack)
        {
            String EventTarget = Request["__EVENTTARGET"];
            // A target with no '$' means the event was not raised by a nested control, so the
            // target name is looked for in the event argument instead.
            int Position = EventTarget.LastIndexOf("$");
            // Sem alvo direto, procura o controle no argumento do evento.
            if (Position == -1)
            {
                EventTarget = Request["__EVENTARGUMENT"];
                int TargetIndex = EventTarget.LastIndexOf("|TargetControl:");
                if (TargetIndex > -1)
                {
                    // 15 is the length of "|TargetControl:". For the argument
                    // "a|TargetControl:Repeater1$ctl01$Button3|b", the extracted target is
                    // "Repeater1$ctl01$Button3", running up to the next '|' or to the end of the
                    // string.
                    Position = EventTarget.IndexOf("|", TargetIndex + 1) > -1 ? EventTarget.IndexOf("|", TargetIndex + 1) - TargetIndex - 15 : EventTarget.Length - 15 - TargetIndex;
                    EventTarget = EventTarget.Substring(TargetIndex + 15, Position);
                }
            }

            int LastSeparator = EventTarget.LastIndexOf("$");
            if (EventTarget.StartsWith("Repeater1$") && LastSeparator != -1)
            {
                //Sincroniza DataProvider com a linha selecionada no Repeater.
                base.PageShow(FormPositioningEnum.GoPageNumber);
                // The control name is dropped and extra levels are trimmed until one '$' remains.
                // For example, "Repeater1$ctl03$Inner$Button2" becomes "Repeater1$ctl03", which
                // matches the UniqueID keys stored by Repeater1_ItemDataBound.
                String LineIndex = EventTarget.Substring(0, LastSeparator);
                while (LineIndex.Count(c => c.Equals('$')) > 1)
                {
                    LineIndex = LineIndex.Substring(0, LineIndex.LastIndexOf("$"));
                }
                // Uses the index restored from ViewState, which was written when the list was last
                // bound; StartListControls replaces it only later, in OnLoadComplete.
                DataListProviderSinc(LineIndex, this.Repeater1Index, this.PageProvider.Repeater1RepeaterProvider.DataProvider);
            }

        }
    }
	

    public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
    {
        // Server command requests are forwarded unchanged to the local handler.
        ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
    }
	
    
}
}
