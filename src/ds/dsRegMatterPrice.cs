/*
 * A data set of four tables, each created once in the constructor, added to Tables and exposed
 * through a property. Below it, one adapter class per table names a stored procedure and its
 * parameters, and fills that table through the shared TableAdapter base. A caller creates the data
 * set and an adapter, then passes the matching table to the adapter's Fill along with the
 * procedure's arguments. None of the four row types adds members, so values are read by column
 * name.
 */
using System.Data;

namespace Start
{
    public class dsRegMatterPrice : DataSet
    {
        public dsRegMatterPrice()
        {
            // Each table is created inside Tables.Add, so the property and the Tables collection
            // hold the same object. The private setters keep code outside this class from pointing
            // a property at a different table than the one in Tables.
            Tables.Add(spMatterHeader_Combo = new spMatterHeader_ComboDataTable());
            Tables.Add(_SearchTitle_Select = new _SearchTitle_SelectDataTable());
            Tables.Add(spMatterSellLevel_Combo = new spMatterSellLevel_ComboDataTable());
            Tables.Add(spMatterRegPrice = new spMatterRegPriceDataTable());
        }

        public spMatterHeader_ComboDataTable spMatterHeader_Combo { get; private set; }
        public _SearchTitle_SelectDataTable _SearchTitle_Select { get; private set; }
        public spMatterSellLevel_ComboDataTable spMatterSellLevel_Combo { get; private set; }
        public spMatterRegPriceDataTable spMatterRegPrice { get; private set; }

        public class spMatterHeader_ComboDataTable : TypedTable<spMatterHeader_ComboRow>
        {
            /// <summary>
            /// The base takes the table's name, a factory that wraps each DataRowBuilder in this
            /// table's row type, and the columns in order.
            /// </summary>
            public spMatterHeader_ComboDataTable() : base("spMatterHeader_Combo", b => new spMatterHeader_ComboRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xMatterCode", typeof(string)), new DataColumn("xMatterPath", typeof(string))) { }
        }

        public class spMatterHeader_ComboRow : DataRow
        {
            /// <summary>
            /// Called through the factory passed to the table's base constructor above.
            /// </summary>
            internal spMatterHeader_ComboRow(DataRowBuilder builder) : base(builder) { }
        }

        public class _SearchTitle_SelectDataTable : TypedTable<_SearchTitle_SelectRow>
        {
            public _SearchTitle_SelectDataTable() : base("_SearchTitle_Select", b => new _SearchTitle_SelectRow(b),
                new DataColumn("xTitle", typeof(string)), new DataColumn("xIntValue", typeof(int))) { }
        }

        public class _SearchTitle_SelectRow : DataRow
        {
            internal _SearchTitle_SelectRow(DataRowBuilder builder) : base(builder) { }
        }

        public class spMatterSellLevel_ComboDataTable : TypedTable<spMatterSellLevel_ComboRow>
        {
            public spMatterSellLevel_ComboDataTable() : base("spMatterSellLevel_Combo", b => new spMatterSellLevel_ComboRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xMatterSellLevel_Name", typeof(string))) { }
        }

        public class spMatterSellLevel_ComboRow : DataRow
        {
            internal spMatterSellLevel_ComboRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>What spMatterRegPrice returns (the number of prices changed); its columns come with the fill.</summary>
        public class spMatterRegPriceDataTable : TypedTable<spMatterRegPriceRow>
        {
            public spMatterRegPriceDataTable() : base("spMatterRegPrice", b => new spMatterRegPriceRow(b)) { }
        }

        public class spMatterRegPriceRow : DataRow
        {
            internal spMatterRegPriceRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Start.dsRegMatterPriceTableAdapters
{
    public class spMatterHeader_ComboTableAdapter : TableAdapter
    {
        /// <summary>
        /// The first entry is the stored procedure and the rest are its parameter names. Fill below
        /// passes its arguments in this same order.
        /// </summary>
        public spMatterHeader_ComboTableAdapter() : base(new[] { "dbo.spMatterHeader_Combo", "@xIsHeader", "@xWithAll", "@xParent_", "@xWithNull" }) { }

        /// <summary>
        /// Every argument is nullable, so any parameter can be passed as null. The result is
        /// whatever the base Fill returns.
        /// </summary>
        public virtual int Fill(dsRegMatterPrice.spMatterHeader_ComboDataTable dataTable, int? xIsHeader, int? xWithAll, int? xParent_, bool? xWithNull)
        {
            // The leading 0 goes to the base overload ahead of the table, as in all four adapters.
            return Fill(0, dataTable, xIsHeader, xWithAll, xParent_, xWithNull);
        }
    }

    public class _SearchTitle_SelectTableAdapter : TableAdapter
    {
        public _SearchTitle_SelectTableAdapter() : base(new[] { "dbo._SearchTitle_Select", "@xWithAll", "@xKind" }) { }

        public virtual int Fill(dsRegMatterPrice._SearchTitle_SelectDataTable dataTable, int? xWithAll, int? xKind)
        {
            return Fill(0, dataTable, xWithAll, xKind);
        }
    }

    public class spMatterSellLevel_ComboTableAdapter : TableAdapter
    {
        public spMatterSellLevel_ComboTableAdapter() : base(new[] { "dbo.spMatterSellLevel_Combo", "@xWithAll", "@xWithNull" }) { }

        public virtual int Fill(dsRegMatterPrice.spMatterSellLevel_ComboDataTable dataTable, int? xWithAll, int? xWithNull)
        {
            return Fill(0, dataTable, xWithAll, xWithNull);
        }
    }

    public class spMatterRegPriceTableAdapter : TableAdapter
    {
        public spMatterRegPriceTableAdapter()
            : base(new[] { "dbo.spMatterRegPrice", "@xMatterHeader_", "@xMatter_", "@xMatterSellLevel_", "@xRate", "@xRound", "@xKind" }) { }

        /// <summary>
        /// The six arguments follow the six parameter names given after dbo.spMatterRegPrice in the
        /// constructor. xRate is a float, xRound a bool, and the rest are ints.
        /// </summary>
        public virtual int Fill(dsRegMatterPrice.spMatterRegPriceDataTable dataTable, int? xMatterHeader_, int? xMatter_, int? xMatterSellLevel_,
            float? xRate, bool? xRound, int? xKind)
        {
            return Fill(0, dataTable, xMatterHeader_, xMatter_, xMatterSellLevel_, xRate, xRound, xKind);
        }
    }
}
