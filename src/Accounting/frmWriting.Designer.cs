namespace Accounting
{
    using System.Drawing;
    using System.Windows.Forms;
    using Components;

    partial class frmWriting
    {
        private void InitializeComponent()
        {
            this.tbNo = new TextBox();
            this.tbDate = new TextBox();
            this.tbKind = new TextBox();
            this.tbComments = new TextBox();
            this.dgvLines = new vshDataGridView();
            this.xCode = new vshDataGridViewTextBoxColumn();
            this.xName = new vshDataGridViewTextBoxColumn();
            this.xDebit = new MslDataGridViewPriceTextBoxColumn();
            this.xCredit = new MslDataGridViewPriceTextBoxColumn();
            this.xComments = new vshDataGridViewTextBoxColumn();
            this.lblDebit = new Label();
            this.lblCredit = new Label();
            this.cbKind = new vshComboBoxPro();
            this.xCodeName = new DataGridViewComboBoxColumn();
            this.btnSave = new vshRadButton();
            this.btnNewLine = new vshRadButton();
            // 
            // tbNo, tbDate, tbKind, tbComments
            // 
            this.tbNo.Location = new Point(470, 9);
            this.tbNo.Name = "tbNo";
            this.tbNo.ReadOnly = true;
            this.tbDate.Location = new Point(280, 9);
            this.tbDate.Name = "tbDate";
            this.tbDate.ReadOnly = true;
            this.tbKind.Location = new Point(20, 9);
            this.tbKind.Name = "tbKind";
            this.tbKind.ReadOnly = true;
            this.tbKind.Size = new Size(170, 24);
            this.cbKind.DisplayMember = "xArticleKind_Name";
            this.cbKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKind.Location = new Point(20, 9);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new Size(170, 24);
            this.cbKind.ValueMember = "x_";
            this.cbKind.Visible = false;
            this.tbComments.Location = new Point(20, 40);
            this.tbComments.Name = "tbComments";
            this.tbComments.ReadOnly = true;
            this.tbComments.Size = new Size(550, 24);
            // 
            // dgvLines
            // 
            this.dgvLines.AllowUserToAddRows = false;
            this.dgvLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvLines.AutoGenerateColumns = false;
            this.dgvLines.Columns.AddRange(new DataGridViewColumn[] { this.xCodeName, this.xCode, this.xName, this.xDebit, this.xCredit, this.xComments });
            this.dgvLines.Location = new Point(12, 72);
            this.dgvLines.Name = "dgvLines";
            this.dgvLines.ReadOnly = true;
            this.dgvLines.Size = new Size(636, 300);
            this.xCodeName.DataPropertyName = "xCodeName";
            this.xCodeName.DisplayMember = "xCodeName";
            this.xCodeName.HeaderText = "حساب";
            this.xCodeName.Name = "xCodeName";
            this.xCodeName.ValueMember = "xCodeName";
            this.xCodeName.Visible = false;
            this.xCodeName.Width = 220;
            this.xCode.DataPropertyName = "xCode";
            this.xCode.HeaderText = "کد";
            this.xName.DataPropertyName = "xName";
            this.xName.HeaderText = "نام حساب";
            this.xName.Width = 180;
            this.xDebit.DataPropertyName = "xDebit";
            this.xDebit.HeaderText = "بدهکار";
            this.xCredit.DataPropertyName = "xCredit";
            this.xCredit.HeaderText = "بستانکار";
            this.xComments.DataPropertyName = "xComments";
            this.xComments.HeaderText = "شرح";
            this.xComments.Width = 150;
            // 
            // lblDebit, lblCredit: the totals
            // 
            this.lblDebit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblDebit.Location = new Point(440, 380);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new Size(120, 24);
            this.lblCredit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblCredit.Location = new Point(190, 380);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new Size(120, 24);
            // 
            // btnSave, btnNewLine: a new voucher only
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSave.Location = new Point(12, 378);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 28);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnNewLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNewLine.Location = new Point(106, 378);
            this.btnNewLine.Name = "btnNewLine";
            this.btnNewLine.Size = new Size(80, 28);
            this.btnNewLine.Text = "ردیف جدید";
            this.btnNewLine.Visible = false;
            this.btnNewLine.Click += new System.EventHandler(this.btnNewLine_Click);
            // 
            // frmWriting
            // 
            this.ClientSize = new Size(660, 412);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "شماره :", Location = new Point(580, 12), AutoSize = true },
                new Label { Text = "تاریخ :", Location = new Point(390, 12), AutoSize = true },
                new Label { Text = "نوع سند :", Location = new Point(200, 12), AutoSize = true },
                new Label { Text = "شرح :", Location = new Point(580, 43), AutoSize = true },
                new Label { Text = "جمع بدهکار :", Location = new Point(565, 383), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right },
                new Label { Text = "جمع بستانکار :", Location = new Point(315, 383), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right },
                this.tbNo, this.tbDate, this.tbKind, this.tbComments, this.dgvLines, this.lblDebit, this.lblCredit, this.cbKind, this.btnSave, this.btnNewLine });
            this.Name = "frmWriting";
            this.Text = "سند حسابداری";
        }

        private TextBox tbNo;
        private TextBox tbDate;
        private TextBox tbKind;
        private TextBox tbComments;
        private vshDataGridView dgvLines;
        private vshDataGridViewTextBoxColumn xCode;
        private vshDataGridViewTextBoxColumn xName;
        private MslDataGridViewPriceTextBoxColumn xDebit;
        private MslDataGridViewPriceTextBoxColumn xCredit;
        private vshDataGridViewTextBoxColumn xComments;
        private Label lblDebit;
        private Label lblCredit;
        private vshComboBoxPro cbKind;
        private DataGridViewComboBoxColumn xCodeName;
        private vshRadButton btnSave;
        private vshRadButton btnNewLine;
    }
}
