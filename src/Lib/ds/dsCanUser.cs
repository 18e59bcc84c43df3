using System.Data;
using Start;

namespace Lib.ds
{
    /// <summary>The actions of the program and whether the signed-in user may use them (dbo.spCanUser).</summary>
    public class dsCanUser : DataSet
    {
        public class dtCanUserDataTable : TypedTable<dtCanUserRow>
        {
            /// <summary>
            /// The columns are fixed here, so dbo.spCanUser must return these names with matching
            /// types for the typed getters to work.
            /// </summary>
            public dtCanUserDataTable() : base("dtCanUser", b => new dtCanUserRow(b),
                new DataColumn("xAction_", typeof(int)), new DataColumn("xType", typeof(int)),
                new DataColumn("xAction_Name", typeof(string)), new DataColumn("xAction_Farsi", typeof(string)),
                new DataColumn("xAllowed", typeof(bool))) { }
        }

        public class dtCanUserRow : DataRow
        {
            internal dtCanUserRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts directly, so a DBNull in any column throws InvalidCastException.
            /// </summary>
            public int xAction_ { get { return (int)this["xAction_"]; } }
            public int xType { get { return (int)this["xType"]; } }
            public string xAction_Name { get { return (string)this["xAction_Name"]; } }
            public string xAction_Farsi { get { return (string)this["xAction_Farsi"]; } }
            public bool xAllowed { get { return (bool)this["xAllowed"]; } }
        }
    }
}
