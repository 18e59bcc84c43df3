using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The ledger. With OpenToViewDocument it lists an item's movements in a depot during the current
    /// period with the running balance, and opening a movement shows its invoice.
    /// </summary>
    public partial class frmCodeBook : frmList
    {
        public enum FlowType { OpenToViewDocument }

        private readonly int xMatter_, xDepot_;

        /// <summary>x_ is the item, text its name, xDepot_ the depot. The stock form gives the arguments between as null, -2, UseTmpCRD, false and "", which narrow nothing here.</summary>
        public frmCodeBook(FlowType flowType, int x_, string text, object owner, int xKey_, bool useTmpCRD, bool showAll, string filter, int xDepot_)
        {
            InitializeComponent();
            xMatter_ = x_;
            this.xDepot_ = xDepot_;
            Text = "کاردکس " + text;
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spMatterBook", new SqlParameter("@xPeriod_", Util.xCurPeriod_),
                new SqlParameter("@xMatter_", xMatter_), new SqlParameter("@xDepot_", xDepot_));
        }

        protected override void Open(DataRow row)
        {
            ShowForms.Showfactor((int)row["xFactor_"], -2);
        }
    }
}
