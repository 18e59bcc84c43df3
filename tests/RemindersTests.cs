/*
 * Tests the reminder lists: the daily totals report, the cheque alarm lists, the list of invoices
 * not yet final and the list of draft vouchers. Each test seeds rows in its own period, plus rows
 * in a neighbouring period or on another date that must stay out. It then sets Util's current
 * period or date, shows the form on the UI thread and reads the bound grid through Column. Where
 * the list leads to an entry, PressEnter opens it and the test checks the number on the opened
 * form.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Accounting;
using Components;
using Lib;
using Xunit;

namespace Start.Tests
{
    public class RemindersTests
    {
        /// <summary>The column's values in the list's rows.</summary>
        internal static object[] Column(Form list, string column)
        {
            // Values come from the bound DataRowView of each row, in grid order.
            return Ui.Find<vshDataGridView>(list, "dgvList").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[column]).ToArray();
        }

        /// <summary>Presses Enter on the list's current row.</summary>
        internal static void PressEnter(Form list)
        {
            var grid = Ui.Find<vshDataGridView>(list, "dgvList");
            // The grid takes focus first, as when a user presses Enter in it.
            grid.Focus();
            Ui.PressEnter(grid);
        }

        [Fact]
        public void TheDailyReportTotalsTodaysInvoicesOfEachTypeAndTheReceiptsAndPayments()
        {
            int code = Db.Code("12101", "مشتری روزانه");
            // The last argument is the invoice amount.
            Db.Factor(121, 2, 1, "1403/07/15", code, 1000);
            int taxed = Db.Factor(121, 2, 2, "1403/07/15", code, 500);
            // This sale counts 500 + 90 tax − 40 discount = 550, so today's two sales total 1000 +
            // 550 = 1550.
            Db.Scalar("update dbo.tFactor set xTaxSum = 90, xDiscount = 40 where x_ = @p0", taxed);
            Db.Factor(121, 4, 1, "1403/07/15", code, 200);
            Db.Factor(121, 1, 1, "1403/07/15", code, 3000);
            // Another date and another period; neither enters the totals.
            Db.Factor(121, 2, 3, "1403/07/16", code, 9000);
            Db.Factor(122, 2, 1, "1403/07/15", code, 9000);
            Db.Scalar("insert into dbo.tPayment (xPeriod_, xType, xNo, xDate, xCode_, xPrice) values (121, 1, 1, '1403/07/15', @p0, 700), (121, 2, 1, '1403/07/15', @p0, 400)", code);
            Util.xCurPeriod_ = 121;
            Util.xCurDate = "1403/07/15";

            Ui.Run(() =>
            {
                var form = new frmDailyReports();
                form.Show();
                // Every kind has a row, in this order, even with nothing to count: no type 3
                // invoice exists, so that row shows 0 and 0.
                Assert.Equal(new object[] { "فاکتور خرید", "فاکتور فروش", "برگشت از خرید", "برگشت از فروش", "دریافت", "پرداخت" }, Column(form, "xKind"));
                Assert.Equal(new object[] { 1, 2, 0, 1, 1, 1 }, Column(form, "xCount"));
                Assert.Equal(new object[] { 3000L, 1550L, 0L, 200L, 700L, 400L }, Column(form, "xPrice"));
            });
        }

        [Fact]
        public void EachChequeListShowsTheUncashedChequesOfItsTypeDueByToday()
        {
            int kind = (int)Db.Scalar("insert into dbo.tPersonKind (xPersonKind_Name) values ('طرف چک') returning x_");
            int person = Db.Person(kind, 12201, "حسن رضایی");
            Func<frmCheque.ChequeType, string, int, int> cheque = (type, due, state) => (int)Db.Scalar(
                "insert into dbo.tCheque (xType, xNo, xPerson_, xBank, xDueDate, xPrice, xState) values (@p0, 'ch' || @p1, @p2, 'ملی', @p1, 5000, @p3) returning x_",
                (int)type, due, person, state);
            // With today set to 1301/08/10, a cheque due earlier or on that day is listed.
            int overdue = cheque(frmCheque.ChequeType.Received, "1301/08/01", 0), dueToday = cheque(frmCheque.ChequeType.Received, "1301/08/10", 0);
            // Due tomorrow, so not listed yet.
            cheque(frmCheque.ChequeType.Received, "1301/08/11", 0);
            // State 1, so not listed although it is overdue.
            cheque(frmCheque.ChequeType.Received, "1301/08/02", 1);
            int issued = cheque(frmCheque.ChequeType.Issued, "1301/08/05", 0);
            Util.xCurDate = "1301/08/10";

            Ui.Run(() =>
            {
                var received = new frmChequeAlarmList(frmCheque.ChequeType.Received);
                received.Show();
                // Only the overdue and the due-today received cheques are listed, in this order;
                // the issued one belongs to the other list.
                Assert.Equal(new object[] { overdue, dueToday }, Column(received, "x_"));
                // The first row carries the person's name, the bank, the due date and the price.
                Assert.Equal(new object[] { "حسن رضایی", "ملی", "1301/08/01", 5000L }, new[] { "xPersonName", "xBank", "xDueDate", "xPrice" }.Select(c => Column(received, c)[0]));

                var sent = new frmChequeAlarmList(frmCheque.ChequeType.Issued);
                sent.Show();
                Assert.Equal(new object[] { issued }, Column(sent, "x_"));
            });
        }

        [Fact]
        public void TheInvoiceReminderListsThePeriodsInvoicesNotYetFinalAndEnterOpensOne()
        {
            int code = Db.Code("12301", "خریدار");
            int first = Db.Factor(123, 2, 41, "1403/09/01", code, 100);
            int final = Db.Factor(123, 2, 42, "1403/09/02", code, 100);
            // A final invoice drops out of the list.
            Db.Scalar("update dbo.tFactor set xIsFinal = true where x_ = @p0", final);
            int purchase = Db.Factor(123, 1, 43, "1403/09/03", code, 100);
            // Another period, so not listed.
            Db.Factor(124, 2, 44, "1403/09/01", code, 100);
            Util.xCurPeriod_ = 123;

            Ui.Run(() =>
            {
                var golden = ShowForms.GetForm("frmGoldenCodeList", new object[] { true });
                golden.Show();
                // Both the sale and the purchase invoice are listed; the type does not filter.
                Assert.Equal(new object[] { first, purchase }, Column(golden, "x_"));

                var form = ShowForms.GetForm("frmCodeList", new object[] { true });
                form.Show();
                Assert.Equal(new object[] { first, purchase }, Column(form, "x_"));
                // Enter opens the current row, the first listed invoice, numbered 41.
                PressEnter(form);
                Assert.Equal("41", Ui.Find<TextBox>(Application.OpenForms.OfType<frmFactor>().Single(), "tbNo").Text);
            });
        }

        [Fact]
        public void TheDraftVoucherReminderListsThePeriodsDraftsAndEnterOpensOne()
        {
            int draft = Db.Article(125, 7, "1403/10/01");
            int final = Db.Article(125, 8, "1403/10/02");
            // State 1 takes the voucher out of the drafts.
            Db.Scalar("update dbo.tArticle set xArticleState = 1 where x_ = @p0", final);
            // Another period, so not listed.
            Db.Article(126, 9, "1403/10/01");
            Util.xCurPeriod_ = 125;

            Ui.Run(() =>
            {
                var form = new frmWritingList();
                form.Show();
                Assert.Equal(new object[] { draft }, Column(form, "x_"));
                PressEnter(form);
                // Enter opens the only draft, voucher number 7.
                Assert.Equal("7", Ui.Find<TextBox>(Application.OpenForms.OfType<frmWriting>().Single(), "tbNo").Text);
            });
        }
    }
}
