/*
 * Tests the goods list and the per-depot stock dialog by driving their real forms inside Ui.Run,
 * against database rows that each test seeds. A test seeds goods, depots and invoice lines with
 * the Db helpers, then sets the current period and the system settings. It drives the forms by
 * finding controls by name and calling their non-public handlers, and often keeps grid contents in
 * locals that are asserted after Ui.Run returns. Grid rows are read through their bound
 * DataRowView, so the asserted values keep the database's own types, such as decimal amounts and
 * long prices.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Components;
using Lib;
using Xunit;

namespace Start.Tests
{
    public class MatterStockTests
    {
        /// <summary>
        /// Calls a non-public instance method by name through reflection, so protected key handlers
        /// can be driven directly. A name that is not found makes GetMethod return null and the
        /// call throw, and an overloaded name makes the lookup ambiguous.
        /// </summary>
        private static void Key(Control control, string method, params object[] args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        /// <summary>
        /// Makes the first cell of the row current before pressing Enter, so the grid acts on that
        /// row and not on whichever row was selected.
        /// </summary>
        private static void Enter(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Ui.PressEnter(grid);
        }

        /// <summary>
        /// Returns one array per grid row, holding the named columns in the order given. Every row
        /// must be bound to a DataRowView, or the cast throws.
        /// </summary>
        private static object[][] Rows(DataGridView grid, params string[] columns)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => columns.Select(c => ((DataRowView)r.DataBoundItem)[c]).ToArray()).ToArray();
        }

        /// <summary>
        /// Creates an invoice header with a single line on it, for tests that need only one line
        /// per invoice.
        /// </summary>
        private static void Line(int period, int type, int no, string date, int matter, int depot, decimal amount, long price)
        {
            Db.FactorLine(Db.Factor(period, type, no, date), matter, depot, amount, price);
        }

        [Fact]
        public void ClickingAColumnHeaderSortsTheGoodsListByThatColumn()
        {
            // The names are chosen so that sorting by name reverses the code order: the name of
            // 8302 comes first.
            Db.Matter("8301", "ب ۸۳");
            Db.Matter("8302", "الف ۸۳");
            Ui.Run(() =>
            {
                var list = ShowForms.GetForm("frmMatterList", null);
                list.Show();
                var grid = Ui.Find<vshDataGridView>(list, "dgvList");
                // Row index -1 gives the header cell's rectangle, and its centre is where the
                // mouse messages are sent.
                var header = grid.GetCellDisplayRectangle(grid.Columns["xMatterName"].Index, -1, true);
                Ui.Mouse(grid, new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2), 0x201, 0x202);
                var codes = Rows(grid, "xMatterCode").Select(r => (string)r[0]).ToList();
                Assert.True(codes.IndexOf("8302") < codes.IndexOf("8301"));
            });
        }

        [Fact]
        public void TheGoodsListOpensTheItemsStockInEachDepot()
        {
            // The item gets a unit and a header group, so the list's unit and group columns have
            // values to show.
            int unit = (int)Db.Scalar("insert into dbo.tUnit (xUnit_Name) values ('عدد') returning x_");
            int group = (int)Db.Scalar("insert into dbo.tMatter (xMatterCode, xMatterName, xIsHeader) values ('81', 'لوازم', true) returning x_");
            int item = Db.Matter("8101", "لامپ", group);
            Db.Scalar("update dbo.tMatter set xUnit_ = @p0 where x_ = @p1", unit, item);
            int a = Db.Depot("انبار ۸۱ الف"), b = Db.Depot("انبار ۸۱ ب"), c = Db.Depot("انبار ۸۱ ج");
            int purchase = Db.Factor(81, 1, 1, "1403/01/05"), sale = Db.Factor(81, 2, 1, "1403/01/06");
            Db.FactorLine(purchase, item, a, 10, 1000);
            Db.FactorLine(purchase, item, b, 4, 1200);
            Db.FactorLine(purchase, item, c, 2, 900);
            Db.FactorLine(sale, item, a, 3, 1500);
            Db.FactorLine(sale, item, c, 2, 1500);
            // A line in period 82 that must be left out, since the current period is set to 81
            // below.
            Line(82, 1, 1, "1404/01/05", item, a, 50, 1000);
            // Each count is set to twice its amount so the count column can be told apart from the
            // amount column: depot a's remaining 7 becomes 14.
            Db.Scalar("update dbo.tFactorDetails set xCount = xAmount * 2 where xMatter_ = @p0", item);
            // Both settings are set to "0" so the stock dialog keeps its count and value columns.
            Registery.SystemRecord[Registery.SR.NoCountForMatter] = Registery.SystemRecord[Registery.SR.NoPriceForMatter] = "0";
            Util.xCurPeriod_ = 81;
            object[] listed = null;
            object[][] stock = null;
            string title = null;

            Ui.Run(() => Ui.Dialogs(() =>
            {
                Form list = ShowForms.GetForm("frmMatterList", null);
                list.GetType().GetProperty("OpenToInsertMatter").SetValue(list, false, null);
                list.ShowDialog();
            }, list =>
            {
                var grid = Ui.Find<vshDataGridView>(list, "dgvList");
                // Finds the item's row by key, since other goods may be listed too.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => (int)((DataRowView)r.DataBoundItem)["x_"] == item).Index;
                listed = Rows(grid, "xMatterCode", "xMatterName", "xUnit_Name", "xGroupName")[row];
                Enter(grid, row);
            }, depots =>
            {
                title = depots.Text;
                stock = Rows(Ui.Find<vshDataGridView>(depots, "dataGridView1"), "xDepot_Name", "xCondition", "xAmountRemain", "xCountRemain", "xPriceRemain");
                depots.Close();
            }, list => list.Close()));

            Assert.Equal(new object[] { "8101", "لامپ", "عدد", "لوازم" }, listed);
            Assert.Equal("موجودی  لامپ به تفکیک انبار", title);
            // Expected stock per depot in period 81: a has 10 in and 3 out, leaving 7 worth 7 ×
            // 1000 = 7000. b keeps 4 worth 4 × 1200 = 4800. c sells its 2 and shows as zero.
            Assert.Equal(new[]
            {
                new object[] { "انبار ۸۱ الف", "موجود", 7m, 14L, 7000L },
                new object[] { "انبار ۸۱ ب", "موجود", 4m, 8L, 4800L },
                new object[] { "انبار ۸۱ ج", "ناموجود", 0m, 0L, 0L },
            }, stock);
        }

        [Fact]
        public void PlusOpensTheLedgerOfTheDepotWithTheRunningBalanceAndTheStockReloadsAfterIt()
        {
            int item = Db.Matter("8301", "کابل");
            int a = Db.Depot("انبار ۸۳ الف"), b = Db.Depot("انبار ۸۳ ب");
            // Depot a gets, on successive dates, a purchase of 10, a sale of 3, a sales return of
            // 1 and a purchase return of 2. Depot b gets only a purchase of 5.
            Line(83, 1, 1, "1403/02/01", item, a, 10, 1000);
            Line(83, 2, 1, "1403/02/02", item, a, 3, 1500);
            Line(83, 4, 1, "1403/02/03", item, a, 1, 1500);
            Line(83, 3, 1, "1403/02/04", item, a, 2, 1000);
            Line(83, 1, 2, "1403/02/01", item, b, 5, 1000);
            Util.xCurPeriod_ = 83;
            var positions = new System.Collections.Generic.List<int>();
            object[][] ledger = null;
            string invoice = null;
            object[][] after = null;

            Ui.Run(() =>
            {
                // The dialog is kept in a variable so its grid can be read again after it closes.
                var stockForm = new frmMatterRemainInDepot(item, "کابل");
                Ui.Dialogs(() => stockForm.ShowDialog(), depots =>
            {
                var navigator = Ui.Find<vshNavigator>(depots, "vshNavigator1");
                // Down then Up moves the navigator to the second row and back, so positions ends
                // as 1 then 0.
                foreach (var key in new[] { Keys.Down, Keys.Up })
                {
                    Key(depots, "ProcessCmdKey", Message.Create(depots.Handle, 0x100, (IntPtr)key, IntPtr.Zero), key);
                    positions.Add(navigator.Position);
                }
                // A '+' key press on the grid opens the ledger of the current depot, which is the
                // first depot again after the Up key.
                Key(Ui.Find<vshDataGridView>(depots, "dataGridView1"), "OnKeyPress", new KeyPressEventArgs('+'));
            }, book =>
            {
                var grid = Ui.Find<vshDataGridView>(book, "dgvList");
                ledger = Rows(grid, "xDocument", "xIn", "xOut", "xRemain");
                // A new sale of 4 in depot a is added while the ledger is open. It shows in the
                // stock only if the dialog reloads after the ledger closes.
                Line(83, 2, 2, "1403/02/05", item, a, 4, 1500);
                // Enter on the second ledger row opens that row's invoice, the sale numbered 1.
                Enter(grid, 1);
                invoice = Ui.Find<TextBox>(Application.OpenForms.OfType<Accounting.frmFactor>().Single(), "tbNo").Text;
                book.Close();
            }, depots => depots.Close());
                // Read once the stock dialog has returned, so the reload after the ledger has run.
                after = Rows(Ui.Find<vshDataGridView>(stockForm, "dataGridView1"), "xDepot_Name", "xAmountRemain");
            });

            Assert.Equal(new[] { 1, 0 }, positions);
            // The running balance goes 10, then 10 − 3 = 7, then 7 + 1 = 8, then 8 − 2 = 6. An
            // input leaves the out column null, and an output leaves the in column null.
            Assert.Equal(new[]
            {
                new object[] { "فاکتور خرید 1", 10m, DBNull.Value, 10m },
                new object[] { "فاکتور فروش 1", DBNull.Value, 3m, 7m },
                new object[] { "برگشت از فروش 1", 1m, DBNull.Value, 8m },
                new object[] { "برگشت از خرید 1", DBNull.Value, 2m, 6m },
            }, ledger);
            Assert.Equal("1", invoice);
            Assert.Equal(item, Accounting.DataTier.MatterChanged.Peek());
            // Depot a drops from 6 to 6 − 4 = 2 because of the sale added while the ledger was
            // open, and b keeps 5.
            Assert.Equal(new[] { new object[] { "انبار ۸۳ الف", 2m }, new object[] { "انبار ۸۳ ب", 5m } }, after);
        }

        [Fact]
        public void TheCountAndValueColumnsGoOnlyWhenTheirNoSettingIsOne()
        {
            // With NoCountForMatter "1" and NoPriceForMatter "0", only the count column is dropped
            // and the value column stays.
            Registery.SystemRecord[Registery.SR.NoCountForMatter] = "1";
            Registery.SystemRecord[Registery.SR.NoPriceForMatter] = "0";
            Ui.Run(() => Assert.Equal(new[] { "xDepot_Name", "xMatterName", "xCondition", "xAmountRemain", "xPriceRemain" },
                Ui.Find<vshDataGridView>(new frmMatterRemainInDepot(1, ""), "dataGridView1").Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName)));
        }
    }
}
