/*
 * Lets the user pick two codes and merges the first into the second through the dbo.spMergeCode
 * stored procedure. The constructor loads the code list into dsMatterJoin1 through sqldaMatter.
 * The OK button asks for confirmation, turns both selected values into integer text with
 * CodeArgument, runs the procedure, reports its first result cell and closes the form. sqldaJoin
 * and sqlCommand1 are configured in the designer but none of the handlers here call them.
 */
using Lib;
using Lib.Datum.Element;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Lib.Schema.AccountDoc;

namespace Start
{
    public class frmMergeCode : frmBase
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private SqlCommand sqlSelectCommand1;
        private SqlConnection sqlConnection1;
        private SqlDataAdapter sqldaMatter;
        private Accounting.SelectCodeNew cmxName1;
        private Accounting.SelectCodeNew cmxName2;
        private BindingSource bsMatterJoin1;
        private BindingSource bsMatterJoin2;
        private Accounting.Operation.ds.dsMatterJoin dsMatterJoin1;
        private SqlDataAdapter sqldaJoin;
        private SqlCommand sqlCommand1;
        protected Button btnCancel;
        protected Button btnOk;
        private Panel panel1;
        private IContainer components = null;

        public frmMergeCode()
        {
            InitializeComponent();
            this.ControlArray = new List<Control> { 
                cmxName1,
                cmxName2,
                this.btnOk};
            this.cmxName1.Focus();
            // Fills the spMatter_Combo table that both binding sources read, so the two selectors
            // share one list.
            Lib.Datum.Transmit.Fill(sqldaMatter, dsMatterJoin1.spMatter_Combo, null, null, false);
        }
        private void btMatterJoin_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the form open with nothing sent.
            if (Lib.MsgLib.AlarmQuestion("در صورت ترکیب کد، کلیه گردش حساب از کد اضافی به کد دیگر منتقل میشود و دیگر امکان تفکیک حساب وجود ندارد. آیا از ترکیب کد اظمینان دارید؟", Lib.MsgLib.DefaultButton.Button1) != DialogResult.Yes)
                return;
            TextBox txtResult = new TextBox();

            // Both codes pass through CodeArgument first, so the SQL text only ever holds an
            // integer or -1 for each code.
            var dt =Lib.DataTier.GetTableData("exec dbo.spMergeCode @xCode1_ =" + CodeArgument(cmxName1.SelectedValue) + ", @xCode2_ = " + CodeArgument(cmxName2.SelectedValue), System.Data.CommandType.Text);
            if (dt.Rows.Count > 0)
            { 
                // Only the results 0 and -1 get a message; an empty table or any other value shows
                // nothing.
                if (dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("ترکیب کد با موفقیت انجام شد");
                }
                if (dt.Rows[0][0].ToString() == "-1")
                {
                    MessageBox.Show("ترکیب کد انجام نشد");
                }
            }

            // Once confirmed, the form closes on every outcome, including when no row comes back.
            this.Close();
        }

        /// <summary>
        /// Turns a selected value into integer text, with "-1" for null, DBNull or text that isn't
        /// a long: "1203" gives "1203", "abc" gives "-1".
        /// </summary>
        private static string CodeArgument(object value)
        {
            if (value == null || value == DBNull.Value)
                return "-1";
            long code;
            return long.TryParse(value.ToString(), out code) ? code.ToString() : "-1";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMergeCode_Load(object sender, EventArgs e)
        {

        }

        private void cmxCode2_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Both binding sources point at the spMatter_Combo table of dsMatterJoin1, and btnOk's
        /// Click is wired to btMatterJoin_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMergeCode));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmxName1 = new Accounting.SelectCodeNew();
            this.bsMatterJoin1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsMatterJoin1 = new Accounting.Operation.ds.dsMatterJoin();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmxName2 = new Accounting.SelectCodeNew();
            this.bsMatterJoin2 = new System.Windows.Forms.BindingSource(this.components);
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqldaMatter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqldaJoin = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterJoin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMatterJoin1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterJoin2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmxName1);
            this.groupBox1.Location = new System.Drawing.Point(12, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 58);
            this.groupBox1.TabIndex = 999999996;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "کد اضافی";
            // 
            // cmxName1
            // 
            this.cmxName1.AllowLeftEmpty = false;
            this.cmxName1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmxName1.AutoSize = true;
            this.cmxName1.CodeListFilter = "";
            this.cmxName1.ComboCodeWidth = 132;
            this.cmxName1.Filter = null;
            this.cmxName1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxName1.ForeColor = System.Drawing.Color.Black;
            this.cmxName1.HasExistingBindingSource = false;
            this.cmxName1.lbAccountNameText = "";
            this.cmxName1.lbCodeNameText = "";
            this.cmxName1.Location = new System.Drawing.Point(6, 22);
            this.cmxName1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxName1.Name = "cmxName1";
            this.cmxName1.ReadOnly = false;
            this.cmxName1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxName1.SelectedIndex = -1;
            this.cmxName1.SelectedValue = ((object)(resources.GetObject("cmxName1.SelectedValue")));
            this.cmxName1.SetLastCodeOnSelectedCodeChange = false;
            this.cmxName1.Size = new System.Drawing.Size(447, 32);
            this.cmxName1.TabIndex = 1000000002;
            this.cmxName1.xParentCode_ = null;
            // 
            // bsMatterJoin1
            // 
            this.bsMatterJoin1.DataMember = "spMatter_Combo";
            this.bsMatterJoin1.DataSource = this.dsMatterJoin1;
            // 
            // dsMatterJoin1
            // 
            this.dsMatterJoin1.DataSetName = "dsMatterJoin";
            this.dsMatterJoin1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmxName2);
            this.groupBox2.Location = new System.Drawing.Point(12, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(467, 58);
            this.groupBox2.TabIndex = 999999997;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ترکیب شود با";
            // 
            // cmxName2
            // 
            this.cmxName2.AllowLeftEmpty = false;
            this.cmxName2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmxName2.AutoSize = true;
            this.cmxName2.CodeListFilter = "";
            this.cmxName2.ComboCodeWidth = 132;
            this.cmxName2.Filter = null;
            this.cmxName2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxName2.ForeColor = System.Drawing.Color.Black;
            this.cmxName2.HasExistingBindingSource = false;
            this.cmxName2.lbAccountNameText = "";
            this.cmxName2.lbCodeNameText = "";
            this.cmxName2.Location = new System.Drawing.Point(6, 22);
            this.cmxName2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxName2.Name = "cmxName2";
            this.cmxName2.ReadOnly = false;
            this.cmxName2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxName2.SelectedIndex = -1;
            this.cmxName2.SelectedValue = ((object)(resources.GetObject("cmxName2.SelectedValue")));
            this.cmxName2.SetLastCodeOnSelectedCodeChange = false;
            this.cmxName2.Size = new System.Drawing.Size(447, 32);
            this.cmxName2.TabIndex = 1000000002;
            this.cmxName2.xParentCode_ = null;
            // 
            // bsMatterJoin2
            // 
            this.bsMatterJoin2.DataMember = "spMatter_Combo";
            this.bsMatterJoin2.DataSource = this.dsMatterJoin1;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "dbo.spMatter_Combo";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xIsHeader", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xMatterKind_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xShowRemain", System.Data.SqlDbType.Bit, 1)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbserver.example;Initial Catalog=_Accounting;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqldaMatter
            // 
            this.sqldaMatter.SelectCommand = this.sqlSelectCommand1;
            this.sqldaMatter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spMatter_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress"),
                        new System.Data.Common.DataColumnMapping("xCustomerPrice", "xCustomerPrice")}),
            new System.Data.Common.DataTableMapping("Table1", "Table1", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress"),
                        new System.Data.Common.DataColumnMapping("xCustomerPrice", "xCustomerPrice")})});
            // 
            // sqldaJoin
            // 
            this.sqldaJoin.SelectCommand = this.sqlCommand1;
            this.sqldaJoin.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spMatter_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress"),
                        new System.Data.Common.DataColumnMapping("xCustomerPrice", "xCustomerPrice")}),
            new System.Data.Common.DataTableMapping("Table1", "Table1", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress"),
                        new System.Data.Common.DataColumnMapping("xCustomerPrice", "xCustomerPrice")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spMatterJoin";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xMatter1_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xMatter2_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xResult", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.InputOutput, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(25, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 999999997;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(111, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "تایید";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btMatterJoin_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(-12, 158);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 142);
            this.panel1.TabIndex = 999999999;
            // 
            // frmMergeCode
            // 
            this.AllowMaximize = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(491, 206);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "frmMergeCode";
            this.ShowEditionMode = Lib.Info.EditionMode.None;
            this.ShowStatusBar = false;
            this.Tag = "frmMergeCode";
            this.Text = "ترکیب کد";
            this.Load += new System.EventHandler(this.frmMergeCode_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterJoin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMatterJoin1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterJoin2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
