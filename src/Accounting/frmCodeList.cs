using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The invoices of the current period or, when asked, only those still to be made final; Enter opens one.</summary>
    public partial class frmCodeList : frmList
    {
        private readonly bool notFinal;

        public frmCodeList(bool notFinal)
        {
            InitializeComponent();
            this.notFinal = notFinal;
            if (notFinal)
                Text = "فاکتورهای نهایی نشده";
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spFactorList", new SqlParameter("@xPeriod_", Util.xCurPeriod_), new SqlParameter("@xNotFinal", notFinal));
        }

        protected override void Open(DataRow row)
        {
            ShowForms.Showfactor((int)row["x_"], -2);
        }
    }
}
