using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Components;
using Lib;
using LorretroCalendar;
using Xunit;

namespace Start.Tests
{
    public class CalendarTests
    {
        [Fact]
        public void TheCalendarShowsThisMonthAndTodaysVouchersMovesMonthByMonthAndOpensANewVoucher()
        {
            // Today's Persian date, so the seeded voucher lands on the day the calendar opens on.
            var pc = new PersianCalendar();
            var now = DateTime.Now;
            int year = pc.GetYear(now), month = pc.GetMonth(now), day = pc.GetDayOfMonth(now);
            // Zero-padded as yyyy/MM/dd, for example year 1403, month 2, day 5 gives "1403/02/05".
            int article = Db.Article(1, 1599, year.ToString("0000") + "/" + month.ToString("00") + "/" + day.ToString("00"));
            Db.Line(article, Db.Code("1599", "صندوق تقویم"), 900, 0);
            // A fixed Gregorian date checks the long Farsi form independently of today.
            Assert.Equal("دوشنبه ۲۳ آذر ۱۴۰۵", CalendarLib.GetFullDateFarsi(new DateTime(2026, 12, 14)));

            Ui.Run(() =>
            {
                Login.SignIn("admin", "admin");
                // The voucher opens with Show rather than as a modal dialog. ShowDialog would
                // block this UI thread, and the form could then not be found in OpenForms.
                var calendar = new frmStart { frmWritingDialog = () => new Accounting.frmWriting().Show() };
                calendar.Show();
                var days = Ui.Find<vshDataGridView>(calendar, "dgvDays");
                // Today's cell is current, written in Farsi digits, light blue and bold.
                Assert.Equal(CalendarLib.ToFarsiDigits(day.ToString()), days.CurrentCell.Value);
                Assert.Equal(Color.LightSkyBlue, days.CurrentCell.Style.BackColor);
                Assert.True(days.CurrentCell.Style.Font.Bold);
                var listed = Ui.Find<vshDataGridView>(calendar, "dgvArticles").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["xNo"]);
                Assert.Contains(1599, listed);

                var label = Ui.Find<Label>(calendar, "lblMonth");
                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnNextMonth"));
                // MonthNames is read zero-based here, so month % 12 is the next month. Month 12
                // gives index 0 and the next year.
                Assert.Equal(CalendarLib.MonthNames[month % 12] + " " + CalendarLib.ToFarsiDigits((month == 12 ? year + 1 : year).ToString()), label.Text);
                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnPrevMonth"));
                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnPrevMonth"));
                // Two clicks back from the next month reach the previous one: (month + 10) % 12.
                // Month 1 gives index 11 and the previous year.
                Assert.Equal(CalendarLib.MonthNames[(month + 10) % 12] + " " + CalendarLib.ToFarsiDigits((month == 1 ? year - 1 : year).ToString()), label.Text);
                // Today's highlight does not carry over to another month.
                Assert.NotEqual(Color.LightSkyBlue, days.CurrentCell.Style.BackColor);

                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnNewWriting"));
                var voucher = Application.OpenForms.OfType<Accounting.frmWriting>().Single();
                Assert.True(Ui.Find<vshRadButton>(voucher, "btnSave").Visible);
                // A new voucher starts on the current date.
                Assert.Equal(Util.xCurDate, Ui.Find<TextBox>(voucher, "tbDate").Text);
            });
        }

        /// <summary>Adds a line with its button and types it as the user does: picks the code, then each cell (a null one left as it is) and Tab.</summary>
        private static void TypeLine(vshDataGridView grid, params string[] cells)
        {
            Ui.Click(Ui.Find<vshRadButton>(grid.FindForm(), "btnNewLine"));
            foreach (var text in cells)
            {
                // BeginEdit returns false on a cell that cannot be edited. The text is then
                // skipped, but Tab still moves on.
                if (text != null && grid.BeginEdit(true))
                    grid.EditingControl.Text = text;
                Ui.PressEnter(grid, Keys.Tab);
            }
        }

        /// <summary>
        /// A voucher dialog that showed a message owns its box. When the collector finalizes the two, Mono's Form lays
        /// the dialog out on the finalizer thread, where its fonts may be gone and an exception ends the program.
        /// </summary>
        [Fact]
        public void AClosedVoucherDialogIsNotLaidOutWhenTheCollectorFinalizesIt()
        {
            bool laidOutElsewhere = false;
            // A weak reference, so the test itself does not keep the dialog alive for the
            // collector.
            WeakReference closed = null;
            Ui.Run(() =>
            {
                Login.SignIn("admin", "admin");
                // This is the UI thread; a Layout raised on any other thread, such as the
                // finalizer's, sets the flag.
                var thread = Thread.CurrentThread;
                var main = new Form();
                main.Show();
                // ShowDialog blocks until closed, so the save and close run as a step on the open
                // dialog.
                Ui.Dialogs(() =>
                {
                    var dialog = new Accounting.frmWriting();
                    closed = new WeakReference(dialog);
                    dialog.Layout += (s, e) => laidOutElsewhere |= Thread.CurrentThread != thread;
                    dialog.ShowDialog(main);
                }, dialog =>
                {
                    Assert.Single(Ui.Answering(() => Ui.Click(Ui.Find<vshRadButton>(dialog, "btnSave"))));
                    dialog.Close();
                });
            });
            // Collected only after Ui.Run has disposed every form and dropped its references.
            // Waiting for finalizers lets any layout they cause happen before the flag is read.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Without proof that the dialog was finalized, the flag check below would prove
            // nothing.
            Assert.False(closed.IsAlive);
            Assert.False(laidOutElsewhere);
        }

        [Fact]
        public void ANewVoucherIsStoredInTheCurrentPeriodWithTheNextNumberOnlyWhenDatedInItWithCodesAndBalanced()
        {
            int cash = Db.Code("1511", "صندوق"), bank = Db.Code("1512", "بانک");
            // A period of its own, with voucher 7 in it. Voucher 40, on the same date but in
            // period 1, must not affect the next number here.
            int period = (int)Db.Scalar("insert into dbo.tPeriod (xPeriodName, xStartDate, xEndDate) values ('سال ۱۳۹۰', '1390/01/01', '1390/12/29') returning x_");
            Db.Article(period, 7, "1390/02/01");
            Db.Article(1, 40, "1390/02/01");

            Ui.Run(() =>
            {
                Login.SignIn("admin", "admin");
                Login.SetPeriod(period);
                var form = new Accounting.frmWriting();
                form.Show();
                Ui.Find<TextBox>(form, "tbComments").Text = "واریز به بانک";
                Ui.Find<vshComboBoxPro>(form, "cbKind").SelectedValue = 2;
                var grid = Ui.Find<vshDataGridView>(form, "dgvLines");
                var lines = (DataTable)grid.DataSource;
                TypeLine(grid, "1512 - بانک", "700", "0", "واریز");
                Assert.Equal("700", Ui.Find<Label>(form, "lblDebit").Text);
                // This line has no code yet (null skips the code cell) and a credit of 500.
                TypeLine(grid, null, "0", "500");
                Assert.Equal("500", Ui.Find<Label>(form, "lblCredit").Text);
                var save = Ui.Find<vshRadButton>(form, "btnSave");

                // The form's starting date is outside the 1390 period, so the save is refused
                // before the lines are checked.
                Assert.Equal(new[] { "تاریخ سند باید در دوره مالی جاری باشد." }, Ui.Answering(() => Ui.Click(save)));
                Ui.Find<TextBox>(form, "tbDate").Text = "1390/05/05";
                // Once the date is in the period, the missing code on the second line is what is
                // refused.
                Assert.Equal(new[] { "سند ردیفی ندارد یا کد حساب ردیفی وارد نشده است." }, Ui.Answering(() => Ui.Click(save)));
                grid.CurrentCell = grid.Rows[1].Cells["xCodeName"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "1511 - صندوق";
                // Line 1's list opened again and left by a click on another cell keeps its code.
                grid.CurrentCell = grid.Rows[0].Cells["xCodeName"];
                grid.BeginEdit(true);
                grid.CurrentCell = grid.Rows[0].Cells[5];
                Assert.Equal(new object[] { "1512 - بانک", "1511 - صندوق" }, lines.Select().Select(r => r["xCodeName"]));
                // The totals are 700 against 500, so the save is refused and the form stays open.
                Assert.Equal(new[] { "سند تراز نیست: جمع بدهکار با جمع بستانکار برابر نیست." }, Ui.Answering(() => Ui.Click(save)));
                Assert.False(form.IsDisposed);

                // Set directly in the bound table; the credit total must follow it.
                lines.Rows[1]["xCredit"] = 700L;
                Assert.Equal("700", Ui.Find<Label>(form, "lblCredit").Text);
                // The number is 8, one past the period's 7. A successful save disposes the form.
                Assert.Equal(new[] { "سند شماره 8 ذخیره شد." }, Ui.Answering(() => Ui.Click(save)));
                Assert.True(form.IsDisposed);
            });

            // The period holds the seeded voucher and the saved one; none of the refused saves
            // stored anything.
            Assert.Equal(2L, Db.Scalar("select count(*) from dbo.tArticle where xPeriod_ = @p0", period));
            int saved = (int)Db.Scalar("select x_ from dbo.tArticle where xPeriod_ = @p0 and xNo = 8 and xTempNo = 8 and xDate = '1390/05/05' and xArticleKind_ = 2 and xComments = 'واریز به بانک'", period);
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tArticleDetails where xArticle_ = @p0 and xCode_ = @p1 and xDebit = 700 and xComments = 'واریز'", saved, bank));
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tArticleDetails where xArticle_ = @p0 and xCode_ = @p1 and xCredit = 700", saved, cash));
        }
    }
}
