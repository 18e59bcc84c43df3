using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The quick window of its title's kind: that kind's documents of the current date, and a new one
    /// for an account: a sale or purchase invoice of that amount, or an amount received from or paid
    /// to the account. Any other title is the sale window.
    /// </summary>
    public partial class frmPayIO : frmList
    {
        // Purchase and sale are invoices of the types 1 and 2; receipt and payment are payments of the types 1 and 2.
        private static readonly string[] Titles = { "خرید", "فروش", "دریافت", "پرداخت" };

        public frmPayIO()
        {
            InitializeComponent();
            ControlArray.InsertRange(0, new System.Windows.Forms.Control[] { cmxCode, tbPrice, btnSave });
        }

        /// <summary>The kind of the title, then the period and date, then the given parameters.</summary>
        private SqlParameter[] Parameters(params SqlParameter[] more)
        {
            int kind = Array.IndexOf(Titles, Text);
            if (kind < 0)
                kind = 1;
            return new[] { new SqlParameter("@xIsFactor", kind < 2), new SqlParameter("@xType", kind % 2 + 1),
                new SqlParameter("@xPeriod_", Util.xCurPeriod_), new SqlParameter("@xDate", Util.xCurDate) }.Concat(more).ToArray();
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spPayIO_Select", Parameters());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            long price;
            if (cmxCode.SelectedValue == null || !long.TryParse(tbPrice.Text.Replace(",", ""), out price) || price <= 0)
            {
                MsgLib.Alarm("حساب و مبلغ را وارد کنید.");
                return;
            }
            Lib.DataTier.GetTableData("dbo.spPayIO_Insert", Parameters(new SqlParameter("@xCode_", cmxCode.SelectedValue), new SqlParameter("@xPrice", price)));
            Util.ShowDailySalePrice();
            tbPrice.Clear();
            FillAction();
            cmxCode.Select();
        }
    }
}
