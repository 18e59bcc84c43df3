/*
 * Drives the invoice-numbering form from start to finish. Each test seeds invoices directly into
 * the database through Db, then opens the form on the UI thread inside Ui.Run with a period, an
 * invoice type and a date range. It then reads back both the grid and the stored rows. The first
 * test covers the gap check, automatic numbering and save; the second covers how a failing or
 * duplicate save keeps the pending edits; the third covers Enter on a row opening that invoice.
 * Open creates and shows a form, so it must run inside Ui.Run.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Lib;
using Xunit;

namespace Start.Tests
{
    public class FactorEnumerationTests
    {
        /// <summary>
        /// Signs in and sets the current period before the form is built. It then picks the type
        /// and range and presses show, so the grid is already filled when the form is returned.
        /// </summary>
        private static frmFactorEnumeration Open(int period, int type, string from, string to)
        {
            Login.SignIn("admin", "admin");
            Util.xCurPeriod_ = period;
            var form = new frmFactorEnumeration();
            form.Show();
            Ui.Find<vshComboBoxPro>(form, "cmxFactorType").SelectedValue = type;
            Ui.Find<vshDateTextbox>(form, "tbDate1").Date = from;
            Ui.Find<vshDateTextbox>(form, "tbDate2").Date = to;
            Ui.Click(Ui.Find<vshShowButton>(form, "btnShow"));
            return form;
        }

        private static ToolStripItem NavigatorButton(Form form, string text)
        {
            // Single throws when no navigator item carries the text, or when more than one does,
            // so a renamed button fails the test here and not later.
            return Ui.Find<vshNavigator>(form, "vshNavigator1").Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void TheCheckFindsTheFirstGapAndAutoNumberingThenSaveLeavesConsecutiveNumbersWithTheIndexBack()
        {
            // The numbers 11, 13, 12 and 15 are placed on dates in date order, so the first gap
            // comes after the second row, where 13 follows 11. The invoice in the next month and
            // the type-1 invoice numbered 13 lie outside the listed rows and must keep their
            // numbers.
            int a = Db.Factor(77, 2, 11, "1403/07/01"), b = Db.Factor(77, 2, 13, "1403/07/02");
            int c = Db.Factor(77, 2, 12, "1403/07/03"), d = Db.Factor(77, 2, 15, "1403/07/04");
            int later = Db.Factor(77, 2, 16, "1403/08/01"), purchase = Db.Factor(77, 1, 13, "1403/07/02");

            Ui.Run(() =>
            {
                var form = Open(77, 2, "1403/07/01", "1403/07/31");
                var grid = Ui.Find<vshDataGridView>(form, "dgvRequest");
                // The grid lists only the type-2 invoices of the shown month, in date order,
                // identified by their x_ keys.
                Assert.Equal(new[] { a, b, c, d }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)((DataRowView)r.DataBoundItem)["x_"]));

                var messages = Ui.Answering(() => Ui.Click(Ui.Find<Button>(form, "btnCheckNo")));
                Assert.Equal(new[] { "شماره‌های فاکتور در این ناحیه متوالی نیست." }, messages);
                // Position 1 is the second row, the one numbered 13, where the sequence first
                // breaks.
                Assert.Equal(1, Ui.Find<vshNavigator>(form, "vshNavigator1").Position);

                var edit = NavigatorButton(form, "ویرایش");
                var save = NavigatorButton(form, "ذخیره");
                // Save stays off until edit is pressed, and pressing edit also makes the grid
                // writable.
                Assert.True(edit.Enabled);
                Assert.False(save.Enabled);
                edit.PerformClick();
                Assert.True(save.Enabled);
                Assert.False(grid.ReadOnly);

                // A range changed after Show numbers the listed rows still.
                Ui.Find<vshDateTextbox>(form, "tbDate2").Date = "1403/08/31";
                // Yes answers the confirmation. The new numbers start from the first row's number,
                // 11, and rise by one: 11, 12, 13, 14.
                Ui.Answering(() => Ui.Click(Ui.Find<Button>(form, "btnEnumerate")), DialogResult.Yes);
                Assert.Equal(new object[] { 11, 12, 13, 14 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["xNewNo"]));
                Assert.Equal("در ترتیب شماره‌گذاری فاکتور اشکالی مشاهده نشد.", Ui.Answering(() => Ui.Click(Ui.Find<Button>(form, "btnCheckNo"))).Single());

                // Yes answers the save's question, and save turns off again once the numbers are
                // stored.
                Ui.Answering(() => save.PerformClick(), DialogResult.Yes);
                Assert.False(save.Enabled);
            });

            // Ordered by x_, the four listed invoices now hold 11 to 14, while the later invoice
            // keeps 16.
            Assert.Equal("11,12,13,14,16", Db.Scalar("select string_agg(xNo::text, ',' order by x_) from dbo.tFactor where x_ in (@p0, @p1, @p2, @p3, @p4)", a, b, c, d, later));
            // The purchase invoice keeps 13, which a sale invoice now also holds, so the same
            // number can stand under two types.
            Assert.Equal(13, Db.Scalar("select xNo from dbo.tFactor where x_ = @p0", purchase));
            // pg_index reports ix_tfactor as unique after the save.
            Assert.Equal(true, Db.Scalar("select indisunique from pg_index where indexrelid = 'dbo.ix_tfactor'::regclass"));
        }

        [Fact]
        public void ASaveThatFailsOrLeavesADuplicateNumberIsToldAndKeepsTheChangesForTheNextSave()
        {
            // Two sale invoices, numbered 21 and 22, in period 79.
            int a = Db.Factor(79, 2, 21, "1403/07/01"), b = Db.Factor(79, 2, 22, "1403/07/02");

            Ui.Run(() =>
            {
                var form = Open(79, 2, "1403/07/01", "1403/07/31");
                // The underlying DataRows are taken so the new numbers can be set on them
                // directly, as typing in the grid would.
                var rows = Ui.Find<vshDataGridView>(form, "dgvRequest").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray();
                var save = NavigatorButton(form, "ذخیره");
                NavigatorButton(form, "ویرایش").PerformClick();
                // A number typed and cleared again, then one that another invoice keeps.
                rows[0]["xNewNo"] = 30;
                rows[0]["xNewNo"] = System.DBNull.Value;
                rows[1]["xNewNo"] = 23;
                // The first save opens two dialogs: Yes answers the first and OK the second. Save
                // stays on, so the edits remain pending.
                Assert.Equal(2, Ui.Answering(() => save.PerformClick(), DialogResult.Yes).Count);
                Assert.True(save.Enabled);
                rows[0]["xNewNo"] = 23;
                // Both rows now ask for 23, and the save's last message reports the duplicate;
                // save stays on.
                Assert.Equal("شماره فاکتور تکراری است. شماره‌ها را اصلاح و دوباره ذخیره کنید.", Ui.Answering(() => save.PerformClick(), DialogResult.Yes).Last());
                Assert.True(save.Enabled);
                rows[0]["xNewNo"] = 24;
                // With 24 and 23, the save shows only its question and then turns save off.
                Assert.Single(Ui.Answering(() => save.PerformClick(), DialogResult.Yes));
                Assert.False(save.Enabled);
            });

            // a holds the 24 and b the 23 that were set in the grid.
            Assert.Equal("24,23", Db.Scalar("select string_agg(xNo::text, ',' order by x_) from dbo.tFactor where x_ in (@p0, @p1)", a, b));
            Assert.Equal(true, Db.Scalar("select indisunique from pg_index where indexrelid = 'dbo.ix_tfactor'::regclass"));
        }

        [Fact]
        public void EnterOnARowOpensThatInvoiceWithItsLinesAndTotals()
        {
            // The sum of 250000 matches the single line, which Db.FactorLine stores as 2.5 ×
            // 100000 = 250000.
            int factor = Db.Factor(78, 2, 31, "1403/09/05", Db.Code("7801", "مشتری"), sum: 250000);
            Db.FactorLine(factor, Db.Matter("7801", "کالا"), Db.Depot("انبار ۷۸"), 2.5m, 100000);

            Ui.Run(() =>
            {
                var form = Open(78, 2, "1403/09/01", "1403/09/30");
                var grid = Ui.Find<vshDataGridView>(form, "dgvRequest");
                // Enter goes to the grid's current cell, which here is the first and only row.
                grid.Focus();
                Ui.PressEnter(grid);

                // Single fails if the invoice form did not open, or if it opened twice.
                var invoice = Application.OpenForms.OfType<Accounting.frmFactor>().Single();
                Assert.Equal("31", Ui.Find<TextBox>(invoice, "tbNo").Text);
                Assert.Equal(1, Ui.Find<vshDataGridView>(invoice, "dgvLines").Rows.Count);
                // The label shows the stored sum with thousands separators.
                Assert.Equal("250,000", Ui.Find<Label>(invoice, "lblSum").Text);
            });
        }
    }
}
