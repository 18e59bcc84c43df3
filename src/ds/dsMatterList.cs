/*
 * Declares a typed DataSet with one table for dbo.spMatterListWithDepot, and the adapter that
 * fills it given a period, a depot and a matter.
 */
using System.Data;

namespace Start
{
    public class dsMatterList : DataSet
    {
        public dsMatterList() { Tables.Add(spMatterListWithDepot = new spMatterListWithDepotDataTable()); }

        public spMatterListWithDepotDataTable spMatterListWithDepot { get; private set; }

        public class spMatterListWithDepotDataTable : TypedTable<spMatterListWithDepotRow>
        {
            /// <summary>
            /// xAmountRemain is decimal while the count and price columns are long, so only amounts
            /// can carry fractions.
            /// </summary>
            public spMatterListWithDepotDataTable() : base("spMatterListWithDepot", b => new spMatterListWithDepotRow(b),
                new DataColumn("xMatter_", typeof(int)), new DataColumn("xMatterName", typeof(string)), new DataColumn("xDepot_", typeof(int)),
                new DataColumn("xDepot_Name", typeof(string)), new DataColumn("xCondition", typeof(string)), new DataColumn("xCountRemain", typeof(long)),
                new DataColumn("xAmountRemain", typeof(decimal)), new DataColumn("xPriceRemain", typeof(long))) { }
        }

        public class spMatterListWithDepotRow : DataRow
        {
            internal spMatterListWithDepotRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Start.dsMatterListTableAdapters
{
    public class spMatterListWithDepotTableAdapter : TableAdapter
    {
        /// <summary>
        /// The parameter names are matched to Fill's arguments by position, so their order must
        /// follow the call in Fill below.
        /// </summary>
        public spMatterListWithDepotTableAdapter() : base(new[] { "dbo.spMatterListWithDepot", "@xPeriod_", "@xDepot_", "@xMatter_" }) { }

        public virtual int Fill(dsMatterList.spMatterListWithDepotDataTable dataTable, int xPeriod_, int xDepot_, int xMatter_)
        {
            // The table is cleared first while ClearBeforeFill is true; the result is the number
            // of rows added.
            return Fill(0, dataTable, xPeriod_, xDepot_, xMatter_);
        }
    }
}
