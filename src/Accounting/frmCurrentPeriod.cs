/*
 * Lists the financial periods; opening one makes it the session's current period.
 */
using System.Data;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>The financial periods; Enter makes one the session's current period.</summary>
    public partial class frmCurrentPeriod : frmList
    {
        public frmCurrentPeriod()
        {
            InitializeComponent();
        }

        protected override DataTable SelectRows()
        {
            return DataTier.GetPeriodTable();
        }

        protected override void Open(DataRow row)
        {
            Login.SetPeriod((int)row["x_"]);
            // This is set only after SetPeriod returns, so a caller that sees OK knows the period
            // was switched.
            DialogResult = DialogResult.OK;
        }
    }
}
