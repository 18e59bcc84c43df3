/*
 * Fills the list from dbo.spArticleList with the current period and @xDraft false, and opens a
 * row's voucher by its x_.
 */
using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The vouchers manager: the vouchers of the current period; Enter opens one.</summary>
    public partial class frmArticleMrg : frmList
    {
        public frmArticleMrg()
        {
            InitializeComponent();
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spArticleList", new SqlParameter("@xPeriod_", Util.xCurPeriod_), new SqlParameter("@xDraft", false));
        }

        protected override void Open(DataRow row)
        {
            // The unboxing cast needs x_ to be a non-null int; DBNull would throw.
            ShowForms.ShowArticle((int)row["x_"]);
        }
    }
}
