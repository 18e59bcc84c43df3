/*
 * Holds three typed tables filled from stored procedures, each by its own adapter built on
 * TableAdapter. The select adapter carries two queries: a select at index 0 and an update at index
 * 1. The update takes its values as arguments for one row at a time rather than reading them from
 * the table. Rows of the select table let a caller read x_ and set xNewNo, while the auto table's
 * rows give pairs of xFactor_ and xNewNo to read.
 */
using System.Data;

namespace Start
{
    public class dsFactorEnumeration : DataSet
    {
        public dsFactorEnumeration()
        {
            // Tables are added in this order, so their indexes in Tables are 0, 1 and 2.
            Tables.Add(spFactorEnumeration_Select = new spFactorEnumeration_SelectDataTable());
            Tables.Add(spFactorEnumeration_Auto = new spFactorEnumeration_AutoDataTable());
            Tables.Add(spFactorType_Combo = new spFactorType_ComboDataTable());
        }

        public spFactorEnumeration_SelectDataTable spFactorEnumeration_Select { get; private set; }
        public spFactorEnumeration_AutoDataTable spFactorEnumeration_Auto { get; private set; }
        public spFactorType_ComboDataTable spFactorType_Combo { get; private set; }

        public class spFactorEnumeration_SelectDataTable : TypedTable<spFactorEnumeration_SelectRow>
        {
            /// <summary>
            /// A fill matches the procedure's result columns to these by name; a result column not
            /// listed here is added to the table by the adapter's default schema handling.
            /// </summary>
            public spFactorEnumeration_SelectDataTable() : base("spFactorEnumeration_Select", b => new spFactorEnumeration_SelectRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xDate", typeof(string)), new DataColumn("xNo", typeof(int)),
                new DataColumn("xNewNo", typeof(int)), new DataColumn("xPaperNo", typeof(string)), new DataColumn("xCode", typeof(string)),
                new DataColumn("xFullName", typeof(string)), new DataColumn("xDescription", typeof(string)), new DataColumn("xSum", typeof(long)),
                new DataColumn("xDiscount", typeof(long)), new DataColumn("xTaxSum", typeof(long)), new DataColumn("xFinalPrice", typeof(long))) { }
        }

        public class spFactorEnumeration_SelectRow : DataRow
        {
            internal spFactorEnumeration_SelectRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts the stored value, so a DBNull in the column throws
            /// InvalidCastException.
            /// </summary>
            public int x_ { get { return (int)this["x_"]; } }

            public int xNewNo
            {
                get { return (int)this["xNewNo"]; }
                // Setting the value marks a row that was unchanged as Modified.
                set { this["xNewNo"] = value; }
            }
        }

        public class spFactorEnumeration_AutoDataTable : TypedTable<spFactorEnumeration_AutoRow>
        {
            public spFactorEnumeration_AutoDataTable() : base("spFactorEnumeration_Auto", b => new spFactorEnumeration_AutoRow(b),
                new DataColumn("xFactor_", typeof(int)), new DataColumn("xNewNo", typeof(int))) { }
        }

        public class spFactorEnumeration_AutoRow : DataRow
        {
            internal spFactorEnumeration_AutoRow(DataRowBuilder builder) : base(builder) { }

            public int xFactor_ { get { return (int)this["xFactor_"]; } }
            public int xNewNo { get { return (int)this["xNewNo"]; } }
        }

        public class spFactorType_ComboDataTable : TypedTable<spFactorType_ComboRow>
        {
            public spFactorType_ComboDataTable() : base("spFactorType_Combo", b => new spFactorType_ComboRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xFactorType_Name", typeof(string))) { }
        }

        public class spFactorType_ComboRow : DataRow
        {
            internal spFactorType_ComboRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Start.dsFactorEnumerationTableAdapters
{
    public class spFactorEnumeration_SelectTableAdapter : TableAdapter
    {
        /// <summary>
        /// Query 0 is the select and query 1 the update; Fill and Execute pick them by these
        /// indexes, and both commands share one connection.
        /// </summary>
        public spFactorEnumeration_SelectTableAdapter() : base(
            new[] { "dbo.spFactorEnumeration_Select", "@xPeriod_", "@xDate1", "@xDate2", "@xFactorType_" },
            new[] { "dbo.spFactorEnumeration_Update", "@x_", "@xNewNo", "@xDate1", "@xDate2", "@xFactorType_" }) { }

        public virtual int Fill(dsFactorEnumeration.spFactorEnumeration_SelectDataTable dataTable, int xPeriod_, string xDate1, string xDate2, int xFactorType_)
        {
            // With ClearBeforeFill left true, the table is emptied first; the result is the number
            // of rows the fill added.
            return Fill(0, dataTable, xPeriod_, xDate1, xDate2, xFactorType_);
        }

        public virtual int spFactorEnumeration_Update(int x_, int xNewNo, string xDate1, string xDate2, int xFactorType_)
        {
            // The connection is opened for this call and closed afterwards, even when the
            // procedure throws.
            return Execute(1, x_, xNewNo, xDate1, xDate2, xFactorType_);
        }
    }

    public class spFactorEnumeration_AutoTableAdapter : TableAdapter
    {
        public spFactorEnumeration_AutoTableAdapter() : base(new[] { "dbo.spFactorEnumeration_Auto", "@xPeriod_", "@xDate1", "@xDate2", "@xFactorType_" }) { }

        public virtual int Fill(dsFactorEnumeration.spFactorEnumeration_AutoDataTable dataTable, int xPeriod_, string xDate1, string xDate2, int xFactorType_)
        {
            return Fill(0, dataTable, xPeriod_, xDate1, xDate2, xFactorType_);
        }
    }

    public class spFactorType_ComboTableAdapter : TableAdapter
    {
        public spFactorType_ComboTableAdapter() : base(new[] { "dbo.spFactorType_Combo", "@xWithAll" }) { }

        public virtual int Fill(dsFactorEnumeration.spFactorType_ComboDataTable dataTable, int xWithAll)
        {
            return Fill(0, dataTable, xWithAll);
        }
    }
}
