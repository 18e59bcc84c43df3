namespace Accounting
{
    using Lib;

    partial class frmChequeAlarmList
    {
        private void InitializeComponent()
        {
            AddColumn("xNo", "شماره چک", GUI.W100);
            AddColumn("xPersonName", "شخص", 180);
            AddColumn("xBank", "بانک", GUI.W100);
            AddColumn("xDueDate", "سررسید", GUI.W090);
            AddColumn("xPrice", "مبلغ", GUI.W150, "#,0");
            this.Name = "frmChequeAlarmList";
        }
    }
}
