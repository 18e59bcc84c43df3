/*
 * Lists the rows that the stored procedure dbo.spArticleListNotValid returns for the current
 * period and a date range, and lets the user open a row's document, delete documents in that range
 * that have no detail rows, or run a repair procedure over the same range. On load the date boxes
 * take the user's saved dates. Editing either date clears the loaded rows, so the grid never shows
 * results for other dates. Show re-registers the table in pdats for the navigator before filling
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Lib;
using System.Drawing;


namespace Start
{
    public partial class frmArticleListNotValid : Lib.frmBase
    {
        public frmArticleListNotValid()
        {
            InitializeComponent();

            base.Navigator = vshNavigator1;
            // The navigator shares this form's pdats list, which btnShow_Click later refills.
            base.Navigator.pdats = pdats;

            ControlArray = new List<Control> { tbDate1, tbDate2, btnShow, dgvRequest };

            tbDate1.Select();

            GUI.SetDateColumn(xDateDataGridViewTextBoxColumn, true);
            GUI.SetCustomizeColumn(xNoDataGridViewTextBoxColumn, true, "ش سند", GUI.W050);
            GUI.SetCustomizeColumn(xTempNoDataGridViewTextBoxColumn, true, "ش ثابت", GUI.W050);
            GUI.SetCustomizeColumn(xCommentsDataGridViewTextBoxColumn, true, "شرح", GUI.W150);
            GUI.SetCustomizeColumn(xArticleKindNameDataGridViewTextBoxColumn, true, "نوع سند", GUI.W090);
            GUI.SetPriceColumn(xDebitDataGridViewTextBoxColumn, true, "جمع بدهکار", GUI.W100);
            GUI.SetPriceColumn(xCreditDataGridViewTextBoxColumn, true, "جمع بستانکار", GUI.W100);

            GUI.SetDataGridView(dgvRequest, false, Color.WhiteSmoke);
            // Rows are ordered by date and then by number within a date.
            bsLetterBook.Sort = "xDate, xNo";
            // The repair call in btnRepairArticle_Click runs through this adapter, so it must use
            // the current organization's connection.
            spArticleListNotValidTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
        }


        //---------------------------------------------
        private void ClearDetails(object sender, EventArgs e)
        {
            // Wired to TextChanged of both date boxes and also called first in Show, so stale rows
            // never outlive a date change.
            dsArticleListNotValid.spArticleListNotValid.Clear();
        }

        //---------------------------------------------
        private void frmUser_Load(object sender, EventArgs e)
        {
            filterView1.Navigator = vshNavigator1;
            filterView1.Enabled = false;
            // The filter works on the date column and stays disabled until a Show returns rows.
            filterView1.FilterColoumn = xDateDataGridViewTextBoxColumn.DataPropertyName;
            tbDate1.Date = Util.xUserStartDate;
            tbDate2.Date = Util.xUserLastDate;
            tbDate1.Select();

        }



        private void vshNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            dgvRequest.Focus();
            // The grid accepts edits only while the navigator is in editable mode.
            dgvRequest.ReadOnly = !Navigator.Editable;
        }

        private void dgvRequest_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // A left double-click on a row header passes a carriage return to the Enter handler,
            // so both gestures open the same document.
            dgvRequest_OnKeyEnterPress(sender, new KeyPressEventArgs('\r'));
        }

        private void vshNavigator1_OnView(object sender, EventArgs e)
        {
        }


        private void vshNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ClearDetails(sender, e);
            Util.xUserStartDate = tbDate1.Date;
            Util.xUserEndDate = tbDate2.Date;
            base.Navigator = vshNavigator1;

            // The organ of an earlier Show is replaced, so the table is held once.
            pdats.RemoveAll(o => o.Table == dsArticleListNotValid.spArticleListNotValid);
            pdats.AddRange
            (
                new Lib.Datum.Organ[]{new Lib.Datum.Organ(this.dsArticleListNotValid, "spArticleListNotValid", 
                sqlDataAdapter1, true)}
            );
            Navigator.pdats = pdats;
            // The period goes in as text, and the dates fill the procedure's ten-character date
            // parameters.
            Lib.Datum.Transmit.Fill(sqlDataAdapter1, dsArticleListNotValid.spArticleListNotValid,
                         new Lib.Datum.Organ.SqlInParameter("@xPeriod_", Util.xCurPeriod_.ToString()),
                         new Lib.Datum.Organ.SqlInParameter("@xDate1", tbDate1.Date),
                         new Lib.Datum.Organ.SqlInParameter("@xDate2", tbDate2.Date)
                    );
            // With zero rows the filter stays disabled, and with one or more it is enabled.
            filterView1.Enabled = bsLetterBook.Count > 0;


        }

        private void dgvRequest_OnKeyEnterPress(object sender, KeyPressEventArgs e)
        {
            // baraye namaayesh sanad
            object x_;
            // Reads x_, the document key column mapped from the procedure. A DBNull key opens
            // nothing.
            x_ = Navigator["x_"];
            if (x_ != DBNull.Value)
            {
                ShowForms.ShowArticle(int.Parse(x_.ToString()));
            }
        }

        private void vshNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            Navigator.EndEdit();
        }

        private void vshShowButton1_Click(object sender, EventArgs e)
        {
            if (MsgLib.AlarmQuestion("آیا اسناد خالی در محدوده تاریخ مشخص شده حذف شود؟") == DialogResult.Yes)
            {
                // Deletes tArticle rows that no tArticleDetails row references and whose date lies
                // within the range, both ends included. Single quotes in the dates are doubled so
                // they stay inside the SQL literals.
                DataTier.GetTableData("delete from tArticle where x_ not in " +
                    "(select xArticle_ from tArticleDetails) and xDate between '" + Convert.ToString(tbDate1.Date).Replace("'", "''") + "' " +
                    "and '" + Convert.ToString(tbDate2.Date).Replace("'", "''") + "'", CommandType.Text);
           
                MsgLib.Note("اسناد خالی در محدوده تاریخ مشخص شده با موفقیت حذف شد");
            }
        }

        private void btnRepairArticle_Click(object sender, EventArgs e)
        {
            ShowForms.ShowFrmLoading(new Action(() =>
            {
                // The lambda runs the adapter's repair procedure for the current period and the
                // typed dates, with the loading window showing the given caption.
                T.TableAdapterCommandTimeout(spArticleListNotValidTableAdapter, 1000);
                spArticleListNotValidTableAdapter
                .spArticleListNotValid_Repair(Util.xCurPeriod_, tbDate1.Date, tbDate2.Date);

            }), null, "در حال اصلاح اسناد");
        }


    }
}
