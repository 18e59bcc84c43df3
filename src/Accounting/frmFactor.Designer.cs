namespace Accounting
{
    using System.Drawing;
    using System.Windows.Forms;
    using Components;

    partial class frmFactor
    {
        private void InitializeComponent()
        {
            this.tbType = new TextBox();
            this.tbNo = new TextBox();
            this.tbDate = new TextBox();
            this.tbAccount = new TextBox();
            this.tbDescription = new TextBox();
            this.dgvLines = new vshDataGridView();
            this.lblSum = new Label();
            this.lblDiscount = new Label();
            this.lblTax = new Label();
            this.lblFinal = new Label();
            this.btnWebOrder = new Button();
            // 
            // the header
            // 
            foreach (var box in new[] { this.tbType, this.tbNo, this.tbDate, this.tbAccount, this.tbDescription })
                box.ReadOnly = true;
            this.tbType.Location = new Point(470, 9);
            this.tbType.Name = "tbType";
            this.tbNo.Location = new Point(280, 9);
            this.tbNo.Name = "tbNo";
            this.tbDate.Location = new Point(20, 9);
            this.tbDate.Name = "tbDate";
            this.tbAccount.Location = new Point(280, 40);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.Size = new Size(290, 24);
            this.tbDescription.Location = new Point(20, 71);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new Size(550, 24);
            // 
            // dgvLines
            // 
            this.dgvLines.AllowUserToAddRows = false;
            this.dgvLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvLines.AutoGenerateColumns = false;
            this.dgvLines.Location = new Point(12, 103);
            this.dgvLines.Name = "dgvLines";
            this.dgvLines.ReadOnly = true;
            this.dgvLines.Size = new Size(636, 260);
            foreach (var column in new[] { ("xMatterCode", "کد کالا", 80), ("xMatterName", "نام کالا", 160), ("xDepot_Name", "انبار", 90),
                ("xAmount", "مقدار", 70), ("xUnit_Name", "واحد", 60), ("xPrice", "فی", 90), ("xPriceSum", "مبلغ", 100) })
                this.dgvLines.Columns.Add(new vshDataGridViewTextBoxColumn { Name = column.Item1, DataPropertyName = column.Item1, HeaderText = column.Item2, Width = column.Item3 });
            this.dgvLines.Columns["xAmount"].DefaultCellStyle.Format = "#,0.###";
            this.dgvLines.Columns["xPrice"].DefaultCellStyle.Format = this.dgvLines.Columns["xPriceSum"].DefaultCellStyle.Format = "#,0";
            // 
            // the totals, placed once the form has its size, as they keep to its bottom right
            // 
            this.ClientSize = new Size(660, 412);
            int x = 580;
            foreach (var total in new[] { (this.lblSum, "lblSum", "جمع :"), (this.lblDiscount, "lblDiscount", "تخفیف :"), (this.lblTax, "lblTax", "مالیات :"), (this.lblFinal, "lblFinal", "مبلغ نهایی :") })
            {
                total.Item1.Name = total.Item2;
                total.Item1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                total.Item1.Location = new Point(x - 85, 378);
                total.Item1.Size = new Size(85, 20);
                this.Controls.Add(new Label { Text = total.Item3, Location = new Point(x, 378), Size = new Size(70, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Right });
                x -= 160;
            }
            // 
            // btnWebOrder
            // 
            this.btnWebOrder.Location = new Point(20, 38);
            this.btnWebOrder.Name = "btnWebOrder";
            this.btnWebOrder.Size = new Size(200, 27);
            this.btnWebOrder.Text = "فاکتور از سفارش وب";
            this.btnWebOrder.Visible = false;
            this.btnWebOrder.Click += new System.EventHandler(this.btnWebOrder_Click);
            // 
            // frmFactor
            // 
            this.Controls.AddRange(new Control[] {
                new Label { Text = "نوع :", Location = new Point(580, 12), AutoSize = true },
                new Label { Text = "شماره :", Location = new Point(390, 12), AutoSize = true },
                new Label { Text = "تاریخ :", Location = new Point(130, 12), AutoSize = true },
                new Label { Text = "حساب :", Location = new Point(580, 43), AutoSize = true },
                new Label { Text = "شرح :", Location = new Point(580, 74), AutoSize = true },
                this.tbType, this.tbNo, this.tbDate, this.tbAccount, this.tbDescription, this.dgvLines, this.lblSum, this.lblDiscount, this.lblTax, this.lblFinal, this.btnWebOrder });
            this.Name = "frmFactor";
            this.Text = "فاکتور";
        }

        private TextBox tbType;
        private TextBox tbNo;
        private TextBox tbDate;
        private TextBox tbAccount;
        private TextBox tbDescription;
        private vshDataGridView dgvLines;
        private Label lblSum;
        private Label lblDiscount;
        private Label lblTax;
        private Label lblFinal;
        private Button btnWebOrder;
    }
}
