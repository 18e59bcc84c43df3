namespace Accounting
{
    using System.Windows.Forms;
    using Lib;

    partial class frmOrderList
    {
        private void InitializeComponent()
        {
            AddColumn("x_", "شماره سفارش", GUI.W090);
            GUI.SetDateColumn(AddColumn("xDate", "تاریخ", GUI.W090), true);
            AddColumn("xCustomer", "مشتری", GUI.W150 + GUI.W050);
            AddColumn("xSum", "مبلغ", GUI.W100, "#,0");
            AddColumn("xOrderState_Name", "وضعیت", GUI.W090);
            this.dgvList.Columns.Add(new DataGridViewCheckBoxColumn { Name = "xIsPaid", DataPropertyName = "xIsPaid", HeaderText = "پرداخت شده", Width = GUI.W090 });
            // 
            // frmOrderList
            // 
            this.Name = "frmOrderList";
            this.Text = "سفارشات وب";
        }
    }
}
