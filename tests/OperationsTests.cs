/*
 * Tests the quick document windows, the vouchers manager and several period-wide recalculations of
 * the data tier. The window tests seed invoices or vouchers, set the current period and date, open
 * the form, and read its grid through Column and PressEnter, which are imported from
 * RemindersTests. The recalculation tests seed rows, call the DataTier method directly and then
 * query the stored results. Each test uses its own period number, and several seed a row in a
 * neighbouring period to show that it is ignored.
 */
using System;
using System.Windows.Forms;
using Accounting;
using Components;
using Lib;
using Xunit;
using static Start.Tests.RemindersTests;

namespace Start.Tests
{
    public class OperationsTests
    {
        /// <summary>
        /// Picks the account, types the amount and clicks save. A null code leaves the account
        /// unselected.
        /// </summary>
        private static void Enter(Form window, object code, string price)
        {
            Ui.Find<SelectCodeNew>(window, "cmxCode").SelectedValue = code;
            Ui.Find<TextBox>(window, "tbPrice").Text = price;
            Ui.Click(Ui.Find<vshShowButton>(window, "btnSave"));
        }

        [Fact]
        public void EachQuickWindowListsTodaysDocumentsOfItsTitleAndEntersANewOneWithTheNextNumber()
        {
            int code = Db.Code("13101", "مشتری سریع");
            // Today's sale 1, today's purchase 1 and tomorrow's sale 2: the sale window must list
            // only the first.
            Db.Factor(131, 2, 1, "1403/11/01", code, 800);
            Db.Factor(131, 1, 1, "1403/11/01", code, 600);
            Db.Factor(131, 2, 2, "1403/11/02", code, 900);
            Util.xCurPeriod_ = 131;
            Util.xCurDate = "1403/11/01";
            int refreshed = 0;
            // The daily-sale refresh hook is replaced by a counter and restored in finally, so
            // other tests keep the real hook.
            var showDailySalePrice = Util.ShowDailySalePrice;
            Util.ShowDailySalePrice = () => refreshed++;
            try
            {
                Ui.Run(() =>
                {
                    var sale = ShowForms.GetForm("frmPayIO", null);
                    sale.Text = "فروش";
                    sale.Show();
                    Assert.Equal(new object[] { 800L }, Column(sale, "xPrice"));
                    Enter(sale, code, "1500");
                    // The new sale is numbered 3, not 2, because sale 2 already exists in the
                    // period on another date.
                    Assert.Equal(new object[] { 1, 3 }, Column(sale, "xNo"));
                    // Saving the sale calls the refresh hook exactly once.
                    Assert.Equal(1, refreshed);

                    var receipt = ShowForms.GetForm("frmPayIO", null);
                    receipt.Text = "دریافت";
                    receipt.Show();
                    // No payment exists yet, so the receipt window starts empty.
                    Assert.Empty(Column(receipt, "x_"));
                    Enter(receipt, code, "700");
                    Assert.Equal(new object[] { "13101", 700L }, new[] { Column(receipt, "xCode")[0], Column(receipt, "xPrice")[0] });
                });
            }
            finally
            {
                Util.ShowDailySalePrice = showDailySalePrice;
            }
            Assert.Equal(1500L, Db.Scalar("select xSum from dbo.tFactor where xPeriod_ = 131 and xFactorType_ = 2 and xNo = 3 and xDate = '1403/11/01' and xCode_ = @p0", code));
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tPayment where xPeriod_ = 131 and xType = 1 and xNo = 1 and xPrice = 700 and xCode_ = @p0", code));
        }

        [Fact]
        public void AQuickWindowRefusesADocumentWithoutAnAccountOrAPositiveAmount()
        {
            int code = Db.Code("13201", "طرف پرداخت");
            Util.xCurPeriod_ = 132;
            Util.xCurDate = "1403/11/05";

            Ui.Run(() =>
            {
                var payment = new frmPayIO { Text = "پرداخت" };
                payment.Show();
                // A missing account and a zero amount each raise the same single message, and
                // neither adds a row.
                Assert.Equal(new[] { "حساب و مبلغ را وارد کنید." }, Ui.Answering(() => Enter(payment, null, "500")));
                Assert.Equal(new[] { "حساب و مبلغ را وارد کنید." }, Ui.Answering(() => Enter(payment, code, "0")));
                Assert.Empty(Column(payment, "x_"));
            });
            Assert.Equal(0L, Db.Scalar("select count(*) from dbo.tPayment where xPeriod_ = 132"));
        }

        [Fact]
        public void TheVouchersManagerListsEveryVoucherOfThePeriodWithItsTotalAndEnterOpensOne()
        {
            int code = Db.Code("13301", "صندوق مدیریت");
            int first = Db.Article(133, 1, "1403/12/01");
            Db.Line(first, code, 400, 0);
            Db.Line(first, code, 0, 400);
            int final = Db.Article(133, 2, "1403/12/02");
            // The second voucher has no lines and a state of 1, yet it is still expected in the
            // list, with a total of 0.
            Db.Scalar("update dbo.tArticle set xArticleState = 1 where x_ = @p0", final);
            // A voucher of period 134, which must not appear in the list.
            Db.Article(134, 3, "1403/12/01");
            Util.xCurPeriod_ = 133;

            Ui.Run(() =>
            {
                var form = ShowForms.GetForm("frmArticleMrg", null);
                form.Show();
                Assert.Equal(new object[] { first, final }, Column(form, "x_"));
                // The first voucher's total is 400, one side of its balanced lines.
                Assert.Equal(new object[] { 400L, 0L }, Column(form, "xSum"));
                // Enter on the current row opens that voucher in frmWriting, where its number is
                // 1.
                PressEnter(form);
                Assert.Equal("1", Ui.Find<TextBox>(Application.OpenForms[nameof(frmWriting)], "tbNo").Text);
            });
        }

        [Fact]
        public void CalcCurPeriodFinishedPriceStoresEachItemsAveragePurchaseCostOnTheSaleLines()
        {
            int depot = Db.Depot("انبار ۱۳۵");
            int item = Db.Matter("13501", "کالای خریده"), unbought = Db.Matter("13502", "کالای نخریده");
            int purchase = Db.FactorLine(Db.Factor(135, 1, 1, "1403/01/05"), item, depot, 2, 100);
            Db.FactorLine(Db.Factor(135, 1, 2, "1403/01/06"), item, depot, 3, 200);
            // A purchase in period 136 at a much higher price. Counting it would give (200 + 600 +
            // 10000) / 15 = 720.
            Db.FactorLine(Db.Factor(136, 1, 1, "1403/01/05"), item, depot, 10, 1000);
            int sale = Db.Factor(135, 2, 1, "1403/01/07");
            int line = Db.FactorLine(sale, item, depot, 1, 300), other = Db.FactorLine(sale, unbought, depot, 1, 50);
            Util.xCurPeriod_ = 135;

            Accounting.DataTier.CalcCurPeriodFinishedPrice();

            Func<int, object> finished = x => Db.Scalar("select xFinishedPrice from dbo.tFactorDetails where x_ = @p0", x);
            // The sale line gets the period's average purchase cost: (2 × 100 + 3 × 200) / (2 + 3)
            // = 800 / 5 = 160. The item that was never bought, and the purchase line itself, stay
            // null.
            Assert.Equal(160L, finished(line));
            Assert.Equal(DBNull.Value, finished(other));
            Assert.Equal(DBNull.Value, finished(purchase));
        }

        [Fact]
        public void UpdateDepotArticleRewritesThePeriodsDepotDocumentsFromItsInvoices()
        {
            int depot1 = Db.Depot("انبار ۱۳۷ الف"), depot2 = Db.Depot("انبار ۱۳۷ ب");
            int item = Db.Matter("13701", "کالای انبار");
            int purchase = Db.Factor(137, 1, 1, "1403/02/01");
            Db.FactorLine(purchase, item, depot1, 5, 100);
            Db.FactorLine(purchase, item, depot2, 4, 100);
            int sale = Db.Factor(137, 2, 1, "1403/02/02");
            Db.FactorLine(sale, item, depot1, 2, 150);
            Util.xCurPeriod_ = 137;

            // Runs once, then again after the depot2 purchase line is removed. This shows the
            // second run rewrites the period's depot documents: depot2's document is gone and none
            // are duplicated.
            Accounting.DataTier.UpdateDepotArticle();
            Db.Scalar("delete from dbo.tFactorDetails where xFactor_ = @p0 and xDepot_ = @p1", purchase, depot2);
            Accounting.DataTier.UpdateDepotArticle();

            // Expected depot documents in number order: the purchase into depot1 as an input of 5
            // at 100, and the sale from depot1 as an output of 2 at 150. t and f are PostgreSQL's
            // text for true and false.
            Assert.Equal($"1 {purchase} {depot1} t 5.000 100, 2 {sale} {depot1} f 2.000 150", Db.Scalar(
                "select string_agg(concat_ws(' ', a.xNo, a.xFactor_, a.xDepot_, a.xIsInput, d.xAmount, d.xPrice), ', ' order by a.xNo) " +
                "from dbo.tDepotArticle a join dbo.tDepotArticleDetails d on d.xDepotArticle_ = a.x_ where a.xPeriod_ = 137"));
        }

        [Fact]
        public void CalcCodeFlowInCurPeriodSumsEachCodesVoucherLinesWithThoseOfItsSubcodes()
        {
            int assets = Db.Code("13801", "دارایی"), cash = Db.Code("1380101", "صندوق"), bank = Db.Code("1380102", "بانک"), income = Db.Code("13802", "درآمد");
            // Cash and bank become subcodes of assets, whose flow must include theirs.
            Db.Scalar("update dbo.tCode set xParentCode_ = @p0 where x_ in (@p1, @p2)", assets, cash, bank);
            int sale = Db.Article(138, 1, "1403/03/01");
            Db.Line(sale, cash, 1000, 0);
            Db.Line(sale, income, 0, 1000);
            int deposit = Db.Article(138, 2, "1403/03/02");
            Db.Line(deposit, bank, 300, 0);
            Db.Line(deposit, cash, 0, 300);
            // A debit of 5000 in period 139 that cash's figures must leave out.
            Db.Line(Db.Article(139, 1, "1403/03/01"), cash, 5000, 0);
            Util.xCurPeriod_ = 138;

            Accounting.DataTier.CalcCodeFlowInCurPeriod();
            // Run twice. The same figures are expected, so the second run must not add to the
            // first.
            Accounting.DataTier.CalcCodeFlowInCurPeriod();

            Func<int, object> flow = code => Db.Scalar("select concat_ws(' ', xDebit, xCredit, xRemain) from dbo.tCodeFlow where xPeriod_ = 138 and xCode_ = @p0", code);
            // Remain is debit minus credit: cash 1000 − 300 = 700, assets 1300 − 300 = 1000 from
            // its two subcodes, and income 0 − 1000 = −1000.
            Assert.Equal("1000 300 700", flow(cash));
            Assert.Equal("300 0 300", flow(bank));
            Assert.Equal("1300 300 1000", flow(assets));
            Assert.Equal("0 1000 -1000", flow(income));
        }

        [Fact]
        public void TheGoldCalculationsStoreEachLinesLastBuyPriceAndEachGoldItemsAverageMakingCharge()
        {
            int depot = Db.Depot("انبار ۱۴۰");
            int gold = Db.Matter("14001", "انگشتر"), other = Db.Matter("14002", "جعبه");
            // The other item has no purchase, so its buy price can only come from tMatter.
            Db.Scalar("update dbo.tMatter set xBuyPrice = 70 where x_ = @p0", other);
            int early = Db.FactorLine(Db.Factor(140, 1, 1, "1403/04/01"), gold, depot, 2, 100);
            // The later purchase at 120 falls after the sale date, so the sale line is expected to
            // keep the earlier price of 100.
            int late = Db.FactorLine(Db.Factor(140, 1, 2, "1403/04/10"), gold, depot, 4, 120);
            Db.Scalar("update dbo.tFactorDetails set xWage = 60 where x_ in (@p0, @p1)", early, late);
            int sale = Db.Factor(140, 2, 1, "1403/04/05");
            int goldLine = Db.FactorLine(sale, gold, depot, 1, 200), otherLine = Db.FactorLine(sale, other, depot, 1, 90);
            Util.xCurPeriod_ = 140;

            AccountingGold.DataTier.CalcFactorMatterBuyPrice();
            AccountingGold.DataTier.CalcGoldenWageAvgPrice();

            Func<int, object> buyPrice = x => Db.Scalar("select xBuyPrice from dbo.tFactorDetails where x_ = @p0", x);
            Assert.Equal(100L, buyPrice(goldLine));
            Assert.Equal(70L, buyPrice(otherLine));
            Func<int, object> wage = x => Db.Scalar("select xWageAvgPrice from dbo.tMatter where x_ = @p0", x);
            // The expected average equals the two wages over the bought amounts: (60 + 60) / (2 +
            // 4) = 20. The item with no wage stays null.
            Assert.Equal(20L, wage(gold));
            Assert.Equal(DBNull.Value, wage(other));
        }
    }
}
