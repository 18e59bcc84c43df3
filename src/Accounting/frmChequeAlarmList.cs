/*
 * Fills the list from dbo.spChequeAlarmList with the cheque type, passed as its int value, and the
 * current date; the type is fixed at construction and also picks the form's title.
 */
using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The cheques of the type that are due by today and not yet cashed.</summary>
    public partial class frmChequeAlarmList : frmList
    {
        private readonly frmCheque.ChequeType type;

        public frmChequeAlarmList(frmCheque.ChequeType type)
        {
            InitializeComponent();
            this.type = type;
            // Every value but Received takes the second title.
            Text = type == frmCheque.ChequeType.Received ? "چک‌های دریافتی سررسید شده" : "چک‌های پرداختی سررسید شده";
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spChequeAlarmList", new SqlParameter("@xType", (int)type), new SqlParameter("@xDate", Util.xCurDate));
        }
    }
}
