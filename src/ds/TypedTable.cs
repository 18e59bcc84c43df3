using System;
using System.Data;

namespace Start
{
    /// <summary>A typed DataTable as the DataSet designer generates it, with the columns that the program binds and reads.</summary>
    public class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> newRow;

        public TypedTable(string tableName, Func<DataRowBuilder, TRow> newRow, params DataColumn[] columns)
        {
            TableName = tableName;
            this.newRow = newRow;
            Columns.AddRange(columns);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return newRow(builder); }
        protected override Type GetRowType() { return typeof(TRow); }
    }
}
