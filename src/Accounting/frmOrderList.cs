using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>The web orders, all or those of one state. Opening an order shows its invoice; a new order's is made first.</summary>
    public partial class frmOrderList : frmList
    {
        /// <summary>The states of an order (tOrderState).</summary>
        public enum OrderStatus { جدید = 1, فاکتور_شده = 2 }

        private readonly OrderStatus? status;

        public frmOrderList()
        {
            InitializeComponent();
        }

        public frmOrderList(OrderStatus status) : this()
        {
            this.status = status;
            Text += " - " + status.ToString().Replace('_', ' ');
        }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spOrder_Select", new SqlParameter("@xState", status.HasValue ? (object)(int)status.Value : DBNull.Value));
        }

        protected override void Open(DataRow row)
        {
            if (row["xFactor_"] == DBNull.Value)
            {
                if (MsgLib.Question("فاکتور فروش سفارش " + row["x_"] + " صادر شود؟") != DialogResult.Yes)
                    return;
                row["xFactor_"] = Lib.DataTier.GetTableData("dbo.spOrder_Factor", new SqlParameter("@xOrder_", row["x_"]),
                    new SqlParameter("@xPeriod_", Util.xCurPeriod_), new SqlParameter("@xDate", Util.xCurDate)).Rows[0]["xFactor_"];
                Util.ShowDailySalePrice();
                FillAction();
                // The main window's order counters follow, however this list was opened.
                foreach (var main in Application.OpenForms.OfType<Start.frmMain>())
                    main.ExecWPNotification();
            }
            ShowForms.Showfactor((int)row["xFactor_"], -2);
        }
    }
}
