// Stand-in for SQL Server's System.Data.SqlClient, which cannot run here: the same classes hand
// the work to Npgsql and a local PostgreSQL. Connection strings stay SQL Server style and are
// mapped; a stored procedure runs as "select * from proc(a => @a, ...)"; in text commands only
// the T-SQL forms that the program sends are rewritten, all other SQL goes on as written.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        private string connectionString = "";
        private NpgsqlConnection inner;

        public SqlConnection() { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        public bool FireInfoMessageEventOnUserErrors { get; set; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                // Only a closed inner connection is dropped, so the next use of Inner builds one
                // from the new string. On an open connection the string changes but the live
                // connection keeps the old one, whereas SqlConnection throws instead.
                if (inner != null && inner.State == ConnectionState.Closed)
                {
                    inner.Dispose();
                    inner = null;
                }
            }
        }

        internal NpgsqlConnection Inner
        {
            get { return inner ?? (inner = new NpgsqlConnection(ToNpgsql(connectionString))); }
        }

        /// <summary>Maps "Data Source=host[,port];Initial Catalog=db;User ID=u;Password=p;Connect Timeout=s".</summary>
        internal static string ToNpgsql(string sqlServerStyle)
        {
            // Keys that are not read below, such as Integrated Security or Encrypt, are dropped.
            // For example, "Data Source=.,5433;Initial Catalog=acc;User ID=u" gives Host
            // localhost, Port 5433, Database acc and Username u.
            var sql = new DbConnectionStringBuilder { ConnectionString = sqlServerStyle };
            Func<string[], string> get = keys => keys.Where(sql.ContainsKey).Select(k => sql[k].ToString()).FirstOrDefault();
            var server = (get(new[] { "Data Source", "Server" }) ?? "localhost").Split(',');
            var pg = new NpgsqlConnectionStringBuilder
            {
                Host = server[0] == "." || server[0] == "(local)" ? "localhost" : server[0],
                Database = get(new[] { "Initial Catalog", "Database" }),
                Username = get(new[] { "User ID", "User" }),
                Password = get(new[] { "Password" }),
            };
            if (server.Length > 1)
                pg.Port = int.Parse(server[1]);
            var timeout = get(new[] { "Connect Timeout", "Connection Timeout" });
            if (timeout != null)
                pg.Timeout = Math.Min(int.Parse(timeout), 1024);
            return pg.ConnectionString;
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.Host; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { if (inner != null) inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new SqlCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && inner != null)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCommand : DbCommand
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand() { }
        public SqlCommand(string commandText) { CommandText = commandText; }
        public SqlCommand(string commandText, SqlConnection connection) : this(commandText) { Connection = connection; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        public new SqlConnection Connection { get; set; }
        public new SqlParameterCollection Parameters { get { return parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
        /// <summary>
        /// Each call builds a fresh NpgsqlCommand, and no values come back into the SqlParameter
        /// objects, so Output and InputOutput parameters keep what was set, unlike SqlClient, which
        /// fills them after execution.
        /// </summary>
        public override int ExecuteNonQuery() { return ToNpgsql().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return ToNpgsql().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ToNpgsql().ExecuteReader(behavior); }

        private NpgsqlCommand ToNpgsql()
        {
            var command = new NpgsqlCommand { Connection = Connection.Inner, CommandTimeout = CommandTimeout, Transaction = DbTransaction as NpgsqlTransaction };
            // A parameter whose Value is null is sent as "default", as SQL Server does.
            var sent = parameters.Cast<SqlParameter>().Where(p => p.Direction != ParameterDirection.ReturnValue && p.Value != null).ToList();
            foreach (var p in sent)
                command.Parameters.Add(p.ToNpgsql());
            command.CommandText = CommandType == CommandType.StoredProcedure
                ? "select * from " + CommandText + "(" + string.Join(", ", sent.Select(p => p.BareName + " => @" + p.BareName)) + ")"
                : Rewrite(CommandText);
            return command;
        }

        /// <summary>Rewrites the T-SQL forms the program sends as text; everything else stays as given.</summary>
        internal static string Rewrite(string sql)
        {
            // [name] loses its brackets and N'...' its N; string literals are left alone.
            sql = Regex.Replace(sql, @"'(?:[^']|'')*'|(?<![\w@#])N(?=')|\[([^\]]*)\]", m =>
            {
                if (m.Value == "N")
                    return "";
                if (m.Value[0] != '[')
                    return m.Value;
                // A bracketed name that touches a letter or digit gets a space on that side, so
                // "select[a]from t" becomes "select a from t".
                bool wordBefore = m.Index > 0 && char.IsLetterOrDigit(sql[m.Index - 1]);
                bool wordAfter = m.Index + m.Length < sql.Length && char.IsLetterOrDigit(sql[m.Index + m.Length]);
                return (wordBefore ? " " : "") + m.Groups[1].Value + (wordAfter ? " " : "");
            }).Trim();

            // For example, "IF NOT EXISTS (select 1 from t) insert into t values (1);" becomes "DO
            // $$ BEGIN IF NOT EXISTS (select 1 from t) THEN insert into t values (1); END IF; END
            // $$", and the statement after the condition is itself rewritten.
            var ifExists = Regex.Match(sql, @"^IF\s+((?:NOT\s+)?EXISTS)\s*\(", RegexOptions.IgnoreCase);
            if (ifExists.Success)
            {
                int depth = 1, end = ifExists.Length;
                for (; depth > 0; end++)
                    depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
                return "DO $$ BEGIN IF " + ifExists.Groups[1].Value + " (" + sql.Substring(ifExists.Length, end - ifExists.Length)
                    + " THEN " + Rewrite(sql.Substring(end)).TrimEnd(';', ' ') + "; END IF; END $$";
            }

            // For example, "exec dbo.p @a = 1, @b = 'x'" becomes "select * from dbo.p(a => 1, b =>
            // 'x')", and a bare name such as "dbo.p" becomes "select * from dbo.p()".
            var exec = Regex.Match(sql, @"^exec(?:ute)?\s+([\w.]+)\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (exec.Success)
                return "select * from " + exec.Groups[1].Value + "(" + Regex.Replace(exec.Groups[2].Value, @"@(\w+)\s*=(?!>)\s*", "$1 => ") + ")";
            if (Regex.IsMatch(sql, @"^[\w.]+$"))
                return "select * from " + sql + "()";

            // "DROP INDEX ix ON t" becomes "DROP INDEX ix". ON PRIMARY is matched without brackets
            // because the first step has already removed those of ON [PRIMARY].
            sql = Regex.Replace(sql, @"^DROP\s+INDEX\s+([\w.]+)\s+ON\s+[\w.]+", "DROP INDEX $1", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(sql, @"^CREATE\s+(UNIQUE\s+)?NONCLUSTERED\s+INDEX", RegexOptions.IgnoreCase))
                sql = Regex.Replace(Regex.Replace(sql, @"\bNONCLUSTERED\s+", "", RegexOptions.IgnoreCase),
                    @"\bWITH\s*\([^)]*\)|\bON\s+PRIMARY\b", "", RegexOptions.IgnoreCase);
            return sql;
        }
    }

    public sealed class SqlParameter : DbParameter
    {
        private SqlDbType? sqlDbType;

        public SqlParameter() { }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public SqlParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { Size = size; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn) : this(parameterName, dbType, size) { SourceColumn = sourceColumn; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceVersion = sourceVersion;
            Value = value;
        }

        /// <summary>
        /// Until it is set, this reads NVarChar whatever the Value, whereas SqlClient infers the
        /// type from the Value. DbType is kept apart from it, while in SqlClient setting either one
        /// changes the other.
        /// </summary>
        public SqlDbType SqlDbType { get { return sqlDbType ?? SqlDbType.NVarChar; } set { sqlDbType = value; } }
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { sqlDbType = null; }

        internal string BareName { get { return ParameterName.TrimStart('@'); } }

        /// <summary>The value goes as the CLR type of its declared SqlDbType, as SQL Server would convert it.</summary>
        internal NpgsqlParameter ToNpgsql()
        {
            object value = Value;
            if (sqlDbType.HasValue && value != DBNull.Value)
            {
                switch (sqlDbType.Value)
                {
                    case SqlDbType.Int: value = Convert.ToInt32(value); break;
                    case SqlDbType.BigInt: value = Convert.ToInt64(value); break;
                    case SqlDbType.SmallInt: value = Convert.ToInt16(value); break;
                    case SqlDbType.Bit: value = Convert.ToBoolean(value); break;
                    case SqlDbType.Real: value = Convert.ToSingle(value); break;
                    case SqlDbType.Float: value = Convert.ToDouble(value); break;
                    case SqlDbType.Decimal: case SqlDbType.Money: value = Convert.ToDecimal(value); break;
                    case SqlDbType.Char: case SqlDbType.NChar: case SqlDbType.VarChar: case SqlDbType.NVarChar: value = Convert.ToString(value); break;
                }
            }
            return new NpgsqlParameter(BareName, value);
        }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public new SqlParameter this[string parameterName]
        {
            get { return (SqlParameter)GetParameter(parameterName); }
            set { SetParameter(parameterName, value); }
        }

        public SqlParameter Add(SqlParameter value) { items.Add(value); return value; }
        public SqlParameter AddWithValue(string parameterName, object value) { return Add(new SqlParameter(parameterName, value)); }
        public override int Add(object value) { items.Add((SqlParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (SqlParameter p in values) items.Add(p); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as SqlParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as SqlParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (SqlParameter)value); }
        public override void Remove(object value) { items.Remove(value as SqlParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlParameter)value; }
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection) : this(new SqlCommand(selectCommandText, selectConnection)) { }

        public new SqlCommand SelectCommand { get { return (SqlCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new SqlCommand InsertCommand { get { return (SqlCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new SqlCommand UpdateCommand { get { return (SqlCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new SqlCommand DeleteCommand { get { return (SqlCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }
    }
}
