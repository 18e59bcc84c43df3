namespace Accounting
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmSettings
    {
        private void InitializeComponent()
        {
            this.chkWebService = new CheckBox();
            this.nuConnectMinutes = new NumericUpDown();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            // 
            // chkWebService
            // 
            this.chkWebService.AutoSize = true;
            this.chkWebService.Location = new Point(60, 15);
            this.chkWebService.Name = "chkWebService";
            this.chkWebService.Text = "تلفیق با وب سرویس (نمایش سفارشات وب)";
            // 
            // nuConnectMinutes
            // 
            this.nuConnectMinutes.Location = new Point(20, 48);
            this.nuConnectMinutes.Maximum = 1440;
            this.nuConnectMinutes.Minimum = 1;
            this.nuConnectMinutes.Name = "nuConnectMinutes";
            this.nuConnectMinutes.RightToLeft = RightToLeft.No;
            this.nuConnectMinutes.Size = new Size(70, 24);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(190, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "ذخیره";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(100, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(360, 130);
            this.Controls.AddRange(new Control[] {
                this.chkWebService,
                new Label { Text = "مهلت اتصال به وب سرویس (دقیقه) :", Location = new Point(110, 50), AutoSize = true },
                this.nuConnectMinutes, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.Text = "تنظیمات پنل وب";
        }

        private CheckBox chkWebService;
        private NumericUpDown nuConnectMinutes;
        private Button btnOk;
        private Button btnCancel;
    }
}
