namespace Accounting
{
    using System.Drawing;
    using System.Windows.Forms;
    using Components;
    using Lib;

    partial class frmPayIO
    {
        private void InitializeComponent()
        {
            this.pnlEntry = new Panel();
            this.cmxCode = new SelectCodeNew();
            this.tbPrice = new TextBox();
            this.btnSave = new vshShowButton();
            // 
            // pnlEntry: the account, the amount and the save button, above the list
            // 
            this.pnlEntry.Dock = DockStyle.Top;
            this.pnlEntry.Height = 40;
            this.pnlEntry.Controls.AddRange(new Control[] {
                new Label { Text = "حساب :", Location = new Point(500, 11), AutoSize = true },
                new Label { Text = "مبلغ :", Location = new Point(250, 11), AutoSize = true },
                this.cmxCode, this.tbPrice, this.btnSave });
            this.cmxCode.Location = new Point(290, 8);
            this.cmxCode.Name = "cmxCode";
            this.cmxCode.Size = new Size(200, 24);
            this.tbPrice.Location = new Point(120, 8);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new Size(120, 24);
            this.btnSave.Location = new Point(12, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 24);
            this.btnSave.Text = "ثبت";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // the list
            // 
            AddColumn("xNo", "شماره", GUI.W050);
            AddColumn("xCode", "کد حساب", GUI.W090);
            AddColumn("xName", "نام حساب", 200);
            AddColumn("xPrice", "مبلغ", GUI.W150, "#,0");
            // 
            // frmPayIO
            // 
            this.ClientSize = new Size(560, 320);
            this.Controls.Add(this.pnlEntry);
            this.Name = "frmPayIO";
            this.Text = "فروش";
        }

        private Panel pnlEntry;
        private SelectCodeNew cmxCode;
        private TextBox tbPrice;
        private vshShowButton btnSave;
    }
}
