using System.Data;
using System.Linq;

namespace Start
{
    public class dsMain : DataSet
    {
        public dsMain() { Tables.Add(dtPrices = new dtPricesDataTable()); }

        public dtPricesDataTable dtPrices { get; private set; }

        /// <summary>
        /// The last reply of the web price service, in row 0: a string column for each key of the reply,
        /// its caption the Persian name that the prices panel shows.
        /// </summary>
        public class dtPricesDataTable : TypedTable<dtPricesRow>
        {
            public dtPricesDataTable() : base("dtPrices", b => new dtPricesRow(b), new[] {
                ("Gold18", "طلای ۱۸ عیار"), ("Gold24", "طلای ۲۴ عیار"), ("Mesghal", "مثقال طلا"), ("Ounce", "انس جهانی"),
                ("Emami", "سکه امامی"), ("Bahar", "سکه بهار آزادی"), ("Nim", "نیم سکه"), ("Rob", "ربع سکه"), ("Gerami", "سکه گرمی"),
                ("Silver", "نقره"), ("Dollar", "دلار"), ("Euro", "یورو"), ("Dirham", "درهم"), ("TimeRead", "زمان دریافت") }
                .Select(c => new DataColumn(c.Item1, typeof(string)) { Caption = c.Item2 }).ToArray()) { }

            public dtPricesRow this[int index] { get { return (dtPricesRow)Rows[index]; } }
        }

        public class dtPricesRow : DataRow
        {
            internal dtPricesRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
