namespace Accounting
{
    using Lib;

    partial class frmCodeBook
    {
        private void InitializeComponent()
        {
            this.AddColumn("xDate", "تاریخ", GUI.W090);
            this.AddColumn("xDocument", "سند", GUI.W150);
            this.AddColumn("xIn", "وارده", GUI.W090, "#,0.###");
            this.AddColumn("xOut", "صادره", GUI.W090, "#,0.###");
            this.AddColumn("xRemain", "مانده", GUI.W090, "#,0.###");
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Name = "frmCodeBook";
        }
    }
}
