using System.Data.SqlClient;
using Lib;

namespace AccountingGold
{
    /// <summary>The gold programs' calculations of the current period, each run by its procedure.</summary>
    public static class DataTier
    {
        /// <summary>Stores on each invoice line the buy price of its goods: their last purchase up to the invoice's date.</summary>
        public static void CalcFactorMatterBuyPrice()
        {
            Lib.DataTier.GetTableData("dbo.spCalcFactorMatterBuyPrice", new SqlParameter("@xPeriod_", Util.xCurPeriod_));
        }

        /// <summary>Stores on each gold item its average making charge per unit over its purchases.</summary>
        public static void CalcGoldenWageAvgPrice()
        {
            Lib.DataTier.GetTableData("dbo.spCalcGoldenWageAvgPrice", new SqlParameter("@xPeriod_", Util.xCurPeriod_));
        }
    }
}
