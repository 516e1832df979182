// Stand-in for Telerik.Web.UI's grid (the real library can't be had here): the members the grid
// pages call. Skeleton: filled in by the grid-pages issue.
namespace Telerik.Web.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public enum GridCommandItemDisplay { None, Top, Bottom, TopAndBottom }

    public enum GridKnownFunction { NoFilter, Contains, DoesNotContain, StartsWith, EndsWith, EqualTo, NotEqualTo, GreaterThan, LessThan, GreaterThanOrEqualTo, LessThanOrEqualTo, Between, NotBetween, IsEmpty, NotIsEmpty, IsNull, NotIsNull }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, object commandSource, CommandEventArgs args) : base(args)
        {
            Item = item;
            CommandSource = commandSource;
        }
        public GridItem Item { get; private set; }
        public object CommandSource { get; private set; }
        public bool Canceled { get; set; }
    }

    public class GridSortExpression
    {
        public string FieldName { get; set; }
        public SortDirection SortOrder { get; set; }
        public string SortOrderAsString() { return SortOrder == SortDirection.Descending ? "DESC" : "ASC"; }
    }

    public class GridSortExpressionCollection : List<GridSortExpression>
    {
    }

    public class GridExportSettings
    {
        public bool IgnorePaging { get; set; }
        public bool OpenInNewWindow { get; set; }
    }

    public class RadMenuItem
    {
        public RadMenuItem(string value) { Value = value; }
        public string Value { get; set; }
    }

    public class GridFilterMenu
    {
        private List<RadMenuItem> _Items = new List<RadMenuItem>();
        public List<RadMenuItem> Items { get { return _Items; } }
    }

    public class GridColumn
    {
        private TableItemStyle _HeaderStyle = new TableItemStyle();
        public GridColumn() { Visible = true; }
        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public bool Visible { get; set; }
        public virtual string ColumnType { get { return GetType().Name; } }
        public TableItemStyle HeaderStyle { get { return _HeaderStyle; } }
        public GridKnownFunction CurrentFilterFunction { get; set; }
        public string CurrentFilterValue { get; set; }
        public Type DataType { get; set; }
    }

    public class GridEditableColumn : GridColumn
    {
        public string DataField { get; set; }
        public string GetActiveDataField() { return DataField; }
    }

    public class GridBoundColumn : GridEditableColumn
    {
    }

    public class GridDateTimeColumn : GridBoundColumn
    {
    }

    public class GridTemplateColumn : GridEditableColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate ItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate EditItemTemplate { get; set; }
    }

    public class GridEditCommandColumn : GridColumn
    {
    }

    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get; set; }
        public string Text { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn FindByUniqueName(string UniqueName) { return Find(c => c.UniqueName == UniqueName); }
    }

    public interface IGridColumnEditor
    {
    }

    public class GridTextBoxColumnEditor : IGridColumnEditor
    {
        public TextBox TextBoxControl { get; set; }
    }

    public class GridDateTimeColumnEditor : IGridColumnEditor
    {
        public RadDatePicker PickerControl { get; set; }
    }

    public class GridEditManager
    {
        private Dictionary<string, IGridColumnEditor> _Editors = new Dictionary<string, IGridColumnEditor>();
        public IGridColumnEditor GetColumnEditor(string UniqueName) { return _Editors[UniqueName]; }
    }

    public class RadDatePicker : WebControl
    {
        private TextBox _DateInput = new TextBox();
        public TextBox DateInput { get { return _DateInput; } }
    }

    public class GridTableRow : TableRow
    {
    }

    public class GridItem : GridTableRow
    {
        public bool IsInEditMode { get; set; }
        public bool Expanded { get; set; }
        public GridTableView OwnerTableView { get; set; }
        public int ItemIndex { get; set; }
        public object DataItem { get; set; }
    }

    public class GridEditableItem : GridItem
    {
        private GridEditManager _EditManager = new GridEditManager();
        public GridEditManager EditManager { get { return _EditManager; } }
        public TableCell this[string UniqueName] { get { return null; } }
        public void ExtractValues(IDictionary Values) { }
        public object GetDataKeyValue(string KeyName) { return null; }
    }

    public class GridDataItem : GridEditableItem
    {
    }

    public interface IGridInsertItem
    {
    }

    public class GridDataInsertItem : GridDataItem, IGridInsertItem
    {
    }

    public class GridPagerItem : GridItem
    {
    }

    public class GridDataItemCollection : List<GridDataItem>
    {
    }

    public class GridTableView
    {
        private GridSortExpressionCollection _SortExpressions = new GridSortExpressionCollection();
        private GridDataItemCollection _Items = new GridDataItemCollection();
        public GridTableView(RadGrid owner) { OwnerGrid = owner; }
        public RadGrid OwnerGrid { get; private set; }
        public GridCommandItemDisplay CommandItemDisplay { get; set; }
        public bool IsItemInserted { get; set; }
        public string[] DataKeyNames { get; set; }
        public string FilterExpression { get; set; }
        public GridSortExpressionCollection SortExpressions { get { return _SortExpressions; } }
        public GridDataItemCollection Items { get { return _Items; } }
        public GridColumnCollection Columns { get { return OwnerGrid.Columns; } }
        public void ClearEditItems() { }
        public void ExtractValuesFromItem(IDictionary Values, GridEditableItem Item) { Item.ExtractValues(Values); }
    }

    public class RadGrid : WebControl, INamingContainer
    {
        private GridColumnCollection _Columns = new GridColumnCollection();
        private GridExportSettings _ExportSettings = new GridExportSettings();
        private GridFilterMenu _FilterMenu = new GridFilterMenu();
        private GridTableView _MasterTableView;

        public RadGrid() { _MasterTableView = new GridTableView(this); PageSize = 10; }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridItemEventHandler ItemCreated;
        public event GridItemEventHandler ItemDataBound;
        public event GridCommandEventHandler ItemCommand;
        public event GridCommandEventHandler UpdateCommand;
        public event GridCommandEventHandler InsertCommand;
        public event GridCommandEventHandler DeleteCommand;

        public int CurrentPageIndex { get; set; }
        public object DataSource { get; set; }
        public bool AllowPaging { get; set; }
        public int PageSize { get; set; }
        public int VirtualItemCount { get; set; }
        public GridTableView MasterTableView { get { return _MasterTableView; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get { return _Columns; } }
        public GridExportSettings ExportSettings { get { return _ExportSettings; } }
        public GridFilterMenu FilterMenu { get { return _FilterMenu; } }
        public GridDataItemCollection Items { get { return _MasterTableView.Items; } }

        public void Rebind()
        {
            if (NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
        }
    }
}
