using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Lib.Datum
{
    /// <summary>A table of a form's DataSet with the adapter that fills it and, unless it is read-only, saves it.</summary>
    public class Organ
    {
        public Organ(DataSet dataSet, string tableName, SqlDataAdapter adapter, bool readOnly = false)
        {
            DataSet = dataSet;
            TableName = tableName;
            Adapter = adapter;
            ReadOnly = readOnly;
        }

        internal DataSet DataSet { get; private set; }
        internal string TableName { get; private set; }
        internal SqlDataAdapter Adapter { get; private set; }
        internal bool ReadOnly { get; private set; }
        internal DataTable Table { get { return DataSet.Tables[TableName]; } }

        public static string ConnectionStr { get { return GetConnectionStr(); } }

        /// <summary>The program's database from the settings (Server, Database, User, Password), with a connect timeout when one is given.</summary>
        public static string GetConnectionStr(int timeout = 0)
        {
            var settings = ConfigurationManager.AppSettings;
            return "Data Source=" + settings["Server"] + ";Initial Catalog=" + settings["Database"] + ";User ID=" + settings["User"]
                + ";Password=" + settings["Password"] + (timeout > 0 ? ";Connect Timeout=" + timeout : "");
        }

        /// <summary>A value for the input parameter of that name.</summary>
        public class SqlInParameter
        {
            public SqlInParameter(string name, object value)
            {
                Name = name;
                Value = value;
            }

            internal string Name { get; private set; }
            internal object Value { get; private set; }
        }
    }

    public static class Transmit
    {
        /// <summary>
        /// Refills the table through the adapter on the program's database. A SqlInParameter sets the
        /// parameter of its name; any other value sets the input parameter at its position, where null
        /// leaves the procedure's default. Parameters not given keep their last values.
        /// </summary>
        public static void Fill(SqlDataAdapter adapter, DataTable table, params object[] values)
        {
            var command = adapter.SelectCommand;
            command.Connection.ConnectionString = Organ.GetConnectionStr();
            var inputs = command.Parameters.Cast<SqlParameter>().Where(p => p.Direction != ParameterDirection.ReturnValue).ToList();
            for (int i = 0; i < values.Length; i++)
            {
                var named = values[i] as Organ.SqlInParameter;
                if (named != null)
                    command.Parameters[named.Name].Value = named.Value;
                else
                    inputs[i].Value = values[i];
            }
            table.Clear();
            adapter.Fill(table);
        }

        /// <summary>
        /// Saves the table's changes (only its rows that match the filter, when one is given) through the adapter, all or
        /// none: the rows are accepted once every one is stored, so a refused save leaves them all to be sent again.
        /// </summary>
        public static void Update(SqlDataAdapter adapter, DataSet dataSet, DataTable table, string filter = null)
        {
            var rows = table.Select(filter, "", filter == null ? DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted : DataViewRowState.CurrentRows);
            using (var connection = new SqlConnection(Organ.GetConnectionStr()))
            {
                connection.Open();
                var transaction = connection.BeginTransaction();
                foreach (var command in new[] { adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand }.Where(c => c != null))
                {
                    command.Connection = connection;
                    command.Transaction = transaction;
                }
                adapter.AcceptChangesDuringUpdate = false;
                adapter.Update(rows);
                transaction.Commit();
            }
            foreach (var row in rows)
                row.AcceptChanges();
        }
    }
}

namespace Lib.Datum.Element { }
namespace Lib.Schema.AccountDoc { }
