// Stand-in for Telerik.Web.UI (the real library can't be had here). Only the types and members
// the pages call, each doing its plain work on top of the System.Web controls.
namespace Telerik.Web.UI
{
    using System.Collections.Specialized;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// A label: renders its text as it is.
    /// </summary>
    public class RadLabel : Label
    {
    }

    /// <summary>
    /// A text box: keeps what was posted in Text.
    /// </summary>
    public class RadTextBox : TextBox
    {
    }

    /// <summary>
    /// A panel whose ResponseScripts reach the browser as script blocks after its content.
    /// Postbacks are full page postbacks.
    /// </summary>
    public class RadAjaxPanel : Panel
    {
        private StringCollection _ResponseScripts = new StringCollection();

        public StringCollection ResponseScripts
        {
            get { return _ResponseScripts; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            foreach (string Script in _ResponseScripts)
            {
                writer.Write("<script type=\"text/javascript\">" + Script + "</script>");
            }
        }
    }

    /// <summary>
    /// Shown by the real library while an AJAX request runs; full postbacks show nothing.
    /// </summary>
    public class RadAjaxLoadingPanel : Panel
    {
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
