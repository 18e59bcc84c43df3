using System.Collections.Generic;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The accounting calculations of the current period, each run by its procedure, and the goods whose stock changed.</summary>
    public static class DataTier
    {
        /// <summary>The goods whose stock may have changed, pushed by the forms that showed them.</summary>
        public static Stack<int> MatterChanged { get; } = new Stack<int>();

        /// <summary>The financial periods.</summary>
        public static System.Data.DataTable GetPeriodTable()
        {
            return Lib.DataTier.GetTableData("dbo.spPeriod_Select");
        }

        /// <summary>The codes that link the modules to the accounts.</summary>
        public static System.Data.DataTable GetLinkerCodeTable()
        {
            return Lib.DataTier.GetTableData("dbo.spLinkerCode_Select");
        }

        /// <summary>Stores each item's average purchase cost on the period's sale lines.</summary>
        public static void CalcCurPeriodFinishedPrice()
        {
            Lib.DataTier.GetTableData("dbo.spCalcCurPeriodFinishedPrice", new SqlParameter("@xPeriod_", Util.xCurPeriod_));
        }

        /// <summary>Makes the period's depot documents anew from its invoices.</summary>
        public static void UpdateDepotArticle()
        {
            Lib.DataTier.GetTableData("dbo.spUpdateDepotArticle", new SqlParameter("@xPeriod_", Util.xCurPeriod_));
        }

        /// <summary>Recomputes each code's debit, credit and balance in the period from the voucher lines.</summary>
        public static void CalcCodeFlowInCurPeriod()
        {
            Lib.DataTier.GetTableData("dbo.spCalcCodeFlowInCurPeriod", new SqlParameter("@xPeriod_", Util.xCurPeriod_));
        }
    }
}
