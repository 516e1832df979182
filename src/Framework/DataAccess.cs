/*
 * Each call opens a fresh connection from the named connection string and closes it before
 * returning, so no connection outlives a call. Parameters go through CreateCommand, while names
 * and literals written straight into SQL text go through PoeColAspas and ToSql.
 */
namespace zentatro.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Globalization;
    using COMPONENTS.Data;
    using MySqlConnector;

    /// <summary>
    /// Runs SQL against the database named by the page (a connection string of that name in
    /// Web.config) and quotes names and values for the SQL the pages build.
    /// </summary>
    public class DataAccessObject
    {
        private string DatabaseName;

        public DataAccessObject(string DatabaseName)
        {
            this.DatabaseName = DatabaseName;
        }

        private string ConnectionString
        {
            // This is read on every use, so each call sees the current Web.config entry.
            get { return ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString; }
        }

        #region QUOTING

        /// <summary>
        /// Puts a column or table name between back quotes.
        /// </summary>
        public string PoeColAspas(string Name)
        {
            // A back quote inside the name is doubled, so a`b becomes `a``b`.
            return "`" + Name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// Writes a value as a SQL literal of the given type. A number that does not parse is
        /// written as text.
        /// </summary>
        public string ToSql(object Value, FieldType Type)
        {
            // Null and DBNull give NULL whatever the type.
            if (Value == null || Value is DBNull)
                return "NULL";
            decimal Number;
            DateTime Date;
            switch (Type)
            {
                case FieldType.Integer:
                case FieldType.Long:
                case FieldType.Decimal:
                    // The text is parsed under the current culture and written in invariant form:
                    // under a culture with comma decimals, "1.234,5" becomes 1234.5.
                    if (Decimal.TryParse(Convert.ToString(Value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out Number))
                        return Number.ToString(CultureInfo.InvariantCulture);
                    // A failed parse falls through to the quoted text at the end, as do the date
                    // and binary cases below.
                    break;
                case FieldType.Boolean:
                    return Convert.ToBoolean(Value) ? "1" : "0";
                case FieldType.DateTime:
                    if (Value is DateTime)
                        return "'" + ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                    if (DateTime.TryParse(Convert.ToString(Value), CultureInfo.CurrentCulture, DateTimeStyles.None, out Date))
                        return "'" + Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                    break;
                case FieldType.Binary:
                    if (Value is byte[])
                        return "X'" + BitConverter.ToString((byte[])Value).Replace("-", "") + "'";
                    break;
            }
            // Backslashes are doubled because MySQL reads them as escapes in quoted text by
            // default, and quotes are doubled: O'Brien becomes 'O''Brien'.
            return "'" + Convert.ToString(Value, CultureInfo.CurrentCulture).Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        #endregion

        #region COMMANDS

        private MySqlCommand CreateCommand(MySqlConnection Connection, string Sql, IDictionary<string, object> Parameters)
        {
            MySqlCommand Command = new MySqlCommand(Sql, Connection);
            if (Parameters != null)
                foreach (KeyValuePair<string, object> Parameter in Parameters)
                    Command.Parameters.AddWithValue(Parameter.Key, Parameter.Value ?? DBNull.Value);
            return Command;
        }

        public DataTable ExecuteQuery(string Sql, IDictionary<string, object> Parameters)
        {
            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                DataTable Table = new DataTable();
                // There is no Open here because the adapter opens and closes the connection itself
                // when it finds it closed.
                new MySqlDataAdapter(CreateCommand(Connection, Sql, Parameters)).Fill(Table);
                return Table;
            }
        }

        /// <summary>
        /// The columns of a query's result, with their types, keys and nullability.
        /// </summary>
        public DataTable ExecuteSchema(string Sql)
        {
            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                DataTable Table = new DataTable();
                // The source schema brings the primary key, auto-increment and nullability that
                // GeneralDataProvider uses to order pages, build key clauses and validate items.
                new MySqlDataAdapter(CreateCommand(Connection, Sql, null)).FillSchema(Table, SchemaType.Source);
                return Table;
            }
        }

        public object ExecuteScalar(string Sql, IDictionary<string, object> Parameters)
        {
            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                Connection.Open();
                // Returns null when the query yields no row; the pages use it for their COUNT(*).
                return CreateCommand(Connection, Sql, Parameters).ExecuteScalar();
            }
        }

        public int ExecuteNonQuery(string Sql, IDictionary<string, object> Parameters)
        {
            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                Connection.Open();
                // Returns the number of rows the statement affected.
                return CreateCommand(Connection, Sql, Parameters).ExecuteNonQuery();
            }
        }

        #endregion
    }
}
