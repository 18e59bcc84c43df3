using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Lib;

namespace Accounting
{
    /// <summary>The voucher form: a voucher's number, date, kind and comments, and its lines with their totals.</summary>
    public partial class frmWriting : frmBase
    {
        public frmWriting(int x_)
        {
            InitializeComponent();
            foreach (DataRow article in Select("dbo.spArticle_Select", x_).Rows)
            {
                tbNo.Text = article["xNo"].ToString();
                tbDate.Text = article["xDate"].ToString();
                tbKind.Text = article["xArticleKind_Name"].ToString();
                tbComments.Text = article["xComments"].ToString();
            }
            var lines = Select("dbo.spArticleDetails_Select", x_);
            dgvLines.DataSource = lines;
            lblDebit.Text = lines.AsEnumerable().Sum(r => (long)r["xDebit"]).ToString("#,0");
            lblCredit.Text = lines.AsEnumerable().Sum(r => (long)r["xCredit"]).ToString("#,0");
        }

        private static DataTable Select(string procedure, int xArticle_)
        {
            var adapter = new SqlDataAdapter(new SqlCommand(procedure, new SqlConnection()) { CommandType = CommandType.StoredProcedure });
            adapter.SelectCommand.Parameters.Add(new SqlParameter("@xArticle_", SqlDbType.Int));
            var table = new DataTable();
            Lib.Datum.Transmit.Fill(adapter, table, xArticle_);
            return table;
        }
    }
}
