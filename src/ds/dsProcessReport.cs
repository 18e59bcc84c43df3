/*
 * Holds three typed tables for a process report. Two of them, spProcessReport_Select and
 * spProcessReport_SelectPR, get identical columns from ReportColumns, so a row's ItemArray from
 * one fits the other. Only the first table and the linked-process table have adapters here, and
 * rows reach the PR table through NewspProcessReport_SelectPRRow. The linked-process rows expose
 * typed getters for reading their columns.
 */
using System.Data;

namespace Start
{
    public class dsProcessReport : DataSet
    {
        public dsProcessReport()
        {
            // Added in this order, the tables take the indexes 0 to 2 in Tables.
            Tables.Add(spProcessReport_Select = new spProcessReport_SelectDataTable());
            Tables.Add(spProcessReport_SelectPR = new spProcessReport_SelectPRDataTable());
            Tables.Add(spProcessLinked_Select = new spProcessLinked_SelectDataTable());
        }

        public spProcessReport_SelectDataTable spProcessReport_Select { get; private set; }
        public spProcessReport_SelectPRDataTable spProcessReport_SelectPR { get; private set; }
        public spProcessLinked_SelectDataTable spProcessLinked_Select { get; private set; }

        /// <summary>The columns of spProcessReport_Select; spProcessReport_SelectPR has the same, in the same order, since rows are copied between them by ItemArray.</summary>
        private static DataColumn[] ReportColumns()
        {
            // A fresh array of new DataColumn objects is built on each call. A column can belong
            // to one table only, and adding the same instance to a second table throws
            // ArgumentException.
            return new[]
            {
                new DataColumn("xDetails_", typeof(int)), new DataColumn("xType_", typeof(int)), new DataColumn("xMaster_", typeof(int)),
                new DataColumn("xMatter_", typeof(int)), new DataColumn("xKind", typeof(string)), new DataColumn("xFactorInfo", typeof(string)),
                new DataColumn("xFullName", typeof(string)), new DataColumn("xMatterCode", typeof(string)), new DataColumn("xMatterName", typeof(string)),
                new DataColumn("xDepot_Name", typeof(string)), new DataColumn("xAmount", typeof(decimal)), new DataColumn("xUnit_Name", typeof(string)),
                new DataColumn("xPrice", typeof(long)), new DataColumn("xPriceSum", typeof(long)), new DataColumn("xPureMatterProperties", typeof(string)),
            };
        }

        public class spProcessReport_SelectDataTable : TypedTable<spProcessReport_SelectRow>
        {
            public spProcessReport_SelectDataTable() : base("spProcessReport_Select", b => new spProcessReport_SelectRow(b), ReportColumns()) { }
        }

        public class spProcessReport_SelectRow : DataRow
        {
            internal spProcessReport_SelectRow(DataRowBuilder builder) : base(builder) { }
        }

        public class spProcessReport_SelectPRDataTable : TypedTable<spProcessReport_SelectPRRow>
        {
            /// <summary>
            /// Gets its own copy of the report columns, in the same order as
            /// spProcessReport_Select.
            /// </summary>
            public spProcessReport_SelectPRDataTable() : base("spProcessReport_SelectPR", b => new spProcessReport_SelectPRRow(b), ReportColumns()) { }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so it is always a
            /// spProcessReport_SelectPRRow and the cast holds. The row stays detached until it is
            /// added to Rows.
            /// </summary>
            public spProcessReport_SelectPRRow NewspProcessReport_SelectPRRow() { return (spProcessReport_SelectPRRow)NewRow(); }
        }

        public class spProcessReport_SelectPRRow : DataRow
        {
            internal spProcessReport_SelectPRRow(DataRowBuilder builder) : base(builder) { }
        }

        public class spProcessLinked_SelectDataTable : TypedTable<spProcessLinked_SelectRow>
        {
            public spProcessLinked_SelectDataTable() : base("spProcessLinked_Select", b => new spProcessLinked_SelectRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xIsParent", typeof(bool)), new DataColumn("xProcessName", typeof(string)),
                new DataColumn("xProcess_", typeof(int)), new DataColumn("xPR_", typeof(int)), new DataColumn("xType_", typeof(int))) { }
        }

        public class spProcessLinked_SelectRow : DataRow
        {
            internal spProcessLinked_SelectRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getters cast the raw value, so a DBNull in any of these columns throws
            /// InvalidCastException on read.
            /// </summary>
            public int x_ { get { return (int)this["x_"]; } }
            public bool xIsParent { get { return (bool)this["xIsParent"]; } }
            public string xProcessName { get { return (string)this["xProcessName"]; } }
            public int xProcess_ { get { return (int)this["xProcess_"]; } }
            public int xPR_ { get { return (int)this["xPR_"]; } }
            public int xType_ { get { return (int)this["xType_"]; } }
        }
    }
}

namespace Start.dsProcessReportTableAdapters
{
    public class spProcessLinked_SelectTableAdapter : TableAdapter
    {
        public spProcessLinked_SelectTableAdapter() : base(new[] { "dbo.spProcessLinked_Select", "@xParent_" }) { }

        public virtual int Fill(dsProcessReport.spProcessLinked_SelectDataTable dataTable, int xParent_)
        {
            // With ClearBeforeFill true by default, each fill replaces the rows from the last one.
            return Fill(0, dataTable, xParent_);
        }
    }

    public class spProcessReport_SelectTableAdapter : TableAdapter
    {
        /// <summary>
        /// The five parameter names are given values by position, so Fill below must pass its
        /// arguments in this same order.
        /// </summary>
        public spProcessReport_SelectTableAdapter() : base(new[] { "dbo.spProcessReport_Select", "@xPeriod_", "@xPR_", "@xDetails_", "@xType_", "@xMode" }) { }

        public virtual int Fill(dsProcessReport.spProcessReport_SelectDataTable dataTable, int xPeriod_, int xPR_, int xDetails_, int xType_, int xMode)
        {
            // The result is the number of rows added to the table.
            return Fill(0, dataTable, xPeriod_, xPR_, xDetails_, xType_, xMode);
        }
    }
}
