using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The voucher form: a voucher's number, date, kind and comments, and its lines with their totals.
    /// Opened on a voucher it shows it; opened with none it takes a new voucher of the current period.
    /// </summary>
    public partial class frmWriting : frmBase
    {
        public frmWriting(int x_)
        {
            InitializeComponent();
            foreach (DataRow article in Lib.DataTier.GetTableData("dbo.spArticle_Select", new SqlParameter("@xArticle_", x_)).Rows)
            {
                tbNo.Text = article["xNo"].ToString();
                tbDate.Text = article["xDate"].ToString();
                tbKind.Text = article["xArticleKind_Name"].ToString();
                tbComments.Text = article["xComments"].ToString();
            }
            var lines = Lib.DataTier.GetTableData("dbo.spArticleDetails_Select", new SqlParameter("@xArticle_", x_));
            dgvLines.DataSource = lines;
            ShowTotals(lines);
        }

        /// <summary>A new voucher: its date (today), kind, comments and lines of code, debit, credit and comments.</summary>
        public frmWriting()
        {
            InitializeComponent();
            tbDate.Text = Util.xCurDate;
            tbDate.ReadOnly = tbComments.ReadOnly = dgvLines.ReadOnly = tbKind.Visible = xCode.Visible = xName.Visible = false;
            cbKind.Visible = xCodeName.Visible = btnSave.Visible = btnNewLine.Visible = true;
            cbKind.DataSource = Lib.DataTier.GetTableData("dbo.spArticleKind_Combo", CommandType.StoredProcedure);
            // A line holds its code as "number - name", the text that the code column shows; Save finds the code by it.
            var codes = Lib.DataTier.GetTableData("dbo.spCode_Combo", CommandType.StoredProcedure);
            codes.Columns.Add("xCodeName", typeof(string), "xCode + ' - ' + xName");
            xCodeName.DataSource = codes;
            // Mono's list shows the codes' current position (the last pick), not the line's own code, and keeps it.
            dgvLines.EditingControlShowing += (s, e) => { if (e.Control is System.Windows.Forms.ComboBox box) box.SelectedValue = dgvLines.CurrentCell.Value; };
            var lines = new DataTable();
            lines.Columns.Add("xCodeName", typeof(string));
            lines.Columns.Add("xDebit", typeof(long)).DefaultValue = 0L;
            lines.Columns.Add("xCredit", typeof(long)).DefaultValue = 0L;
            lines.Columns.Add("xComments", typeof(string));
            lines.ColumnChanged += (s, e) => ShowTotals(lines);
            lines.RowChanged += (s, e) => ShowTotals(lines);
            lines.RowDeleted += (s, e) => ShowTotals(lines);
            dgvLines.DataSource = lines;
            ShowTotals(lines);
            ControlArray.AddRange(new System.Windows.Forms.Control[] { tbDate, cbKind, tbComments, dgvLines });
        }

        /// <summary>A new line (Mono's grid loses a line that is typed into its new-row line).</summary>
        private void btnNewLine_Click(object sender, EventArgs e)
        {
            var lines = (DataTable)dgvLines.DataSource;
            lines.Rows.Add(lines.NewRow());
            dgvLines.CurrentCell = dgvLines.Rows[dgvLines.RowCount - 1].Cells["xCodeName"];
            dgvLines.Focus();
        }

        private static long Amount(DataRow line, string column)
        {
            return line[column] as long? ?? 0;
        }

        private void ShowTotals(DataTable lines)
        {
            lblDebit.Text = lines.Select().Sum(r => Amount(r, "xDebit")).ToString("#,0");
            lblCredit.Text = lines.Select().Sum(r => Amount(r, "xCredit")).ToString("#,0");
        }

        /// <summary>Stores the new voucher (its blank lines left out), unless its date is outside the current period, a line has no code, or it does not balance.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvLines.EndEdit();
            BindingContext[dgvLines.DataSource].EndCurrentEdit();
            var lines = ((DataTable)dgvLines.DataSource).Select().Where(r => r["xCodeName"] != DBNull.Value || Amount(r, "xDebit") != 0 || Amount(r, "xCredit") != 0).ToArray();
            if (tbDate.Text.Length != 10 || string.CompareOrdinal(tbDate.Text, Util.xCurPeriodStartDate) < 0 || string.CompareOrdinal(tbDate.Text, Util.xCurPeriodEndDate) > 0)
                MsgLib.Alarm("تاریخ سند باید در دوره مالی جاری باشد.");
            else if (lines.Length == 0 || lines.Any(r => r["xCodeName"] == DBNull.Value))
                MsgLib.Alarm("سند ردیفی ندارد یا کد حساب ردیفی وارد نشده است.");
            else if (lines.Sum(r => Amount(r, "xDebit")) != lines.Sum(r => Amount(r, "xCredit")))
                MsgLib.Alarm("سند تراز نیست: جمع بدهکار با جمع بستانکار برابر نیست.");
            else
            {
                MsgLib.Note("سند شماره " + Save(lines) + " ذخیره شد.");
                Close();
            }
        }

        /// <summary>Stores the voucher in the current period with the next number, and its lines (on the codes picked by name), at once; returns its number.</summary>
        private int Save(DataRow[] lines)
        {
            using (var connection = new SqlConnection(Lib.Datum.Organ.GetConnectionStr()))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    int x_, xNo;
                    using (var article = Procedure(connection, transaction, "dbo.spArticle_Insert", new SqlParameter("@xPeriod_", Util.xCurPeriod_),
                        new SqlParameter("@xDate", tbDate.Text), new SqlParameter("@xArticleKind_", cbKind.SelectedValue), new SqlParameter("@xComments", tbComments.Text)).ExecuteReader())
                    {
                        article.Read();
                        x_ = article.GetInt32(0);
                        xNo = article.GetInt32(1);
                    }
                    var codes = ((DataTable)xCodeName.DataSource).AsEnumerable();
                    foreach (var line in lines)
                        Procedure(connection, transaction, "dbo.spArticleDetails_Insert", new SqlParameter("@xArticle_", x_), new SqlParameter("@xCode_", codes.First(c => c["xCodeName"].Equals(line["xCodeName"]))["x_"]),
                            new SqlParameter("@xDebit", Amount(line, "xDebit")), new SqlParameter("@xCredit", Amount(line, "xCredit")), new SqlParameter("@xComments", line["xComments"])).ExecuteNonQuery();
                    transaction.Commit();
                    return xNo;
                }
            }
        }

        private static SqlCommand Procedure(SqlConnection connection, DbTransaction transaction, string procedure, params SqlParameter[] parameters)
        {
            var command = new SqlCommand(procedure, connection) { CommandType = CommandType.StoredProcedure, Transaction = transaction };
            command.Parameters.AddRange(parameters);
            return command;
        }
    }
}
