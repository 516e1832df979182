namespace zentatro.DataPages
{
    
    
    public partial class Consulta_de_Procedimento_Disciplinar_Preliminar
    {
        protected zentatro.DataProviders.Consulta_de_Procedimento_Disciplinar_PreliminarPageProvider PageProvider;
        
        protected Telerik.Web.UI.RadLabel Label1;
        
        protected Telerik.Web.UI.RadTextBox txtPesquisa;
        
        protected System.Web.UI.WebControls.Repeater Repeater1;
        
        #region PAGER1
        
        protected System.Web.UI.WebControls.Panel Pager1;
        #endregion
        
        protected System.Web.UI.WebControls.Label labError;
        
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
    }
}
