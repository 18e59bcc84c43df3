namespace Start
{
    using System;
    using Lib;
    using Components;
    partial class ProcessLsitViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new Components.CollapsiblePanel();
            this.dgvRequest = new Components.vshDataGridView();
            this.bsDetails = new System.Windows.Forms.BindingSource(this.components);
            this.dsProcessReport1 = new Start.dsProcessReport();
            this.label1 = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.spProcessLinked_SelectTableAdapter = new Start.dsProcessReportTableAdapters.spProcessLinked_SelectTableAdapter();
            this.spProcessReport_SelectTableAdapter = new Start.dsProcessReportTableAdapters.spProcessReport_SelectTableAdapter();
            this.xFactorInfoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMatterCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMatterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDepot_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xAmountRem = new Components.vshDataGridViewTextBoxColumn();
            this.xUnitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xPriceSumDataGridViewTextBoxColumn = new Components.MslDataGridViewPriceTextBoxColumn();
            this.xPureMatterProperties = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProcessReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvRequest, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(659, 200);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(512, 3);
            this.panel1.Name = "panel1";
            this.panel1.OwnerBoundsCache = new System.Drawing.Rectangle(512, 3, 144, 195);
            this.panel1.PanelContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(120)))), ((int)(((byte)(188)))));
            this.panel1.PanelContainer.Size = new System.Drawing.Size(142, 195);
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            this.panel1.ShowHeaderLine = false;
            this.panel1.Size = new System.Drawing.Size(144, 220);
            this.panel1.TabIndex = 0;
            // 
            // dgvRequest
            // 
            this.dgvRequest.AllowUserToAddRows = false;
            this.dgvRequest.AllowUserToDeleteRows = false;
            this.dgvRequest.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.dgvRequest.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRequest.AutoGenerateColumns = false;
            this.dgvRequest.AutoNavigateToNextControlOnLastRow = false;
            this.dgvRequest.AutoSizeHeight = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRequest.ColumnHeadersHeight = 30;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xFactorInfoDataGridViewTextBoxColumn,
            this.xFullName,
            this.xMatterCodeDataGridViewTextBoxColumn,
            this.xMatterNameDataGridViewTextBoxColumn,
            this.xDepot_Name,
            this.xAmountRem,
            this.xUnitNameDataGridViewTextBoxColumn,
            this.xPriceDataGridViewTextBoxColumn,
            this.xPriceSumDataGridViewTextBoxColumn,
            this.xPureMatterProperties});
            this.dgvRequest.DataSource = this.bsDetails;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Location = new System.Drawing.Point(3, 28);
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.RowHeadersWidth = 20;
            this.dgvRequest.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRequest.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRequest.RowTemplate.Height = 26;
            this.dgvRequest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRequest.Size = new System.Drawing.Size(503, 195);
            this.dgvRequest.TabIndex = 3;
            this.dgvRequest.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRequest_RowHeaderMouseDoubleClick);
            // 
            // bsDetails
            // 
            this.bsDetails.DataMember = "spProcessReport_Select";
            this.bsDetails.DataSource = this.dsProcessReport1;
            this.bsDetails.CurrentChanged += new System.EventHandler(this.bsDetails_CurrentChanged);
            // 
            // dsProcessReport1
            // 
            this.dsProcessReport1.DataSetName = "dsProcessReport";
            this.dsProcessReport1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("B Titr", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(509, 25);
            this.label1.TabIndex = 4;
            this.label1.Tag = "B";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "spProcessLinked_Select";
            this.bindingSource1.DataSource = this.dsProcessReport1;
            // 
            // spProcessLinked_SelectTableAdapter
            // 
            this.spProcessLinked_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // spProcessReport_SelectTableAdapter
            // 
            this.spProcessReport_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // xFactorInfoDataGridViewTextBoxColumn
            // 
            this.xFactorInfoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xFactorInfoDataGridViewTextBoxColumn.DataPropertyName = "xFactorInfo";
            this.xFactorInfoDataGridViewTextBoxColumn.HeaderText = "فاکتور";
            this.xFactorInfoDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.xFactorInfoDataGridViewTextBoxColumn.Name = "xFactorInfoDataGridViewTextBoxColumn";
            this.xFactorInfoDataGridViewTextBoxColumn.ReadOnly = true;
            this.xFactorInfoDataGridViewTextBoxColumn.Width = 130;
            // 
            // xFullName
            // 
            this.xFullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xFullName.DataPropertyName = "xFullName";
            this.xFullName.HeaderText = "مشتری";
            this.xFullName.MinimumWidth = 100;
            this.xFullName.Name = "xFullName";
            this.xFullName.ReadOnly = true;
            // 
            // xMatterCodeDataGridViewTextBoxColumn
            // 
            this.xMatterCodeDataGridViewTextBoxColumn.DataPropertyName = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.HeaderText = "کد کالا";
            this.xMatterCodeDataGridViewTextBoxColumn.Name = "xMatterCodeDataGridViewTextBoxColumn";
            this.xMatterCodeDataGridViewTextBoxColumn.Width = 100;
            // 
            // xMatterNameDataGridViewTextBoxColumn
            // 
            this.xMatterNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xMatterNameDataGridViewTextBoxColumn.DataPropertyName = "xMatterName";
            this.xMatterNameDataGridViewTextBoxColumn.HeaderText = "نام کالا";
            this.xMatterNameDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.xMatterNameDataGridViewTextBoxColumn.Name = "xMatterNameDataGridViewTextBoxColumn";
            this.xMatterNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // xDepot_Name
            // 
            this.xDepot_Name.DataPropertyName = "xDepot_Name";
            this.xDepot_Name.HeaderText = "انبار";
            this.xDepot_Name.MinimumWidth = 70;
            this.xDepot_Name.Name = "xDepot_Name";
            this.xDepot_Name.Width = 80;
            this.xDepot_Name.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // xAmountRem
            // 
            this.xAmountRem.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xAmountRem.DataPropertyName = "xAmount";
            this.xAmountRem.HeaderText = "مقدار";
            this.xAmountRem.Name = "xAmountRem";
            this.xAmountRem.Width = 40;
            // 
            // xUnitNameDataGridViewTextBoxColumn
            // 
            this.xUnitNameDataGridViewTextBoxColumn.DataPropertyName = "xUnit_Name";
            this.xUnitNameDataGridViewTextBoxColumn.HeaderText = "واحد";
            this.xUnitNameDataGridViewTextBoxColumn.Name = "xUnitNameDataGridViewTextBoxColumn";
            this.xUnitNameDataGridViewTextBoxColumn.Width = 50;
            // 
            // xPriceDataGridViewTextBoxColumn
            // 
            this.xPriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xPriceDataGridViewTextBoxColumn.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.HeaderText = "مبلغ";
            this.xPriceDataGridViewTextBoxColumn.Name = "xPriceDataGridViewTextBoxColumn";
            this.xPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPriceDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xPriceSumDataGridViewTextBoxColumn
            // 
            this.xPriceSumDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xPriceSumDataGridViewTextBoxColumn.DataPropertyName = "xPriceSum";
            this.xPriceSumDataGridViewTextBoxColumn.HeaderText = "جمع";
            this.xPriceSumDataGridViewTextBoxColumn.Name = "xPriceSumDataGridViewTextBoxColumn";
            this.xPriceSumDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceSumDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPriceSumDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xPureMatterProperties
            // 
            this.xPureMatterProperties.DataPropertyName = "xPureMatterProperties";
            this.xPureMatterProperties.HeaderText = "سایر مشخصات";
            this.xPureMatterProperties.Name = "xPureMatterProperties";
            this.xPureMatterProperties.ReadOnly = true;
            // 
            // ProcessLsitViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProcessLsitViewer";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(659, 200);
            this.Load += new System.EventHandler(this.ProcessLsitViewer_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProcessReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CollapsiblePanel panel1;
        private dsProcessReport dsProcessReport1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private dsProcessReportTableAdapters.spProcessLinked_SelectTableAdapter spProcessLinked_SelectTableAdapter;
        public System.Windows.Forms.BindingSource bsDetails;
        private dsProcessReportTableAdapters.spProcessReport_SelectTableAdapter spProcessReport_SelectTableAdapter;
        public vshDataGridView dgvRequest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn xFactorInfoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMatterCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMatterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDepot_Name;
        private vshDataGridViewTextBoxColumn xAmountRem;
        private System.Windows.Forms.DataGridViewTextBoxColumn xUnitNameDataGridViewTextBoxColumn;
        private MslDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn;
        private MslDataGridViewPriceTextBoxColumn xPriceSumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xPureMatterProperties;
    }
}
