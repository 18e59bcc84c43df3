namespace Start
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmLogin
    {
        private void InitializeComponent()
        {
            this.tbUserName = new TextBox();
            this.tbPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            // 
            // tbUserName, tbPassword
            // 
            this.tbUserName.Location = new Point(20, 20);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new Size(180, 24);
            this.tbPassword.Location = new Point(20, 54);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new Size(180, 24);
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.Location = new Point(110, 94);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.Text = "ورود";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(20, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "انصراف";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(310, 136);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "نام کاربری :", Location = new Point(210, 23), AutoSize = true },
                new Label { Text = "کلمه عبور :", Location = new Point(210, 57), AutoSize = true },
                this.tbUserName, this.tbPassword, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.Text = "ورود به برنامه";
        }

        private TextBox tbUserName;
        private TextBox tbPassword;
        private Button btnOK;
        private Button btnCancel;
    }
}
