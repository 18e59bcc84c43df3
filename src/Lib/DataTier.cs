using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static class DataTier
    {
        /// <summary>Runs the command on the program's database and returns its first result set.</summary>
        public static DataTable GetTableData(string commandText, CommandType commandType)
        {
            var table = new DataTable();
            using (var connection = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var adapter = new SqlDataAdapter(new SqlCommand(commandText, connection) { CommandType = commandType }))
                adapter.Fill(table);
            return table;
        }
    }
}
