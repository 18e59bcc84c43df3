namespace Accounting
{
    using Lib;

    partial class frmWritingList
    {
        private void InitializeComponent()
        {
            AddColumn("xNo", "شماره", GUI.W050);
            AddColumn("xDate", "تاریخ", GUI.W090);
            AddColumn("xComments", "شرح", 300);
            this.Name = "frmWritingList";
            this.Text = "اسناد موقت";
        }
    }
}
