namespace zentatro.DataPages
{
    using zentatro.DataProviders;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public partial class TB_ELOGIOS_Repeater
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.ScriptManager MainScriptManager;
        
        protected System.Web.UI.WebControls.Label labModuleTitle;
        
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        /// <summary>
        /// Label1 is escaped for markup in ShowFormulas.
        /// </summary>
        protected Telerik.Web.UI.RadLabel Label1;
        
        /// <summary>
        /// The text of txtPesquisa becomes PesquisaValorField, which is matched against
        /// ELO_PORTARIA and ELO_NATUREZA.
        /// </summary>
        protected Telerik.Web.UI.RadTextBox txtPesquisa;
        
        protected System.Web.UI.HtmlControls.HtmlGenericControl ___DIVtxtPesquisa;
        
        protected System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        /// Repeater1 is rebound on every request in StartListControls. DataPage_Load matches its
        /// item IDs by the "Repeater1$" prefix.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater Repeater1;
        
        #region PAGER1
        
        protected System.Web.UI.WebControls.Button __Pager1__Button1;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button2;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button3;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button4;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button5;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button6;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button7;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button8;
        
        protected System.Web.UI.WebControls.Button __Pager1__Button9;
        
        /// <summary>
        /// Pager1 is the container handed to the pager controller, which manages the nine buttons
        /// above it. Their clicks go to __Pager1__Click.
        /// </summary>
        protected System.Web.UI.WebControls.Panel Pager1;
        #endregion
        
        protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        /// <summary>
        /// MainAjaxPanel is assigned to AjaxPanel in OnInit, and postback client scripts are added
        /// through it.
        /// </summary>
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
    }
}
