namespace Start
{
    partial class frmFactorEnumeration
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            this.dgvRequest = new Components.vshDataGridView();
            this.xDateDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xNoDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xNewNoDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xPaperNoDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xFullNameDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xDescriptionDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xSumDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xDiscountDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xTaxSumDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xFinalPriceDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.bsLetterBook = new System.Windows.Forms.BindingSource(this.components);
            this.dsFactorEnumeration = new dsFactorEnumeration();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.filterView1 = new Lib.vshFilterView();
            this.vshNavigator1 = new Lib.vshNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmxFactorType = new Components.vshComboBoxPro(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.tbDate2 = new Components.vshDateTextbox();
            this.tbDate1 = new Components.vshDateTextbox();
            this.btnEnumerate = new System.Windows.Forms.Button();
            this.btnCheckNo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnShow = new Components.vshShowButton();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.spFactorEnumeration_SelectTableAdapter = new Start.dsFactorEnumerationTableAdapters.spFactorEnumeration_SelectTableAdapter();
            this.bsFactorType = new System.Windows.Forms.BindingSource(this.components);
            this.spFactorType_ComboTableAdapter = new Start.dsFactorEnumerationTableAdapters.spFactorType_ComboTableAdapter();
            this.bsAutoNewNo = new System.Windows.Forms.BindingSource(this.components);
            this.spFactorEnumeration_AutoTableAdapter = new Start.dsFactorEnumerationTableAdapters.spFactorEnumeration_AutoTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactorEnumeration)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoNewNo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRequest
            // 
            this.dgvRequest.AllowUserToAddRows = false;
            this.dgvRequest.AllowUserToDeleteRows = false;
            this.dgvRequest.AllowUserToResizeRows = false;
            this.dgvRequest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRequest.AutoGenerateColumns = false;
            this.dgvRequest.AutoNavigateToNextControlOnLastRow = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRequest.ColumnHeadersHeight = 30;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDateDataGridViewTextBoxColumn,
            this.xNoDataGridViewTextBoxColumn,
            this.xNewNoDataGridViewTextBoxColumn,
            this.xPaperNoDataGridViewTextBoxColumn,
            this.xCodeDataGridViewTextBoxColumn,
            this.xFullNameDataGridViewTextBoxColumn,
            this.xDescriptionDataGridViewTextBoxColumn,
            this.xSumDataGridViewTextBoxColumn,
            this.xDiscountDataGridViewTextBoxColumn,
            this.xTaxSumDataGridViewTextBoxColumn,
            this.xFinalPriceDataGridViewTextBoxColumn});
            this.dgvRequest.DataSource = this.bsLetterBook;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvRequest.Location = new System.Drawing.Point(3, 78);
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.RowHeadersWidth = 20;
            this.dgvRequest.RowTemplate.Height = 26;
            this.dgvRequest.Size = new System.Drawing.Size(732, 372);
            this.dgvRequest.TabIndex = 6;
            this.dgvRequest.OnKeyEnterPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvRequest_OnKeyEnterPress);
            this.dgvRequest.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRequest_RowHeaderMouseDoubleClick);
            // 
            // xDateDataGridViewTextBoxColumn
            // 
            this.xDateDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xDateDataGridViewTextBoxColumn.DataPropertyName = "xDate";
            this.xDateDataGridViewTextBoxColumn.HeaderText = "تاریخ";
            this.xDateDataGridViewTextBoxColumn.Name = "xDateDataGridViewTextBoxColumn";
            this.xDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // xNoDataGridViewTextBoxColumn
            // 
            this.xNoDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xNoDataGridViewTextBoxColumn.DataPropertyName = "xNo";
            this.xNoDataGridViewTextBoxColumn.HeaderText = "شماره";
            this.xNoDataGridViewTextBoxColumn.Name = "xNoDataGridViewTextBoxColumn";
            this.xNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.xNoDataGridViewTextBoxColumn.Width = 60;
            // 
            // xNewNoDataGridViewTextBoxColumn
            // 
            this.xNewNoDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xNewNoDataGridViewTextBoxColumn.DataPropertyName = "xNewNo";
            this.xNewNoDataGridViewTextBoxColumn.HeaderText = "شماره جدید";
            this.xNewNoDataGridViewTextBoxColumn.Name = "xNewNoDataGridViewTextBoxColumn";
            // 
            // xPaperNoDataGridViewTextBoxColumn
            // 
            this.xPaperNoDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xPaperNoDataGridViewTextBoxColumn.DataPropertyName = "xPaperNo";
            this.xPaperNoDataGridViewTextBoxColumn.HeaderText = "قبض";
            this.xPaperNoDataGridViewTextBoxColumn.Name = "xPaperNoDataGridViewTextBoxColumn";
            this.xPaperNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.xPaperNoDataGridViewTextBoxColumn.Width = 60;
            // 
            // xCodeDataGridViewTextBoxColumn
            // 
            this.xCodeDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xCodeDataGridViewTextBoxColumn.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn.HeaderText = "کد";
            this.xCodeDataGridViewTextBoxColumn.Name = "xCodeDataGridViewTextBoxColumn";
            this.xCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.xCodeDataGridViewTextBoxColumn.Width = 80;
            // 
            // xFullNameDataGridViewTextBoxColumn
            // 
            this.xFullNameDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xFullNameDataGridViewTextBoxColumn.DataPropertyName = "xFullName";
            this.xFullNameDataGridViewTextBoxColumn.HeaderText = "نام حساب";
            this.xFullNameDataGridViewTextBoxColumn.Name = "xFullNameDataGridViewTextBoxColumn";
            this.xFullNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.xFullNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // xDescriptionDataGridViewTextBoxColumn
            // 
            this.xDescriptionDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xDescriptionDataGridViewTextBoxColumn.DataPropertyName = "xDescription";
            this.xDescriptionDataGridViewTextBoxColumn.HeaderText = "شرح";
            this.xDescriptionDataGridViewTextBoxColumn.Name = "xDescriptionDataGridViewTextBoxColumn";
            this.xDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // xSumDataGridViewTextBoxColumn
            // 
            this.xSumDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xSumDataGridViewTextBoxColumn.DataPropertyName = "xSum";
            this.xSumDataGridViewTextBoxColumn.HeaderText = "مبلغ فاکتور";
            this.xSumDataGridViewTextBoxColumn.Name = "xSumDataGridViewTextBoxColumn";
            this.xSumDataGridViewTextBoxColumn.ReadOnly = true;
            this.xSumDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xDiscountDataGridViewTextBoxColumn
            // 
            this.xDiscountDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xDiscountDataGridViewTextBoxColumn.DataPropertyName = "xDiscount";
            this.xDiscountDataGridViewTextBoxColumn.HeaderText = "تخفیف";
            this.xDiscountDataGridViewTextBoxColumn.Name = "xDiscountDataGridViewTextBoxColumn";
            this.xDiscountDataGridViewTextBoxColumn.ReadOnly = true;
            this.xDiscountDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xTaxSumDataGridViewTextBoxColumn
            // 
            this.xTaxSumDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xTaxSumDataGridViewTextBoxColumn.DataPropertyName = "xTaxSum";
            this.xTaxSumDataGridViewTextBoxColumn.HeaderText = "مالیات و عوارض";
            this.xTaxSumDataGridViewTextBoxColumn.Name = "xTaxSumDataGridViewTextBoxColumn";
            this.xTaxSumDataGridViewTextBoxColumn.ReadOnly = true;
            this.xTaxSumDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xFinalPriceDataGridViewTextBoxColumn
            // 
            this.xFinalPriceDataGridViewTextBoxColumn.CellKeyPress = (Components.CMP.CellKeyPress)0;
            this.xFinalPriceDataGridViewTextBoxColumn.DataPropertyName = "xFinalPrice";
            this.xFinalPriceDataGridViewTextBoxColumn.HeaderText = "مانده فاکتور";
            this.xFinalPriceDataGridViewTextBoxColumn.Name = "xFinalPriceDataGridViewTextBoxColumn";
            this.xFinalPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.xFinalPriceDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // bsLetterBook
            // 
            this.bsLetterBook.DataMember = "spFactorEnumeration_Select";
            this.bsLetterBook.DataSource = this.dsFactorEnumeration;
            // 
            // dsFactorEnumeration
            // 
            this.dsFactorEnumeration.DataSetName = "dsFactorEnumeration";
            this.dsFactorEnumeration.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.filterView1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.vshNavigator1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(744, 518);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // filterView1
            // 
            this.filterView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterView1.FilterColoumn = null;
            this.filterView1.FilterOperator = "LIKE";
            this.filterView1.FilterSuffixTextAnd = "";
            this.filterView1.FilterSuffixTextOR = "";
            this.filterView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterView1.Location = new System.Drawing.Point(3, 488);
            this.filterView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.filterView1.Name = "filterView1";
            this.filterView1.Navigator = this.vshNavigator1;
            this.filterView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.filterView1.Size = new System.Drawing.Size(738, 26);
            this.filterView1.TabIndex = 0;
            // 
            // vshNavigator1
            // 
            this.vshNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.vshNavigator1.AddNewItem = null;
            this.vshNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vshNavigator1.AskBeforeSave = true;
            this.vshNavigator1.AutoSize = false;
            this.vshNavigator1.BackColor = System.Drawing.SystemColors.Control;
            this.vshNavigator1.Bindingsrc = this.bsLetterBook;
            this.vshNavigator1.btnInsertIsClickedNow = false;
            this.vshNavigator1.BtnPading = 0;
            this.vshNavigator1.ButtonsDisplayStyle = (Lib.vshNavigator.NavigatorDisplayStyle)0;
            this.vshNavigator1.CanUser = canUser1;
            this.vshNavigator1.CountItemFormat = " از ";
            this.vshNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.vshNavigator1.ds = this.dsFactorEnumeration;
            this.vshNavigator1.Editable = false;
            this.vshNavigator1.EnableDelete = false;
            this.vshNavigator1.EnableEdit = false;
            this.vshNavigator1.EnableFirst = false;
            this.vshNavigator1.EnableInsert = false;
            this.vshNavigator1.EnableLast = false;
            this.vshNavigator1.EnableNext = false;
            this.vshNavigator1.EnableOnView = true;
            this.vshNavigator1.EnablePrevious = false;
            this.vshNavigator1.EnablePrint = true;
            this.vshNavigator1.EnableRefresh = false;
            this.vshNavigator1.EnableSave = false;
            this.vshNavigator1.ExportGridView = this.dgvRequest;
            this.vshNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.vshNavigator1.GridView = this.dgvRequest;
            this.vshNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.vshNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.vshNavigator1.LableMessage = "";
            this.vshNavigator1.Location = new System.Drawing.Point(0, 459);
            this.vshNavigator1.MaintblName = null;
            this.vshNavigator1.Name = "vshNavigator1";
            this.vshNavigator1.NotWorkInGrid = false;
            this.vshNavigator1.PositionItem = null;
            this.vshNavigator1.RecordFarsi = "رکورد";
            this.vshNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.vshNavigator1.ShowCount = true;
            this.vshNavigator1.ShowDelete = false;
            this.vshNavigator1.ShowEdit = true;
            this.vshNavigator1.ShowInsert = false;
            this.vshNavigator1.ShowIObuttons = (Lib.vshNavigator.ShowIOKind)0;
            this.vshNavigator1.ShowNavigationButtons = true;
            this.vshNavigator1.ShowPrint = true;
            this.vshNavigator1.ShowRefresh = false;
            this.vshNavigator1.ShowRepeat = false;
            this.vshNavigator1.ShowSave = true;
            this.vshNavigator1.ShowSearch = false;
            this.vshNavigator1.Size = new System.Drawing.Size(744, 25);
            this.vshNavigator1.Sort = "";
            this.vshNavigator1.State = (Lib.vshNavigator.NavigatorState)4;
            this.vshNavigator1.TabIndex = 999999996;
            this.vshNavigator1.Text = "bindingNavigator1";
            this.vshNavigator1.OnView += new System.EventHandler(this.vshNavigator1_OnView);
            this.vshNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_BeforeSave);
            this.vshNavigator1.AfterEditableChange += new System.EventHandler(this.vshNavigator1_AfterEditableChange);
            this.vshNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_OnViewReport);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmxFactorType);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.tbDate2);
            this.panel1.Controls.Add(this.tbDate1);
            this.panel1.Controls.Add(this.btnEnumerate);
            this.panel1.Controls.Add(this.btnCheckNo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.dgvRequest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 453);
            this.panel1.TabIndex = 0;
            // 
            // cmxFactorType
            // 
            this.cmxFactorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxFactorType.AutoDropDown = false;
            this.cmxFactorType.BackColor = System.Drawing.SystemColors.Window;
            this.cmxFactorType.DataSource = this.bsFactorType;
            this.cmxFactorType.DisplayMember = "xFactorType_Name";
            this.cmxFactorType.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxFactorType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxFactorType.FormattingEnabled = true;
            this.cmxFactorType.InFiltering = false;
            this.cmxFactorType.IntegralHeight = false;
            this.cmxFactorType.Location = new System.Drawing.Point(336, 11);
            this.cmxFactorType.Name = "cmxFactorType";
            this.cmxFactorType.ReadOnly = false;
            this.cmxFactorType.Size = new System.Drawing.Size(130, 28);
            this.cmxFactorType.TabIndex = 1000000051;
            this.cmxFactorType.ValueMember = "x_";
            this.cmxFactorType.WithEmptyRow = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label12.Location = new System.Drawing.Point(472, 11);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(73, 28);
            this.label12.TabIndex = 1000000052;
            this.label12.Text = "نوع فاکتور:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate2
            // 
            this.tbDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate2.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate2.ForeColor = System.Drawing.Color.White;
            this.tbDate2.Location = new System.Drawing.Point(564, 44);
            this.tbDate2.Name = "tbDate2";
            this.tbDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate2.Size = new System.Drawing.Size(103, 28);
            this.tbDate2.TabIndex = 1;
            this.tbDate2.Tag = 9999;
            this.tbDate2.Text = "0001/01/01";
            this.tbDate2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbDate2.TextChanged += new System.EventHandler(this.ClearDetails);
            // 
            // tbDate1
            // 
            this.tbDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate1.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate1.ForeColor = System.Drawing.Color.White;
            this.tbDate1.Location = new System.Drawing.Point(564, 11);
            this.tbDate1.Name = "tbDate1";
            this.tbDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate1.Size = new System.Drawing.Size(103, 28);
            this.tbDate1.TabIndex = 0;
            this.tbDate1.Tag = 9999;
            this.tbDate1.Text = "0001/01/01";
            this.tbDate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbDate1.TextChanged += new System.EventHandler(this.ClearDetails);
            // 
            // btnEnumerate
            // 
            this.btnEnumerate.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEnumerate.Location = new System.Drawing.Point(184, 10);
            this.btnEnumerate.Name = "btnEnumerate";
            this.btnEnumerate.Size = new System.Drawing.Size(84, 61);
            this.btnEnumerate.TabIndex = 1000000013;
            this.btnEnumerate.Text = "شماره‌گزاری خودکار";
            this.btnEnumerate.UseVisualStyleBackColor = true;
            this.btnEnumerate.Click += new System.EventHandler(this.btnEnumerate_Click);
            // 
            // btnCheckNo
            // 
            this.btnCheckNo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCheckNo.Location = new System.Drawing.Point(93, 9);
            this.btnCheckNo.Name = "btnCheckNo";
            this.btnCheckNo.Size = new System.Drawing.Size(84, 61);
            this.btnCheckNo.TabIndex = 1000000012;
            this.btnCheckNo.Text = "بررسی شماره‌ها";
            this.btnCheckNo.UseVisualStyleBackColor = true;
            this.btnCheckNo.Click += new System.EventHandler(this.btnCheckNo_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label2.Location = new System.Drawing.Point(666, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 26);
            this.label2.TabIndex = 1000000011;
            this.label2.Text = "تا تاریخ :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(666, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 28);
            this.label1.TabIndex = 1000000010;
            this.label1.Text = "از تاریخ :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShow
            // 
            this.btnShow.BackColorCustom = System.Drawing.SystemColors.ButtonFace;
            this.btnShow.BorderColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
            this.btnShow.buttomText = "";
            this.btnShow.Font = new System.Drawing.Font("B Yekan", 10F);
            this.btnShow.ForeColorCustom = System.Drawing.Color.Black;
            this.btnShow.Location = new System.Drawing.Point(3, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.NotChangeBakColorOnFocus = false;
            this.btnShow.NotChangeBakColorOnLeave = false;
            this.btnShow.Size = new System.Drawing.Size(84, 61);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_Accounting;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // spFactorEnumeration_SelectTableAdapter
            // 
            this.spFactorEnumeration_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // bsFactorType
            // 
            this.bsFactorType.DataMember = "spFactorType_Combo";
            this.bsFactorType.DataSource = this.dsFactorEnumeration;
            // 
            // spFactorType_ComboTableAdapter
            // 
            this.spFactorType_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // bsAutoNewNo
            // 
            this.bsAutoNewNo.DataMember = "spFactorEnumeration_Auto";
            this.bsAutoNewNo.DataSource = this.dsFactorEnumeration;
            // 
            // spFactorEnumeration_AutoTableAdapter
            // 
            this.spFactorEnumeration_AutoTableAdapter.ClearBeforeFill = true;
            // 
            // frmFactorEnumeration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(744, 518);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmFactorEnumeration";
            this.Navigator = this.vshNavigator1;
            this.ShowButton = this.btnShow;
            this.Tag = "frmFactorEnumeration";
            this.Text = "مرتب سازی شماره فاکتور";
            this.Load += new System.EventHandler(this.frmUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactorEnumeration)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoNewNo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bsLetterBook;
        private Components.vshDataGridView dgvRequest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Components.vshDateTextbox tbDate2;
        private Components.vshDateTextbox tbDate1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private Lib.vshFilterView filterView1;
        private Components.vshShowButton btnShow;
        private Lib.vshNavigator vshNavigator1;
        private System.Windows.Forms.Button btnEnumerate;
        private Components.vshComboBoxPro cmxFactorType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnCheckNo;
        private dsFactorEnumeration dsFactorEnumeration;
        private Start.dsFactorEnumerationTableAdapters.spFactorEnumeration_SelectTableAdapter spFactorEnumeration_SelectTableAdapter;
        private Components.vshDataGridViewTextBoxColumn xDateDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xNoDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xNewNoDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xPaperNoDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xFullNameDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xDescriptionDataGridViewTextBoxColumn;
        private Components.MslDataGridViewPriceTextBoxColumn xSumDataGridViewTextBoxColumn;
        private Components.MslDataGridViewPriceTextBoxColumn xDiscountDataGridViewTextBoxColumn;
        private Components.MslDataGridViewPriceTextBoxColumn xTaxSumDataGridViewTextBoxColumn;
        private Components.MslDataGridViewPriceTextBoxColumn xFinalPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsFactorType;
        private Start.dsFactorEnumerationTableAdapters.spFactorType_ComboTableAdapter spFactorType_ComboTableAdapter;
        private System.Windows.Forms.BindingSource bsAutoNewNo;
        private Start.dsFactorEnumerationTableAdapters.spFactorEnumeration_AutoTableAdapter spFactorEnumeration_AutoTableAdapter;
    }
}
