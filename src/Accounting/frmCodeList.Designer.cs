namespace Accounting
{
    using Lib;

    partial class frmCodeList
    {
        private void InitializeComponent()
        {
            AddColumn("xDate", "تاریخ", GUI.W090);
            AddColumn("xNo", "شماره", GUI.W050);
            AddColumn("xFactorType_Name", "نوع", GUI.W100);
            AddColumn("xCode", "کد حساب", GUI.W090);
            AddColumn("xName", "نام حساب", 160);
            AddColumn("xFinalPrice", "مبلغ", GUI.W150, "#,0");
            this.Name = "frmCodeList";
            this.Text = "فهرست فاکتورها";
        }
    }
}
