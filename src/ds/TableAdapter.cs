using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Start
{
    /// <summary>
    /// What the DataSet designer generates for a TableAdapter: a connection to the program's
    /// database and one command for each of its queries, each running a stored procedure.
    /// </summary>
    public abstract class TableAdapter : Component
    {
        private readonly string[][] queries;
        private SqlConnection connection;
        private SqlCommand[] commands;

        /// <param name="queries">Each query: the procedure, then its parameter names.</param>
        protected TableAdapter(params string[][] queries) { this.queries = queries; }

        public bool ClearBeforeFill { get; set; } = true;

        internal SqlConnection Connection
        {
            get { return connection ?? (connection = new SqlConnection(Lib.Datum.Organ.GetConnectionStr())); }
        }

        protected SqlCommand[] CommandCollection
        {
            get
            {
                return commands ?? (commands = queries.Select(q =>
                {
                    var command = new SqlCommand(q[0], Connection) { CommandType = CommandType.StoredProcedure };
                    foreach (var name in q.Skip(1))
                        command.Parameters.Add(new SqlParameter(name, null));
                    return command;
                }).ToArray());
            }
        }

        /// <summary>Runs query number <paramref name="query"/> with these parameter values.</summary>
        protected int Execute(int query, params object[] values)
        {
            var command = Command(query, values);
            command.Connection.Open();
            try { return command.ExecuteNonQuery(); }
            finally { command.Connection.Close(); }
        }

        /// <summary>Fills the table with the result of query number <paramref name="query"/> run with these parameter values.</summary>
        protected int Fill(int query, DataTable table, params object[] values)
        {
            if (ClearBeforeFill)
                table.Clear();
            using (var adapter = new SqlDataAdapter(Command(query, values)))
                return adapter.Fill(table);
        }

        private SqlCommand Command(int query, object[] values)
        {
            var command = CommandCollection[query];
            for (int i = 0; i < values.Length; i++)
                command.Parameters[i].Value = values[i] ?? System.DBNull.Value;
            return command;
        }
    }
}
