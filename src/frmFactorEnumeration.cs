/*
 * Lists invoices of one type within a date range, checks that their numbers run consecutively,
 * fills in proposed new numbers from a database procedure and saves them. btnShow_Click loads the
 * rows and records the range and type in fields that btnEnumerate_Click and UpdateAction reuse, so
 * Show has to run before either of them. Saving drops the unique index on tFactor, writes each
 * modified row's new number, then recreates the index and treats a missing index as a
 * duplicate-number failure. The grid and the auto-number button are usable only while the
 * navigator is in edit mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Accounting;
using Components;
using System.Data.SqlClient;

namespace Start
{
    public partial class frmFactorEnumeration : frmBase
    {
        public frmFactor.FactorType _Type = (frmFactor.FactorType)1;

        public frmFactorEnumeration()
        {
            this.InitializeComponent();
            this._Type = frmFactor.FactorType.AllType;
            base.Navigator = this.vshNavigator1;
            // All three table adapters get the same organisation connection string, so combo,
            // list, auto-number and update calls reach one database.
            this.spFactorEnumeration_AutoTableAdapter.Connection.ConnectionString = this.spFactorEnumeration_SelectTableAdapter.Connection.ConnectionString = this.spFactorType_ComboTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();

            base.Navigator.pdats = base.pdats;
            base.ControlArray = new List<Control>()
            {
                this.tbDate1, this.tbDate2,this.btnShow,this.dgvRequest
            };
            this.tbDate1.Select();
            GUI.SetDataGridView(this.dgvRequest, false, Color.WhiteSmoke);
          
            // Sorting by date, then number, puts the rows in the order that btnCheckNo_Click walks
            // and expects to be consecutive.
            this.bsLetterBook.Sort = "xDate, xNo";
        }

        private void ClearDetails(object sender, EventArgs e)
        {
        }

        //-----------------------------------------------------------------------
        private void frmUser_Load(object sender, EventArgs e)
        {
            this.filterView1.Navigator = this.vshNavigator1;
            this.filterView1.Enabled = false;
            this.filterView1.FilterColoumn = "xDate";
            tbDate1.Date = Util.xUserStartDate;
            tbDate2.Date = Util.xUserLastDate;
            this.tbDate1.Select();
        }
        //-----------------------------------------------------------------------
        private void vshNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            this.dgvRequest.Focus();
            // The grid and auto-numbering follow the navigator's edit mode, so new numbers can
            // only be typed or generated after editing is switched on.
            this.dgvRequest.ReadOnly = !this.Navigator.Editable;
            btnEnumerate.Enabled = base.Navigator.Editable;
        }
        private void dgvRequest_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double-click on a row header opens the invoice; it reuses the Enter-key
            // handler with a carriage return.
            if (e.Button != MouseButtons.Left)
                return;
            dgvRequest_OnKeyEnterPress(sender, new KeyPressEventArgs('\r'));
        }

        private void vshNavigator1_OnView(object sender, EventArgs e)
        {
           
        }

        private void vshNavigator1_OnViewReport(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        
        private string _Date1 = "";
        private string _Date2 = "";
        private int _FcatorType = -1;

        /// <summary>
        /// Records the dates and type shown now in _Date1, _Date2 and _FcatorType. Later
        /// auto-numbering and saving use these stored values, not whatever the boxes hold at that
        /// time.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            ClearDetails(sender, e);
            Util.xUserStartDate = tbDate1.Date;
            Util.xUserEndDate = tbDate2.Date;
            _Date1 = tbDate1.Date;
            _Date2 = tbDate2.Date;
            _FcatorType = int.Parse(Util.ComboNotZero(cmxFactorType));

            Navigator = vshNavigator1;
            frmBase.FillAnyWhere(() => { this.spFactorEnumeration_SelectTableAdapter.Fill(this.dsFactorEnumeration.spFactorEnumeration_Select, Util.xCurPeriod_,tbDate1.Date,tbDate2.Date,int.Parse(Util.ComboNotZero(cmxFactorType))); });
            // The filter bar stays disabled while the list is empty.
            filterView1.Enabled = this.bsLetterBook.Count > 0;
            SetSum();
        }

        private void dgvRequest_OnKeyEnterPress(object sender, KeyPressEventArgs e)
        {
            object o = null;
            o = Navigator["x_"];
            // x_ is the current row's invoice key; a DBNull key opens nothing.
            if (o != DBNull.Value)
            {
                 ShowForms.Showfactor(int.Parse(o.ToString()), -2);
            }
        }

        private void btnCheckNo_Click(object sender, EventArgs e)
        {
            // Walks the listed rows in display order and compares each row's effective number
            // (xNewNo if set, otherwise xNo) with a counter that starts at the first row's number
            // and rises by one per row.
            if (this.bsLetterBook.Count == 0)
                return;
            dgvRequest.DeSelect();
            int fno = -1;
            // A DBNull xNewNo turns into an empty string, so TryParse leaves fno at 0 and the
            // start falls back to xNo. Example: first xNo 101 with no new number gives a start of
            // 101.
            int.TryParse((bsLetterBook.List[0] as DataRowView).Row["xNewNo"].ToString(), out fno);
            if (fno == 0)
                int.TryParse((bsLetterBook.List[0] as DataRowView).Row["xNo"].ToString(), out fno);
            foreach (DataGridViewRow dr in this.dgvRequest.Rows.Cast<DataGridViewRow>())
            {
                int no;
                if (dr.Cells[this.xNewNoDataGridViewTextBoxColumn.Index].Value != DBNull.Value)
                    int.TryParse(dr.Cells[this.xNewNoDataGridViewTextBoxColumn.Index].Value.ToString(), out no);
                else
                    int.TryParse(dr.Cells[this.xNoDataGridViewTextBoxColumn.Index].Value.ToString(), out no);
                // Example: the numbers 101, 102, 104 give the expected values 101, 102, 103, so
                // the third row fails. That row and the one before it are selected, the navigator
                // moves to it, and the check stops at this first gap.
                if (fno != no)
                {
                    this.dgvRequest.CurrentCell = dr.Cells[this.xNoDataGridViewTextBoxColumn.Index];
                    dr.Selected = true;
                    if (dr.Index > 0)
                        dgvRequest.Rows[dr.Index - 1].Selected = true;
                    Navigator.Position = dr.Index;
                    MsgLib.Alarm("شماره‌های فاکتور در این ناحیه متوالی نیست.");
                    return;
                }
                fno++;
            }
            // Reached only when every row matched its expected number.
            MsgLib.Note("در ترتیب شماره‌گذاری فاکتور اشکالی مشاهده نشد.");
        }

        private void btnEnumerate_Click(object sender, EventArgs e)
        {
            if (MsgLib.Question("آیا مایلید فاکتور‌ها به طور خودکار شماره‌گزاری شود؟") != DialogResult.Yes)
                return;
            ClearDetails(sender, e);
            Util.xUserStartDate = tbDate1.Date;
            Util.xUserEndDate = tbDate2.Date;
            // The range and type of the last Show, so the auto result holds only the listed rows.
            frmBase.FillAnyWhere(() => { this.spFactorEnumeration_AutoTableAdapter.Fill(this.dsFactorEnumeration.spFactorEnumeration_Auto, Util.xCurPeriod_,_Date1,_Date2,_FcatorType); });
            foreach(dsFactorEnumeration.spFactorEnumeration_AutoRow dr in this.dsFactorEnumeration.spFactorEnumeration_Auto)
            {
               // Every xFactor_ from the auto result is one of the listed rows, so First() finds
               // it. Setting xNewNo marks the row Modified, so the next save writes it.
               this.dsFactorEnumeration.spFactorEnumeration_Select.Where(x => x.x_ == dr.xFactor_).First().xNewNo = dr.xNewNo;
            }
            // The rows were changed straight in the DataTable, so the binding is reset to show the
            // new xNewNo values.
            this.bsLetterBook.ResetBindings(false);
            filterView1.Enabled = this.bsLetterBook.Count > 0;
        }

        private void vshNavigator1_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            // Commits a pending cell edit so the save sees it.
            base.Navigator.EndEdit();
        }

        private void SetSum()
        {
           
        }

        public override bool FillAction()
        {
            // Fills the invoice-type combo that btnShow_Click reads.
            this.spFactorType_ComboTableAdapter.Fill(this.dsFactorEnumeration.spFactorType_Combo, 0);
            return true;
        }

        public override bool UpdateAction()
        {
            // Ending both edits first puts a typed value into its row, so the Modified filter
            // below picks it up.
            dgvRequest.EndEdit();
            bsLetterBook.EndEdit();
            // The unique key on number, period and type is dropped before renumbering. Otherwise a
            // swap such as 5↔6 would collide while the first row already holds the second's
            // number.
            DataTier.GetTableDataWithoutError(" IF  EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[tFactor]') AND name = N'IX_tFactor')\r\n                    ALTER TABLE [dbo].[tFactor] DROP CONSTRAINT [IX_tFactor]", Datum.Organ.ConnectionStr, 300);
            DataTier.GetTableDataWithoutError(" IF  EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[tFactor]') AND name = N'IX_tFactor')\r\n                        DROP INDEX [IX_tFactor]  ON [dbo].[tFactor];  ", Datum.Organ.ConnectionStr, 300);
            // Exceptions from the update loop are caught here, so the index rebuild below still
            // runs, and told after it.
            Exception error = null;
            try
            {
                // Only rows whose number was changed are sent, each with the stored range and type
                // from the last Show.
                foreach (dsFactorEnumeration.spFactorEnumeration_SelectRow dr in this.dsFactorEnumeration.spFactorEnumeration_Select.Where(x=>x.RowState==DataRowState.Modified))
                {
                    this.spFactorEnumeration_SelectTableAdapter.spFactorEnumeration_Update(dr.x_, dr.xNewNo, _Date1, _Date2, _FcatorType);
                }
               
            }
            catch (Exception ex)
            {
                error = ex;
            }
            // The rebuild fails if the saved numbers leave duplicate keys in (xNo, xPeriod_,
            // xFactorType_). The index is then looked up, and a failure keeps the changes for
            // another save.
            DataTier.GetTableDataWithoutError(" \r\n\t            CREATE UNIQUE NONCLUSTERED INDEX[IX_tFactor] ON[dbo].[tFactor]\r\n                (\r\n\t                [xNo] ASC,\r\n\t                [xPeriod_] ASC,\r\n\t                [xFactorType_] ASC\r\n                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]\r\n            ", Datum.Organ.ConnectionStr, 300);
            if (error != null || DataTier.GetTableDataWithoutError(" SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[tFactor]') AND name = N'IX_tFactor'", Datum.Organ.ConnectionStr, 300).Rows.Count == 0)
            {
                // With no exception, a missing index means duplicate numbers; with an exception,
                // that exception is reported instead. Returning false skips the base save.
                Error.Handle(error == null ? "شماره فاکتور تکراری است. شماره‌ها را اصلاح و دوباره ذخیره کنید." : "", error);
                return false;
            }
            // The base save runs only after every update succeeded and the index exists again.
            bool result = base.UpdateAction();
            return result;
        }

    }
}
