using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static class DataTier
    {
        /// <summary>The keys of the actions (xAction_, xCtrl, xSHIFT, xAlt, xKey), which the menu shows beside its items.</summary>
        public static DataTable ShortcutTable { get; private set; } = new DataTable();

        public static void GenerateShortcutTable()
        {
            ShortcutTable = GetTableData("dbo.spShortcut_Select");
        }

        /// <summary>Runs the command on the program's database and returns its first result set.</summary>
        public static DataTable GetTableData(string commandText, CommandType commandType)
        {
            return GetTableData(new SqlCommand(commandText) { CommandType = commandType });
        }

        /// <summary>Runs the stored procedure with these parameters and returns its first result set.</summary>
        public static DataTable GetTableData(string procedure, params SqlParameter[] parameters)
        {
            var command = new SqlCommand(procedure) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddRange(parameters);
            return GetTableData(command);
        }

        /// <summary>Runs the text on that database with that timeout in seconds; returns its first result set, or an empty table when it fails.</summary>
        public static DataTable GetTableDataWithoutError(string commandText, string connectionString, int timeout)
        {
            var table = new DataTable();
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var adapter = new SqlDataAdapter(new SqlCommand(commandText, connection) { CommandTimeout = timeout }))
                    adapter.Fill(table);
            }
            catch (System.Data.Common.DbException)
            {
            }
            return table;
        }

        private static DataTable GetTableData(SqlCommand command)
        {
            var table = new DataTable();
            using (command.Connection = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var adapter = new SqlDataAdapter(command))
                adapter.Fill(table);
            return table;
        }
    }
}
