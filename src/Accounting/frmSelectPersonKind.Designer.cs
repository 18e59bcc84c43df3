namespace Accounting
{
    partial class frmSelectPersonKind
    {
        private void InitializeComponent()
        {
            AddColumn("xPersonKind_Name", "نوع اشخاص", 250);
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "frmSelectPersonKind";
            this.Text = "انتخاب نوع اشخاص";
        }
    }
}
