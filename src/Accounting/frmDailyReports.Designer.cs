namespace Accounting
{
    using System.Drawing;
    using Lib;

    partial class frmDailyReports
    {
        private void InitializeComponent()
        {
            AddColumn("xKind", "شرح", 200);
            AddColumn("xCount", "تعداد", GUI.W090);
            AddColumn("xPrice", "جمع مبلغ", GUI.W150, "#,0");
            this.ClientSize = new Size(480, 200);
            this.Name = "frmDailyReports";
            this.Text = "گزارش روزانه";
        }
    }
}
