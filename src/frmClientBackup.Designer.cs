namespace Start
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmClientBackup
    {
        private void InitializeComponent()
        {
            this.tbPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            // 
            // tbPath, btnBrowse
            // 
            this.tbPath.Location = new Point(50, 40);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new Size(380, 24);
            this.btnBrowse.Location = new Point(12, 39);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(32, 26);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.Location = new Point(108, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(12, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 28);
            this.btnCancel.Text = "انصراف";
            // 
            // frmClientBackup
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 120);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "پوشه‌ای از این رایانه که فایل پشتیبان در آن کپی شود:", Location = new Point(12, 14), AutoSize = true },
                this.tbPath, this.btnBrowse, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientBackup";
            this.Text = "کپی فایل پشتیبان";
        }

        private TextBox tbPath;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
    }
}
