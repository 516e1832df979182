// Stand-in for Telerik.Web.UI's combo box (the real library can't be had here): the members the
// pages call. Skeleton: filled in by the grid-pages issue.
namespace Telerik.Web.UI
{
    using System;
    using System.Collections.Generic;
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

    public class RadComboBox : WebControl
    {
        private List<RadComboBoxItem> _Items = new List<RadComboBoxItem>();
        public event RadComboBoxItemsRequestedEventHandler ItemsRequested;
        public string SelectedValue { get; set; }
        public string Text { get; set; }
        public List<RadComboBoxItem> Items { get { return _Items; } }
    }
}
