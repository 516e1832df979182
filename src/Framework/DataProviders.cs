namespace zentatro.DataProviders
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using zentatro.DataAccess;
    using zentatro.DataPages;

    /// <summary>
    /// The names of the record at the page's PageNumber share one value.
    /// </summary>
    public enum FormPositioningEnum
    {
        CURRENT = 0,
        Middle = 0,
        CurrentRecord = 0,
        AtNumber = 0,
        GoPageNumber = 0,
        CURRENTREG = 0,
        First = 1,
        Last = 2
    }

    #region ITEMS

    /// <summary>
    /// Errors by field name (or "Error" for a failure of the whole operation).
    /// </summary>
    public class GeneralErrorList : List<KeyValuePair<string, string>>
    {
        public void Add(string Name, string Message)
        {
            Add(new KeyValuePair<string, string>(Name, Message));
        }

        public void Add(GeneralErrorList Errors)
        {
            AddRange(Errors);
        }

        public override string ToString()
        {
            return String.Join(" ", this.Select(Error => Error.Value));
        }
    }

    /// <summary>
    /// One column of a record, typed after the table's column.
    /// </summary>
    public class GeneralDataProviderField
    {
        public GeneralDataProviderField(DataColumn Column, object Value)
        {
            this.Column = Column;
            this.Value = Value;
        }

        public DataColumn Column { get; private set; }

        public object Value { get; set; }

        public string Name
        {
            get { return Column.ColumnName; }
        }

        public object GetValue()
        {
            return Value;
        }

        public string GetFormattedValue()
        {
            return Convert.ToString(Value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// One record of a provider. Fields are kept by alias, which is the column name.
    /// </summary>
    public class GeneralDataProviderItem
    {
        private Dictionary<string, GeneralDataProviderField> _Fields = new Dictionary<string, GeneralDataProviderField>();
        private GeneralErrorList _Errors = new GeneralErrorList();

        public GeneralDataProviderItem(DataTable Schema, DataRow Row)
        {
            foreach (DataColumn Column in Schema.Columns)
                _Fields.Add(Column.ColumnName, new GeneralDataProviderField(Column, Row == null ? DBNull.Value : Row[Column.ColumnName]));
        }

        public Dictionary<string, GeneralDataProviderField> Fields
        {
            get { return _Fields; }
        }

        public GeneralErrorList Errors
        {
            get { return _Errors; }
        }

        public GeneralDataProviderField this[string Alias]
        {
            get { return _Fields[Alias]; }
        }

        public string GetFieldAliasByFieldName(string FieldName)
        {
            return _Fields.Where(Field => Field.Value.Name == FieldName).Select(Field => Field.Key).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Sets a field from a posted value: an empty value of a column that is not text becomes
        /// NULL, and a value that does not fit the column's type is an error of the item.
        /// </summary>
        public void SetFieldValue(GeneralDataProviderField Field, object Value)
        {
            Type ColumnType = Field.Column.DataType;
            if (Value == null || Value is DBNull || (ColumnType != typeof(string) && Convert.ToString(Value) == ""))
                Field.Value = DBNull.Value;
            else
            {
                try
                {
                    Field.Value = Convert.ChangeType(Value, ColumnType, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    Errors.Add(Field.Name, Field.Name + " inválido!");
                }
            }
        }
    }

    #endregion

    #region DATA PROVIDER

    /// <summary>
    /// The records of one table: lists pages of it under the current filter and order, keeps the
    /// current record in Item, and inserts, updates and deletes by the table's primary key.
    /// </summary>
    public class GeneralDataProvider
    {
        private static Dictionary<string, DataTable> Schemas = new Dictionary<string, DataTable>();
        private string SelectCommand;
        private string CountCommand;

        public GeneralDataProvider(DataAccessObject Dao, string TableName)
        {
            this.Dao = Dao;
            this.TableName = TableName;
            lock (Schemas)
            {
                if (!Schemas.ContainsKey(TableName))
                    Schemas[TableName] = Dao.ExecuteSchema("SELECT * FROM " + Dao.PoeColAspas(TableName) + " LIMIT 0");
                Schema = Schemas[TableName];
            }
            PrepareSelectCountCommands();
            Item = NewItem();
        }

        public DataAccessObject Dao { get; private set; }

        public string TableName { get; private set; }

        public DataTable Schema { get; private set; }

        public string OrderBy { get; set; }

        public string InitialFilter { get; set; }

        /// <summary>
        /// The filter the pages set on the list.
        /// </summary>
        public string FiltroAtual { get; set; }

        public GeneralDataProviderItem Item { get; set; }

        /// <summary>
        /// Columns of other tables listed with each row (e.g. the text of a lookup), and the joins
        /// that bring them; PrepareSelectCountCommands puts them in the commands.
        /// </summary>
        public string JoinedColumns { get; set; }

        public string Joins { get; set; }

        public GeneralDataProviderItem NewItem()
        {
            return new GeneralDataProviderItem(Schema, null);
        }

        #region SELECT

        public void PrepareSelectCountCommands()
        {
            string From = " FROM " + Dao.PoeColAspas(TableName) + (String.IsNullOrEmpty(Joins) ? "" : " " + Joins);
            SelectCommand = "SELECT " + Dao.PoeColAspas(TableName) + ".*" + (String.IsNullOrEmpty(JoinedColumns) ? "" : ", " + JoinedColumns) + From;
            CountCommand = "SELECT COUNT(*)" + From;
        }

        private string WhereClause()
        {
            List<string> Filters = new List<string>();
            if (!String.IsNullOrEmpty(FiltroAtual))
                Filters.Add("(" + FiltroAtual + ")");
            if (!String.IsNullOrEmpty(InitialFilter))
                Filters.Add("(" + InitialFilter + ")");
            return Filters.Count == 0 ? "" : " WHERE " + String.Join(" AND ", Filters);
        }

        /// <summary>
        /// The page's order, else the primary key, so that pages do not overlap.
        /// </summary>
        private string OrderByClause()
        {
            if (!String.IsNullOrEmpty(OrderBy))
                return " ORDER BY " + OrderBy;
            return " ORDER BY " + String.Join(", ", Schema.PrimaryKey.Select(Column => Dao.PoeColAspas(Column.ColumnName)));
        }

        public int SelectCount()
        {
            return Convert.ToInt32(Dao.ExecuteScalar(CountCommand + WhereClause(), null));
        }

        /// <summary>
        /// Count rows under the filter and order, from the given position.
        /// </summary>
        public DataTable SelectRange(int Offset, int Count)
        {
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            Parameters.Add("@Offset", Math.Max(Offset, 0));
            Parameters.Add("@Count", Count);
            return Dao.ExecuteQuery(SelectCommand + WhereClause() + OrderByClause() + " LIMIT @Count OFFSET @Offset", Parameters);
        }

        /// <summary>
        /// The rows of one page, and the number of rows under the filter.
        /// </summary>
        public DataTable SelectItems(int PageIndex, int PageSize, out int TotalCount)
        {
            TotalCount = SelectCount();
            return SelectRange(PageIndex * PageSize, PageSize);
        }

        /// <summary>
        /// Makes the record at PageNumber (or the first or last record) the current item; null
        /// when there is none.
        /// </summary>
        public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Positioning)
        {
            int Offset = PageNumber;
            if (Positioning == FormPositioningEnum.First)
                Offset = 0;
            else if (Positioning == FormPositioningEnum.Last)
                Offset = SelectCount() - 1;
            DataTable Rows = SelectRange(Offset, 1);
            Item = Rows.Rows.Count > 0 ? new GeneralDataProviderItem(Schema, Rows.Rows[0]) : null;
            return Item;
        }

        public void LocateRecordByRow(DataRow Row)
        {
            Item = new GeneralDataProviderItem(Schema, Row);
        }

        /// <summary>
        /// Makes the record whose columns hold the given values (compared as text, NULL as empty)
        /// the current item. Nothing changes when no record has them.
        /// </summary>
        public void FindRecord(Dictionary<string, object> Conditions)
        {
            List<string> Filters = new List<string>();
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> Condition in Conditions)
            {
                Filters.Add("COALESCE(" + Dao.PoeColAspas(Condition.Key) + ", '') = @p" + Parameters.Count);
                Parameters.Add("@p" + Parameters.Count, Convert.ToString(Condition.Value, CultureInfo.CurrentCulture));
            }
            DataTable Rows = Dao.ExecuteQuery(SelectCommand + " WHERE " + String.Join(" AND ", Filters) + " LIMIT 1", Parameters);
            if (Rows.Rows.Count > 0)
                Item = new GeneralDataProviderItem(Schema, Rows.Rows[0]);
        }

        #endregion

        #region CHANGES

        private string KeyClause(Func<string, object> KeyValue, Dictionary<string, object> Parameters)
        {
            List<string> Filters = new List<string>();
            foreach (DataColumn Column in Schema.PrimaryKey)
            {
                Filters.Add(Dao.PoeColAspas(Column.ColumnName) + " = @k" + Parameters.Count);
                Parameters.Add("@k" + Parameters.Count, KeyValue(Column.ColumnName));
            }
            return " WHERE " + String.Join(" AND ", Filters);
        }

        /// <summary>
        /// Every item field with a value that is not NULL; an empty key is left to the database.
        /// </summary>
        public void InsertItem(GeneralDataProviderItem Item)
        {
            List<string> Columns = new List<string>();
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            foreach (GeneralDataProviderField Field in Item.Fields.Values.Where(Field => !(Field.Value is DBNull)))
            {
                Columns.Add(Dao.PoeColAspas(Field.Name));
                Parameters.Add("@p" + Parameters.Count, Field.Value);
            }
            Dao.ExecuteNonQuery("INSERT INTO " + Dao.PoeColAspas(TableName) + " (" + String.Join(", ", Columns) + ") VALUES (" + String.Join(", ", Parameters.Keys) + ")", Parameters);
        }

        /// <summary>
        /// Writes every field of the item to the record that has the given key values.
        /// </summary>
        public void UpdateItem(GeneralDataProviderItem Item, IDictionary KeyValues)
        {
            List<string> Columns = new List<string>();
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            foreach (GeneralDataProviderField Field in Item.Fields.Values)
            {
                Columns.Add(Dao.PoeColAspas(Field.Name) + " = @p" + Parameters.Count);
                Parameters.Add("@p" + Parameters.Count, Field.Value);
            }
            string Where = KeyClause(Name => KeyValues[Item.GetFieldAliasByFieldName(Name)], Parameters);
            Dao.ExecuteNonQuery("UPDATE " + Dao.PoeColAspas(TableName) + " SET " + String.Join(", ", Columns) + Where, Parameters);
        }

        public void DeleteItem(GeneralDataProviderItem Item)
        {
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            string Where = KeyClause(Name => Item[Item.GetFieldAliasByFieldName(Name)].Value, Parameters);
            Dao.ExecuteNonQuery("DELETE FROM " + Dao.PoeColAspas(TableName) + Where, Parameters);
        }

        /// <summary>
        /// A column that takes no NULL and has no value of its own (an auto-increment key) must
        /// not be empty.
        /// </summary>
        public void Validate(GeneralDataProviderItem Item)
        {
            foreach (GeneralDataProviderField Field in Item.Fields.Values)
            {
                if (!Field.Column.AllowDBNull && !Field.Column.AutoIncrement && Convert.ToString(Field.Value).Trim() == "")
                    Item.Errors.Add(Field.Name, Field.Name + " não pode ser vazio!");
            }
        }

        #endregion
    }

    #endregion

    #region PROVIDERS

    /// <summary>
    /// A provider of records for a part of the page.
    /// </summary>
    public class GeneralProvider
    {
        public GeneralProvider(GeneralDataProvider DataProvider)
        {
            this.DataProvider = DataProvider;
        }

        public GeneralDataProvider DataProvider { get; private set; }
    }

    /// <summary>
    /// The provider of a list control. It lists the main provider's records, so a list row and the
    /// page's current record are one and the same.
    /// </summary>
    public class GeneralListControlProvider : GeneralProvider
    {
        public GeneralListControlProvider(GeneralProvider MainProvider) : base(MainProvider.DataProvider)
        {
            this.MainProvider = MainProvider;
        }

        public GeneralProvider MainProvider { get; private set; }
    }

    /// <summary>
    /// The provider of a grid: selects, inserts, updates and deletes the grid's rows. GridData
    /// holds the row being saved while the page reads it into an item.
    /// </summary>
    public class GeneralGridProvider : GeneralProvider
    {
        private GeneralDataPage Page;

        public GeneralGridProvider(GeneralDataPage Page, GeneralDataProvider DataProvider) : base(DataProvider)
        {
            this.Page = Page;
        }

        public Hashtable GridData { get; private set; }

        /// <summary>
        /// The errors of the last change; null when it went through.
        /// </summary>
        public GeneralErrorList PageErrors { get; private set; }

        public GeneralDataProviderItem GetDataProviderItem()
        {
            return DataProvider.NewItem();
        }

        /// <summary>
        /// These grids have no master record, so there is no relation field to set.
        /// </summary>
        public void RaiseSetRelationFields(GeneralGridProvider Provider, GeneralDataProviderItem Item)
        {
        }

        public void InitializeAlias(GeneralDataProviderItem Item)
        {
            Page.InitializeAlias(Item);
        }

        public void Validate(GeneralDataProviderItem Item)
        {
            DataProvider.Validate(Item);
        }

        /// <summary>
        /// Makes the row with the given key values (by alias) the current item.
        /// </summary>
        public void SelectItem(GeneralDataPage Page, string GridId, Hashtable Keys)
        {
            Dictionary<string, object> Conditions = new Dictionary<string, object>();
            foreach (DataColumn Column in DataProvider.Schema.PrimaryKey)
                Conditions.Add(Column.ColumnName, Keys[DataProvider.Item.GetFieldAliasByFieldName(Column.ColumnName)]);
            DataProvider.FindRecord(Conditions);
        }

        /// <summary>
        /// Runs one change: the page reads GridData into the item and validates it, then the change
        /// is written; what refuses it ends in PageErrors.
        /// </summary>
        private void Change(string GridId, Hashtable Values, Action<GeneralDataProviderItem> Write)
        {
            PageErrors = null;
            GridData = Values;
            try
            {
                GeneralDataProviderItem Item = Page.LoadItemFromGridControl(true, GridId);
                if (Item.Errors.Count > 0)
                    PageErrors = Item.Errors;
                else
                    Write(Item);
            }
            catch (Exception ex)
            {
                PageErrors = new GeneralErrorList();
                PageErrors.Add("Error", ex.Message);
            }
        }

        public void InsertItem(GeneralDataPage Page, string GridId, Hashtable NewValues)
        {
            DataProvider.Item = null;
            Change(GridId, NewValues, Item => DataProvider.InsertItem(Item));
        }

        public void UpdateItem(GeneralDataPage Page, string GridId, Hashtable NewValues, Hashtable OldValues)
        {
            SelectItem(Page, GridId, OldValues);
            Change(GridId, NewValues, Item => DataProvider.UpdateItem(Item, OldValues));
        }

        public void DeleteItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable OldValues)
        {
            PageErrors = null;
            try
            {
                SelectItem(Page, GridId, OldValues);
                DataProvider.DeleteItem(DataProvider.Item);
            }
            catch (Exception ex)
            {
                PageErrors = new GeneralErrorList();
                PageErrors.Add("Error", ex.Message);
            }
        }
    }

    /// <summary>
    /// Base of the page providers: the main provider over the page's table, which also becomes
    /// the page's DataProvider, and the alias variables the page fills.
    /// </summary>
    public class GeneralPageProvider
    {
        public GeneralPageProvider(GeneralDataPage Page)
        {
            this.Page = Page;
            MainProvider = new GeneralProvider(new GeneralDataProvider(new DataAccessObject(Page.DatabaseName), Page.TableName));
            Page.DataProvider = MainProvider.DataProvider;
        }

        protected GeneralDataPage Page { get; private set; }

        public Dictionary<string, object> AliasVariables { get; set; }

        public GeneralProvider MainProvider { get; private set; }

        public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return Provider.NewItem();
        }

        public void Validate(GeneralDataProviderItem Item)
        {
            MainProvider.DataProvider.Validate(Item);
        }
    }

    #endregion
}
