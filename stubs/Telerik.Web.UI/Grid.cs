// Stand-in for Telerik.Web.UI's grid (the real library can't be had here): the members the grid
// pages call, rendered as a plain HTML table whose buttons post back with __doPostBack. The rows
// are rebuilt from ViewState on postback, so the clicked row, its keys and its editors exist
// when the commands run; NeedDataSource is raised only when the grid needs rows again.
namespace Telerik.Web.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public enum GridCommandItemDisplay { None, Top, Bottom, TopAndBottom }

    public enum GridKnownFunction { NoFilter, Contains, DoesNotContain, StartsWith, EndsWith, EqualTo, NotEqualTo, GreaterThan, LessThan, GreaterThanOrEqualTo, LessThanOrEqualTo, Between, NotBetween, IsEmpty, NotIsEmpty, IsNull, NotIsNull }

    #region EVENTS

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

    /// <summary>
    /// A command of a grid item; a handler that sets Canceled keeps the grid as it was.
    /// </summary>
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

    #endregion

    #region SORTING AND FILTERING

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

    /// <summary>
    /// The filter functions the filter row offers: every GridKnownFunction, less those removed.
    /// </summary>
    public class GridFilterMenu
    {
        private List<RadMenuItem> _Items = Enum.GetNames(typeof(GridKnownFunction)).Select(Name => new RadMenuItem(Name)).ToList();
        public List<RadMenuItem> Items { get { return _Items; } }
    }

    /// <summary>
    /// Reads a column's DataType from markup, e.g. "System.Int64".
    /// </summary>
    public class GridDataTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return Type.GetType((string)value, true);
        }
    }

    #endregion

    #region COLUMNS

    public class GridColumn
    {
        private TableItemStyle _HeaderStyle = new TableItemStyle();
        public GridColumn() { Visible = true; DataType = typeof(string); }
        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public bool Visible { get; set; }
        public virtual string ColumnType { get { return GetType().Name; } }
        public TableItemStyle HeaderStyle { get { return _HeaderStyle; } }
        public GridKnownFunction CurrentFilterFunction { get; set; }
        public string CurrentFilterValue { get; set; }
        [TypeConverter(typeof(GridDataTypeConverter))]
        public Type DataType { get; set; }

        /// <summary>
        /// Fills the column's cell of a row; EditManager is the item's when the row is in edit
        /// mode, else null.
        /// </summary>
        internal virtual void InitializeCell(TableCell Cell, GridItem Item, GridEditManager EditManager)
        {
        }
    }

    public class GridEditableColumn : GridColumn
    {
        public string DataField { get; set; }
        public string GetActiveDataField() { return DataField; }
    }

    /// <summary>
    /// Shows its field as text (DataFormatString), and edits it in a text box.
    /// </summary>
    public class GridBoundColumn : GridEditableColumn
    {
        public string DataFormatString { get; set; }

        internal string Format(object Value)
        {
            return Value == null ? "" : String.Format(CultureInfo.InvariantCulture, DataFormatString ?? "{0}", Value);
        }

        internal override void InitializeCell(TableCell Cell, GridItem Item, GridEditManager EditManager)
        {
            if (EditManager != null)
                EditManager.Add(UniqueName, CreateEditor(Cell));
        }

        internal virtual IGridColumnEditor CreateEditor(TableCell Cell)
        {
            TextBox Box = new TextBox();
            Box.ID = UniqueName;
            Cell.Controls.Add(Box);
            return new GridTextBoxColumnEditor(Box);
        }

        /// <summary>
        /// Shows the value of a bound row in the cell, or in the editor.
        /// </summary>
        internal virtual void ShowValue(TableCell Cell, IGridColumnEditor Editor, object Value)
        {
            if (Editor == null)
                Cell.Text = System.Web.HttpUtility.HtmlEncode(Format(Value));
            else
                ((GridTextBoxColumnEditor)Editor).TextBoxControl.Text = Format(Value);
        }

        internal virtual object EditedValue(IGridColumnEditor Editor)
        {
            return ((GridTextBoxColumnEditor)Editor).TextBoxControl.Text;
        }
    }

    /// <summary>
    /// Shows and edits its date in the format of DataFormatString (e.g. "{0:dd/MM/yy}").
    /// </summary>
    public class GridDateTimeColumn : GridBoundColumn
    {
        public GridDateTimeColumn() { DataType = typeof(DateTime); }

        internal override IGridColumnEditor CreateEditor(TableCell Cell)
        {
            RadDatePicker Picker = new RadDatePicker();
            Picker.ID = UniqueName;
            Picker.DateFormat = (DataFormatString ?? "{0:d}").Replace("{0:", "").Replace("}", "");
            Cell.Controls.Add(Picker);
            return new GridDateTimeColumnEditor(Picker);
        }

        internal override void ShowValue(TableCell Cell, IGridColumnEditor Editor, object Value)
        {
            if (Editor == null)
                base.ShowValue(Cell, Editor, Value);
            else
                ((GridDateTimeColumnEditor)Editor).PickerControl.SelectedDate = (DateTime?)Value;
        }

        internal override object EditedValue(IGridColumnEditor Editor)
        {
            return ((GridDateTimeColumnEditor)Editor).PickerControl.SelectedDate;
        }
    }

    public class GridTemplateColumn : GridEditableColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate ItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate EditItemTemplate { get; set; }

        internal override void InitializeCell(TableCell Cell, GridItem Item, GridEditManager EditManager)
        {
            ITemplate Template = EditManager != null && EditItemTemplate != null ? EditItemTemplate : ItemTemplate;
            if (Template != null)
                Template.InstantiateIn(Cell);
        }
    }

    /// <summary>
    /// Edit on a row; Update (or Insert) and Cancel on the row being edited.
    /// </summary>
    public class GridEditCommandColumn : GridColumn
    {
        internal override void InitializeCell(TableCell Cell, GridItem Item, GridEditManager EditManager)
        {
            if (EditManager == null)
                Cell.Controls.Add(RadGrid.CommandButton("Edit", "Editar", "Edit", ""));
            else
            {
                if (Item is IGridInsertItem)
                    Cell.Controls.Add(RadGrid.CommandButton("PerformInsert", "Inserir", "PerformInsert", ""));
                else
                    Cell.Controls.Add(RadGrid.CommandButton("Update", "Salvar", "Update", ""));
                Button Cancel = RadGrid.CommandButton("Cancel", "Cancelar", "Cancel", "");
                Cancel.Attributes["formnovalidate"] = "formnovalidate";
                Cell.Controls.Add(Cancel);
            }
        }
    }

    /// <summary>
    /// A button that raises its CommandName for the row; not shown on a row being edited.
    /// </summary>
    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get; set; }
        public string Text { get; set; }

        internal override void InitializeCell(TableCell Cell, GridItem Item, GridEditManager EditManager)
        {
            if (EditManager == null)
                Cell.Controls.Add(RadGrid.CommandButton(UniqueName, Text, CommandName, ""));
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn FindByUniqueName(string UniqueName) { return Find(c => c.UniqueName == UniqueName); }
    }

    #endregion

    #region EDITORS

    public interface IGridColumnEditor
    {
    }

    public class GridTextBoxColumnEditor : IGridColumnEditor
    {
        public GridTextBoxColumnEditor(TextBox TextBox) { TextBoxControl = TextBox; }
        public TextBox TextBoxControl { get; private set; }
    }

    public class GridDateTimeColumnEditor : IGridColumnEditor
    {
        public GridDateTimeColumnEditor(RadDatePicker Picker) { PickerControl = Picker; }
        public RadDatePicker PickerControl { get; private set; }
    }

    public class GridEditManager
    {
        private Dictionary<string, IGridColumnEditor> _Editors = new Dictionary<string, IGridColumnEditor>();
        internal void Add(string UniqueName, IGridColumnEditor Editor) { _Editors[UniqueName] = Editor; }
        internal IGridColumnEditor Find(string UniqueName) { IGridColumnEditor Editor; _Editors.TryGetValue(UniqueName, out Editor); return Editor; }
        public IGridColumnEditor GetColumnEditor(string UniqueName) { return _Editors[UniqueName]; }
    }

    /// <summary>
    /// A date typed in DateInput, in the picker's DateFormat.
    /// </summary>
    public class RadDatePicker : WebControl, INamingContainer
    {
        private TextBox _DateInput = new TextBox();

        public RadDatePicker() : base(HtmlTextWriterTag.Span)
        {
            _DateInput.ID = "dateInput";
            Controls.Add(_DateInput);
        }

        public TextBox DateInput { get { return _DateInput; } }

        internal string DateFormat { get; set; }

        /// <summary>
        /// Null when the text is empty or not a date in DateFormat.
        /// </summary>
        public DateTime? SelectedDate
        {
            get
            {
                DateTime Date;
                if (DateTime.TryParseExact(DateInput.Text.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out Date))
                    return Date;
                return null;
            }
            set { DateInput.Text = value == null ? "" : value.Value.ToString(DateFormat, CultureInfo.InvariantCulture); }
        }
    }

    #endregion

    #region ITEMS

    public class GridTableRow : TableRow
    {
    }

    /// <summary>
    /// A row of the grid. Its controls are named within it, and its DataItem is the row's data
    /// while the grid binds.
    /// </summary>
    public class GridItem : GridTableRow, INamingContainer, IDataItemContainer
    {
        public GridItem() { ItemIndex = -1; }
        public bool IsInEditMode { get; internal set; }
        public bool Expanded { get; set; }
        public GridTableView OwnerTableView { get; internal set; }
        public int ItemIndex { get; internal set; }
        public object DataItem { get; internal set; }
        int IDataItemContainer.DataItemIndex { get { return ItemIndex; } }
        int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }
    }

    /// <summary>
    /// A row with one cell per column, shown as text or, in edit mode, in editors.
    /// </summary>
    public class GridEditableItem : GridItem
    {
        private GridEditManager _EditManager = new GridEditManager();

        /// <summary>
        /// The row's key and bound values, as they were bound.
        /// </summary>
        internal Hashtable Values { get; set; }

        public GridEditManager EditManager { get { return _EditManager; } }

        public TableCell this[string UniqueName]
        {
            get { return Cells[OwnerTableView.Columns.FindIndex(Column => Column.UniqueName == UniqueName)]; }
        }

        /// <summary>
        /// DataField → value of each bound column: what was typed (a DateTime or null for a
        /// date) in edit mode, the bound value otherwise.
        /// </summary>
        public void ExtractValues(IDictionary Values)
        {
            foreach (GridBoundColumn Column in OwnerTableView.Columns.OfType<GridBoundColumn>())
            {
                if (IsInEditMode)
                    Values[Column.DataField] = Column.EditedValue(EditManager.Find(Column.UniqueName));
                else
                    Values[Column.DataField] = this.Values[Column.DataField];
            }
        }

        public object GetDataKeyValue(string KeyName) { return Values[KeyName]; }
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

    #endregion

    #region TABLE VIEW

    /// <summary>
    /// The grid's table: columns, keys, sort, the rows of the page and which row is edited. Its
    /// state lives in the grid's ViewState.
    /// </summary>
    public class GridTableView
    {
        private GridColumnCollection _Columns = new GridColumnCollection();
        private GridSortExpressionCollection _SortExpressions = new GridSortExpressionCollection();
        private GridDataItemCollection _Items = new GridDataItemCollection();

        public GridTableView(RadGrid owner) { OwnerGrid = owner; DataKeyNames = new string[0]; }
        public RadGrid OwnerGrid { get; private set; }
        public GridCommandItemDisplay CommandItemDisplay { get; set; }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }
        public string FilterExpression { get; set; }
        public GridSortExpressionCollection SortExpressions { get { return _SortExpressions; } }
        public GridDataItemCollection Items { get { return _Items; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get { return _Columns; } }

        public bool IsItemInserted
        {
            get { return OwnerGrid.GetState("IsItemInserted", false); }
            set { OwnerGrid.SetState("IsItemInserted", value); }
        }

        /// <summary>
        /// The index of the row in edit mode, -1 for none.
        /// </summary>
        internal int EditIndex
        {
            get { return OwnerGrid.GetState("EditIndex", -1); }
            set { OwnerGrid.SetState("EditIndex", value); }
        }

        public void ClearEditItems() { EditIndex = -1; }
        public void ExtractValuesFromItem(IDictionary Values, GridEditableItem Item) { Item.ExtractValues(Values); }
    }

    #endregion

    /// <summary>
    /// The grid: a command row (add), the header (sort), a filter row, the insert row, the rows of
    /// the current page and the pager.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer
    {
        private GridExportSettings _ExportSettings = new GridExportSettings();
        private GridFilterMenu _FilterMenu = new GridFilterMenu();
        private GridTableView _MasterTableView;
        private bool RequiresRebind;

        public RadGrid() : base(HtmlTextWriterTag.Table) { _MasterTableView = new GridTableView(this); PageSize = 10; }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridItemEventHandler ItemCreated;
        public event GridItemEventHandler ItemDataBound;
        public event GridCommandEventHandler ItemCommand;
        public event GridCommandEventHandler UpdateCommand;
        public event GridCommandEventHandler InsertCommand;
        public event GridCommandEventHandler DeleteCommand;

        #region PROPERTIES

        public object DataSource { get; set; }
        public bool AllowPaging { get; set; }
        public bool AllowSorting { get; set; }
        public bool AllowFilteringByColumn { get; set; }
        public int PageSize { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get { return _MasterTableView; } }
        public GridColumnCollection Columns { get { return _MasterTableView.Columns; } }
        public GridExportSettings ExportSettings { get { return _ExportSettings; } }
        public GridFilterMenu FilterMenu { get { return _FilterMenu; } }
        public GridDataItemCollection Items { get { return _MasterTableView.Items; } }

        public int CurrentPageIndex
        {
            get { return GetState("CurrentPageIndex", 0); }
            set { SetState("CurrentPageIndex", value); }
        }

        /// <summary>
        /// The number of rows of every page, for the pager; DataSource holds the current page only.
        /// </summary>
        public int VirtualItemCount
        {
            get { return (int)(ViewState["VirtualItemCount"] ?? 0); }
            set { ViewState["VirtualItemCount"] = value; }
        }

        internal T GetState<T>(string Name, T Default)
        {
            return ViewState[Name] == null ? Default : (T)ViewState[Name];
        }

        /// <summary>
        /// A change of what the rows show makes the grid bind again before it renders.
        /// </summary>
        internal void SetState<T>(string Name, T Value)
        {
            if (!Equals(ViewState[Name], Value))
                RequiresRebind = true;
            ViewState[Name] = Value;
        }

        #endregion

        #region BINDING

        /// <summary>
        /// The grid asks for its rows again (NeedDataSource) before it renders, once whatever the
        /// current postback changes is done.
        /// </summary>
        public void Rebind()
        {
            RequiresRebind = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!Page.IsPostBack)
                RequiresRebind = true;
            base.OnLoad(e);
        }

        /// <summary>
        /// Binds when asked to, then shows only the cells of visible columns.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (RequiresRebind)
                Bind();
            int VisibleColumns = Columns.Count(Column => Column.Visible);
            foreach (GridItem Item in Controls)
            {
                if (Item == Controls[0] || Item is GridPagerItem)
                    Item.Cells[0].ColumnSpan = VisibleColumns;
                else
                {
                    for (int i = 0; i < Columns.Count; i++)
                        Item.Cells[i].Visible = Columns[i].Visible;
                }
            }
            Controls[0].Visible = MasterTableView.CommandItemDisplay != GridCommandItemDisplay.None;
            base.OnPreRender(e);
        }

        /// <summary>
        /// Asks the page for the rows (NeedDataSource) and builds the items from them, keeping
        /// each row's keys and bound values in ViewState.
        /// </summary>
        private void Bind()
        {
            RequiresRebind = false;
            if (NeedDataSource != null)
                NeedDataSource(this, new GridNeedDataSourceEventArgs());
            IEnumerable Source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : (IEnumerable)DataSource ?? new object[0];
            List<object> DataItems = Source.Cast<object>().ToList();
            IEnumerable<string> Fields = MasterTableView.DataKeyNames.Union(Columns.OfType<GridBoundColumn>().Select(Column => Column.DataField));
            ArrayList Rows = new ArrayList();
            foreach (object DataItem in DataItems)
            {
                Hashtable Row = new Hashtable();
                foreach (string Field in Fields)
                {
                    object Value = DataBinder.GetPropertyValue(DataItem, Field);
                    Row[Field] = Value is DBNull ? null : Value;
                }
                Rows.Add(Row);
            }
            ViewState["Rows"] = Rows;
            CreateItems(DataItems);
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            MasterTableView.SortExpressions.Clear();
            foreach (Pair Sort in (ArrayList)ViewState["Sort"] ?? new ArrayList())
                MasterTableView.SortExpressions.Add(new GridSortExpression { FieldName = (string)Sort.First, SortOrder = (SortDirection)(int)Sort.Second });
            object[] Filters = (object[])ViewState["Filters"];
            for (int i = 0; Filters != null && i < Columns.Count; i++)
            {
                Columns[i].CurrentFilterFunction = (GridKnownFunction)(int)((Pair)Filters[i]).First;
                Columns[i].CurrentFilterValue = (string)((Pair)Filters[i]).Second;
            }
            CreateItems(null);
        }

        protected override object SaveViewState()
        {
            ViewState["Sort"] = new ArrayList(MasterTableView.SortExpressions.Select(Sort => new Pair(Sort.FieldName, (int)Sort.SortOrder)).ToList());
            ViewState["Filters"] = Columns.Select(Column => (object)new Pair((int)Column.CurrentFilterFunction, Column.CurrentFilterValue)).ToArray();
            return base.SaveViewState();
        }

        #endregion

        #region ITEMS

        /// <summary>
        /// Builds the items from the state; DataItems are the rows being bound, or null when the
        /// items are rebuilt from ViewState (their controls then get their state back by position).
        /// </summary>
        private void CreateItems(List<object> DataItems)
        {
            bool Binding = DataItems != null;
            Controls.Clear();
            Items.Clear();
            AddItem(CommandItem(), null, Binding);
            AddItem(HeaderItem(), null, Binding);
            if (AllowFilteringByColumn)
                AddItem(FilterItem(), null, Binding);
            if (MasterTableView.IsItemInserted)
                AddItem(EditableItem(new GridDataInsertItem(), "Insert", new Hashtable(), true), null, Binding);
            ArrayList Rows = (ArrayList)ViewState["Rows"] ?? new ArrayList();
            for (int i = 0; i < Rows.Count; i++)
            {
                GridDataItem Item = EditableItem(new GridDataItem(), "Item" + i, (Hashtable)Rows[i], i == MasterTableView.EditIndex);
                Item.ItemIndex = i;
                Items.Add(Item);
                AddItem(Item, Binding ? DataItems[i] : null, Binding);
            }
            if (AllowPaging)
                AddItem(PagerItem(), null, Binding);
        }

        /// <summary>
        /// ItemCreated, then, while binding, the row's data and ItemDataBound.
        /// </summary>
        private void AddItem(GridItem Item, object DataItem, bool Binding)
        {
            Item.OwnerTableView = MasterTableView;
            if (ItemCreated != null)
                ItemCreated(this, new GridItemEventArgs(Item));
            Controls.Add(Item);
            if (!Binding)
                return;
            Item.DataItem = DataItem;
            Item.DataBind();
            GridEditableItem Row = Item as GridEditableItem;
            for (int i = 0; DataItem != null && i < Columns.Count; i++)
            {
                GridBoundColumn Column = Columns[i] as GridBoundColumn;
                if (Column != null)
                    Column.ShowValue(Row.Cells[i], Row.EditManager.Find(Column.UniqueName), Row.Values[Column.DataField]);
            }
            if (ItemDataBound != null)
                ItemDataBound(this, new GridItemEventArgs(Item));
        }

        private GridItem NewItem(GridItem Item, string ID)
        {
            Item.ID = ID;
            Item.Cells.Add(new TableCell());
            return Item;
        }

        internal static Button CommandButton(string ID, string Text, string CommandName, string CommandArgument)
        {
            Button Button = new Button();
            Button.ID = ID;
            Button.Text = Text;
            Button.CommandName = CommandName;
            Button.CommandArgument = CommandArgument;
            Button.UseSubmitBehavior = false;
            return Button;
        }

        private GridItem CommandItem()
        {
            GridItem Item = NewItem(new GridItem(), "CommandItem");
            Item.Cells[0].Controls.Add(CommandButton("InitInsert", "Adicionar novo registro", "InitInsert", ""));
            return Item;
        }

        /// <summary>
        /// A row with one cell per column; Fill fills the cell of a column and its field (null for
        /// a column without one).
        /// </summary>
        private GridItem ColumnsItem(string ID, Func<TableCell> NewCell, Action<TableCell, GridColumn, string> Fill)
        {
            GridItem Item = new GridItem();
            Item.ID = ID;
            foreach (GridColumn Column in Columns)
            {
                TableCell Cell = NewCell();
                GridEditableColumn Editable = Column as GridEditableColumn;
                Fill(Cell, Column, Editable == null || String.IsNullOrEmpty(Editable.DataField) ? null : Editable.DataField);
                Item.Cells.Add(Cell);
            }
            return Item;
        }

        /// <summary>
        /// Column titles; a column with a field sorts by it when its title is clicked.
        /// </summary>
        private GridItem HeaderItem()
        {
            return ColumnsItem("Header", () => new TableHeaderCell(), (Cell, Column, Field) =>
            {
                if (AllowSorting && Field != null)
                {
                    GridSortExpression Sort = MasterTableView.SortExpressions.Find(Expression => Expression.FieldName == Field);
                    string Arrow = Sort == null ? "" : Sort.SortOrder == SortDirection.Ascending ? " ▲" : " ▼";
                    Cell.Controls.Add(CommandButton(Column.UniqueName + "_Sort", Column.HeaderText + Arrow, "Sort", Field));
                }
                else
                    Cell.Text = Column.HeaderText;
            });
        }

        /// <summary>
        /// A text box, a function chooser and a button for each column with a field.
        /// </summary>
        private GridItem FilterItem()
        {
            return ColumnsItem("Filter", () => new TableCell(), (Cell, Column, Field) =>
            {
                if (Field == null)
                    return;
                TextBox Value = new TextBox();
                Value.ID = Column.UniqueName + "_FilterText";
                Value.Text = Column.CurrentFilterValue;
                RadComboBox Function = new RadComboBox();
                Function.ID = Column.UniqueName + "_FilterFunction";
                foreach (RadMenuItem MenuItem in FilterMenu.Items)
                    Function.Items.Add(new RadComboBoxItem(MenuItem.Value));
                Function.SelectedValue = Column.CurrentFilterFunction.ToString();
                Cell.Controls.Add(Value);
                Cell.Controls.Add(Function);
                Cell.Controls.Add(CommandButton(Column.UniqueName + "_Filter", "Filtrar", "Filter", Column.UniqueName));
            });
        }

        private GridDataItem EditableItem(GridDataItem Item, string ID, Hashtable Values, bool InEditMode)
        {
            Item.ID = ID;
            Item.Values = Values;
            Item.IsInEditMode = InEditMode;
            foreach (GridColumn Column in Columns)
            {
                TableCell Cell = new TableCell();
                Item.Cells.Add(Cell);
                Column.InitializeCell(Cell, Item, InEditMode ? Item.EditManager : null);
            }
            return Item;
        }

        /// <summary>
        /// Prior, the page numbers and next, with the page-size chooser the pages hide.
        /// </summary>
        private GridPagerItem PagerItem()
        {
            GridPagerItem Item = (GridPagerItem)NewItem(new GridPagerItem(), "Pager");
            int Pages = Math.Max(1, (VirtualItemCount + PageSize - 1) / PageSize);
            ControlCollection Cell = Item.Cells[0].Controls;
            Button Prior = CommandButton("Prev", "<", "Page", "Prev");
            Prior.Enabled = CurrentPageIndex > 0;
            Cell.Add(Prior);
            for (int i = 1; i <= Pages; i++)
            {
                Button Number = CommandButton("Page" + i, i.ToString(), "Page", i.ToString());
                Number.Enabled = i != CurrentPageIndex + 1;
                Cell.Add(Number);
            }
            Button Next = CommandButton("Next", ">", "Page", "Next");
            Next.Enabled = CurrentPageIndex < Pages - 1;
            Cell.Add(Next);
            Cell.Add(new LiteralControl(" " + VirtualItemCount + " registros "));
            Label SizeLabel = new Label();
            SizeLabel.ID = "ChangePageSizeLabel";
            SizeLabel.Text = "Tamanho da página:";
            Cell.Add(SizeLabel);
            RadComboBox Size = new RadComboBox();
            Size.ID = "PageSizeComboBox";
            Size.Items.Add(new RadComboBoxItem(PageSize.ToString()));
            Cell.Add(Size);
            return Item;
        }

        #endregion

        #region COMMANDS

        /// <summary>
        /// The buttons of the items bubble their commands up to here.
        /// </summary>
        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            CommandEventArgs Command = args as CommandEventArgs;
            if (Command == null)
                return false;
            Control Item = (Control)source;
            while (!(Item is GridItem))
                Item = Item.Parent;
            RaiseCommand((GridItem)Item, source, Command);
            return true;
        }

        /// <summary>
        /// ItemCommand, then the command's own event; unless a handler cancels it, the grid takes
        /// the command and binds again.
        /// </summary>
        private void RaiseCommand(GridItem Item, object Source, CommandEventArgs Command)
        {
            if (Command.CommandName == "Filter")
                Command = FilterCommand(Item, (string)Command.CommandArgument);
            GridCommandEventArgs e = new GridCommandEventArgs(Item, Source, Command);
            if (ItemCommand != null)
                ItemCommand(this, e);
            if (e.Canceled)
                return;
            switch (e.CommandName)
            {
                case "Edit":
                    MasterTableView.EditIndex = Item.ItemIndex;
                    break;
                case "InitInsert":
                    MasterTableView.IsItemInserted = true;
                    break;
                case "Cancel":
                    if (Item is IGridInsertItem)
                        MasterTableView.IsItemInserted = false;
                    else
                        MasterTableView.ClearEditItems();
                    break;
                case "Update":
                    if (Raise(UpdateCommand, e))
                        MasterTableView.ClearEditItems();
                    break;
                case "PerformInsert":
                    if (Raise(InsertCommand, e))
                        MasterTableView.IsItemInserted = false;
                    break;
                case "Delete":
                    Raise(DeleteCommand, e);
                    break;
                case "Page":
                    string Argument = (string)e.CommandArgument;
                    CurrentPageIndex = Argument == "Prev" ? CurrentPageIndex - 1 : Argument == "Next" ? CurrentPageIndex + 1 : Int32.Parse(Argument) - 1;
                    Rebind();
                    break;
                case "Sort":
                    Sort((string)e.CommandArgument);
                    break;
                case "Filter":
                    CurrentPageIndex = 0;
                    Rebind();
                    break;
            }
        }

        /// <summary>
        /// Raises a command's own event; false when a handler canceled it.
        /// </summary>
        private bool Raise(GridCommandEventHandler Handler, GridCommandEventArgs e)
        {
            if (Handler != null)
                Handler(this, e);
            if (!e.Canceled)
                Rebind();
            return !e.Canceled;
        }

        /// <summary>
        /// A field's header sorts by it ascending, then descending.
        /// </summary>
        private void Sort(string FieldName)
        {
            GridSortExpression Sort = MasterTableView.SortExpressions.Find(Expression => Expression.FieldName == FieldName);
            MasterTableView.SortExpressions.Clear();
            MasterTableView.SortExpressions.Add(new GridSortExpression { FieldName = FieldName, SortOrder = Sort != null && Sort.SortOrder == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending });
            Rebind();
        }

        /// <summary>
        /// The column takes the typed value; the command's argument is the chosen function and the
        /// column's UniqueName.
        /// </summary>
        private CommandEventArgs FilterCommand(GridItem Item, string UniqueName)
        {
            GridColumn Column = Columns.FindByUniqueName(UniqueName);
            Column.CurrentFilterValue = ((TextBox)Item.FindControl(UniqueName + "_FilterText")).Text;
            string Function = ((RadComboBox)Item.FindControl(UniqueName + "_FilterFunction")).SelectedValue;
            return new CommandEventArgs("Filter", new Pair(Function, UniqueName));
        }

        #endregion
    }
}
