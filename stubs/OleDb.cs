// Stand-in for System.Data.OleDb: Mono has no OLE DB provider and the Jet engine runs on Windows
// alone. These types keep the names and members that the program calls and hand the SQL on to
// SQLite through Mono.Data.Sqlite; the "Data Source" of a Jet connection string names the
// SQLite database file. Compiled into the program, they take the place of the framework's
// types (warning CS0436).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        VarChar = 200
    }

    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The file that "Data Source" names: |DataDirectory| is the program's folder, and a
        /// backslash is a path separator.
        /// </summary>
        internal static string DataFile(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            object source;
            if (!b.TryGetValue("Data Source", out source))
                throw new ArgumentException("连接字符串缺少 Data Source");
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            string path = source.ToString().Replace("|DataDirectory|", dir.TrimEnd('/', '\\') + "/");
            return path.Replace('\\', '/');
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return DataFile(_connectionString); } }
        public override string ServerVersion { get { return SqliteConnection.SQLiteVersion; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// This stub always throws, while System.Data.OleDb asks the provider to switch to the
        /// named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("连接已打开");
            Inner = new SqliteConnection("Data Source=" + DataSource);
            Inner.Open();
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("连接未打开");
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection _connection;
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public new OleDbConnection Connection { get { return _connection; } }
        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        private string _name = "";
        private string _sourceColumn = "";
        private object _value;

        public OleDbParameter() { }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
        {
            _name = name;
            OleDbType = dataType;
            Size = size;
            _sourceColumn = srcColumn;
        }

        /// <summary>
        /// OleDbType and DbType are two separate stored values in this stub, and Prepared() passes
        /// neither on to SQLite; in System.Data.OleDb, setting either one also sets the other.
        /// </summary>
        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override string ParameterName
        {
            get { return _name; }
            set { _name = value ?? ""; }
        }

        public override string SourceColumn
        {
            get { return _sourceColumn; }
            set { _sourceColumn = value ?? ""; }
        }

        public override object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    /// <summary>
    /// Parameters bind by position, as in OLE DB: the n-th parameter fills the n-th placeholder,
    /// whatever its name.
    /// </summary>
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();
        private readonly object _sync = new object();

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn)
        {
            OleDbParameter p = new OleDbParameter(parameterName, oleDbType, size, sourceColumn);
            _items.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter();
            p.ParameterName = parameterName;
            p.Value = value;
            _items.Add(p);
            return p;
        }

        public override int Count { get { return _items.Count; } }
        public override object SyncRoot { get { return _sync; } }
        public override int Add(object value) { _items.Add((OleDbParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return _items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { _items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { _items.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return _items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();
        private SqliteCommand _inner;

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get { return _parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        /// <summary>
        /// Both do nothing in this stub, while System.Data.OleDb passes a cancel or a prepare on to
        /// the provider.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>
        /// A SQLite command with this command's text, transaction and parameter values; the
        /// parameters go unnamed, so they fill the "?" placeholders in order.
        /// </summary>
        private SqliteCommand Prepared()
        {
            // Only the text, connection, transaction and each parameter's value reach SQLite.
            // CommandType, CommandTimeout, parameter Direction and parameter types are dropped, so
            // a stored-procedure type, a timeout or an output parameter has no effect in this
            // stub, unlike System.Data.OleDb.
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("连接未打开");
            if (_inner != null)
                _inner.Dispose();
            _inner = new SqliteCommand(CommandText, Connection.Inner);
            // A command with no Transaction still runs here, inside whatever transaction its
            // connection has open, while System.Data.OleDb throws InvalidOperationException in
            // that case.
            if (Transaction != null)
                _inner.Transaction = Transaction.Inner;
            foreach (OleDbParameter p in _parameters)
            {
                SqliteParameter sp = new SqliteParameter();
                sp.Value = p.Value ?? DBNull.Value;
                _inner.Parameters.Add(sp);
            }
            return _inner;
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _inner != null)
            {
                _inner.Dispose();
                _inner = null;
            }
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }

    /// <summary>
    /// Builds the insert, update and delete commands from the adapter's select command, with "?"
    /// placeholders as OLE DB has them.
    /// </summary>
    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        public new OleDbCommand GetInsertCommand() { return (OleDbCommand)base.GetInsertCommand(); }
        public new OleDbCommand GetUpdateCommand() { return (OleDbCommand)base.GetUpdateCommand(); }
        public new OleDbCommand GetDeleteCommand() { return (OleDbCommand)base.GetDeleteCommand(); }

        /// <summary>
        /// This stub leaves the body empty, so generated parameters get no type, size or precision
        /// from the table schema; System.Data.OleDb fills these in.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow datarow, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

        /// <summary>
        /// This stub leaves the body empty, so the builder never hooks the adapter's RowUpdating
        /// event. DbDataAdapter.Update then does not generate missing insert, update or delete
        /// commands on its own, as it does with System.Data.OleDb. Those commands must be taken
        /// from GetInsertCommand, GetUpdateCommand and GetDeleteCommand and set on the adapter.
        /// </summary>
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
        }
    }
}
