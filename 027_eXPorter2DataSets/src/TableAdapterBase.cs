namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Connection, commands and data adapter that every TableAdapter of the typed DataSets shares.
    ///TableAdapterHelper reaches Connection and CommandCollection by reflection.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class TableAdapterBase : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill = true;
        
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
                    this.InitAdapter(this._adapter);
                }
                return this._adapter;
            }
        }
        
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlClient.SqlConnection();
                    this._connection.ConnectionString = global::eXPorter2DataSets.Properties.Settings.Default.exporter2ConnectionString;
                }
                return this._connection;
            }
            set {
                this._connection = value;
                // The adapter's own commands take the transaction the command collection was given.
                global::System.Data.SqlClient.SqlTransaction transaction = this.CommandCollection[0].Transaction;
                foreach (global::System.Data.SqlClient.SqlCommand command in new global::System.Data.SqlClient.SqlCommand[] {
                            this.Adapter.InsertCommand, this.Adapter.UpdateCommand, this.Adapter.DeleteCommand}) {
                    if ((command != null)) {
                        command.Connection = value;
                        command.Transaction = transaction;
                    }
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Connection = value;
                }
            }
        }
        
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    string[] texts = this.CommandTexts();
                    this._commandCollection = new global::System.Data.SqlClient.SqlCommand[texts.Length];
                    for (int i = 0; (i < texts.Length); i = (i + 1)) {
                        this._commandCollection[i] = this.NewCommand(texts[i]);
                    }
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        ///Select statements: the first fills the table by GetData/Fill, the others serve the named queries.
        ///</summary>
        protected abstract string[] CommandTexts();
        
        /// <summary>
        ///Table mapping and, where the table is written back, the insert, update and delete commands.
        ///</summary>
        protected abstract void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter);
        
        protected global::System.Data.SqlClient.SqlCommand NewCommand(string commandText) {
            global::System.Data.SqlClient.SqlCommand command = new global::System.Data.SqlClient.SqlCommand();
            command.Connection = this.Connection;
            command.CommandText = commandText;
            command.CommandType = global::System.Data.CommandType.Text;
            return command;
        }
        
        /// <summary>
        ///Adds a parameter bound to a source column of the updated rows.
        ///</summary>
        protected static void AddParameter(global::System.Data.SqlClient.SqlCommand command, string name, global::System.Data.SqlDbType type, string sourceColumn, global::System.Data.DataRowVersion version) {
            global::System.Data.SqlClient.SqlParameter parameter = new global::System.Data.SqlClient.SqlParameter(name, type);
            parameter.SourceColumn = sourceColumn;
            parameter.SourceVersion = version;
            parameter.IsNullable = true;
            command.Parameters.Add(parameter);
        }
        
        protected static void MapTable(global::System.Data.SqlClient.SqlDataAdapter adapter, string tableName, string[] columns) {
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = tableName;
            foreach (string column in columns) {
                tableMapping.ColumnMappings.Add(column, column);
            }
            adapter.TableMappings.Add(tableMapping);
        }
        
        /// <summary>
        ///Puts the values of the method's arguments into the command's parameters (a null goes as DBNull).
        ///</summary>
        protected global::System.Data.SqlClient.SqlCommand Prepare(int index, string[] names, object[] values) {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[index];
            command.Parameters.Clear();
            for (int i = 0; (i < names.Length); i = (i + 1)) {
                command.Parameters.AddWithValue(names[i], ((values[i] == null) ? global::System.DBNull.Value : values[i]));
            }
            return command;
        }
        
        protected int FillBy(int index, global::System.Data.DataTable dataTable, string[] names, params object[] values) {
            this.Adapter.SelectCommand = this.Prepare(index, names, values);
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
        
        protected object ScalarQuery(int index, string[] names, params object[] values) {
            global::System.Data.SqlClient.SqlCommand command = this.Prepare(index, names, values);
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            object returnValue;
            try {
                returnValue = command.ExecuteScalar();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            if (((returnValue == null) 
                        || (returnValue.GetType() == typeof(global::System.DBNull)))) {
                return null;
            }
            return returnValue;
        }
        
        protected int NonQuery(int index, string[] names, params object[] values) {
            global::System.Data.SqlClient.SqlCommand command = this.Prepare(index, names, values);
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
        
        protected int UpdateTable(global::System.Data.DataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        protected int UpdateRows(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
