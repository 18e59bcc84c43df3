/*
 * Declares a typed DataSet with one table for spArticleListNotValid, and an adapter that runs
 * dbo.spArticleListNotValid_Repair with a period and two dates. The adapter only executes that
 * procedure and never fills the table.
 */
using System.Data;

namespace Start
{
    public class dsArticleListNotValid : DataSet
    {
        public dsArticleListNotValid() { Tables.Add(spArticleListNotValid = new spArticleListNotValidDataTable()); }

        public spArticleListNotValidDataTable spArticleListNotValid { get; private set; }

        public class spArticleListNotValidDataTable : TypedTable<spArticleListNotValidRow>
        {
            public spArticleListNotValidDataTable() : base("spArticleListNotValid", b => new spArticleListNotValidRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xNo", typeof(int)), new DataColumn("xTempNo", typeof(int)),
                new DataColumn("xDate", typeof(string)), new DataColumn("xArticleKind_Name", typeof(string)), new DataColumn("xComments", typeof(string)),
                new DataColumn("xArticleState", typeof(int)), new DataColumn("xDebit", typeof(long)), new DataColumn("xCredit", typeof(long)),
                new DataColumn("xDiffer", typeof(long))) { }
        }

        public class spArticleListNotValidRow : DataRow
        {
            internal spArticleListNotValidRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Start.dsArticleListNotValidTableAdapters
{
    public class spArticleListNotValidTableAdapter : TableAdapter
    {
        /// <summary>
        /// One query, number 0; its three parameter names are matched to the arguments of Execute
        /// by position, so their order must stay as written.
        /// </summary>
        public spArticleListNotValidTableAdapter() : base(new[] { "dbo.spArticleListNotValid_Repair", "@xPeriod_", "@xDate1", "@xDate2" }) { }

        public virtual int spArticleListNotValid_Repair(int? xPeriod_, string xDate1, string xDate2)
        {
            // A null period or date is sent as DBNull, and the connection is opened for this one
            // call and closed again even if it throws.
            return Execute(0, xPeriod_, xDate1, xDate2);
        }
    }
}
