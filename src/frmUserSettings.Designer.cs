namespace Start
{
    using System.Drawing;
    using System.Windows.Forms;
    using Lib;

    partial class frmUserSettings
    {
        private void InitializeComponent()
        {
            this.rbSidePanel = new RadioButton { Name = "rbSidePanel", Text = "علاقه‌مندی‌ها در کنار پنجره", AutoSize = true, Location = new Point(20, 15) };
            this.rbPanorama = new RadioButton { Name = "rbPanorama", Text = "علاقه‌مندی‌ها به صورت کاشی", AutoSize = true, Location = new Point(20, 40) };
            this.chkInDockWindow = new CheckBox { Name = "chkInDockWindow", Text = "باز شدن فرم‌ها در زبانه", Tag = Registery.UR.xInDockWindow };
            this.chkDailyReport = new CheckBox { Name = "chkDailyReport", Text = "نمایش گزارش روزانه در شروع", Tag = Registery.UR.xInformDailyReport };
            this.chkReceivedChecks = new CheckBox { Name = "chkReceivedChecks", Text = "یادآوری چک‌های دریافتی سررسید شده", Tag = Registery.UR.xNotificationOfPaymentDueDateOfReceivedChecks };
            this.chkSendChecks = new CheckBox { Name = "chkSendChecks", Text = "یادآوری چک‌های پرداختی سررسید شده", Tag = Registery.UR.xNotificationOfPaymentDueDateOfSendChecks };
            this.chkFinallyInvoice = new CheckBox { Name = "chkFinallyInvoice", Text = "یادآوری فاکتورهای نهایی نشده", Tag = Registery.UR.xNotificationOfFinallyInvoice };
            this.chkVoucherDraft = new CheckBox { Name = "chkVoucherDraft", Text = "یادآوری اسناد موقت", Tag = Registery.UR.xNotificationOfVoucherDraft };
            this.tbBackground = new TextBox { Name = "tbBackground", Location = new Point(20, 245), Width = 200 };
            int y = 75;
            foreach (var check in new[] { this.chkInDockWindow, this.chkDailyReport, this.chkReceivedChecks, this.chkSendChecks, this.chkFinallyInvoice, this.chkVoucherDraft })
            {
                check.AutoSize = true;
                check.Location = new Point(20, y);
                y += 27;
            }
            this.btnOk.Location = new Point(20, 285);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(110, 285);
            // 
            // frmUserSettings
            // 
            this.ClientSize = new Size(340, 325);
            this.Controls.AddRange(new Control[] { this.rbSidePanel, this.rbPanorama, this.chkInDockWindow, this.chkDailyReport, this.chkReceivedChecks,
                this.chkSendChecks, this.chkFinallyInvoice, this.chkVoucherDraft, new Label { Text = "تصویر زمینه:", Location = new Point(230, 248), AutoSize = true },
                this.tbBackground });
            this.Name = "frmUserSettings";
            this.Text = "تنظیمات کاربر";
        }

        private RadioButton rbSidePanel;
        private RadioButton rbPanorama;
        private CheckBox chkInDockWindow;
        private CheckBox chkDailyReport;
        private CheckBox chkReceivedChecks;
        private CheckBox chkSendChecks;
        private CheckBox chkFinallyInvoice;
        private CheckBox chkVoucherDraft;
        private TextBox tbBackground;
    }
}
