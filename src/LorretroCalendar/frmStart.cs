using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace LorretroCalendar
{
    /// <summary>
    /// The calendar: a Persian month, Saturday first, with today marked; the user moves month by
    /// month. The days that have vouchers of the current period are bold, and the chosen day's
    /// vouchers are listed. The new-voucher button runs frmWritingDialog.
    /// </summary>
    public partial class frmStart : frmBase
    {
        private int year, month, day;
        private int firstColumn;

        public frmStart()
        {
            InitializeComponent();
            var today = DateTime.Now;
            year = CalendarLib.Calendar.GetYear(today);
            month = CalendarLib.Calendar.GetMonth(today);
            day = CalendarLib.Calendar.GetDayOfMonth(today);
            // Column i shows name (i + 6) % 7 of WeekDayNames, so column 0 takes the last name and
            // column 1 the first.
            for (int i = 0; i < 7; i++)
                dgvDays.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = CalendarLib.WeekDayNames[(i + 6) % 7], Width = GUI.W075, SortMode = DataGridViewColumnSortMode.NotSortable });
            // Six weeks are enough for any month: one that starts in column 6 and has 31 days
            // needs 6 + 31 = 37 cells, which is more than five rows hold.
            dgvDays.Rows.Add(6);
        }

        /// <summary>Opens the voucher form for a new voucher.</summary>
        public Action frmWritingDialog { get; set; }

        private string Date(int d)
        {
            // The date is zero-padded to yyyy/MM/dd, for example 1402/07/05. This lets it match
            // the xDate strings of the result and the today string by plain equality.
            return year.ToString("0000") + "/" + month.ToString("00") + "/" + d.ToString("00");
        }

        /// <summary>Shows the month: its days, today, the days with vouchers, and the chosen day's vouchers.</summary>
        public override bool FillAction()
        {
            lblMonth.Text = CalendarLib.MonthNames[month - 1] + " " + CalendarLib.ToFarsiDigits(year.ToString());
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so adding one mod 7 puts Saturday in
            // column 0, Sunday in column 1 and Friday in column 6.
            firstColumn = ((int)CalendarLib.Calendar.ToDateTime(year, month, 1, 0, 0, 0, 0).DayOfWeek + 1) % 7;
            int days = CalendarLib.Calendar.GetDaysInMonth(year, month);
            var articles = DataTier.GetTableData("dbo.spArticle_Calendar", new SqlParameter("@xPeriod_", Util.xCurPeriod_),
                new SqlParameter("@xDate1", Date(1)), new SqlParameter("@xDate2", Date(days)));
            // The grid gets a sorted view, not the table, because the day filter is later set on
            // this DataView.
            dgvArticles.DataSource = new DataView(articles) { Sort = "xNo" };
            var withArticles = new HashSet<string>(articles.AsEnumerable().Select(r => r["xDate"].ToString()));
            string today = CalendarLib.Calendar.GetYear(DateTime.Now).ToString("0000") + "/" + CalendarLib.Calendar.GetMonth(DateTime.Now).ToString("00")
                + "/" + CalendarLib.Calendar.GetDayOfMonth(DateTime.Now).ToString("00");
            foreach (DataGridViewCell cell in dgvDays.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()))
            {
                // This is the cell's day, for example with firstColumn 3: row 0 column 3 is day 1,
                // and row 1 column 0 is day 5. Values below 1 or above days are blank cells.
                int d = cell.RowIndex * 7 + cell.ColumnIndex - firstColumn + 1;
                cell.Value = d >= 1 && d <= days ? CalendarLib.ToFarsiDigits(d.ToString()) : null;
                // A blank cell's d gives a string such as "0000/00/-2" or a day past the month's
                // end, which never equals today.
                cell.Style.BackColor = Date(d) == today ? Color.LightSkyBlue : Color.Empty;
                cell.Style.Font = cell.Value != null && withArticles.Contains(Date(d)) ? new Font(dgvDays.Font, FontStyle.Bold) : null;
            }
            // The kept day is clamped when moving to a shorter month, for example day 31 becomes
            // 30.
            day = Math.Min(day, days);
            // This is the inverse of the cell-to-day formula: column (day - 1 + firstColumn) % 7
            // and row (day - 1 + firstColumn) / 7.
            dgvDays.CurrentCell = dgvDays[(day - 1 + firstColumn) % 7, (day - 1 + firstColumn) / 7];
            // The handler is called directly so the new view gets its filter even when the current
            // cell did not change.
            dgvDays_CurrentCellChanged(dgvDays, EventArgs.Empty);
            return true;
        }

        /// <summary>Coming back, for example from a new voucher, shows the month anew.</summary>
        private void frmStart_Activated(object sender, EventArgs e)
        {
            // Every activation queries the database again.
            FillAction();
        }

        private void dgvDays_CurrentCellChanged(object sender, EventArgs e)
        {
            var cell = dgvDays.CurrentCell;
            // Blank cells are skipped, and so is any change before the first fill has set
            // DataSource.
            if (cell == null || cell.Value == null || dgvArticles.DataSource == null)
                return;
            day = cell.RowIndex * 7 + cell.ColumnIndex - firstColumn + 1;
            ((DataView)dgvArticles.DataSource).RowFilter = "xDate = '" + Date(day) + "'";
        }

        private void MoveMonth(int months)
        {
            // The year and month are counted as one month index so the year rolls over, for
            // example 1402/12 + 1 gives 16836, that is 1403/1, and 1403/1 - 1 gives 1402/12.
            int index = year * 12 + month - 1 + months;
            year = index / 12;
            month = index % 12 + 1;
            FillAction();
        }

        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(1);
        }

        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(-1);
        }

        private void btnNewWriting_Click(object sender, EventArgs e)
        {
            if (frmWritingDialog != null)
                frmWritingDialog();
        }
    }
}
