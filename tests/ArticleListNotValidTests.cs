using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Lib;
using Xunit;

namespace Start.Tests
{
    public class ArticleListNotValidTests
    {
        /// <summary>
        /// Each test passes its own period number, so the exact lists asserted below see only the
        /// vouchers that test made.
        /// </summary>
        private static frmArticleListNotValid Open(int period, string from, string to)
        {
            Util.xCurPeriod_ = period;
            var form = new frmArticleListNotValid();
            form.Show();
            Ui.Find<vshDateTextbox>(form, "tbDate1").Date = from;
            Ui.Find<vshDateTextbox>(form, "tbDate2").Date = to;
            Ui.Click(Ui.Find<vshShowButton>(form, "btnShow"));
            return form;
        }

        private static int[] Listed(Form form)
        {
            var grid = Ui.Find<vshDataGridView>(form, "dgvRequest");
            // Returns the x_ ids of the rows in grid order; the grid is data-bound, so each row's
            // item is a DataRowView.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (int)((DataRowView)r.DataBoundItem)["x_"]).ToArray();
        }

        [Fact]
        public void ListsTheUnbalancedAndEmptyVouchersOfTheRangeAndDeletesOnlyTheEmptyOnes()
        {
            int code = Db.Code("7101", "هزینه");
            // Debit 700 against credit 500 leaves this voucher off by 200, which the xDiffer
            // column must show.
            int unbalanced = Db.Article(71, 1, "1403/02/01");
            Db.Line(unbalanced, code, 700, 500);
            // A voucher with no lines is listed too; the balanced one (300 against 300) and the
            // one dated after the range end are not.
            int empty = Db.Article(71, 2, "1403/02/02");
            int balanced = Db.Article(71, 3, "1403/02/03");
            Db.Line(balanced, code, 300, 0);
            Db.Line(balanced, code, 0, 300);
            int outside = Db.Article(71, 4, "1403/03/01");

            Ui.Run(() =>
            {
                var form = Open(71, "1403/02/01", "1403/02/31");
                Assert.Equal(new[] { unbalanced, empty }, Listed(form));
                var grid = Ui.Find<vshDataGridView>(form, "dgvRequest");
                // The difference is 700 - 500 = 200, read back as a long.
                Assert.Equal(200L, ((DataRowView)grid.Rows[0].DataBoundItem)["xDiffer"]);

                // The filter text keeps only the row dated 02/02, so the delete below sees the
                // empty voucher alone.
                Ui.Find<vshFilterView>(form, "filterView1").Controls.OfType<TextBox>().Single().Text = "02/02";
                Assert.Equal(new[] { empty }, Listed(form));

                // The question is answered Yes; a second message follows it.
                var messages = Ui.Answering(() => Ui.Click(Ui.Find<vshShowButton>(form, "vshShowButton1")), DialogResult.Yes);
                Assert.Equal(2, messages.Count);
            });

            // The deletion runs against the database: the empty voucher is gone, while the
            // unbalanced, balanced and out-of-range ones all remain.
            Assert.Equal(0L, Db.Scalar("select count(*) from dbo.tArticle where x_ = @p0", empty));
            Assert.Equal(3L, Db.Scalar("select count(*) from dbo.tArticle where x_ in (@p0, @p1, @p2)", unbalanced, balanced, outside));
        }

        [Fact]
        public void EnterOnARowOpensThatVoucherWithItsLinesAndTotals()
        {
            int cash = Db.Code("7201", "صندوق"), bank = Db.Code("7202", "بانک");
            int article = Db.Article(72, 15, "1403/04/05");
            Db.Line(article, cash, 1500000, 0);
            Db.Line(article, bank, 0, 1200000);

            Ui.Run(() =>
            {
                var form = Open(72, "1403/04/01", "1403/04/31");
                var grid = Ui.Find<vshDataGridView>(form, "dgvRequest");
                grid.Focus();
                Ui.PressEnter(grid);

                // Ui.Run disposes every form when it ends, so exactly one voucher form can be open
                // here.
                var voucher = Application.OpenForms.OfType<Accounting.frmWriting>().Single();
                Assert.Equal("15", Ui.Find<TextBox>(voucher, "tbNo").Text);
                Assert.Equal(2, Ui.Find<vshDataGridView>(voucher, "dgvLines").Rows.Count);
                Assert.Equal("1,500,000", Ui.Find<Label>(voucher, "lblDebit").Text);
                Assert.Equal("1,200,000", Ui.Find<Label>(voucher, "lblCredit").Text);
            });
        }

        [Fact]
        public void RepairBalancesTheAutomaticVouchersOnlyAndTheNextShowNoLongerListsThem()
        {
            int sales = Db.Code("7301", "فروش"), customer = Db.Code("7302", "مشتری");
            // Kind 4 is the automatic voucher; 1000 against 990 leaves it 10 short on the credit
            // side.
            int automatic = Db.Article(73, 1, "1403/05/01", kind: 4);
            Db.Line(automatic, customer, 1000, 0);
            Db.Line(automatic, sales, 0, 990);
            // A manual voucher with a debit of 50 and no credit stays unbalanced after the repair.
            int manual = Db.Article(73, 2, "1403/05/02");
            Db.Line(manual, customer, 50, 0);

            Ui.Run(() =>
            {
                var form = Open(73, "1403/05/01", "1403/05/31");
                Assert.Equal(new[] { automatic, manual }, Listed(form));
                Ui.Click(Ui.Find<vshShowButton>(form, "btnRepairArticle"));
                // The list is shown again so it reflects the state after the repair.
                Ui.Click(Ui.Find<vshShowButton>(form, "btnShow"));
                Assert.Equal(new[] { manual }, Listed(form));
            });

            // The repair adds a credit line of 10 (1000 - 990) on the sales code with a comment.
            // The existing 990 line has no comment.
            Assert.Equal(10L, Db.Scalar("select xCredit from dbo.tArticleDetails where xArticle_ = @p0 and xCode_ = @p1 and xComments is not null", automatic, sales));
        }

        [Fact]
        public void TheNextFormOpensOnTheRangeThatTheLastShowUsed()
        {
            Ui.Run(() =>
            {
                // Period 74 has no vouchers; only the range matters, and it must outlive the
                // closed form.
                Open(74, "1403/06/01", "1403/06/15").Close();
                var next = new frmArticleListNotValid();
                next.Show();
                Assert.Equal("1403/06/01", Ui.Find<vshDateTextbox>(next, "tbDate1").Date);
                Assert.Equal("1403/06/15", Ui.Find<vshDateTextbox>(next, "tbDate2").Date);
            });
        }
    }
}
