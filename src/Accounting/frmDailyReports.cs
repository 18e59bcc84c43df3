using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>Today's figures: the count and total of the day's sales and returns, purchases, receipts and payments.</summary>
    public partial class frmDailyReports : frmList
    {
        public frmDailyReports()
        {
            InitializeComponent();
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spDailyReport", new SqlParameter("@xPeriod_", Util.xCurPeriod_), new SqlParameter("@xDate", Util.xCurDate));
        }
    }
}
