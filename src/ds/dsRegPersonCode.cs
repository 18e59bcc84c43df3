using System.Data;

namespace Start
{
    /// <summary>The person kinds, and the persons of a kind with their detail code under a parent code.</summary>
    public class dsRegPersonCode : DataSet
    {
        public dsRegPersonCode()
        {
            Tables.Add("spPersonKind_Combo").Columns.AddRange(new[] { new DataColumn("x_", typeof(int)),
                new DataColumn("xPersonKind_Name", typeof(string)), new DataColumn("xNatureCode", typeof(int)), new DataColumn("xParentCode_", typeof(int)) });
            Tables.Add(spRegPersonCode_Select = new spRegPersonCode_SelectDataTable());
        }

        public spRegPersonCode_SelectDataTable spRegPersonCode_Select { get; private set; }

        /// <summary>xIsSelected (the tick) and xResult (what registering did) are the form's own; xFCode is the code that registering returns.</summary>
        public class spRegPersonCode_SelectDataTable : TypedTable<spRegPersonCode_SelectRow>
        {
            public spRegPersonCode_SelectDataTable() : base("spRegPersonCode_Select", b => new spRegPersonCode_SelectRow(b),
                new DataColumn("xPerson_", typeof(int)), new DataColumn("xNo", typeof(int)), new DataColumn("xCode", typeof(string)),
                new DataColumn("xPersonName", typeof(string)), new DataColumn("xHasCode", typeof(int)),
                new DataColumn("xIsSelected", typeof(bool)) { DefaultValue = false }, new DataColumn("xResult", typeof(string)),
                new DataColumn("xFCode", typeof(string))) { }
        }

        public class spRegPersonCode_SelectRow : DataRow
        {
            internal spRegPersonCode_SelectRow(DataRowBuilder builder) : base(builder) { }

            public int xPerson_ { get { return (int)this["xPerson_"]; } }
            public int xHasCode { get { return (int)this["xHasCode"]; } }
            public bool xIsSelected { get { return (bool)this["xIsSelected"]; } }
            public string xResult { get { return this["xResult"] as string; } set { this["xResult"] = value; } }
        }
    }
}

namespace Start.dsRegPersonCodeTableAdapters
{
    /// <summary>The kinds' adapter; the form fills the kinds through its own sqldaPersonKind.</summary>
    public class spPersonKind_ComboTableAdapter : TableAdapter { }
}
