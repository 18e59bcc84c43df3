using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The invoice form: an invoice's type, number, date, account and description, its lines and its totals.</summary>
    public partial class frmFactor : frmBase
    {
        /// <summary>The kinds of invoice (tFactorType.xType_); AllType stands for every kind.</summary>
        public enum FactorType { AllType = -1, Buy = 1, Sale = 2, BuyReturn = 3, SaleReturn = 4 }

        public frmFactor(int x_)
        {
            InitializeComponent();
            foreach (DataRow factor in Lib.DataTier.GetTableData("dbo.spFactor_Select", new SqlParameter("@xFactor_", x_)).Rows)
            {
                tbType.Text = factor["xFactorType_Name"].ToString();
                tbNo.Text = factor["xNo"].ToString();
                tbDate.Text = factor["xDate"].ToString();
                tbAccount.Text = factor["xCode"] + " - " + factor["xFullName"];
                tbDescription.Text = factor["xDescription"].ToString();
                lblSum.Text = ((long)factor["xSum"]).ToString("#,0");
                lblDiscount.Text = ((long)factor["xDiscount"]).ToString("#,0");
                lblTax.Text = ((long)factor["xTaxSum"]).ToString("#,0");
                lblFinal.Text = ((long)factor["xFinalPrice"]).ToString("#,0");
            }
            dgvLines.DataSource = Lib.DataTier.GetTableData("dbo.spFactorDetails_Select", new SqlParameter("@xFactor_", x_));
        }

        /// <summary>Shows the button that makes an invoice from a new web order (the main window calls it when web orders are on).</summary>
        public void ShowWebOrderButtons()
        {
            btnWebOrder.Visible = true;
        }

        private void btnWebOrder_Click(object sender, System.EventArgs e)
        {
            new frmOrderList(frmOrderList.OrderStatus.جدید).ShowDialog();
        }
    }
}
