/*
 * Holds the tables behind the menu, the favourites and the price panel, and the adapters that fill
 * the first three from stored procedures. _Favorite1TableAdapter also writes changed tile places
 * back. Its second query, dbo.spFavorite_Update, is given to a SqlDataAdapter as its update
 * command, which sends each modified row with that row's values bound to the parameters. No
 * adapter here fills dtPrices; its columns hold the price reply as strings, captioned for display.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Start
{
    public class dsMain : DataSet
    {
        public dsMain()
        {
            // Added in this order, the tables get the indexes 0 to 3 in Tables.
            Tables.Add(_Menu = new _MenuDataTable());
            Tables.Add(_Favorite = new _FavoriteDataTable());
            Tables.Add(_Favorite1 = new _Favorite1DataTable());
            Tables.Add(dtPrices = new dtPricesDataTable());
        }

        public _MenuDataTable _Menu { get; private set; }
        public _FavoriteDataTable _Favorite { get; private set; }
        public _Favorite1DataTable _Favorite1 { get; private set; }
        public dtPricesDataTable dtPrices { get; private set; }

        /// <summary>The items of a menu: groups (xIsParent), separators ("-") and actions, under xParent_ in xRow order.</summary>
        public class _MenuDataTable : TypedTable<_MenuRow>
        {
            public _MenuDataTable() : base("_Menu", b => new _MenuRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xParent_", typeof(int)), new DataColumn("xLevel", typeof(int)),
                new DataColumn("xRow", typeof(int)), new DataColumn("xMenuName", typeof(string)), new DataColumn("xAction_", typeof(int)),
                new DataColumn("xAction_Name", typeof(string)), new DataColumn("xIsParent", typeof(bool)), new DataColumn("xType", typeof(int)),
                new DataColumn("xType2", typeof(int))) { }

            /// <summary>
            /// Rows.Count also counts rows marked Deleted until their changes are accepted.
            /// </summary>
            public int Count { get { return Rows.Count; } }
        }

        public class _MenuRow : DataRow
        {
            internal _MenuRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These getters cast the raw column value, so reading a column that holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public int x_ { get { return (int)this["x_"]; } }
            public int xLevel { get { return (int)this["xLevel"]; } }
            public int xRow { get { return (int)this["xRow"]; } }
            public string xMenuName { get { return (string)this["xMenuName"]; } }
            public int xAction_ { get { return (int)this["xAction_"]; } }
            public string xAction_Name { get { return (string)this["xAction_Name"]; } }
            public bool xIsParent { get { return (bool)this["xIsParent"]; } }
            public int xType { get { return (int)this["xType"]; } }
            public int xType2 { get { return (int)this["xType2"]; } }
        }

        /// <summary>The user's favourites: groups (xIsParent, xParent_ 0) and their buttons, with each tile's place on the panorama.</summary>
        public class _FavoriteDataTable : TypedTable<_FavoriteRow>
        {
            public _FavoriteDataTable() : base("_Favorite", b => new _FavoriteRow(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xParent_", typeof(int)), new DataColumn("xIsParent", typeof(bool)),
                new DataColumn("xRow", typeof(int)), new DataColumn("xName", typeof(string)), new DataColumn("xAction_", typeof(int)),
                new DataColumn("xRowIndex", typeof(int)), new DataColumn("xColIndex", typeof(int))) { }
        }

        public class _FavoriteRow : DataRow
        {
            internal _FavoriteRow(DataRowBuilder builder) : base(builder) { }

            public int x_ { get { return (int)this["x_"]; } }
            public int xParent_ { get { return (int)this["xParent_"]; } }
            public bool xIsParent { get { return (bool)this["xIsParent"]; } }
            public int xRow { get { return (int)this["xRow"]; } }
            public string xName { get { return (string)this["xName"]; } }
            public int xAction_ { get { return (int)this["xAction_"]; } }
            public int xRowIndex { get { return (int)this["xRowIndex"]; } }
            public int xColIndex { get { return (int)this["xColIndex"]; } }
        }

        /// <summary>The user's favourite buttons, whose tile places are saved back.</summary>
        public class _Favorite1DataTable : TypedTable<_Favorite1Row>
        {
            public _Favorite1DataTable() : base("_Favorite1", b => new _Favorite1Row(b),
                new DataColumn("x_", typeof(int)), new DataColumn("xAction_", typeof(int)), new DataColumn("xRowIndex", typeof(int)),
                new DataColumn("xColIndex", typeof(int))) { }
        }

        public class _Favorite1Row : DataRow
        {
            internal _Favorite1Row(DataRowBuilder builder) : base(builder) { }

            public int xAction_ { get { return (int)this["xAction_"]; } }
            /// <summary>
            /// The setters mark an unchanged row Modified, which is what makes Update below send
            /// it.
            /// </summary>
            public int xRowIndex { get { return (int)this["xRowIndex"]; } set { this["xRowIndex"] = value; } }
            public int xColIndex { get { return (int)this["xColIndex"]; } set { this["xColIndex"] = value; } }
        }

        /// <summary>
        /// The last reply of the web price service, in row 0: a string column for each key of the reply,
        /// its caption the Persian name that the prices panel shows.
        /// </summary>
        public class dtPricesDataTable : TypedTable<dtPricesRow>
        {
            /// <summary>
            /// Each pair gives a column's name, matched to a key of the reply, and its caption.
            /// Every column is typed string, including the time of reading, so values are kept as
            /// received.
            /// </summary>
            public dtPricesDataTable() : base("dtPrices", b => new dtPricesRow(b), new[] {
                ("Gold18", "طلای ۱۸ عیار"), ("Gold24", "طلای ۲۴ عیار"), ("Mesghal", "مثقال طلا"), ("Ounce", "انس جهانی"),
                ("Emami", "سکه امامی"), ("Bahar", "سکه بهار آزادی"), ("Nim", "نیم سکه"), ("Rob", "ربع سکه"), ("Gerami", "سکه گرمی"),
                ("Silver", "نقره"), ("Dollar", "دلار"), ("Euro", "یورو"), ("Dirham", "درهم"), ("TimeRead", "زمان دریافت") }
                .Select(c => new DataColumn(c.Item1, typeof(string)) { Caption = c.Item2 }).ToArray()) { }

            /// <summary>
            /// Casts the row at this index; an index outside Rows throws IndexOutOfRangeException.
            /// </summary>
            public dtPricesRow this[int index] { get { return (dtPricesRow)Rows[index]; } }
        }

        public class dtPricesRow : DataRow
        {
            internal dtPricesRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Start.dsMainTableAdapters
{
    public class _MenuTableAdapter : TableAdapter
    {
        public _MenuTableAdapter() : base(new[] { "dbo._Menu", "@xMenu", "@xEdition" }) { }

        /// <summary>Menu number xMenu, without the items above the edition; -2 is any edition.</summary>
        public virtual int Fill(dsMain._MenuDataTable dataTable, int xMenu, int xEdition)
        {
            // ClearBeforeFill is true by default, so a refill replaces the table's rows rather
            // than adding to them.
            return Fill(0, dataTable, xMenu, xEdition);
        }
    }

    public class _FavoriteTableAdapter : TableAdapter
    {
        public _FavoriteTableAdapter() : base(new[] { "dbo._Favorite", "@xUser_", "@xEdition" }) { }

        public virtual int Fill(dsMain._FavoriteDataTable dataTable, int xUser_, int xEdition)
        {
            return Fill(0, dataTable, xUser_, xEdition);
        }
    }

    public class _Favorite1TableAdapter : TableAdapter
    {
        /// <summary>
        /// Query 0 fills the favourite buttons of one user, and query 1 saves one row's place.
        /// </summary>
        public _Favorite1TableAdapter() : base(new[] { "dbo._Favorite1", "@xUser_" }, new[] { "dbo.spFavorite_Update", "@x_", "@xRowIndex", "@xColIndex" }) { }

        public virtual int Fill(dsMain._Favorite1DataTable dataTable, int xUser_)
        {
            return Fill(0, dataTable, xUser_);
        }

        /// <summary>Saves the tile places of the changed rows.</summary>
        public virtual int Update(dsMain._Favorite1DataTable dataTable)
        {
            // The update command is the same cached object that CommandCollection returns each
            // time, so the settings made here stay on it for later calls as well.
            var command = CommandCollection[1];
            // No output parameter or returned row is written back into the DataRow after each
            // update.
            command.UpdatedRowSource = UpdateRowSource.None;
            foreach (SqlParameter parameter in command.Parameters)
                parameter.SourceColumn = parameter.ParameterName.TrimStart('@');
            // Only rows in state Modified are sent; with no insert or delete command set, an added
            // or deleted row in the table makes Update throw. Each row sent has its changes
            // accepted, so a second call with no new edits sends nothing, and the result is the
            // count of rows updated.
            using (var adapter = new SqlDataAdapter { UpdateCommand = command })
                return adapter.Update(dataTable);
        }
    }

    /// <summary>The designer's manager of dsMain's adapters.</summary>
    public class TableAdapterManager : Component { }
}
