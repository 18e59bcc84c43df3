namespace Start
{
    using Lib;
    using Lib.Permission;
    using Components;
    partial class frmArticleListNotValid
    {
        System.ComponentModel.IContainer components = null;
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
            Lib.Permission.CanUser canUser2 = new Lib.Permission.CanUser();
            this.dgvRequest = new Components.vshDataGridView();
            this.xNoDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xTempNoDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xDateDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xArticleKindNameDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xCommentsDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xDebitDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xCreditDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xDifferDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.bsLetterBook = new System.Windows.Forms.BindingSource(this.components);
            this.dsArticleListNotValid = new Start.dsArticleListNotValid();
            this.xCenterDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.filterView1 = new Lib.vshFilterView();
            this.vshNavigator1 = new Lib.vshNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vshShowButton1 = new Components.vshShowButton();
            this.tbDate2 = new Components.vshDateTextbox();
            this.tbDate1 = new Components.vshDateTextbox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnShow = new Components.vshShowButton();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.spArticleListNotValidTableAdapter = new Start.dsArticleListNotValidTableAdapters.spArticleListNotValidTableAdapter();
            this.sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.btnRepairArticle = new Components.vshShowButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsArticleListNotValid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshShowButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRepairArticle)).BeginInit();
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
            this.dgvRequest.AutoSizeHeight = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRequest.ColumnHeadersHeight = 30;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xNoDataGridViewTextBoxColumn,
            this.xTempNoDataGridViewTextBoxColumn,
            this.xDateDataGridViewTextBoxColumn,
            this.xArticleKindNameDataGridViewTextBoxColumn,
            this.xCommentsDataGridViewTextBoxColumn,
            this.xDebitDataGridViewTextBoxColumn,
            this.xCreditDataGridViewTextBoxColumn,
            this.xDifferDataGridViewTextBoxColumn});
            this.dgvRequest.DataSource = this.bsLetterBook;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvRequest.Location = new System.Drawing.Point(3, 74);
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.RowHeadersWidth = 40;
            this.dgvRequest.RowTemplate.Height = 26;
            this.dgvRequest.Size = new System.Drawing.Size(732, 376);
            this.dgvRequest.TabIndex = 6;
            this.dgvRequest.OnKeyEnterPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvRequest_OnKeyEnterPress);
            this.dgvRequest.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRequest_RowHeaderMouseDoubleClick);
            // 
            // xNoDataGridViewTextBoxColumn
            // 
            this.xNoDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xNoDataGridViewTextBoxColumn.DataPropertyName = "xNo";
            this.xNoDataGridViewTextBoxColumn.HeaderText = "شماره";
            this.xNoDataGridViewTextBoxColumn.Name = "xNoDataGridViewTextBoxColumn";
            // 
            // xTempNoDataGridViewTextBoxColumn
            // 
            this.xTempNoDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xTempNoDataGridViewTextBoxColumn.DataPropertyName = "xTempNo";
            this.xTempNoDataGridViewTextBoxColumn.HeaderText = "ش موقت";
            this.xTempNoDataGridViewTextBoxColumn.Name = "xTempNoDataGridViewTextBoxColumn";
            // 
            // xDateDataGridViewTextBoxColumn
            // 
            this.xDateDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xDateDataGridViewTextBoxColumn.DataPropertyName = "xDate";
            this.xDateDataGridViewTextBoxColumn.HeaderText = "تاریخ";
            this.xDateDataGridViewTextBoxColumn.Name = "xDateDataGridViewTextBoxColumn";
            // 
            // xArticleKindNameDataGridViewTextBoxColumn
            // 
            this.xArticleKindNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xArticleKindNameDataGridViewTextBoxColumn.DataPropertyName = "xArticleKind_Name";
            this.xArticleKindNameDataGridViewTextBoxColumn.HeaderText = "نوع سند";
            this.xArticleKindNameDataGridViewTextBoxColumn.Name = "xArticleKindNameDataGridViewTextBoxColumn";
            // 
            // xCommentsDataGridViewTextBoxColumn
            // 
            this.xCommentsDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xCommentsDataGridViewTextBoxColumn.DataPropertyName = "xComments";
            this.xCommentsDataGridViewTextBoxColumn.HeaderText = "شرح";
            this.xCommentsDataGridViewTextBoxColumn.Name = "xCommentsDataGridViewTextBoxColumn";
            // 
            // xDebitDataGridViewTextBoxColumn
            // 
            this.xDebitDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xDebitDataGridViewTextBoxColumn.DataPropertyName = "xDebit";
            this.xDebitDataGridViewTextBoxColumn.HeaderText = "بدهکار";
            this.xDebitDataGridViewTextBoxColumn.Name = "xDebitDataGridViewTextBoxColumn";
            this.xDebitDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDebitDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xDebitDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xCreditDataGridViewTextBoxColumn
            // 
            this.xCreditDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xCreditDataGridViewTextBoxColumn.DataPropertyName = "xCredit";
            this.xCreditDataGridViewTextBoxColumn.HeaderText = "بستانکار";
            this.xCreditDataGridViewTextBoxColumn.Name = "xCreditDataGridViewTextBoxColumn";
            this.xCreditDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCreditDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCreditDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xDifferDataGridViewTextBoxColumn
            // 
            this.xDifferDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xDifferDataGridViewTextBoxColumn.DataPropertyName = "xDiffer";
            this.xDifferDataGridViewTextBoxColumn.HeaderText = "مغایرت";
            this.xDifferDataGridViewTextBoxColumn.Name = "xDifferDataGridViewTextBoxColumn";
            this.xDifferDataGridViewTextBoxColumn.ReadOnly = true;
            this.xDifferDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDifferDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xDifferDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // bsLetterBook
            // 
            this.bsLetterBook.DataMember = "spArticleListNotValid";
            this.bsLetterBook.DataSource = this.dsArticleListNotValid;
            // 
            // dsArticleListNotValid
            // 
            this.dsArticleListNotValid.DataSetName = "dsArticleListNotValid";
            this.dsArticleListNotValid.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xCenterDataGridViewTextBoxColumn
            // 
            this.xCenterDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.CalClick;
            this.xCenterDataGridViewTextBoxColumn.DataPropertyName = "xCenter_";
            this.xCenterDataGridViewTextBoxColumn.HeaderText = "xCenter_";
            this.xCenterDataGridViewTextBoxColumn.Name = "xCenterDataGridViewTextBoxColumn";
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
            this.filterView1.Navigator = null;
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
            this.vshNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.vshNavigator1.AutoSize = false;
            this.vshNavigator1.BackColor = System.Drawing.SystemColors.Control;
            this.vshNavigator1.Bindingsrc = this.bsLetterBook;
            this.vshNavigator1.btnInsertIsClickedNow = false;
            this.vshNavigator1.BtnPading = 0;
            this.vshNavigator1.ButtonsDisplayStyle = Lib.vshNavigator.NavigatorDisplayStyle.TextOnly;
            this.vshNavigator1.CanUser = canUser2;
            this.vshNavigator1.CheckBeforeArticlePermission = false;
            this.vshNavigator1.CheckDeleteLastArticle = null;
            this.vshNavigator1.CountItemFormat = " از ";
            this.vshNavigator1.Dock = System.Windows.Forms.DockStyle.None;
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
            this.vshNavigator1.ExportFilePath = null;
            this.vshNavigator1.ExportGridView = this.dgvRequest;
            this.vshNavigator1.ExportKindFormat = Lib.vshNavigator.ExportKind.PDF;
            this.vshNavigator1.ExportRadGridView = null;
            this.vshNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.vshNavigator1.GridView = this.dgvRequest;
            this.vshNavigator1.GridViewIsReadOnly = false;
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
            this.vshNavigator1.SelectPrintKey = null;
            this.vshNavigator1.ShowCount = true;
            this.vshNavigator1.ShowDelete = false;
            this.vshNavigator1.ShowEdit = true;
            this.vshNavigator1.ShowInsert = false;
            this.vshNavigator1.ShowIObuttons = Lib.vshNavigator.ShowIOKind.Show_None;
            this.vshNavigator1.ShowNavigationButtons = true;
            this.vshNavigator1.ShowPrint = true;
            this.vshNavigator1.ShowRefresh = true;
            this.vshNavigator1.ShowRepeat = false;
            this.vshNavigator1.ShowSave = true;
            this.vshNavigator1.ShowSearch = false;
            this.vshNavigator1.Size = new System.Drawing.Size(744, 25);
            this.vshNavigator1.Sort = "";
            this.vshNavigator1.State = Lib.vshNavigator.NavigatorState.Display;
            this.vshNavigator1.TabIndex = 999999996;
            this.vshNavigator1.Text = "bindingNavigator1";
            this.vshNavigator1.OnView += new System.EventHandler(this.vshNavigator1_OnView);
            this.vshNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_BeforeSave);
            this.vshNavigator1.AfterEditableChange += new System.EventHandler(this.vshNavigator1_AfterEditableChange);
            this.vshNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_OnViewReport);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRepairArticle);
            this.panel1.Controls.Add(this.vshShowButton1);
            this.panel1.Controls.Add(this.tbDate2);
            this.panel1.Controls.Add(this.tbDate1);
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
            // vshShowButton1
            // 
            this.vshShowButton1.BackColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.vshShowButton1.BorderColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
            this.vshShowButton1.buttomText = "";
            this.vshShowButton1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.vshShowButton1.ForeColorCustom = System.Drawing.Color.DarkRed;
            this.vshShowButton1.Location = new System.Drawing.Point(93, 9);
            this.vshShowButton1.Name = "vshShowButton1";
            this.vshShowButton1.NotChangeBakColorOnFocus = false;
            this.vshShowButton1.NotChangeBakColorOnLeave = false;
            this.vshShowButton1.Size = new System.Drawing.Size(90, 61);
            this.vshShowButton1.TabIndex = 6;
            this.vshShowButton1.Text = "حذف اسناد خالی";
            this.vshShowButton1.Click += new System.EventHandler(this.vshShowButton1_Click);
            // 
            // tbDate2
            // 
            this.tbDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate2.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate2.ForeColor = System.Drawing.Color.Black;
            this.tbDate2.Location = new System.Drawing.Point(564, 42);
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
            this.tbDate1.ForeColor = System.Drawing.Color.Black;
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
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label2.Location = new System.Drawing.Point(666, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 26);
            this.label2.TabIndex = 1000000011;
            this.label2.Text = "تا تاریخ :";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(666, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 26);
            this.label1.TabIndex = 1000000010;
            this.label1.Text = "از تاریخ :";
            // 
            // btnShow
            // 
            this.btnShow.BackColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnShow.BorderColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
            this.btnShow.buttomText = "";
            this.btnShow.Font = new System.Drawing.Font("B Yekan", 10F);
            this.btnShow.ForeColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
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
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_AccountingPro;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // spArticleListNotValidTableAdapter
            // 
            this.spArticleListNotValidTableAdapter.ClearBeforeFill = true;
            // 
            // sqlDataAdapter1
            // 
            this.sqlDataAdapter1.SelectCommand = this.sqlCommand1;
            this.sqlDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spArticleListNotValid", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xNo", "xNo"),
                        new System.Data.Common.DataColumnMapping("xTempNo", "xTempNo"),
                        new System.Data.Common.DataColumnMapping("xDate", "xDate"),
                        new System.Data.Common.DataColumnMapping("xArticleKind_Name", "xArticleKind_Name"),
                        new System.Data.Common.DataColumnMapping("xComments", "xComments"),
                        new System.Data.Common.DataColumnMapping("xArticleState", "xArticleState"),
                        new System.Data.Common.DataColumnMapping("xDebit", "xDebit"),
                        new System.Data.Common.DataColumnMapping("xCredit", "xCredit"),
                        new System.Data.Common.DataColumnMapping("xDiffer", "xDiffer")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spArticleListNotValid";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xDate1", System.Data.SqlDbType.Char, 10),
            new System.Data.SqlClient.SqlParameter("@xDate2", System.Data.SqlDbType.Char, 10)});
            // 
            // btnRepairArticle
            // 
            this.btnRepairArticle.BackColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnRepairArticle.BorderColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
            this.btnRepairArticle.buttomText = "";
            this.btnRepairArticle.Font = new System.Drawing.Font("B Yekan", 10F);
            this.btnRepairArticle.ForeColorCustom = System.Drawing.Color.DarkRed;
            this.btnRepairArticle.Location = new System.Drawing.Point(189, 9);
            this.btnRepairArticle.Name = "btnRepairArticle";
            this.btnRepairArticle.NotChangeBakColorOnFocus = false;
            this.btnRepairArticle.NotChangeBakColorOnLeave = false;
            this.btnRepairArticle.Size = new System.Drawing.Size(105, 61);
            this.btnRepairArticle.TabIndex = 7;
            this.btnRepairArticle.Text = "اصلاح اسناد خودکار";
            this.btnRepairArticle.Click += new System.EventHandler(this.btnRepairArticle_Click);
            // 
            // frmArticleListNotValid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(744, 518);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmArticleListNotValid";
            this.Navigator = this.vshNavigator1;
            this.ShowButton = this.btnShow;
            this.Tag = "frmArticleListNotValid";
            this.Text = "فهرست اسناد ناقص";
            this.Load += new System.EventHandler(this.frmUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsArticleListNotValid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshShowButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRepairArticle)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private vshDataGridView dgvRequest;
        private System.Windows.Forms.BindingSource bsLetterBook;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private vshDateTextbox tbDate2;
        private vshDateTextbox tbDate1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private vshFilterView filterView1;
        private vshShowButton btnShow;
        private vshNavigator vshNavigator1;
        private vshDataGridViewTextBoxColumn xCenterDataGridViewTextBoxColumn;
        private dsArticleListNotValid dsArticleListNotValid;
        private Start.dsArticleListNotValidTableAdapters.spArticleListNotValidTableAdapter spArticleListNotValidTableAdapter;
        private vshDataGridViewTextBoxColumn xNoDataGridViewTextBoxColumn;
        private vshDataGridViewTextBoxColumn xTempNoDataGridViewTextBoxColumn;
        private vshDataGridViewTextBoxColumn xDateDataGridViewTextBoxColumn;
        private vshDataGridViewTextBoxColumn xArticleKindNameDataGridViewTextBoxColumn;
        private vshDataGridViewTextBoxColumn xCommentsDataGridViewTextBoxColumn;
        private MslDataGridViewPriceTextBoxColumn xDebitDataGridViewTextBoxColumn;
        private MslDataGridViewPriceTextBoxColumn xCreditDataGridViewTextBoxColumn;
        private MslDataGridViewPriceTextBoxColumn xDifferDataGridViewTextBoxColumn;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapter1;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private Components.vshShowButton vshShowButton1;
        private Components.vshShowButton btnRepairArticle;
    }


}
