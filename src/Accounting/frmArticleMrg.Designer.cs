namespace Accounting
{
    using Lib;

    partial class frmArticleMrg
    {
        private void InitializeComponent()
        {
            AddColumn("xNo", "شماره", GUI.W050);
            AddColumn("xDate", "تاریخ", GUI.W090);
            AddColumn("xArticleKind_Name", "نوع سند", GUI.W090);
            AddColumn("xComments", "شرح", 250);
            AddColumn("xSum", "مبلغ", GUI.W150, "#,0");
            this.Name = "frmArticleMrg";
            this.Text = "مدیریت اسناد";
        }
    }
}
