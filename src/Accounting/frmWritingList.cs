/*
 * Lists the current period's draft vouchers through dbo.spArticleList; opening a row passes its x_
 * key to ShowForms.ShowArticle.
 */
using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The draft vouchers of the current period; Enter opens one.</summary>
    public partial class frmWritingList : frmList
    {
        public frmWritingList()
        {
            InitializeComponent();
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spArticleList", new SqlParameter("@xPeriod_", Util.xCurPeriod_), new SqlParameter("@xDraft", true));
        }

        protected override void Open(DataRow row)
        {
            ShowForms.ShowArticle((int)row["x_"]);
        }
    }
}
