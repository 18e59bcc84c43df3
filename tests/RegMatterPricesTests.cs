/*
 * Tests the dialog that raises or lowers item prices of one goods group by a percentage, either at
 * a sell level or on the buy price. Each test seeds header groups and items with a buy price and
 * per-level sell prices. Change then fills the dialog control by control, presses OK under the
 * given answer to the confirmation box and reports the messages and whether the dialog closed. The
 * tests read the stored prices back afterwards. The kind index picks the operation, as the tests
 * show: 0 raises, 1 lowers, 2 sets from the buy price, 3 raises the buy price.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Start.Tests
{
    public class RegMatterPricesTests
    {
        // Sell levels of the base data.
        private const int Wholesale = 1, Retail = 2;

        private static int Group(string code)
        {
            // A header row; the group's name is its code after a fixed prefix.
            return (int)Db.Scalar("insert into dbo.tMatter (xMatterCode, xMatterName, xIsHeader) values (@p0, @p1, true) returning x_", code, "گروه " + code);
        }

        private static int Item(string code, int group, long buyPrice, params long[] levelPrices)
        {
            // The item is placed under the given group.
            int item = Db.Matter(code, "کالا " + code, group);
            Db.Scalar("update dbo.tMatter set xBuyPrice = @p0 where x_ = @p1", buyPrice, item);
            // levelPrices[0] becomes level 1's price and so on; an item given no prices has no
            // sell price row at any level.
            for (int level = 1; level <= levelPrices.Length; level++)
                Db.Scalar("insert into dbo.tMatterSellPrice (xMatter_, xMatterSellLevel_, xPrice) values (@p0, @p1, @p2)", item, level, levelPrices[level - 1]);
            return item;
        }

        private static object Price(int item, int level)
        {
            // The tests expect null here when the item has no row at that level.
            return Db.Scalar("select xPrice from dbo.tMatterSellPrice where xMatter_ = @p0 and xMatterSellLevel_ = @p1", item, level);
        }

        private static object BuyPrice(int item)
        {
            return Db.Scalar("select xBuyPrice from dbo.tMatter where x_ = @p0", item);
        }

        /// <summary>Opens the dialog, fills it in as a user would and confirms with the answer given (a dialog left open must close on Esc); returns the messages and whether it closed.</summary>
        private static (List<string> messages, bool closed) Change(int group, int? item, int kindIndex, int level, decimal rate, bool round,
            DialogResult answer = DialogResult.Yes)
        {
            List<string> messages = null;
            bool formClosed = false;
            Ui.Run(() =>
            {
                var form = new frmRegMatterPrices();
                form.Show();
                var header = Ui.Find<MultiColumnComboBox>(form, "cmxHeaderCode");
                header.Focus();
                header.SelectedValue = group;
                // Choosing the group in cmxHeaderCode also sets cmxMatterHeader to the same group.
                Assert.Equal(group, Ui.Find<vshComboBoxPro>(form, "cmxMatterHeader").SelectedValue);
                var selectMatter = Ui.Find<Components.CheckBox>(form, "chbSelectMatter");
                selectMatter.Focus();
                // Left unticked, the change applies to every item of the group.
                selectMatter.Checked = item.HasValue;
                if (item.HasValue)
                    Ui.Find<Accounting.SelectMatter>(form, "cmxMatter").SelectedValue = item;
                var kind = Ui.Find<vshComboBoxPro>(form, "cmxKind");
                kind.SelectedIndex = kindIndex;
                var price = Ui.Find<vshComboBoxPro>(form, "cmxPrice");
                var rounding = Ui.Find<Components.CheckBox>(form, "chbRound");
                // The price level and rounding controls are hidden for kind 3, the buy-price kind,
                // and shown for the other kinds.
                Assert.Equal(kindIndex != 3, price.Visible && rounding.Visible);
                price.SelectedValue = level;
                Ui.Find<Components.NumericUpDown>(form, "nuAmountRate").Value = rate;
                rounding.Checked = round;
                var ok = Ui.Find<Button>(form, "btnOk");
                ok.Focus();
                // Ui.Answering returns the texts of the message boxes shown during the click, each
                // answered with answer.
                messages = Ui.Answering(() => Ui.Click(ok), answer);
                formClosed = !form.Visible;
                if (!formClosed)
                {
                    // ProcessDialogKey is protected, so Esc is delivered through reflection.
                    typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Keys.Escape });
                    Assert.False(form.Visible);
                }
            });
            return (messages, formClosed);
        }

        [Fact]
        public void ARiseByARateChangesTheGroupsItemsAtThatLevelOnlyRoundedWhenAsked()
        {
            int group = Group("R901"), other = Group("R902");
            int a = Item("R901-1", group, 0, 12345, 800), b = Item("R901-2", group, 0, 10000), c = Item("R902-1", other, 0, 5000);

            // Wholesale up 10.5% with rounding: a goes 12345 × 1.105 = 13641.2 → 13600 and b goes
            // 10000 × 1.105 = 11050 → 11000, while a's retail price and the other group's item
            // stay as they were.
            var (messages, closed) = Change(group, null, 0, Wholesale, 10.5m, true);

            Assert.Equal(new[] { "آیا از افزایش قیمت فروش مطمئن هستید." }, messages);
            Assert.True(closed);
            Assert.Equal(13600L, Price(a, Wholesale));
            Assert.Equal(11000L, Price(b, Wholesale));
            Assert.Equal(800L, Price(a, Retail));
            Assert.Equal(5000L, Price(c, Wholesale));

            Change(group, null, 0, Wholesale, 10.5m, false);
            // Without rounding the result stays exact: 13600 × 1.105 = 15028.
            Assert.Equal(15028L, Price(a, Wholesale));
        }

        [Fact]
        public void WithOneItemChosenOnlyThatItemChangesAndThePickerOffersOnlyTheGroupsItems()
        {
            int group = Group("R911"), other = Group("R912");
            int a = Item("R911-1", group, 0, 1000), b = Item("R911-2", group, 0, 1000), c = Item("R912-1", other, 0, 1000);

            Change(group, a, 0, Wholesale, 20, false);
            // c belongs to the other group, so the picker does not take it and nothing changes.
            Change(group, c, 0, Wholesale, 20, false);

            Assert.Equal(1200L, Price(a, Wholesale));
            Assert.Equal(1000L, Price(b, Wholesale));
            Assert.Equal(1000L, Price(c, Wholesale));
        }

        [Fact]
        public void ALowerNeverGoesBelowZeroAndTheBuyPriceKindSetsAPriceAtLevelsWithout()
        {
            int group = Group("R921");
            int a = Item("R921-1", group, 2000, 1000), b = Item("R921-2", group, 3000);

            // Lowering by 150% would give 1000 − 1500 = −500, which is stored as 0; b has no
            // wholesale row and still has none.
            Change(group, null, 1, Wholesale, 150, false);
            Assert.Equal(0L, Price(a, Wholesale));
            Assert.Null(Price(b, Wholesale));

            // Neither item had a retail price; both get 125% of the buy price: 2000 → 2500 and
            // 3000 → 3750, rounded to 3700.
            Change(group, null, 2, Retail, 25, true);
            Assert.Equal(2500L, Price(a, Retail));
            Assert.Equal(3700L, Price(b, Retail));
        }

        [Fact]
        public void TheFourthKindRaisesTheBuyPriceUnroundedAndLeavesTheSellPrices()
        {
            int group = Group("R931");
            int a = Item("R931-1", group, 1234, 5000);

            // Rounding is ticked but hidden for this kind: 1234 × 1.1 = 1357.4 is stored as 1357.
            Change(group, null, 3, Wholesale, 10, true);

            Assert.Equal(1357L, BuyPrice(a));
            Assert.Equal(5000L, Price(a, Wholesale));
        }

        [Fact]
        public void AnsweringNoChangesNothingAndEscClosesTheDialog()
        {
            int group = Group("R941");
            int a = Item("R941-1", group, 0, 1000);

            // Answering No leaves the dialog open, so Change closes it with Esc.
            var (messages, closed) = Change(group, null, 0, Wholesale, 10, false, DialogResult.No);

            Assert.Single(messages);
            Assert.False(closed);
            Assert.Equal(1000L, Price(a, Wholesale));
        }
    }
}
