/*
 * Lists persons of one chosen kind and registers a code for the rows the user ticks. On load, and
 * again on F4, a modal kind picker sets @xPersonKind_ and the navigator reloads
 * spRegPersonCode_Select into dsRegPersonCode1, which bsLetterBook feeds to dgvRequest. A tick is
 * kept in two places: the xIsSelected column, and the check cell's Tag together with an orange row
 * colour. SetSelectedSum and the search filter keep these in step. Ctrl+S or the register button
 * sends only ticked rows through sqldaRegPersonCode, then marks each row by its xHasCode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using Components;
using Lib;
using System.Data;
using Lib.Datum;
using System.Data.SqlClient;


namespace Start
{
    public class frmRegPersonCode : Lib.frmBase
    {
        /// <summary>
        /// Binds dgvRequest to the spRegPersonCode_Select table, so its Filter decides which rows
        /// the grid shows and in what positions.
        /// </summary>
        private System.Windows.Forms.BindingSource bsLetterBook;
        private Components.vshDataGridView dgvRequest;
        private vshNavigator vshNavigator1;
        private TableLayoutPanel tableLayoutPanel1;
        private SqlDataAdapter sqldaRegPersonCode;
        private SqlCommand sqlSelectCommand;
        private SqlConnection sqlConnection1;
        private Label lblCount;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand;
        private TextBox tbAccountNo;
        private Label lblName;
        private Panel panel2;
        private Panel panel3;
        private SqlDataAdapter sqldaPersonKind;
        private SqlCommand sqlCommand1;
        /// <summary>
        /// Holds both the person-kind list for the combo and the person rows. The navigator reloads
        /// both through the Organ entries registered in the constructor.
        /// </summary>
        private dsRegPersonCode dsRegPersonCode1;
        private Panel panel1;
        private Label label2;
        private vshComboBoxPro cmxPersonKind;
        private BindingSource bsPersonKind;
        private dsRegPersonCodeTableAdapters.spPersonKind_ComboTableAdapter spPersonKind_ComboTableAdapter;
        private vshRadButton btnOk;
        private vshRadButton vshRadButton1;
        private DataGridViewTextBoxColumn dgvtbcxPerson;
        private DataGridViewCheckBoxColumn xSelectRowDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn xNo;
        private DataGridViewTextBoxColumn xPersonNameDataGridViewTextBoxColumn;
        private vshDataGridViewTextBoxColumn xResult;
        private vshDataGridViewTextBoxColumn xCode;
        private System.ComponentModel.IContainer components = null;

        public frmRegPersonCode(int xParentCode_)
        {
            InitializeComponent();
            Navigator = vshNavigator1;

            pdats.AddRange(new List<Lib.Datum.Organ> {
            new Lib.Datum.Organ(dsRegPersonCode1,"spPersonKind_Combo"  ,sqldaPersonKind),
            new Lib.Datum.Organ(dsRegPersonCode1,"spRegPersonCode_Select"  ,sqldaRegPersonCode)
            });
            Navigator.pdats = pdats;
            // The parent code is fixed for the form's lifetime. It goes to the select command and
            // to the update command, which runs the insert procedure for each saved row.
            sqldaRegPersonCode.SelectCommand.Parameters["@xParentCode_"].Value = sqldaRegPersonCode.UpdateCommand.Parameters["@xParentCode_"].Value = xParentCode_;
            // Both shortcuts below are enabled only while their button is enabled. Disabling btnOk
            // after registering therefore also turns off Ctrl+S.
            ControlArray = new List<Control> { dgvRequest, btnOk };

            PrivateShortcuts = new List<GeneralMenu.mnItem>() 
            { 
            new GeneralMenu.mnItem("انتخاب نوع شخص", btnShowAgain_Click,Keys.F4,() => vshRadButton1.Enabled)
            , new GeneralMenu.mnItem("ثبت",btnReg_Click, Keys.S | Keys.Control, () => btnOk.Enabled) 
            };

        }

        private void ClearDetails(object sender, EventArgs e)
        {
            dsRegPersonCode1.spRegPersonCode_Select.Clear();
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            // Pending window messages are processed before the modal kind picker opens. If it is
            // cancelled the form closes, but SetSelectedSum still runs on the empty table.
            Application.DoEvents();
            if (SelectPersonKind() == DialogResult.Cancel)
                Close();
            SetSelectedSum();

        }

        /// <summary>
        /// Returns Cancel when the picker is not confirmed. Otherwise it copies the chosen kind
        /// into the read-only combo and the select parameter, then reloads the rows, so the query
        /// always matches the kind shown.
        /// </summary>
        private DialogResult SelectPersonKind()
        {

            Accounting.frmSelectPersonKind obj = new Accounting.frmSelectPersonKind(-2);
            if (obj.ShowDialog() != DialogResult.OK)
                return DialogResult.Cancel;
            cmxPersonKind.SelectedValue = obj._PersonKind;
            sqldaRegPersonCode.SelectCommand.Parameters["@xPersonKind_"].Value = obj._PersonKind;
            

            Navigator.RefreshTable("spRegPersonCode_Select");
            if (dgvRequest.RowCount > 0)
                dgvRequest.FocuseToFirstColumn();

            return obj.DialogResult;
        }

        private void dgvRequest_RowHeaderMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {


           

            // Reads xPerson_ of the current row. A DBNull key, such as from an unfilled row, opens
            // nothing.
            object key = Navigator["xPerson_"];
            if (key == DBNull.Value)
                return;

            // The key reaches frmPerson through the static ShowForms.xKey_ and is reset after the
            // dialog closes, so a later open does not reuse it.
            ShowForms.xKey_ = key.ToString();

            Accounting.frmPerson obj = new Accounting.frmPerson();
            obj.ShowDialog();
            ShowForms.ReSet();

        }

        private void vshNavigator1_OnView(object sender, EventArgs e)
        {
            // Builds a double-click event for the current row so viewing from the navigator opens
            // the same person dialog as a row-header double-click.
            dgvRequest_RowHeaderMouseDoubleClick(sender, new DataGridViewCellMouseEventArgs(
                xPersonNameDataGridViewTextBoxColumn.Index, this.dgvRequest.CurrentRow.Index,
                 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0,0,0)));
        }

        private void vshNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
            
        }

        private void filterView1_AfterFilterChange(object sender, EventArgs e)
        {

        }

        private void dgvRequest_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Acts only on the tick column and on data rows; a header cell has a RowIndex below
            // zero.
            if (e.ColumnIndex != xSelectRowDataGridViewCheckBoxColumn.Index)
                return;
            if (e.RowIndex < 0)
                return;

            dgvRequest.SetRowBackColor(Color.Azure, e.ColumnIndex, "True");
            dgvRequest.SetRowBackColor(Color.White, e.ColumnIndex, "False");

        }


        private void dgvRequest_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyCode != Keys.Space)
                return;
            // Space toggles the current row's tick and then moves to the next row, so holding it
            // ticks rows in sequence.
            SetSelectedSum(true);

            vshNavigator1.btnNext_Click(sender, e);
        }

        /// <summary>
        /// With ChangeCurRowSelected set, the current row's tick is flipped before counting. The
        /// count reads the whole table, not the filtered view. For example, with two rows ticked
        /// and a search hiding one, the label still shows 2.
        /// </summary>
        private void SetSelectedSum(bool ChangeCurRowSelected = false)
        {
            if (ChangeCurRowSelected)
            {
                if (dgvRequest.CurrentRow == null)
                    return;
                DataGridViewCell current = dgvRequest[xSelectRowDataGridViewCheckBoxColumn.Index, dgvRequest.CurrentRow.Index];
                // The cell's Tag holds the tick state, and a null Tag counts as unticked. The
                // visible mark is the check box bound to xIsSelected.
                bool value = (bool)(current.Tag ?? false);
                current.Tag = !value;
                // The colour follows the new state: a row that was ticked (value true) loses its
                // colour, and an unticked row turns orange.
                Color color = value ? Color.Empty : Color.Orange;

                dgvRequest.Rows[dgvRequest.CurrentRow.Index].DefaultCellStyle.BackColor = color;
                Navigator["xIsSelected"] = !value;

                // Ending edits on the grid and then the binding source commits xIsSelected to the
                // DataRow before the Where below counts it.
                dgvRequest.EndEdit();
                bsLetterBook.EndEdit();

            }

            var selectedRows = this.dsRegPersonCode1.spRegPersonCode_Select.Where(x => x.xIsSelected);
            lblCount.Text = "تعداد انتخاب شده:  " + selectedRows.Count().ToString();
        }

        private void tbAccountNo_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // Single quotes are doubled so that, for example, O'Neil becomes O''Neil inside
                // the quoted filter literal. Converting xNo to a string lets the numeric code be
                // matched with LIKE. A row shows when its code or its name contains the text.
                string text = tbAccountNo.Text.Replace("'", "''");
                if (tbAccountNo.Text == "")
                    bsLetterBook.Filter = "";
                else
                    bsLetterBook.Filter = "Convert(xNo, 'System.String') LIKE '%" + text + "%' or xPersonName like '%" + text + "%'";
            }
            catch
            {

            }
            int i = 0;
            foreach (DataRowView item in bsLetterBook.List)
            {
                
                // The grid is bound to bsLetterBook, so position i in its list is grid row i. The
                // Tag and colour belong to grid rows and are lost when the filter
                // rebuilds them, so they are applied again from xIsSelected.
                if ((bool)item["xIsSelected"])
                {
                    DataGridViewRow r = dgvRequest.Rows[i];
                    DataGridViewCell c = r.Cells[xSelectRowDataGridViewCheckBoxColumn.Index];
                    c.Tag =  true;
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                }
                dgvRequest.EndEdit();
                i++;

            }

        }


        /// <summary>
        /// Any character typed while the search box lacks focus is moved there and replayed with
        /// SendKeys, so typing over the grid searches.
        /// </summary>
        private void frmRegPersonCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!tbAccountNo.Focused)
            {
                tbAccountNo.Select();
                System.Windows.Forms.SendKeys.Send(e.KeyChar.ToString());
                e.Handled = true;
            }

        }


        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            string ff = "";
            ff = msg.WParam.ToString();
            // While the grid has focus, every key except Enter (13) and Space (32) sends focus to
            // the search box. Shift+Enter does the same.
            if (this.dgvRequest.Focused && msg.WParam.ToInt32() != 13 && msg.WParam.ToInt32() != 32)
            {


                tbAccountNo.Select();
            }
            else
                if (this.dgvRequest.Focused && msg.WParam.ToInt32() == 13 && ModifierKeys == Keys.Shift)
            {
                tbAccountNo.Select();

            }


            switch (msg.WParam.ToInt32())
            {
                // Up and Down move the navigator position instead of the grid's own handling.
                // Returning true stops the base form from processing them.
                case (int)Keys.Down:
                    vshNavigator1.btnNext_Click(null, null);
                    return true;
                case (int)Keys.Up:
                    vshNavigator1.btnPrevious_Click(null, null);
                    return true;
                case (int)Keys.Space:
                    // Space goes through dgvRequest_KeyDown so that the Tag, row colour,
                    // xIsSelected and count are updated and the cursor moves to the next row.
                    if (bsLetterBook.Current != null)
                        Navigator["xIsSelected"] = !(bool)Navigator["xIsSelected"];
                    dgvRequest.Select();
                    dgvRequest_KeyDown(null, new KeyEventArgs(Keys.Space));
                    return true;
                case (int)Keys.Enter:
                    // Plain Enter on a row views that row through the navigator. With a modifier
                    // or no current row it falls through to the base handling.
                    if (bsLetterBook.Current != null && ModifierKeys == Keys.None)
                    {
                        Navigator.btnView_Click(null, null);
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void cmxBasedOn_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                tbAccountNo.Select();


            }
        }

      

        private void dgvRequest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.ColumnIndex == xSelectRowDataGridViewCheckBoxColumn.Index)
            {

                SetSelectedSum(true);
                vshNavigator1.btnNext_Click(sender, e);
                
            }
        }




        private void tbAleki_Enter(object sender, EventArgs e)
        {
            // Acts only while the navigator is editable and a row is current. It validates pending
            // input and then leaves edit mode.
            if (!Navigator.Editable)
                return;
            if (bsLetterBook.Current == null)
                return;



            Validate();
            Navigator.Editable = false;


        }


        private void btnReg_Click(object sender, EventArgs e)
        {
            // Commits an uncommitted tick first, otherwise a just-ticked row would not match the
            // xIsSelected query.
            bsLetterBook.EndEdit();
            if (dsRegPersonCode1.spRegPersonCode_Select.Select("xIsSelected = TRUE").Length == 0)
            {
                MsgLib.Alarm("هیچ سطری انتخاب نشده است.");
                dgvRequest.Select();
                return;
            }

            if (MsgLib.Question("آیا از " + Text + " ، اطمینان دارید؟") != DialogResult.Yes)
                return;
            // The view is narrowed to ticked rows before the update, so each row looked up below
            // is present in the grid. The adapter, dataset, table and the same filter are then
            // handed to Transmit.Update.
            bsLetterBook.Filter = "xIsSelected = TRUE";
            Transmit.Update(sqldaRegPersonCode, dsRegPersonCode1, dsRegPersonCode1.spRegPersonCode_Select, filter: "xIsSelected = True");
            xResult.Visible =true;
            xCode.Visible = true;

            foreach (var dr in dsRegPersonCode1.spRegPersonCode_Select.Where(x => x.xIsSelected))
            {
                // Grid rows are matched to data rows through the hidden column bound to xPerson_.
                var gridRow = dgvRequest.Rows.Cast<DataGridViewRow>().First(x => (int)x.Cells[dgvtbcxPerson.Index].Value == dr.xPerson_);
                // A row with xHasCode equal to 1 gets the success text and a green-yellow colour.
                // Every other ticked row gets the failure text and a pink colour.
                if (dsRegPersonCode1.spRegPersonCode_Select.Any(x => x.xPerson_ == dr.xPerson_ && x.xHasCode == 1))
                {
                    
                    dr.xResult = "ثبت شد.";
                    gridRow.DefaultCellStyle.BackColor = Color.GreenYellow;
                    gridRow.DefaultCellStyle.ApplyStyle(gridRow.DefaultCellStyle);
                }
                else
                {
                    dr.xResult = "ثبت نشد.";
                    gridRow.DefaultCellStyle.BackColor = Color.FromArgb(250, 130, 130);
                    gridRow.DefaultCellStyle.ApplyStyle(gridRow.DefaultCellStyle);

                }


            }
            // Registering is allowed once per loaded list. F4 re-enables it through
            // btnShowAgain_Click.
            btnOk.Enabled = false;
            gMenu.SetItemMenu(this, true);
        }


        /// <summary>
        /// Runs from vshRadButton1 and F4. After a confirmed pick it clears the search filter,
        /// reloads, re-enables registering and hides the result and code columns, which restores
        /// the state before registering.
        /// </summary>
        private void btnShowAgain_Click(object sender, EventArgs e)
        {
            if (SelectPersonKind() == DialogResult.Cancel)
                return;
            bsLetterBook.Filter = "";
            Navigator.RefreshTable("spRegPersonCode_Select");
            btnOk.Enabled = true;
            gMenu.SetItemMenu(this, true);
            xResult.Visible = false;
            xCode.Visible = false;
        }

       

        private void vshRadButton1_Click(object sender, EventArgs e)
        {
            // Only sets the combo. Unlike SelectPersonKind, it neither changes @xPersonKind_ nor
            // reloads rows.
            Accounting.frmSelectPersonKind obj = new Accounting.frmSelectPersonKind(-2);
            if (obj.ShowDialog() != DialogResult.OK)
                    return ;
            cmxPersonKind.SelectedValue = obj._PersonKind;
            if (dgvRequest.RowCount > 0)
                dgvRequest.FocuseToFirstColumn();
        }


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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle resultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegPersonCode));
            this.dgvRequest = new Components.vshDataGridView();
            this.dgvtbcxPerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xSelectRowDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.xNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPersonNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xResult = new Components.vshDataGridViewTextBoxColumn();
            this.xCode = new Components.vshDataGridViewTextBoxColumn();
            this.bsLetterBook = new System.Windows.Forms.BindingSource(this.components);
            this.dsRegPersonCode1 = new dsRegPersonCode();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.vshNavigator1 = new Lib.vshNavigator();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOk = new Components.vshRadButton();
            this.lblCount = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbAccountNo = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vshRadButton1 = new Components.vshRadButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmxPersonKind = new Components.vshComboBoxPro(this.components);
            this.bsPersonKind = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaRegPersonCode = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlInsertCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlSelectCommand = new System.Data.SqlClient.SqlCommand();
            this.sqldaPersonKind = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.spPersonKind_ComboTableAdapter = new Start.dsRegPersonCodeTableAdapters.spPersonKind_ComboTableAdapter();
            this.sqlUpdateCommand = new System.Data.SqlClient.SqlCommand();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRegPersonCode1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshRadButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonKind)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRequest
            // 
            this.dgvRequest.AllowUserToAddRows = false;
            this.dgvRequest.AllowUserToDeleteRows = false;
            this.dgvRequest.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(243, 237, 254);
            this.dgvRequest.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvRequest.AutoGenerateColumns = false;
            this.dgvRequest.AutoNavigateToNextControlOnLastRow = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRequest.ColumnHeadersHeight = 30;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtbcxPerson,
            this.xSelectRowDataGridViewCheckBoxColumn,
            this.xNo,
            this.xPersonNameDataGridViewTextBoxColumn,
            this.xResult,
            this.xCode});
            this.dgvRequest.DataSource = this.bsLetterBook;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Location = new System.Drawing.Point(3, 50);
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.RowHeadersWidth = 40;
            rowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRequest.RowsDefaultCellStyle = rowsStyle;
            this.dgvRequest.RowTemplate.Height = 26;
            this.dgvRequest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRequest.Size = new System.Drawing.Size(738, 355);
            this.dgvRequest.TabIndex = 2;
            this.dgvRequest.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRequest_CellMouseClick);
            this.dgvRequest.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRequest_CellBeginEdit);
            this.dgvRequest.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRequest_RowHeaderMouseDoubleClick);
            this.dgvRequest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvRequest_KeyDown);
            // 
            // dgvtbcxPerson
            // 
            this.dgvtbcxPerson.DataPropertyName = "xPerson_";
            this.dgvtbcxPerson.HeaderText = "x_";
            this.dgvtbcxPerson.Name = "dgvtbcxPerson";
            this.dgvtbcxPerson.ReadOnly = true;
            this.dgvtbcxPerson.Visible = false;
            // 
            // xSelectRowDataGridViewCheckBoxColumn
            // 
            this.xSelectRowDataGridViewCheckBoxColumn.DataPropertyName = "xIsSelected";
            this.xSelectRowDataGridViewCheckBoxColumn.HeaderText = "انتخاب";
            this.xSelectRowDataGridViewCheckBoxColumn.Name = "xSelectRowDataGridViewCheckBoxColumn";
            this.xSelectRowDataGridViewCheckBoxColumn.ReadOnly = true;
            this.xSelectRowDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSelectRowDataGridViewCheckBoxColumn.Width = 50;
            // 
            // xNo
            // 
            this.xNo.DataPropertyName = "xNo";
            this.xNo.HeaderText = "کد شناور";
            this.xNo.Name = "xNo";
            this.xNo.ReadOnly = true;
            // 
            // xPersonNameDataGridViewTextBoxColumn
            // 
            this.xPersonNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xPersonNameDataGridViewTextBoxColumn.DataPropertyName = "xPersonName";
            this.xPersonNameDataGridViewTextBoxColumn.HeaderText = "نام شخص";
            this.xPersonNameDataGridViewTextBoxColumn.Name = "xPersonNameDataGridViewTextBoxColumn";
            this.xPersonNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // xResult
            // 
            this.xResult.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xResult.DataPropertyName = "xResult";
            resultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.xResult.DefaultCellStyle = resultCellStyle;
            this.xResult.HeaderText = "نتیجه";
            this.xResult.Name = "xResult";
            this.xResult.Visible = false;
            this.xResult.Width = 150;
            // 
            // xCode
            // 
            this.xCode.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xCode.DataPropertyName = "xFCode";
            this.xCode.HeaderText = "کد تفضیل";
            this.xCode.Name = "xCode";
            this.xCode.ReadOnly = true;
            this.xCode.Visible = false;
            // 
            // bsLetterBook
            // 
            this.bsLetterBook.DataMember = "spRegPersonCode_Select";
            this.bsLetterBook.DataSource = this.dsRegPersonCode1;
            // 
            // dsRegPersonCode1
            // 
            this.dsRegPersonCode1.DataSetName = "dsRegPersonCode";
            this.dsRegPersonCode1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.vshNavigator1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dgvRequest, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(744, 518);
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
            this.vshNavigator1.Bindingsrc = this.bsLetterBook;
            this.vshNavigator1.btnInsertIsClickedNow = false;
            this.vshNavigator1.BtnPading = 0;
            this.vshNavigator1.ButtonsDisplayStyle = Lib.vshNavigator.NavigatorDisplayStyle.ImageAndText;
            this.vshNavigator1.CanUser = canUser1;
            this.vshNavigator1.CountItemFormat = " از ";
            this.vshNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.vshNavigator1.ds = this.dsRegPersonCode1;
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
            this.vshNavigator1.EnableSave = true;
            this.vshNavigator1.ExportGridView = this.dgvRequest;
            this.vshNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.vshNavigator1.GridView = this.dgvRequest;
            this.vshNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.vshNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.vshNavigator1.LableMessage = "";
            this.vshNavigator1.Location = new System.Drawing.Point(0, 408);
            this.vshNavigator1.Name = "vshNavigator1";
            this.vshNavigator1.NotWorkInGrid = false;
            this.vshNavigator1.PositionItem = null;
            this.vshNavigator1.RecordFarsi = "رکورد";
            this.vshNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.vshNavigator1.ShowCount = true;
            this.vshNavigator1.ShowDelete = false;
            this.vshNavigator1.ShowEdit = false;
            this.vshNavigator1.ShowInsert = false;
            this.vshNavigator1.ShowIObuttons = Lib.vshNavigator.ShowIOKind.None;
            this.vshNavigator1.ShowNavigationButtons = true;
            this.vshNavigator1.ShowPrint = true;
            this.vshNavigator1.ShowRefresh = false;
            this.vshNavigator1.ShowRepeat = false;
            this.vshNavigator1.ShowSave = false;
            this.vshNavigator1.ShowSearch = false;
            this.vshNavigator1.Size = new System.Drawing.Size(744, 25);
            this.vshNavigator1.Sort = "";
            this.vshNavigator1.State = Lib.vshNavigator.NavigatorState.View;
            this.vshNavigator1.TabIndex = 999999996;
            this.vshNavigator1.Text = "bindingNavigator1";
            this.vshNavigator1.OnView += new System.EventHandler(this.vshNavigator1_OnView);
            this.vshNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.vshNavigator1_OnViewReport);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 468);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(744, 50);
            this.panel2.TabIndex = 999999997;
            // 
            // btnOk
            // 
            this.btnOk.BackColorCustom = System.Drawing.SystemColors.ButtonFace;
            this.btnOk.buttomText = "Ctrl+S";
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(296, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.NotChangeBakColorOnFocus = false;
            this.btnOk.NotChangeBakColorOnLeave = false;
            this.btnOk.ShowItemToolTips = false;
            this.btnOk.Size = new System.Drawing.Size(76, 41);
            this.btnOk.TabIndex = 1000000000;
            this.btnOk.Tag = "M";
            this.btnOk.Text = "   ثبت";
            this.btnOk.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.Location = new System.Drawing.Point(596, 16);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(144, 22);
            this.lblCount.TabIndex = 1000000027;
            this.lblCount.Text = "تعداد انتخاب شده:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Azure;
            this.panel3.Controls.Add(this.tbAccountNo);
            this.panel3.Controls.Add(this.lblName);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 433);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(744, 35);
            this.panel3.TabIndex = 999999998;
            // 
            // tbAccountNo
            // 
            this.tbAccountNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAccountNo.Location = new System.Drawing.Point(439, 2);
            this.tbAccountNo.Margin = new System.Windows.Forms.Padding(2);
            this.tbAccountNo.Name = "tbAccountNo";
            this.tbAccountNo.Size = new System.Drawing.Size(204, 30);
            this.tbAccountNo.TabIndex = 1000000029;
            this.tbAccountNo.TextChanged += new System.EventHandler(this.tbAccountNo_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(647, 5);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(86, 23);
            this.lblName.TabIndex = 1000000030;
            this.lblName.Text = "جستجو:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.vshRadButton1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmxPersonKind);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 47);
            this.panel1.TabIndex = 999999999;
            // 
            // vshRadButton1
            // 
            this.vshRadButton1.BackColorCustom = System.Drawing.SystemColors.ButtonFace;
            this.vshRadButton1.buttomText = "    F4";
            this.vshRadButton1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.vshRadButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.vshRadButton1.Location = new System.Drawing.Point(398, 12);
            this.vshRadButton1.Name = "vshRadButton1";
            this.vshRadButton1.NotChangeBakColorOnFocus = false;
            this.vshRadButton1.NotChangeBakColorOnLeave = false;
            this.vshRadButton1.ShowItemToolTips = false;
            this.vshRadButton1.Size = new System.Drawing.Size(39, 26);
            this.vshRadButton1.TabIndex = 1000000095;
            this.vshRadButton1.Tag = "M";
            this.vshRadButton1.Text = " ...";
            this.vshRadButton1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.vshRadButton1.Click += new System.EventHandler(this.btnShowAgain_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(661, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 23);
            this.label2.TabIndex = 1000000093;
            this.label2.Text = "نوع اشخاص:";
            // 
            // cmxPersonKind
            // 
            this.cmxPersonKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxPersonKind.AutoDropDown = false;
            this.cmxPersonKind.BackColor = System.Drawing.SystemColors.Control;
            this.cmxPersonKind.DataSource = this.bsPersonKind;
            this.cmxPersonKind.DisplayMember = "xPersonKind_Name";
            this.cmxPersonKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxPersonKind.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.cmxPersonKind.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmxPersonKind.FormattingEnabled = true;
            this.cmxPersonKind.InFiltering = false;
            this.cmxPersonKind.IntegralHeight = false;
            this.cmxPersonKind.Location = new System.Drawing.Point(439, 11);
            this.cmxPersonKind.Margin = new System.Windows.Forms.Padding(0);
            this.cmxPersonKind.Name = "cmxPersonKind";
            this.cmxPersonKind.ReadOnly = true;
            this.cmxPersonKind.Size = new System.Drawing.Size(218, 28);
            this.cmxPersonKind.TabIndex = 1000000092;
            this.cmxPersonKind.ValueMember = "x_";
            this.cmxPersonKind.WithEmptyRow = false;
            this.cmxPersonKind.WithItemsShortCut = true;
            // 
            // bsPersonKind
            // 
            this.bsPersonKind.DataMember = "spPersonKind_Combo";
            this.bsPersonKind.DataSource = this.dsRegPersonCode1;
            // 
            // sqldaRegPersonCode
            // 
            this.sqldaRegPersonCode.InsertCommand = this.sqlInsertCommand;
            this.sqldaRegPersonCode.SelectCommand = this.sqlSelectCommand;
            this.sqldaRegPersonCode.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spRegPersonCode_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xPerson_", "xPerson_"),
                        new System.Data.Common.DataColumnMapping("xNo", "xNo"),
                        new System.Data.Common.DataColumnMapping("xCode", "xCode"),
                        new System.Data.Common.DataColumnMapping("xPersonName", "xPersonName"),
                        new System.Data.Common.DataColumnMapping("xHasCode", "xHasCode")})});
            this.sqldaRegPersonCode.UpdateCommand = this.sqlUpdateCommand;
            // 
            // sqlInsertCommand
            // 
            this.sqlInsertCommand.CommandText = "dbo.spRegPersonCode_Insert";
            this.sqlInsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand.Connection = this.sqlConnection1;
            this.sqlInsertCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xParentCode_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPerson_", System.Data.SqlDbType.Int, 4, "xPerson_")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_AccTreeCodingNew;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectCommand
            // 
            this.sqlSelectCommand.CommandText = "dbo.spRegPersonCode_Select";
            this.sqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand.Connection = this.sqlConnection1;
            this.sqlSelectCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xParentCode_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPersonKind_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaPersonKind
            // 
            this.sqldaPersonKind.SelectCommand = this.sqlCommand1;
            this.sqldaPersonKind.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spPersonKind_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xPersonKind_Name", "xPersonKind_Name"),
                        new System.Data.Common.DataColumnMapping("xNatureCode", "xNatureCode"),
                        new System.Data.Common.DataColumnMapping("xParentCode_", "xParentCode_")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spPersonKind_Combo";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@WithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xNatureCode", System.Data.SqlDbType.Int, 4)});
            // 
            // spPersonKind_ComboTableAdapter
            // 
            this.spPersonKind_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // sqlUpdateCommand
            // 
            this.sqlUpdateCommand.CommandText = "dbo.spRegPersonCode_Insert";
            this.sqlUpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand.Connection = this.sqlConnection1;
            this.sqlUpdateCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xParentCode_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPerson_", System.Data.SqlDbType.Int, 4, "xPerson_")});
            // 
            // frmRegPersonCode
            // 
            this.AllowMaximize = false;
            this.AllowSetStyle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(744, 518);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmRegPersonCode";
            this.Navigator = this.vshNavigator1;
            this.Tag = "frmRegPersonCode";
            this.Text = "درج کد تفضیل";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmRegPersonCode_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRegPersonCode1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vshNavigator1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshRadButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonKind)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
