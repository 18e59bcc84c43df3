/*
 * A dataset with one table, spMatter_Combo, for the goods list; no columns are declared here, so
 * the table takes its columns from whatever fills it.
 */
using System.Data;
using Start;

namespace Accounting.Operation.ds
{
    /// <summary>The goods list of the combos (dbo.spMatter_Combo); its columns come with the fill.</summary>
    public class dsMatterJoin : DataSet
    {
        public dsMatterJoin() { Tables.Add(spMatter_Combo = new spMatter_ComboDataTable()); }

        public spMatter_ComboDataTable spMatter_Combo { get; private set; }

        public class spMatter_ComboDataTable : TypedTable<spMatter_ComboRow>
        {
            /// <summary>
            /// The lambda passes each row builder to the row type's internal constructor, so the
            /// table's rows are made as spMatter_ComboRow.
            /// </summary>
            public spMatter_ComboDataTable() : base("spMatter_Combo", b => new spMatter_ComboRow(b)) { }
        }

        public class spMatter_ComboRow : DataRow
        {
            internal spMatter_ComboRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
