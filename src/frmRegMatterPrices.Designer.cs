namespace Start
{
    partial class frmRegMatterPrices
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegMatterPrices));
            this.bsMatterSellLevel = new System.Windows.Forms.BindingSource(this.components);
            this.dsRegMatterPrice1 = new Start.dsRegMatterPrice();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.chbSelectMatter = new Components.CheckBox();
            this.nuAmountRate = new Components.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.cmxHeaderCode = new Components.MultiColumnComboBox(this.components);
            this.bsMatterHeader = new System.Windows.Forms.BindingSource(this.components);
            this.btnHeader = new Components.vshRadButton();
            this.label5 = new System.Windows.Forms.Label();
            this.cmxMatterHeader = new Components.vshComboBoxPro(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmxKind = new Components.vshComboBoxPro(this.components);
            this.bsSetarchTitle = new System.Windows.Forms.BindingSource(this.components);
            this.chbRound = new Components.CheckBox();
            this.cmxPrice = new Components.vshComboBoxPro(this.components);
            this.spMatterSellLevel_ComboTableAdapter = new Start.dsRegMatterPriceTableAdapters.spMatterSellLevel_ComboTableAdapter();
            this._SearchTitle_SelectTableAdapter = new Start.dsRegMatterPriceTableAdapters._SearchTitle_SelectTableAdapter();
            this.spMatterHeader_ComboTableAdapter = new Start.dsRegMatterPriceTableAdapters.spMatterHeader_ComboTableAdapter();
            this.cmxMatter = new Accounting.SelectMatter();
            this.label2 = new System.Windows.Forms.Label();
            this.spMatterRegPriceTableAdapter = new Start.dsRegMatterPriceTableAdapters.spMatterRegPriceTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterSellLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRegMatterPrice1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAmountRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSetarchTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(2, 339);
            this.btnCancel.Size = new System.Drawing.Size(98, 30);
            this.btnCancel.Text = "انصراف (ESC)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(102, 338);
            this.btnOk.Size = new System.Drawing.Size(98, 30);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // bsMatterSellLevel
            // 
            this.bsMatterSellLevel.DataMember = "spMatterSellLevel_Combo";
            this.bsMatterSellLevel.DataSource = this.dsRegMatterPrice1;
            // 
            // dsRegMatterPrice1
            // 
            this.dsRegMatterPrice1.DataSetName = "dsRegMatterPrice";
            this.dsRegMatterPrice1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_AccTreeCoding;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // chbSelectMatter
            // 
            this.chbSelectMatter.Location = new System.Drawing.Point(329, 76);
            this.chbSelectMatter.Name = "chbSelectMatter";
            this.chbSelectMatter.Size = new System.Drawing.Size(107, 27);
            this.chbSelectMatter.TabIndex = 1000000000;
            this.chbSelectMatter.Tag = "B";
            this.chbSelectMatter.Text = "انتخاب کالا";
            this.chbSelectMatter.UseVisualStyleBackColor = true;
            this.chbSelectMatter.CheckedChanged += new System.EventHandler(this.chbRegSellPriceFromBuyPriceInMatter_CheckedChanged);
            // 
            // nuAmountRate
            // 
            this.nuAmountRate.DecimalPlaces = 1;
            this.nuAmountRate.Location = new System.Drawing.Point(269, 143);
            this.nuAmountRate.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nuAmountRate.Name = "nuAmountRate";
            this.nuAmountRate.Size = new System.Drawing.Size(68, 30);
            this.nuAmountRate.TabIndex = 1000000001;
            this.nuAmountRate.ValueChanged += new System.EventHandler(this.nuAmountRate_ValueChanged);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label19.Location = new System.Drawing.Point(246, 143);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(21, 25);
            this.label19.TabIndex = 1000000002;
            this.label19.Text = "%";
            // 
            // cmxHeaderCode
            // 
            this.cmxHeaderCode.AutoDropDown = false;
            this.cmxHeaderCode.AutoWidthDropDown = false;
            this.cmxHeaderCode.BackColor = System.Drawing.SystemColors.Window;
            this.cmxHeaderCode.Col1Widht = 120;
            this.cmxHeaderCode.DataSource = this.bsMatterHeader;
            this.cmxHeaderCode.DisplayMember = "xMatterCode";
            this.cmxHeaderCode.DisplayMember2 = "xMatterPath";
            this.cmxHeaderCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmxHeaderCode.DropDownAlignment = Components.MultiColumnComboBox.DropDownAlignments.Right;
            this.cmxHeaderCode.DropDownWidth = 400;
            this.cmxHeaderCode.FilterAddOn = null;
            this.cmxHeaderCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxHeaderCode.FormattingEnabled = true;
            this.cmxHeaderCode.InFiltering = false;
            this.cmxHeaderCode.IntegralHeight = false;
            this.cmxHeaderCode.Location = new System.Drawing.Point(217, 14);
            this.cmxHeaderCode.Margin = new System.Windows.Forms.Padding(0);
            this.cmxHeaderCode.Name = "cmxHeaderCode";
            this.cmxHeaderCode.ReadOnly = false;
            this.cmxHeaderCode.Size = new System.Drawing.Size(120, 31);
            this.cmxHeaderCode.TabIndex = 1000000060;
            this.cmxHeaderCode.Tag = "B";
            this.cmxHeaderCode.ValueMember = "x_";
            this.cmxHeaderCode.WithEmptyRow = false;
            this.cmxHeaderCode.Leave += new System.EventHandler(this.cmxHeaderCode_Leave);
            // 
            // bsMatterHeader
            // 
            this.bsMatterHeader.DataMember = "spMatterHeader_Combo";
            this.bsMatterHeader.DataSource = this.dsRegMatterPrice1;
            // 
            // btnHeader
            // 
            this.btnHeader.BackColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnHeader.buttomText = "";
            this.btnHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnHeader.Location = new System.Drawing.Point(-177, 25);
            this.btnHeader.Name = "btnHeader";
            this.btnHeader.NotChangeBakColorOnFocus = false;
            this.btnHeader.NotChangeBakColorOnLeave = false;
            this.btnHeader.Size = new System.Drawing.Size(32, 23);
            this.btnHeader.TabIndex = 1000000058;
            this.btnHeader.Text = "...";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(320, 17);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 23);
            this.label5.TabIndex = 1000000059;
            this.label5.Text = "گروه کالا:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmxMatterHeader
            // 
            this.cmxMatterHeader.AutoDropDown = false;
            this.cmxMatterHeader.BackColor = System.Drawing.SystemColors.Control;
            this.cmxMatterHeader.DataSource = this.bsMatterHeader;
            this.cmxMatterHeader.DisplayMember = "xMatterPath";
            this.cmxMatterHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxMatterHeader.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmxMatterHeader.FormattingEnabled = true;
            this.cmxMatterHeader.InFiltering = false;
            this.cmxMatterHeader.IntegralHeight = false;
            this.cmxMatterHeader.Location = new System.Drawing.Point(13, 14);
            this.cmxMatterHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmxMatterHeader.Name = "cmxMatterHeader";
            this.cmxMatterHeader.ReadOnly = true;
            this.cmxMatterHeader.Size = new System.Drawing.Size(200, 31);
            this.cmxMatterHeader.TabIndex = 1000000057;
            this.cmxMatterHeader.ValueMember = "x_";
            this.cmxMatterHeader.WithEmptyRow = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(383, 145);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 23);
            this.label1.TabIndex = 1000000061;
            this.label1.Text = "مقدار:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmxKind
            // 
            this.cmxKind.AutoDropDown = false;
            this.cmxKind.BackColor = System.Drawing.SystemColors.Window;
            this.cmxKind.DataSource = this.bsSetarchTitle;
            this.cmxKind.DisplayMember = "xTitle";
            this.cmxKind.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxKind.FormattingEnabled = true;
            this.cmxKind.InFiltering = false;
            this.cmxKind.IntegralHeight = false;
            this.cmxKind.Location = new System.Drawing.Point(47, 142);
            this.cmxKind.Margin = new System.Windows.Forms.Padding(0);
            this.cmxKind.Name = "cmxKind";
            this.cmxKind.ReadOnly = false;
            this.cmxKind.Size = new System.Drawing.Size(199, 31);
            this.cmxKind.TabIndex = 1000000062;
            this.cmxKind.Tag = "B";
            this.cmxKind.ValueMember = "xIntValue";
            this.cmxKind.WithEmptyRow = false;
            this.cmxKind.SelectedIndexChanged += new System.EventHandler(this.cmxKind_SelectedIndexChanged);
            // 
            // bsSetarchTitle
            // 
            this.bsSetarchTitle.DataMember = "_SearchTitle_Select";
            this.bsSetarchTitle.DataSource = this.dsRegMatterPrice1;
            // 
            // chbRound
            // 
            this.chbRound.Location = new System.Drawing.Point(145, 201);
            this.chbRound.Name = "chbRound";
            this.chbRound.Size = new System.Drawing.Size(192, 27);
            this.chbRound.TabIndex = 1000000063;
            this.chbRound.Tag = "B";
            this.chbRound.Text = "تبدیل دو رقم آخر به صفر";
            this.chbRound.UseVisualStyleBackColor = true;
            // 
            // cmxPrice
            // 
            this.cmxPrice.AutoDropDown = false;
            this.cmxPrice.BackColor = System.Drawing.SystemColors.Window;
            this.cmxPrice.DataSource = this.bsMatterSellLevel;
            this.cmxPrice.DisplayMember = "xMatterSellLevel_Name";
            this.cmxPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxPrice.FormattingEnabled = true;
            this.cmxPrice.InFiltering = false;
            this.cmxPrice.IntegralHeight = false;
            this.cmxPrice.Location = new System.Drawing.Point(138, 262);
            this.cmxPrice.Margin = new System.Windows.Forms.Padding(0);
            this.cmxPrice.Name = "cmxPrice";
            this.cmxPrice.ReadOnly = false;
            this.cmxPrice.Size = new System.Drawing.Size(199, 31);
            this.cmxPrice.TabIndex = 1000000064;
            this.cmxPrice.Tag = "B";
            this.cmxPrice.ValueMember = "x_";
            this.cmxPrice.WithEmptyRow = false;
            // 
            // spMatterSellLevel_ComboTableAdapter
            // 
            this.spMatterSellLevel_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // _SearchTitle_SelectTableAdapter
            // 
            this._SearchTitle_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // spMatterHeader_ComboTableAdapter
            // 
            this.spMatterHeader_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // cmxMatter
            // 
            this.cmxMatter.AllowLeftEmpty = false;
            this.cmxMatter.AutoSize = true;
            this.cmxMatter.BackColor = System.Drawing.Color.Transparent;
            this.cmxMatter.CodeListFilter = null;
            this.cmxMatter.ComboCodeWidth = 0;
            this.cmxMatter.Filter = null;
            this.cmxMatter.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxMatter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxMatter.HasExistingBindingSource = false;
            this.cmxMatter.lbAccountNameText = "";
            this.cmxMatter.lbCodeNameText = "";
            this.cmxMatter.ListType = Accounting.frmCodeListBase.CodeListType.Normal;
            this.cmxMatter.Location = new System.Drawing.Point(13, 74);
            this.cmxMatter.Margin = new System.Windows.Forms.Padding(0);
            this.cmxMatter.MatterKind = Accounting.frmMatter.MatterKind.All;
            this.cmxMatter.Name = "cmxMatter";
            this.cmxMatter.ReadOnly = false;
            this.cmxMatter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxMatter.SelectedIndex = -1;
            this.cmxMatter.SelectedItem = null;
            this.cmxMatter.SelectedValue = resources.GetObject("cmxMatter.SelectedValue");
            this.cmxMatter.Size = new System.Drawing.Size(324, 32);
            this.cmxMatter.TabIndex = 1000000065;
            this.cmxMatter.Tag = "B";
            this.cmxMatter.Visible = false;
            this.cmxMatter.xMatterHeader_ = -2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(328, 267);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 23);
            this.label2.TabIndex = 1000000066;
            this.label2.Text = "نوع مبلغ فروش:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spMatterRegPriceTableAdapter
            // 
            this.spMatterRegPriceTableAdapter.ClearBeforeFill = true;
            // 
            // frmRegMatterPrices
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(443, 375);
            this.Controls.Add(this.cmxMatter);
            this.Controls.Add(this.cmxPrice);
            this.Controls.Add(this.chbRound);
            this.Controls.Add(this.cmxKind);
            this.Controls.Add(this.cmxMatterHeader);
            this.Controls.Add(this.cmxHeaderCode);
            this.Controls.Add(this.btnHeader);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.nuAmountRate);
            this.Controls.Add(this.chbSelectMatter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmRegMatterPrices";
            this.Text = "تغییر قیمت کالا";
            this.Load += new System.EventHandler(this.frmChangePrice_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.chbSelectMatter, 0);
            this.Controls.SetChildIndex(this.nuAmountRate, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.btnHeader, 0);
            this.Controls.SetChildIndex(this.cmxHeaderCode, 0);
            this.Controls.SetChildIndex(this.cmxMatterHeader, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.cmxKind, 0);
            this.Controls.SetChildIndex(this.chbRound, 0);
            this.Controls.SetChildIndex(this.cmxPrice, 0);
            this.Controls.SetChildIndex(this.cmxMatter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterSellLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRegMatterPrice1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAmountRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSetarchTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bsMatterSellLevel;
        private Components.CheckBox chbSelectMatter;
        private Components.NumericUpDown nuAmountRate;
        private System.Windows.Forms.Label label19;
        private Components.MultiColumnComboBox cmxHeaderCode;
        private Components.vshRadButton btnHeader;
        private System.Windows.Forms.Label label5;
        private Components.vshComboBoxPro cmxMatterHeader;
        private System.Windows.Forms.Label label1;
        private Components.vshComboBoxPro cmxKind;
        private Components.CheckBox chbRound;
        private Components.vshComboBoxPro cmxPrice;
        private dsRegMatterPrice dsRegMatterPrice1;
        private Start.dsRegMatterPriceTableAdapters.spMatterSellLevel_ComboTableAdapter spMatterSellLevel_ComboTableAdapter;
        private System.Windows.Forms.BindingSource bsSetarchTitle;
        private Start.dsRegMatterPriceTableAdapters._SearchTitle_SelectTableAdapter _SearchTitle_SelectTableAdapter;
        private System.Windows.Forms.BindingSource bsMatterHeader;
        private Start.dsRegMatterPriceTableAdapters.spMatterHeader_ComboTableAdapter spMatterHeader_ComboTableAdapter;
        private Accounting.SelectMatter cmxMatter;
        private System.Windows.Forms.Label label2;
        private Start.dsRegMatterPriceTableAdapters.spMatterRegPriceTableAdapter spMatterRegPriceTableAdapter;
    }
}
