/*
 * Exercises the web order list form and its link to sale invoices. Orders are inserted straight
 * into the database through the Order helper, then forms are opened inside Ui.Run and their grid
 * rows read back as order ids. Listed and PressEnterOn both locate the "dgvList" grid, so a form
 * must be shown before either is called. The tests check three things: the new and unpaid counts,
 * the confirmation that turns a new order into a single invoice, and the button on the invoice
 * form that opens the new orders.
 */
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
    public class WebOrderTests
    {
        /// <summary>
        /// Inserts one order row and returns its generated id, so each test can pick out its own
        /// rows among whatever the database already holds.
        /// </summary>
        private static int Order(string date, string customer, long sum, bool paid, frmOrderList.OrderStatus state = frmOrderList.OrderStatus.جدید, int? factor = null)
        {
            // A null factor is sent as DBNull so the column stays empty; the state enum is stored
            // as its integer value.
            return (int)Db.Scalar("insert into dbo.tOrder (xDate, xCustomer, xSum, xIsPaid, xOrderState_, xFactor_) values (@p0, @p1, @p2, @p3, @p4, @p5) returning x_",
                date, customer, sum, paid, (int)state, (object)factor ?? System.DBNull.Value);
        }

        private static int[] Listed(Form form)
        {
            // Reads the id of the data row bound to each grid row, in the order the grid displays
            // them.
            return Ui.Find<vshDataGridView>(form, "dgvList").Rows.Cast<DataGridViewRow>().Select(r => (int)((DataRowView)r.DataBoundItem)["x_"]).ToArray();
        }

        private static void PressEnterOn(Form form, int order)
        {
            var grid = Ui.Find<vshDataGridView>(form, "dgvList");
            // Selects the row of the given order before Enter is pressed; an order not in the list
            // makes IndexOf return -1 and the row lookup throw.
            grid.CurrentCell = grid.Rows[System.Array.IndexOf(Listed(form), order)].Cells[0];
            Ui.PressEnter(grid);
        }

        [Fact]
        public void TheListShowsAllOrdersOrTheNewOnesAndTheCountsAreOfNewAndUnpaidOrders()
        {
            // Counts are compared as differences because other rows may already exist.
            var before = Lib.DataTier.GetTableData("dbo.spOrder_Count").Rows[0];
            int fresh = Order("1403/08/01", "رضایی", 1200000, false), paid = Order("1403/08/02", "کریمی", 500000, true);
            int invoiced = Order("1403/07/30", "احمدی", 800000, false, frmOrderList.OrderStatus.فاکتور_شده, Db.Factor(58, 2, 1, "1403/07/30"));

            var after = Lib.DataTier.GetTableData("dbo.spOrder_Count").Rows[0];
            // fresh and paid are in the جدید state and invoiced is not, so the new count rises by
            // two; fresh and invoiced are unpaid, so the unpaid count also rises by two.
            Assert.Equal((int)before["xNew"] + 2, (int)after["xNew"]);
            Assert.Equal((int)before["xNotPaid"] + 2, (int)after["xNotPaid"]);
            Ui.Run(() =>
            {
                var all = new frmOrderList();
                all.Show();
                // The expected order matches the orders' dates, newest first.
                Assert.Equal(new[] { paid, fresh, invoiced }, Listed(all).Where(x => x == fresh || x == paid || x == invoiced));
                var news = new frmOrderList(frmOrderList.OrderStatus.جدید);
                news.Show();
                // Only جدید orders appear here, so the invoiced order drops out.
                Assert.Equal(new[] { paid, fresh }, Listed(news).Where(x => x == fresh || x == paid || x == invoiced));
                Assert.Equal("سفارشات وب - جدید", news.Text);
            });
        }

        [Fact]
        public void OpeningANewOrderMakesItsSaleInvoiceOnceAndShowsIt()
        {
            Login.SignIn("admin", "admin");
            Util.xCurPeriod_ = 59;
            // An existing invoice numbered 7 in period 59 means the order's invoice is expected to
            // get number 8.
            Db.Factor(59, 2, 7, "1403/08/01");
            int order = Order("1403/08/03", "کاظمی", 2500000, true);
            bool totalsShown = false;
            // Replaces the delegate so the test can see that the daily totals were requested.
            Util.ShowDailySalePrice = () => totalsShown = true;

            Ui.Run(() =>
            {
                var list = new frmOrderList(frmOrderList.OrderStatus.جدید);
                list.Show();
                // Answering Yes to the single confirmation should issue the invoice, remove the
                // order from the new list and open the invoice form.
                var messages = Ui.Answering(() => PressEnterOn(list, order), DialogResult.Yes);
                Assert.Equal("فاکتور فروش سفارش " + order + " صادر شود؟", messages.Single());
                Assert.DoesNotContain(order, Listed(list));
                var invoice = Application.OpenForms.OfType<frmFactor>().Single();
                Assert.Equal("8", Ui.Find<TextBox>(invoice, "tbNo").Text);
                // The order sum of 2500000 shows as "2,500,000" on the final amount label.
                Assert.Equal("2,500,000", Ui.Find<Label>(invoice, "lblFinal").Text);
                invoice.Close();

                var all = new frmOrderList();
                all.Show();
                // Pressing Enter on the already invoiced order in the full list asks nothing, and
                // the check below expects that no second invoice form is opened.
                Assert.Empty(Ui.Answering(() => PressEnterOn(all, order)));
                Assert.Single(Application.OpenForms.OfType<frmFactor>());
            });

            Assert.True(totalsShown);
            // The invoice is stored once, with the current period date and the whole sum as its
            // bank account amount.
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tFactor where xPeriod_ = 59 and xNo = 8 and xFactorType_ = 2 and xDate = @p0 and xBankAccountPrice = 2500000", Util.xCurDate));
            Assert.Equal((int)frmOrderList.OrderStatus.فاکتور_شده, Db.Scalar("select xOrderState_ from dbo.tOrder where x_ = @p0 and xFactor_ is not null", order));
        }

        [Fact]
        public void TheInvoiceFormShowsTheWebOrderButtonWhenToldAndItOpensTheNewOrders()
        {
            int factor = Db.Factor(60, 2, 1, "1403/08/04");
            Ui.Run(() =>
            {
                var invoice = new frmFactor(factor);
                invoice.Show();
                var button = Ui.Find<Button>(invoice, "btnWebOrder");
                Assert.False(button.Visible);
                // The method is called through reflection by name, so renaming it breaks this test
                // at run time rather than at compile time.
                typeof(frmFactor).GetMethod("ShowWebOrderButtons").Invoke(invoice, null);
                Assert.True(button.Visible);
                // The click is expected to produce only the new-orders list title, and that dialog
                // is dismissed with Cancel.
                Assert.Equal(new[] { "سفارشات وب - جدید" }, Ui.Answering(() => Ui.Click(button), DialogResult.Cancel));
            });
        }
    }
}
