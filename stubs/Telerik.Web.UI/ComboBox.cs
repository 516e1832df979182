// Stand-in for Telerik.Web.UI's combo box (the real library can't be had here): the members the
// pages call, rendered as a plain <select> that keeps the posted value.
namespace Telerik.Web.UI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

    public class RadComboBoxItem : WebControl
    {
        public RadComboBoxItem() { }
        public RadComboBoxItem(string text) { Text = text; Value = text; }
        public RadComboBoxItem(string text, string value) { Text = text; Value = value; }
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class RadComboBoxContext : Dictionary<string, object>
    {
    }

    public class RadComboBoxItemsRequestedEventArgs : EventArgs
    {
        private RadComboBoxContext _Context = new RadComboBoxContext();
        public RadComboBoxContext Context { get { return _Context; } }
        public int NumberOfItems { get; set; }
        public string Text { get; set; }
        public bool EndOfItems { get; set; }
    }

    /// <summary>
    /// A list to choose one value from. With no items when it is about to be shown, it asks for
    /// them (ItemsRequested), as the real one does when its list is first opened.
    /// </summary>
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        private List<RadComboBoxItem> _Items = new List<RadComboBoxItem>();

        public RadComboBox() : base(HtmlTextWriterTag.Select) { SelectedValue = ""; }

        public event RadComboBoxItemsRequestedEventHandler ItemsRequested;
        public string SelectedValue { get; set; }
        public string Text { get; set; }
        public List<RadComboBoxItem> Items { get { return _Items; } }

        protected override void OnPreRender(EventArgs e)
        {
            if (Items.Count == 0 && ItemsRequested != null)
            {
                RadComboBoxItemsRequestedEventArgs Args = new RadComboBoxItemsRequestedEventArgs();
                Args.Text = "";
                Args.Context["AllowFilter"] = false;
                Args.Context["IsRefresh"] = false;
                Args.Context["ItemsCount"] = 0;
                ItemsRequested(this, Args);
            }
            base.OnPreRender(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// The items, the one of SelectedValue selected; an empty choice first when none is.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!Items.Exists(Item => Item.Value == SelectedValue))
                writer.Write("<option value=\"\"></option>");
            foreach (RadComboBoxItem Item in Items)
            {
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(Item.Value) + "\"" + (Item.Value == SelectedValue ? " selected=\"selected\"" : "") + ">");
                writer.Write(HttpUtility.HtmlEncode(Item.Text) + "</option>");
            }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            SelectedValue = postCollection[postDataKey] ?? "";
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
