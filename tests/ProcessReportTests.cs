/*
 * Tests the process report by seeding a purchase, its sales and a receipt voucher, then driving
 * the report's stacked viewers from the UI thread through Ui.Run. Clicking a link's button fills
 * the clicked viewer with that link's lines and opens a new viewer in the next row of the form's
 * table layout. The lines a lower viewer lists follow the current row of the viewer above it. Each
 * test passes its own period number, which also prefixes the seeded account and goods codes, so
 * the tests' rows stay apart.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Lib;
using Xunit;

namespace Start.Tests
{
    public class ProcessReportTests
    {
        /// <summary>
        /// Purchase of goods 1 and 2 (link buy), their sales to customers B and A (link sale, after
        /// buy) and the voucher lines on the customers' accounts (link receipt, after sale).
        /// </summary>
        private class Chain
        {
            /// <summary>
            /// Ids returned by the inserts; the tests compare each viewer's listed xDetails_ values
            /// against the line ids here.
            /// </summary>
            public int Buy, Sale, Receipt, BuyLine1, BuyLine2, SaleLine1, SaleLine2, VoucherLineA, VoucherLineB, SaleInvoice2, Voucher;

            public Chain(int period)
            {
                // Codes are the period plus a two-digit suffix, so period 115 gives customer A the
                // code "11501", the text the double-click test looks it up by.
                int a = Db.Code(period + "01", "مشتری الف"), b = Db.Code(period + "02", "مشتری ب"), cash = Db.Code(period + "03", "صندوق");
                int depot = Db.Depot("انبار " + period);
                int goods1 = Db.Matter(period + "1", "کالای یک"), goods2 = Db.Matter(period + "2", "کالای دو");
                // The later assertions show the second argument is the invoice type (2 opens as a
                // sale invoice) and the third its number (SaleInvoice2 opens with number 2).
                int purchase = Db.Factor(period, 1, 1, "1403/01/10", a);
                BuyLine1 = Db.FactorLine(purchase, goods1, depot, 2, 100);
                BuyLine2 = Db.FactorLine(purchase, goods2, depot, 3, 50);
                // The same goods bought in the next period; the Buy listing expects only BuyLine1
                // and BuyLine2, so this line must stay out of the report.
                Db.FactorLine(Db.Factor(period + 1, 1, 1, "1403/01/10", a), goods1, depot, 9, 100);
                // Goods 1 go to customer B (1 × 150 = 150) and goods 2 to customer A (3 × 70 =
                // 210); the voucher's customer lines below carry exactly these amounts.
                SaleLine1 = Db.FactorLine(Db.Factor(period, 2, 1, "1403/01/11", b), goods1, depot, 1, 150);
                SaleInvoice2 = Db.Factor(period, 2, 2, "1403/01/12", a);
                SaleLine2 = Db.FactorLine(SaleInvoice2, goods2, depot, 3, 70);
                Voucher = Db.Article(period, 7, "1403/01/13");
                // The cash line's 360 balances the two customer lines, 210 + 150.
                Db.Line(Voucher, cash, 360, 0);
                VoucherLineA = Db.Line(Voucher, a, 0, 210);
                VoucherLineB = Db.Line(Voucher, b, 0, 150);
                // Buy is the root link; Sale hangs under Buy and Receipt under Sale, which sets
                // the order the viewers open in.
                Buy = Link(Process("تأمين"), null, "خرید", 1);
                Sale = Link(Process("فروش"), Buy, "فروش كالا", 2);
                Receipt = Link(Process("دریافت"), Sale, "دریافت وجه", 0);
            }

            private static int Process(string name)
            {
                // The insert hands back the new row's key through its returning clause.
                return (int)Db.Scalar("insert into dbo.tProcess (xProcessName) values (@p0) returning x_", name);
            }

            private static int Link(int process, int? parent, string name, int type)
            {
                // A root link has no parent, and a null parameter value has to go to the database
                // as DBNull.Value.
                return (int)Db.Scalar("insert into dbo.tProcessLink (xProcess_, xParent_, xProcessName, xType_) values (@p0, @p1, @p2, @p3) returning x_",
                    process, (object)parent ?? System.DBNull.Value, name, type);
            }
        }

        private static ProcessLsitViewer Open(int period, out TableLayoutPanel table)
        {
            // Set before the form is built, so the report works on the test's period.
            Util.xCurPeriod_ = period;
            var form = new frmProcessReport();
            form.Show();
            // The viewers are stacked in the rows of this table; the first one is plvMain.
            table = Ui.Find<TableLayoutPanel>(form, "tlpMain");
            return Ui.Find<ProcessLsitViewer>(form, "plvMain");
        }

        /// <summary>Clicks the link's button in the viewer and returns the viewer it opens below.</summary>
        private static ProcessLsitViewer Click(ProcessLsitViewer viewer, int link)
        {
            // Each link's button is named "btn" followed by the link's id.
            Ui.Click(Ui.Find<vshRadButton>(viewer, "btn" + link));
            return viewer.LinkedPLV;
        }

        private static int[] Listed(ProcessLsitViewer viewer)
        {
            // Reads xDetails_ from each bound row, in grid order.
            return viewer.dgvRequest.Rows.Cast<DataGridViewRow>().Select(r => (int)((DataRowView)r.DataBoundItem)["xDetails_"]).ToArray();
        }

        [Fact]
        public void ClickingLinksListsTheirLinesDownTheChainAndMovingToAnotherRowRefillsTheViewersBelow()
        {
            var chain = new Chain(111);
            Ui.Run(() =>
            {
                var first = Open(111, out var table);
                var second = Click(first, chain.Buy);
                // After the click the first viewer lists the purchase lines, and the new viewer
                // sits in table row 1, empty until one of its own links is clicked.
                Assert.Equal(new[] { chain.BuyLine1, chain.BuyLine2 }, Listed(first));
                Assert.Same(second, table.GetControlFromPosition(0, 1));
                Assert.Empty(Listed(second));

                var third = Click(second, chain.Sale);
                Assert.Equal("فروش کالا", Ui.Find<Label>(second, "label1").Text);
                // Only SaleLine1 is listed because the first viewer's current row is BuyLine1
                // (goods 1), and goods 1 were sold to B alone.
                Assert.Equal(new[] { chain.SaleLine1 }, Listed(second));
                Click(third, chain.Receipt);
                // Follows SaleLine1's customer B to B's voucher line.
                Assert.Equal(new[] { chain.VoucherLineB }, Listed(third));

                // Moving to BuyLine2 (goods 2) refills both lower viewers: goods 2 were sold to A,
                // so A's voucher line follows.
                first.dgvRequest.CurrentCell = first.dgvRequest.Rows[1].Cells[0];
                Assert.Equal(new[] { chain.SaleLine2 }, Listed(second));
                Assert.Equal(new[] { chain.VoucherLineA }, Listed(third));
            });
        }

        [Fact]
        public void ClickingALinkAgainFirstClosesTheViewersBelow()
        {
            var chain = new Chain(113);
            Ui.Run(() =>
            {
                var first = Open(113, out var table);
                var second = Click(first, chain.Buy);
                Click(Click(second, chain.Sale), chain.Receipt);
                // Buy, Sale and Receipt have each opened a viewer, so four viewers fill four rows.
                Assert.Equal(4, table.RowCount);

                var again = Click(first, chain.Buy);
                // Clicking Buy again removes the viewers below and opens one fresh viewer, leaving
                // two rows.
                Assert.Equal(2, table.RowCount);
                Assert.Equal(new Control[] { first, again }, table.Controls.Cast<Control>().ToArray());
                Assert.Equal(420, table.Height);
            });
        }

        /// <summary>Double-clicks the row's header as the mouse does: down, up, double-click, up.</summary>
        private static void DoubleClickRowHeader(DataGridView grid, int index)
        {
            // The true argument trims the rectangle to the visible part; a point 5 pixels inside
            // its top-left corner lands on the row header.
            var row = grid.GetRowDisplayRectangle(index, true);
            Ui.Mouse(grid, new System.Drawing.Point(row.Left + 5, row.Top + 5), 0x201, 0x202, 0x203, 0x202);
        }

        [Fact]
        public void DoubleClickingARowHeaderOpensTheInvoiceOrTheVoucherTheLineComesFrom()
        {
            var chain = new Chain(115);
            // A second voucher for customer A (code "11501"), so the third viewer lists two lines
            // for A and its row 1 belongs to voucher 8.
            Db.Line(Db.Article(115, 8, "1403/01/14"), (int)Db.Scalar("select x_ from dbo.tCode where xCode = '11501'"), 0, 20);
            Ui.Run(() =>
            {
                var first = Open(115, out _);
                var second = Click(first, chain.Buy);
                // Row 1 is goods 2, so the second viewer will list SaleLine2 from SaleInvoice2.
                first.dgvRequest.CurrentCell = first.dgvRequest.Rows[1].Cells[0];
                var third = Click(second, chain.Sale);
                Click(third, chain.Receipt);

                DoubleClickRowHeader(second.dgvRequest, 0);
                // Single also checks that exactly one invoice form opened.
                var invoice = Application.OpenForms.OfType<Accounting.frmFactor>().Single();
                Assert.Equal("2", Ui.Find<TextBox>(invoice, "tbNo").Text);
                Assert.Equal("فاکتور فروش", Ui.Find<TextBox>(invoice, "tbType").Text);

                // The third viewer still stands on row 0, so the double-click targets a row other
                // than the current one.
                Assert.Equal(0, third.dgvRequest.CurrentRow.Index);
                DoubleClickRowHeader(third.dgvRequest, 1);
                Assert.Equal("8", Ui.Find<TextBox>(Application.OpenForms.OfType<Accounting.frmWriting>().Single(), "tbNo").Text);
            });
        }
    }
}
