using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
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
            var pc = new PersianCalendar();
            var now = DateTime.Now;
            int year = pc.GetYear(now), month = pc.GetMonth(now), day = pc.GetDayOfMonth(now);
            int article = Db.Article(1, 1599, year.ToString("0000") + "/" + month.ToString("00") + "/" + day.ToString("00"));
            Db.Line(article, Db.Code("1599", "صندوق تقویم"), 900, 0);
            Assert.Equal("دوشنبه ۲۳ آذر ۱۴۰۵", CalendarLib.GetFullDateFarsi(new DateTime(2026, 12, 14)));

            Ui.Run(() =>
            {
                Login.SignIn("admin", "admin");
                var calendar = new frmStart { frmWritingDialog = () => new Accounting.frmWriting().Show() };
                calendar.Show();
                var days = Ui.Find<vshDataGridView>(calendar, "dgvDays");
                Assert.Equal(CalendarLib.ToFarsiDigits(day.ToString()), days.CurrentCell.Value);
                Assert.Equal(Color.LightSkyBlue, days.CurrentCell.Style.BackColor);
                Assert.True(days.CurrentCell.Style.Font.Bold);
                var listed = Ui.Find<vshDataGridView>(calendar, "dgvArticles").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["xNo"]);
                Assert.Contains(1599, listed);

                var label = Ui.Find<Label>(calendar, "lblMonth");
                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnNextMonth"));
                Assert.Equal(CalendarLib.MonthNames[month % 12] + " " + CalendarLib.ToFarsiDigits((month == 12 ? year + 1 : year).ToString()), label.Text);
                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnPrevMonth"));
                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnPrevMonth"));
                Assert.Equal(CalendarLib.MonthNames[(month + 10) % 12] + " " + CalendarLib.ToFarsiDigits((month == 1 ? year - 1 : year).ToString()), label.Text);
                Assert.NotEqual(Color.LightSkyBlue, days.CurrentCell.Style.BackColor);

                Ui.Click(Ui.Find<vshRadButton>(calendar, "btnNewWriting"));
                var voucher = Application.OpenForms.OfType<Accounting.frmWriting>().Single();
                Assert.True(Ui.Find<vshRadButton>(voucher, "btnSave").Visible);
                Assert.Equal(Util.xCurDate, Ui.Find<TextBox>(voucher, "tbDate").Text);
            });
        }

        [Fact]
        public void ANewVoucherIsStoredInTheCurrentPeriodWithTheNextNumberOnlyWhenDatedInItWithCodesAndBalanced()
        {
            int cash = Db.Code("1511", "صندوق"), bank = Db.Code("1512", "بانک");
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
                var lines = (DataTable)Ui.Find<vshDataGridView>(form, "dgvLines").DataSource;
                lines.Rows.Add("1512 - بانک", 700L, 0L, "واریز");
                lines.Rows.Add(null, 0L, 500L, null);
                Assert.Equal("500", Ui.Find<Label>(form, "lblCredit").Text);
                var save = Ui.Find<vshRadButton>(form, "btnSave");

                Assert.Equal(new[] { "تاریخ سند باید در دوره مالی جاری باشد." }, Ui.Answering(() => Ui.Click(save)));
                Ui.Find<TextBox>(form, "tbDate").Text = "1390/05/05";
                Assert.Equal(new[] { "سند ردیفی ندارد یا کد حساب ردیفی وارد نشده است." }, Ui.Answering(() => Ui.Click(save)));
                lines.Rows[1]["xCodeName"] = "1511 - صندوق";
                Assert.Equal(new[] { "سند تراز نیست: جمع بدهکار با جمع بستانکار برابر نیست." }, Ui.Answering(() => Ui.Click(save)));
                Assert.False(form.IsDisposed);

                lines.Rows[1]["xCredit"] = 700L;
                Assert.Equal("700", Ui.Find<Label>(form, "lblCredit").Text);
                Assert.Equal(new[] { "سند شماره 8 ذخیره شد." }, Ui.Answering(() => Ui.Click(save)));
                Assert.True(form.IsDisposed);
            });

            Assert.Equal(2L, Db.Scalar("select count(*) from dbo.tArticle where xPeriod_ = @p0", period));
            int saved = (int)Db.Scalar("select x_ from dbo.tArticle where xPeriod_ = @p0 and xNo = 8 and xTempNo = 8 and xDate = '1390/05/05' and xArticleKind_ = 2 and xComments = 'واریز به بانک'", period);
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tArticleDetails where xArticle_ = @p0 and xCode_ = @p1 and xDebit = 700 and xComments = 'واریز'", saved, bank));
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tArticleDetails where xArticle_ = @p0 and xCode_ = @p1 and xCredit = 700", saved, cash));
        }
    }
}
