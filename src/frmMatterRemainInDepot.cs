/*
 * Shows how much of one item, identified by _x, remains in each depot. RefreshMatterList fills the
 * dataset that the read-only grid is bound to, and FillAction and row views both call it. The
 * constructor drops the count and price columns according to system settings. Opening a row, by
 * double-clicking its header or pressing Enter or plus, shows the code book for that row's item
 * and depot, then refills the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Lib;
using Components;

namespace Start
{
    public partial class frmMatterRemainInDepot : frmBase
    {
        /// <summary>
        /// Item id passed as the last Fill argument and pushed to MatterChanged after each row
        /// view.
        /// </summary>
        private int _x = 0;
        /// <summary>
        /// Caption part, inserted into the form title and passed to the code book dialog.
        /// </summary>
        private string _Text = "";

        public System.Action<int, int, bool> Action = null;

        #region Constructors

        public frmMatterRemainInDepot(int x_, string text)
        {
            InitializeComponent();
            _x = x_;
            _Text = text;
            if (DesignMode)
                return;

            Navigator = vshNavigator1;
            Navigator.pdats = this.pdats;

            // The count column is removed when this setting is "1" (no count for goods). Any other
            // value keeps it, and the price column below follows the same rule.
            if (Registery.SystemRecord[Registery.SR.NoCountForMatter] == "1")
                dataGridView1.Columns.Remove(this.xCountRemainDataGridViewTextBoxColumn);
            if (Registery.SystemRecord[Registery.SR.NoPriceForMatter] == "1")
                dataGridView1.Columns.Remove(this.xPriceRemainDataGridViewTextBoxColumn);
            GUI.SetAmountColumn(this.xAmountRemainDataGridViewTextBoxColumn, true, "مانده مقداری", GUI.W050);
            GUI.SetAmountColumn(this.xCountRemainDataGridViewTextBoxColumn, true, "مانده تعدادی", GUI.SZ(5, true));
        }

        #endregion

        #region form events

        private void frmUser_Load(object sender, EventArgs e)
        {
            this.Text = "موجودی  " + _Text + " به تفکیک انبار";
            dataGridView1.Select();
        }

        private void vshNavigator1_OnViewReport(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void dataGridView1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Both values come from the current record and are cast straight to int, so that
            // record must hold non-null integers in these fields.
            Int32 xMatter = (int)Navigator["xMatter_"];
            Int32 xDepot = (int)Navigator["xDepot_"];

            new Accounting.frmCodeBook(Accounting.frmCodeBook.FlowType.OpenToViewDocument,
                    xMatter, _Text, null, -2, UseTmpCRD, false, "", xDepot).ShowDialog();

            // Runs only after the modal dialog closes, so the refill shows any change made inside
            // it.
            Accounting.DataTier.MatterChanged.Push(_x);
            RefreshMatterList();
        }

        void RefreshMatterList()
        {
            // The connection string is reset before every fill, so the adapter uses Datum.Organ's
            // connection rather than the designer's fixed one.
            this.spMatterListWithDepotTableAdapter.Connection.ConnectionString = Datum.Organ.GetConnectionStr(); 
            // ClearBeforeFill is true, so each call replaces the rows instead of appending to
            // them.
            this.spMatterListWithDepotTableAdapter.Fill(this.dsMatterList.spMatterListWithDepot,
                       Util.xCurPeriod_, -1, _x);
        }
        #endregion form events

        #region events

        private void vshNavigator1_BeforeEditableChange(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With no modifier held, Up and Down move the navigator and return true, which
            // consumes the key so the grid does not move a second row too.
            if (Control.ModifierKeys == Keys.None)
                switch (msg.WParam.ToInt32())
                {
                    case (int)Keys.Down: vshNavigator1.btnNext_Click(null, null); return true;
                    case (int)Keys.Up: vshNavigator1.btnPrevious_Click(null, null); return true;
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dataGridView1_OnKeyEnterPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The handler ignores its arguments, so only the grid's current row decides what
            // opens.
            dataGridView1_RowHeaderMouseDoubleClick(sender,
                new DataGridViewCellMouseEventArgs(0, dataGridView1.CurrentRow.Index, 0, 0, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, 0, 0, 0)));
        }

        public override bool FillAction()
        {
            RefreshMatterList();
            return true;
        }

        private void dataGridView1_OnKeyPlusPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Plus opens the row the same way Enter does.
            dataGridView1_RowHeaderMouseDoubleClick(sender,
                new DataGridViewCellMouseEventArgs(0, dataGridView1.CurrentRow.Index, 0, 0, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, 0, 0, 0)));
        }
        #endregion
    }
}
