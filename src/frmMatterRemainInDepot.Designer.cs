namespace Start {
    partial class frmMatterRemainInDepot {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser resources = new Lib.Permission.CanUser();
            System.ComponentModel.ComponentResourceManager resources1 = new System.ComponentModel.ComponentResourceManager(typeof(frmMatterRemainInDepot));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.vshNavigator1 = new Lib.vshNavigator();
            this.dataGridView1 = new Components.vshDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bsPaymentDetails = new System.Windows.Forms.BindingSource(this.components);
            this.dsMatterList = new Start.dsMatterList();
            this.spMatterListWithDepotTableAdapter = new Start.dsMatterListTableAdapters.spMatterListWithDepotTableAdapter();
            this.xDepotNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMatterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xConditionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCountRemainDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xAmountRemainDataGridViewTextBoxColumn = new Components.vshDataGridViewTextBoxColumn();
            this.xPriceRemainDataGridViewTextBoxColumn = new Components.vshDataGridViewPriceTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPaymentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMatterList)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Azure;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.vshNavigator1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(635, 397);
            this.tableLayoutPanel1.TabIndex = 0;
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
            this.vshNavigator1.Bindingsrc = this.bsPaymentDetails;
            this.vshNavigator1.btnInsertIsClickedNow = false;
            this.vshNavigator1.BtnPading = 0;
            this.vshNavigator1.ButtonsDisplayStyle = Lib.vshNavigator.NavigatorDisplayStyle.Questions;
            this.vshNavigator1.CanUser = resources;
            this.vshNavigator1.CountItemFormat = " از ";
            this.vshNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.vshNavigator1.Editable = false;
            this.vshNavigator1.EnableDelete = false;
            this.vshNavigator1.EnableEdit = true;
            this.vshNavigator1.EnableFirst = true;
            this.vshNavigator1.EnableInsert = false;
            this.vshNavigator1.EnableLast = true;
            this.vshNavigator1.EnableNext = true;
            this.vshNavigator1.EnableOnView = false;
            this.vshNavigator1.EnablePrevious = true;
            this.vshNavigator1.EnablePrint = true;
            this.vshNavigator1.EnableRefresh = false;
            this.vshNavigator1.EnableSave = false;
            this.vshNavigator1.ExportGridView = this.dataGridView1;
            this.vshNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.vshNavigator1.GridView = this.dataGridView1;
            this.vshNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.vshNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.vshNavigator1.LableMessage = "";
            this.vshNavigator1.Location = new System.Drawing.Point(0, 356);
            this.vshNavigator1.Name = "vshNavigator1";
            this.vshNavigator1.NotWorkInGrid = false;
            this.vshNavigator1.PositionItem = null;
            this.vshNavigator1.RecordFarsi = "رکورد";
            this.vshNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.vshNavigator1.ShowCount = false;
            this.vshNavigator1.ShowDelete = false;
            this.vshNavigator1.ShowEdit = false;
            this.vshNavigator1.ShowInsert = false;
            this.vshNavigator1.ShowIObuttons = Lib.vshNavigator.ShowIOKind.Both;
            this.vshNavigator1.ShowNavigationButtons = true;
            this.vshNavigator1.ShowPrint = true;
            this.vshNavigator1.ShowRefresh = false;
            this.vshNavigator1.ShowRepeat = false;
            this.vshNavigator1.ShowSave = false;
            this.vshNavigator1.ShowSearch = false;
            this.vshNavigator1.Size = new System.Drawing.Size(635, 41);
            this.vshNavigator1.Sort = "";
            this.vshNavigator1.State = Lib.vshNavigator.NavigatorState.View;
            this.vshNavigator1.TabIndex = 999999996;
            this.vshNavigator1.Text = "bindingNavigator1";
            this.vshNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_BeforeEditableChange);
            this.vshNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_OnViewReport);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoNavigateToNextControlOnLastRow = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDepotNameDataGridViewTextBoxColumn,
            this.xMatterNameDataGridViewTextBoxColumn,
            this.xConditionDataGridViewTextBoxColumn,
            this.xCountRemainDataGridViewTextBoxColumn,
            this.xAmountRemainDataGridViewTextBoxColumn,
            this.xPriceRemainDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.bsPaymentDetails;
            this.dataGridView1.DeSelectAfterLostFocus = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.NextControl = null;
            this.dataGridView1.PerControl = null;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 30;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("B Koodak", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 26;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(629, 350);
            this.dataGridView1.TabIndex = 10000054;
            this.dataGridView1.OnKeyEnterPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyEnterPress);
            this.dataGridView1.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyPlusPress);
            this.dataGridView1.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 350);
            this.panel1.TabIndex = 0;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_AccTreeCoding;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources1.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bsPaymentDetails
            // 
            this.bsPaymentDetails.DataMember = "spMatterListWithDepot";
            this.bsPaymentDetails.DataSource = this.dsMatterList;
            // 
            // dsMatterList
            // 
            this.dsMatterList.DataSetName = "dsMatterList";
            this.dsMatterList.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // spMatterListWithDepotTableAdapter
            // 
            this.spMatterListWithDepotTableAdapter.ClearBeforeFill = true;
            // 
            // xDepotNameDataGridViewTextBoxColumn
            // 
            this.xDepotNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.xDepotNameDataGridViewTextBoxColumn.DataPropertyName = "xDepot_Name";
            this.xDepotNameDataGridViewTextBoxColumn.HeaderText = "نام انبار";
            this.xDepotNameDataGridViewTextBoxColumn.Name = "xDepotNameDataGridViewTextBoxColumn";
            // 
            // xMatterNameDataGridViewTextBoxColumn
            // 
            this.xMatterNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xMatterNameDataGridViewTextBoxColumn.DataPropertyName = "xMatterName";
            this.xMatterNameDataGridViewTextBoxColumn.HeaderText = "نام کالا";
            this.xMatterNameDataGridViewTextBoxColumn.Name = "xMatterNameDataGridViewTextBoxColumn";
            this.xMatterNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // xConditionDataGridViewTextBoxColumn
            // 
            this.xConditionDataGridViewTextBoxColumn.DataPropertyName = "xCondition";
            this.xConditionDataGridViewTextBoxColumn.HeaderText = "وضعیت";
            this.xConditionDataGridViewTextBoxColumn.Name = "xConditionDataGridViewTextBoxColumn";
            this.xConditionDataGridViewTextBoxColumn.Width = 50;
            // 
            // xCountRemainDataGridViewTextBoxColumn
            // 
            this.xCountRemainDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xCountRemainDataGridViewTextBoxColumn.DataPropertyName = "xCountRemain";
            this.xCountRemainDataGridViewTextBoxColumn.HeaderText = "مانده تعدادی";
            this.xCountRemainDataGridViewTextBoxColumn.Name = "xCountRemainDataGridViewTextBoxColumn";
            this.xCountRemainDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCountRemainDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCountRemainDataGridViewTextBoxColumn.Width = 70;
            // 
            // xAmountRemainDataGridViewTextBoxColumn
            // 
            this.xAmountRemainDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xAmountRemainDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xAmountRemainDataGridViewTextBoxColumn.DataPropertyName = "xAmountRemain";
            this.xAmountRemainDataGridViewTextBoxColumn.HeaderText = "مانده مقداری";
            this.xAmountRemainDataGridViewTextBoxColumn.Name = "xAmountRemainDataGridViewTextBoxColumn";
            this.xAmountRemainDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xAmountRemainDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xPriceRemainDataGridViewTextBoxColumn
            // 
            this.xPriceRemainDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xPriceRemainDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xPriceRemainDataGridViewTextBoxColumn.DataPropertyName = "xPriceRemain";
            this.xPriceRemainDataGridViewTextBoxColumn.HeaderText = "مانده ریالی";
            this.xPriceRemainDataGridViewTextBoxColumn.Name = "xPriceRemainDataGridViewTextBoxColumn";
            this.xPriceRemainDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceRemainDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // frmMatterRemainInDepot
            // 
            this.AllowMaximize = false;
            this.AllowSetStyle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CheckSecurity = false;
            this.ClientSize = new System.Drawing.Size(635, 397);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmMatterRemainInDepot";
            this.Navigator = this.vshNavigator1;
            this.Tag = "frmMatterRemainInDepot";
            this.Text = "موجودی کالا به تفکیک انبار";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsPaymentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMatterList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private Components.vshDataGridView dataGridView1;
        private System.Windows.Forms.BindingSource bsPaymentDetails;
        private System.Windows.Forms.ImageList imageList1;
        private Lib.vshNavigator vshNavigator1;
        private dsMatterList dsMatterList;
        private Start.dsMatterListTableAdapters.spMatterListWithDepotTableAdapter spMatterListWithDepotTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDepotNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMatterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xConditionDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xCountRemainDataGridViewTextBoxColumn;
        private Components.vshDataGridViewTextBoxColumn xAmountRemainDataGridViewTextBoxColumn;
        private Components.vshDataGridViewPriceTextBoxColumn xPriceRemainDataGridViewTextBoxColumn;
    }
}
