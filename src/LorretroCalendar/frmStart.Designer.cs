namespace LorretroCalendar
{
    using System.Drawing;
    using System.Windows.Forms;
    using Components;

    partial class frmStart
    {
        private void InitializeComponent()
        {
            this.btnPrevMonth = new vshRadButton();
            this.lblMonth = new Label();
            this.btnNextMonth = new vshRadButton();
            this.btnNewWriting = new vshRadButton();
            this.dgvDays = new vshDataGridView();
            this.dgvArticles = new vshDataGridView();
            this.xNo = new vshDataGridViewTextBoxColumn();
            this.xArticleKind_Name = new vshDataGridViewTextBoxColumn();
            this.xComments = new vshDataGridViewTextBoxColumn();
            this.xDebit = new MslDataGridViewPriceTextBoxColumn();
            // 
            // btnPrevMonth, lblMonth, btnNextMonth, btnNewWriting
            // 
            this.btnPrevMonth.Location = new Point(450, 10);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new Size(100, 28);
            this.btnPrevMonth.Text = "ماه قبل";
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            this.lblMonth.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.lblMonth.Location = new Point(230, 10);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new Size(210, 28);
            this.lblMonth.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNextMonth.Location = new Point(120, 10);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new Size(100, 28);
            this.btnNextMonth.Text = "ماه بعد";
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            this.btnNewWriting.Location = new Point(10, 10);
            this.btnNewWriting.Name = "btnNewWriting";
            this.btnNewWriting.Size = new Size(100, 28);
            this.btnNewWriting.Text = "سند جدید";
            this.btnNewWriting.Click += new System.EventHandler(this.btnNewWriting_Click);
            // 
            // dgvDays: the month's weeks, a column for each week day
            // 
            this.dgvDays.AllowUserToAddRows = false;
            this.dgvDays.AllowUserToResizeRows = false;
            this.dgvDays.Location = new Point(10, 46);
            this.dgvDays.Name = "dgvDays";
            this.dgvDays.ReadOnly = true;
            this.dgvDays.RowHeadersVisible = false;
            this.dgvDays.RowTemplate.Height = 28;
            this.dgvDays.Size = new Size(540, 200);
            this.dgvDays.CurrentCellChanged += new System.EventHandler(this.dgvDays_CurrentCellChanged);
            // 
            // dgvArticles: the chosen day's vouchers
            // 
            this.dgvArticles.AllowUserToAddRows = false;
            this.dgvArticles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvArticles.AutoGenerateColumns = false;
            this.dgvArticles.Columns.AddRange(new DataGridViewColumn[] { this.xNo, this.xArticleKind_Name, this.xComments, this.xDebit });
            this.dgvArticles.Location = new Point(10, 256);
            this.dgvArticles.Name = "dgvArticles";
            this.dgvArticles.ReadOnly = true;
            this.dgvArticles.Size = new Size(540, 200);
            this.xNo.DataPropertyName = "xNo";
            this.xNo.HeaderText = "شماره";
            this.xNo.Width = 60;
            this.xArticleKind_Name.DataPropertyName = "xArticleKind_Name";
            this.xArticleKind_Name.HeaderText = "نوع سند";
            this.xComments.DataPropertyName = "xComments";
            this.xComments.HeaderText = "شرح";
            this.xComments.Width = 220;
            this.xDebit.DataPropertyName = "xDebit";
            this.xDebit.HeaderText = "مبلغ";
            // 
            // frmStart
            // 
            this.ClientSize = new Size(560, 466);
            this.Controls.AddRange(new Control[] { this.btnPrevMonth, this.lblMonth, this.btnNextMonth, this.btnNewWriting, this.dgvDays, this.dgvArticles });
            this.Name = "frmStart";
            this.Text = "تقویم";
            this.Activated += new System.EventHandler(this.frmStart_Activated);
        }

        private vshRadButton btnPrevMonth;
        private Label lblMonth;
        private vshRadButton btnNextMonth;
        private vshRadButton btnNewWriting;
        private vshDataGridView dgvDays;
        private vshDataGridView dgvArticles;
        private vshDataGridViewTextBoxColumn xNo;
        private vshDataGridViewTextBoxColumn xArticleKind_Name;
        private vshDataGridViewTextBoxColumn xComments;
        private MslDataGridViewPriceTextBoxColumn xDebit;
    }
}
