/*
 * Exercises the main window after a scripted sign-in. Open shows frmLogin modally, signs in
 * through Ui.Dialogs, then shows frmMain and pumps messages so its timers and workers settle.
 * Helpers reach private fields and handlers through reflection, find menu items by the name after
 * their numeric prefix, and open menu forms as dock tabs. The tests cover the menu, side panel and
 * status bar, user rights, toggles, operations, reminders, web counters, locking, changing user,
 * the version stamp and closing. The closing tests close the window in a separate process built
 * from Launcher/CloseMain.cs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lib;
using Xunit;

namespace Start.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>The sign-in as a user types it, then the main window as the program opens it after sign-in.</summary>
        private static frmMain Open(string user = "admin", string password = "admin")
        {
            // ShowDialog blocks, so the sign-in step runs on the login dialog from Ui.Dialogs'
            // timer. The assertion fails if the dialog closes with anything but OK.
            Ui.Dialogs(() => Assert.Equal(DialogResult.OK, new frmLogin().ShowDialog()), login => SignIn(login, user, password));
            var main = new frmMain();
            // Shown non-modally, so the test keeps running while the window is open.
            main.Show();
            Pump();
            return main;
        }

        private static void SignIn(Form login, string user, string password)
        {
            Ui.Find<TextBox>(login, "tbUserName").Text = user;
            Ui.Find<TextBox>(login, "tbPassword").Text = password;
            Ui.Find<Button>(login, "btnOK").PerformClick();
        }

        /// <summary>Lets the window handle what its timers, threads and workers queued.</summary>
        private static void Pump(int milliseconds = 400)
        {
            // DoEvents runs every 10 ms until the time is up, handling whatever was queued,
            // including work posted back from other threads; the default is 400 ms.
            for (var end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField returns null for a wrong name, and the call then fails here with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The menu item whose text (after its "n_" prefix) is the name.</summary>
        private static ToolStripMenuItem Item(frmMain main, string name)
        {
            Func<ToolStripItemCollection, ToolStripMenuItem> find = null;
            // Searches depth first: an item is kept when its text ends in "_" plus the name,
            // otherwise its drop-down is searched, and the first match wins. Null comes back when
            // nothing matches. For example, "1_حسابداری" matches the name "حسابداری".
            find = items => items.OfType<ToolStripMenuItem>().Select(i => i.Text.EndsWith("_" + name) ? i : find(i.DropDownItems)).FirstOrDefault(i => i != null);
            return find(Field<MenuStrip>(main, "menuStrip1").Items);
        }

        public void Dispose()
        {
            // Resets the static hook to a no-op, so nothing a test left in it runs later.
            Util.ShowDailySalePrice = () => { };
        }

        [Fact]
        public void SignInLoadsTheMenuTheFavouritesAndTheStatusBar()
        {
            Ui.Run(() =>
            {
                var main = Open();
                var menu = Field<MenuStrip>(main, "menuStrip1");
                // The six top-level menus in order, each with its numeric prefix.
                Assert.Equal(new[] { "1_حسابداری", "2_بازرگانی", "3_انبار", "4_خزانه‌داری", "5_تولید", "6_سیستم" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("CTRL + N", Item(main, "سند حسابداری جدید").ShortcutKeyDisplayString);
                var side = Field<Telerik.WinControls.UI.RadCollapsiblePanel>(main, "radCollapsiblePanel1");
                // The side panel's groups, read from their header texts.
                Assert.Equal(new[] { "سفارشات وب", "انبار", "فروش و خرید", "اسناد" }, side.PanelContainer.Controls.Cast<Control>().Select(c => ((Telerik.WinControls.UI.RadCollapsiblePanel)c).HeaderText));
                // With a group collapsed and expanded again, the panel scrolls to its last button.
                var groups = side.PanelContainer;
                var documents = groups.Controls.Cast<Telerik.WinControls.UI.RadCollapsiblePanel>().Single(g => g.HeaderText == "اسناد");
                // Collapsing and expanding the group again, then pumping, lets the panel lay
                // itself out before it is scrolled.
                documents.IsExpanded = false;
                documents.IsExpanded = true;
                Pump();
                // Maximum − LargeChange + 1 is the largest value a scroll bar reaches through user
                // scrolling, so this scrolls the panel to its end.
                groups.VerticalScroll.Value = groups.VerticalScroll.Maximum - groups.VerticalScroll.LargeChange + 1;
                // The lowest button on screen across all groups, which must lie wholly inside the
                // panel's visible area.
                var last = groups.Controls.Cast<Telerik.WinControls.UI.RadCollapsiblePanel>().SelectMany(g => g.PanelContainer.Controls.Cast<Control>()).OrderBy(b => b.PointToScreen(System.Drawing.Point.Empty).Y).Last();
                Assert.True(groups.RectangleToScreen(groups.ClientRectangle).Contains(last.RectangleToScreen(last.ClientRectangle)));
                // The demo edition shows in the caption.
                Assert.Contains("نسخه نمایشی", main.Text);
                Assert.Equal("کاربر جاری: مدیر سیستم ، مدیر", Field<Telerik.WinControls.UI.RadLabelElement>(main, "lblCurUser").Text);
                Assert.Equal("نسخه پایگاه: 1.0.0.0", Field<Telerik.WinControls.UI.RadLabelElement>(main, "lblDbVersion").Text);
                Assert.StartsWith("دوره مالی جاری: سال مالی ", Field<Telerik.WinControls.UI.RadLabelElement>(main, "lblPeriodName").Text);
            });
        }

        /// <summary>Clicks the menu item and returns the tab it opened.</summary>
        private static Telerik.WinControls.UI.Docking.HostWindow OpenTab(frmMain main, string name)
        {
            Item(main, name).PerformClick();
            Pump();
            // The tab is the dock's active window after the click.
            return (Telerik.WinControls.UI.Docking.HostWindow)Field<Telerik.WinControls.UI.Docking.RadDock>(main, "radDock1").ActiveWindow;
        }

        private static string Label(frmMain main, string name)
        {
            return Field<Label>(main, name).Text;
        }

        [Fact]
        public void AMenuFormOpensAsATabInDockModeAndModallyOtherwise()
        {
            Ui.Run(() =>
            {
                var main = Open();
                var tab = OpenTab(main, "مرتب سازی شماره فاکتور");
                // The type combo holds four items, as many as the invoice types Db.Factor lists.
                Assert.Equal(4, Ui.Find<Components.vshComboBoxPro>(tab.Content, "cmxFactorType").Items.Count);
                // Closing the tab leaves no active window and disposes the tab's form.
                tab.Close();
                Pump();
                Assert.Null(Field<Telerik.WinControls.UI.Docking.RadDock>(main, "radDock1").ActiveWindow);
                Assert.True(tab.Content.IsDisposed);
                // With dock mode off for the user, a menu item opens its form modally. The
                // dialog's caption comes back as its message, and Cancel closes it.
                Registery.UserRecord[Registery.UR.xInDockWindow] = "0";
                Assert.Equal(new[] { "فهرست اسناد ناقص" }, Ui.Answering(() => Item(main, "فهرست اسناد ناقص").PerformClick(), DialogResult.Cancel));
            });
        }

        [Fact]
        public void AShortcutKeyClicksItsMenuItemAlsoWhileAFormIsOpenAsATab()
        {
            Ui.Run(() =>
            {
                var main = Open();
                var focused = ((Form)OpenTab(main, "مرتب سازی شماره فاکتور").Content).ActiveControl;
                // A WM_KEYDOWN message (0x100) for F3, addressed to the focused control inside the
                // tab.
                var key = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.F3, IntPtr.Zero);
                // Even with focus inside the tab, the key is expected to open the goods list
                // modally; Cancel closes it.
                Assert.Equal(new[] { "فهرست کالاها" }, Ui.Answering(() => focused.PreProcessMessage(ref key), DialogResult.Cancel));
            });
        }

        [Fact]
        public void AFavouriteAddedInTheFavouritesTabShowsInThePanelWhenTheTabCloses()
        {
            Ui.Run(() =>
            {
                var main = Open();
                // A small, normal-state window checks that the favourites form still fits: the
                // grid must end within the client width, and OK must sit below the grid and inside
                // the client height.
                main.WindowState = FormWindowState.Normal;
                main.Size = new System.Drawing.Size(700, 500);
                var form = OpenTab(main, "علاقه‌مندی‌ها").Content;
                var grid = Ui.Find<DataGridView>(form, "dgvFavorite");
                Assert.InRange(grid.Right, 0, form.ClientSize.Width);
                Assert.InRange(Ui.Find<Button>(form, "btnOk").Bottom, grid.Bottom, form.ClientSize.Height);
                // New adds a row and makes it current, and its cells are filled as a user would
                // pick them.
                Ui.Find<Button>(form, "btnNew").PerformClick();
                var row = grid.CurrentRow;
                row.Cells["xName"].Value = "کالاها";
                row.Cells["xParent_"].Value = "انبار";
                row.Cells["xAction_"].Value = "فهرست کالاها";
                // A row without a name is refused; once it is removed, the valid row is stored once.
                Ui.Find<Button>(form, "btnNew").PerformClick();
                // The second, empty row makes OK throw.
                Assert.ThrowsAny<Exception>(() => Ui.Find<Button>(form, "btnOk").PerformClick());
                // Delete goes to the grid with only the blank last row selected, which removes it.
                grid.Rows[grid.RowCount - 1].Selected = true;
                Ui.PressEnter(grid, Keys.Delete);
                Ui.Find<Button>(form, "btnOk").PerformClick();
                Pump();
                // count(*) comes back as a long, hence 1L.
                Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tFavorite where xName = 'کالاها'"));
                var side = Field<Telerik.WinControls.UI.RadCollapsiblePanel>(main, "radCollapsiblePanel1").PanelContainer.Controls.Cast<Telerik.WinControls.UI.RadCollapsiblePanel>();
                // The new favourite shows as a button in the group named by its parent.
                var button = side.Single(g => g.HeaderText == "انبار").PanelContainer.Controls.Cast<Control>().Single(b => b.Text == "کالاها");
                Assert.Equal(800, button.Tag);
            });
        }

        [Fact]
        public void AUserSeesOnlyTheActionsGrantedAndIsToldWhenOpeningAnother()
        {
            // A clerk in period 1 who is granted only action 700.
            int clerk = (int)Db.Scalar("insert into dbo.tUser (xUserName, xPassword, xFullName, xPeriod_) values ('clerk1', 'c1', 'کارمند', 1) returning x_");
            Db.Scalar("insert into dbo._UserAction (xUser_, xAction_) values (@p0, 700)", clerk);
            Ui.Run(() =>
            {
                var main = Open("clerk1", "c1");
                // Available is false for a menu item the user has no right to.
                Assert.True(Item(main, "مرتب سازی شماره فاکتور").Available);
                Assert.False(Item(main, "فهرست اسناد ناقص").Available);
                // Asking for action 1 directly is refused with one message, while -5 opens nothing
                // and shows no message.
                Assert.Equal(new[] { "شما مجوز مشاهده این فرم را ندارید. " }, Ui.Answering(() => main.ShowMenu(1, null)));
                Assert.Empty(Ui.Answering(() => main.ShowMenu(-5, null)));
            });
        }

        [Fact]
        public void TheTogglesSwitchTheKeyboardTheAssistantAndOpenTheWebPanelSettings()
        {
            Ui.Run(() =>
            {
                var main = Open();
                var keyboard = Item(main, "صفحه کلید فارسی");
                // The toggle flips whatever state it starts in, and the new state is stored under
                // the machine name.
                bool was = keyboard.Checked;
                keyboard.PerformClick();
                Assert.Equal(was ? "0" : "1", Db.Scalar("select xValue from dbo._registry where xKind = 'STR' and xRegister_name = 'xKeyBoardFarsi' and xOwner = @p0", Environment.MachineName));
                Item(main, "دستیار").PerformClick();
                var assistant = Application.OpenForms.OfType<frmAssistant>().Single();
                // Substring(2) drops the first two characters of each entry before the action and
                // its shortcut text are matched.
                Assert.Contains("سند حسابداری جدید    CTRL + N", Ui.Find<ListBox>(assistant, "lstContent").Items.Cast<string>().Select(i => i.Substring(2)));
                // A second click closes the assistant and disposes it.
                Item(main, "دستیار").PerformClick();
                Assert.True(assistant.IsDisposed);
                Assert.Equal(new[] { "تنظیمات پنل وب" }, Ui.Answering(() => Item(main, "تنظیمات پنل وب").PerformClick(), DialogResult.Cancel));
            });
        }

        [Fact]
        public void TheOperationsOpenTheQuickWindowsAndRunTheCalculationsOutsideAClosedPeriod()
        {
            // Two purchases, of 4 at 1000 and 4 at 2000, and a sale of 2 at 5000, all in one
            // depot, plus a voucher line of 7000 debit and 2000 credit on a new account.
            int matter = Db.Matter("1701", "کالای عملیات"), depot = Db.Depot("انبار ۱۷");
            Db.FactorLine(Db.Factor(1, 1, 1701, "1405/01/10"), matter, depot, 4, 1000);
            Db.FactorLine(Db.Factor(1, 1, 1702, "1405/01/11"), matter, depot, 4, 2000);
            int sale = Db.FactorLine(Db.Factor(1, 2, 1701, "1405/01/12"), matter, depot, 2, 5000);
            int cash = Db.Code("1704", "صندوق عملیات");
            Db.Line(Db.Article(1, 1704, "1405/01/12"), cash, 7000, 2000);
            Ui.Run(() =>
            {
                var main = Open();
                Item(main, "پنجره‌های فروش، خرید، پرداخت و دریافت").PerformClick();
                Pump();
                Assert.Equal(new[] { "فروش", "خرید", "پرداخت", "دریافت", "مدیریت اسناد" },
                    Application.OpenForms.Cast<Form>().Where(f => f is Accounting.frmPayIO || f is Accounting.frmArticleMrg).Select(f => f.Text));
                Item(main, "محاسبه قیمت تمام شده کالا").PerformClick();
                // 1500 is the average purchase cost: (4 × 1000 + 4 × 2000) / 8 = 12000 / 8.
                Assert.Equal(1500L, Db.Scalar("select xFinishedPrice from dbo.tFactorDetails where x_ = @p0", sale));
                Item(main, "به روز رسانی اسناد انبار").PerformClick();
                // Three depot rows, one for each invoice line in the depot.
                Assert.Equal(3L, Db.Scalar("select count(*) from dbo.tDepotArticle where xDepot_ = @p0", depot));
                Item(main, "به روز رسانی مانده حسابها").PerformClick();
                // The balance is debit less credit: 7000 − 2000 = 5000.
                Assert.Equal(5000L, Db.Scalar("select xRemain from dbo.tCodeFlow where xPeriod_ = 1 and xCode_ = @p0", cash));
                // With no answers given, the goods list dialog is closed with OK.
                Assert.Equal(new[] { "فهرست کالاها" }, Ui.Answering(() => Item(main, "فهرست کالاها").PerformClick()));
                // Activation opens a dialog whose message contains the checked word; Cancel leaves
                // the demo edition in place.
                Assert.Contains("فعالسازی", Ui.Answering(() => Item(main, "فعال سازی").PerformClick(), DialogResult.Cancel).Single());
                Assert.Contains("نسخه نمایشی", main.Text);
                // With this setting on and the period marked closed, both operations are refused
                // with the same message.
                Registery.SystemRecord[Registery.SR.عدم_تکمیل_محاسبات_در_سال_مالی_بسته] = "1";
                Util.xIsClosedPeriod = true;
                foreach (var operation in new[] { "محاسبه قیمت تمام شده کالا", "به روز رسانی اسناد انبار" })
                    Assert.Equal(new[] { "سال مالی بسته شده  است و امکان به‌روزرسانی در این شرایط امکان پذیر نیست." }, Ui.Answering(() => Item(main, operation).PerformClick()));
            });
        }

        [Fact]
        public void TheRemindersTheUserTurnedOnOpenInTurn()
        {
            Ui.Run(() =>
            {
                var main = Open();
                // All five reminders are switched on for the user.
                foreach (var reminder in new[] { Registery.UR.xInformDailyReport, Registery.UR.xNotificationOfPaymentDueDateOfReceivedChecks,
                    Registery.UR.xNotificationOfPaymentDueDateOfSendChecks, Registery.UR.xNotificationOfFinallyInvoice, Registery.UR.xNotificationOfVoucherDraft })
                    Registery.UserRecord[reminder] = "1";
                // ExecNoifies opens the reminders one after another. Pumping for 4 s lets each one
                // open, and each is answered with OK, in the order asserted.
                Assert.Equal(new[] { "گزارش روزانه", "چک‌های دریافتی سررسید شده", "چک‌های پرداختی سررسید شده", "فاکتورهای نهایی نشده", "اسناد موقت" },
                    Ui.Answering(() => { main.ExecNoifies(true); Pump(4000); }));
            });
        }

        [Fact]
        public void ASaleSavedInTheQuickWindowRaisesTheDailyNetSales()
        {
            int customer = Db.Code("1703", "مشتری نقدی");
            Ui.Run(() =>
            {
                var main = Open();
                // linkLabel6 holds the daily net sales, parsed as a number.
                decimal before = decimal.Parse(Label(main, "linkLabel6"));
                // The quick window is obtained through ShowForms and given its sale caption before
                // it is shown.
                var sale = ShowForms.GetForm("frmPayIO", null);
                sale.Text = "فروش";
                sale.Show();
                Ui.Find<Accounting.SelectCodeNew>(sale, "cmxCode").SelectedValue = customer;
                Ui.Find<TextBox>(sale, "tbPrice").Text = "250000";
                Ui.Click(Ui.Find<Components.vshShowButton>(sale, "btnSave"));
                // Saving 250000 raises the label by exactly that amount, with no pumping in
                // between.
                Assert.Equal(before + 250000, decimal.Parse(Label(main, "linkLabel6")));
            });
        }

        [Fact]
        public void TheWebOrderCountersShowTheNewAndUnpaidOrdersAndFollowTheOrderList()
        {
            // One web order, so the counters have something to count.
            Db.Scalar("insert into dbo.tOrder (xDate, xCustomer, xSum) values ('1405/02/01', 'مشتری وب', 1000) returning x_");
            Ui.Run(() =>
            {
                var main = Open();
                Pump(1500);
                // The expected counts come from the same stored procedure, read after the window's
                // first refresh.
                var count = Lib.DataTier.GetTableData("dbo.spOrder_Count").Rows[0];
                Assert.Equal(count["xNew"] + " عدد", Label(main, "linkLabel3"));
                Assert.Equal(count["xNotPaid"] + " عدد", Label(main, "linkLabel4"));
                // A second order is added before the list opens, so the counter must change once
                // the list closes.
                Db.Scalar("insert into dbo.tOrder (xDate, xCustomer, xSum) values ('1405/02/02', 'مشتری وب', 2000) returning x_");
                // Calling the link's click handler opens the orders list modally, and OK closes
                // it.
                Assert.Equal(new[] { "سفارشات وب" }, Ui.Answering(() => Invoke(main, "linkLabel3_LinkClicked")));
                Pump(1500);
                // After pumping, the new-order counter is one higher.
                Assert.Equal((int)count["xNew"] + 1 + " عدد", Label(main, "linkLabel3"));
            });
        }

        private static object Invoke(frmMain main, string handler)
        {
            // Event handlers take a sender and event args, and both are passed as null.
            return typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
        }

        [Fact]
        public void ThePricesPanelShowsThePricesThatTheServiceServes()
        {
            // CurrentProgram is static, so the old value is restored in finally.
            var program = Info.CurrentProgram;
            Info.CurrentProgram = Info.Programs.pgGolden;
            try
            {
                Ui.Run(() =>
                {
                    var main = Open();
                    // Waiting three seconds lets the prices arrive from the service.
                    Pump(3000);
                    Assert.Equal("35,000,000", Field<Components.vshNumericLabel>(main, "vshNumericLabel1").Text);
                    // The raw values are also kept in a system record.
                    Assert.Contains("\"Gold18\"$\"35000000\"", Registery.SystemRecord[Registery.SR.قیمت_وب_سرویس_قدیری]);
                });
            }
            finally { Info.CurrentProgram = program; }
        }

        [Fact]
        public void TheCalendarFromTheMenuWritesANewVoucher()
        {
            Ui.Run(() =>
            {
                var main = Open();
                // The calendar opens modally. The step runs on it, opens a new voucher with
                // btnNewWriting, and closes the calendar so the menu click returns.
                Ui.Dialogs(() => Item(main, "تقویم").PerformClick(), calendar =>
                {
                    // Select gives the button focus before the click, as a mouse press would.
                    Ui.Find<Control>(calendar, "btnNewWriting").Select();
                    Ui.Click(Ui.Find<Control>(calendar, "btnNewWriting"));
                    Assert.Equal("سند حسابداری", Application.OpenForms.OfType<Accounting.frmWriting>().Single().Text);
                    calendar.Close();
                });
            });
        }

        [Fact]
        public void LockShowsTheCoverUntilTheUserSignsInAgain()
        {
            Ui.Run(() =>
            {
                var main = Open();
                // The lock shows a cover form and then a lock-mode login; the step checks both
                // while the login is up, then signs in again.
                Ui.Dialogs(() => Field<Button>(main, "btnLock").PerformClick(), login =>
                {
                    Assert.True(Application.OpenForms.OfType<frmBackLight>().Single().Visible);
                    Assert.True(((frmLogin)login).LuckUser);
                    SignIn(login, "admin", "admin");
                });
                // Once the user has signed in, no cover form stays visible.
                Assert.Empty(Application.OpenForms.OfType<frmBackLight>().Where(f => f.Visible));
            });
        }

        [Fact]
        public void ChangeUserReloadsTheWindowForTheNewUser()
        {
            // A second user in period 1.
            int clerk = (int)Db.Scalar("insert into dbo.tUser (xUserName, xPassword, xFullName, xRole, xPeriod_) values ('clerk2', 'c2', 'حسابدار', 'کارمند', 1) returning x_");
            // The side panel, with no favourites.
            Db.Scalar("insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) values ('UR', @p0, 'xFavoriteVisible', '1') returning x_", clerk.ToString());
            Ui.Run(() =>
            {
                var main = Open();
                // Change user shows the login modally, and the step signs in as clerk2.
                Ui.Dialogs(() => Field<Button>(main, "btnChangeUser").PerformClick(), login => SignIn(login, "clerk2", "c2"));
                Pump();
                Assert.True(main.Visible);
                Assert.Equal("کاربر جاری: حسابدار ، کارمند", Field<Telerik.WinControls.UI.RadLabelElement>(main, "lblCurUser").Text);
                Assert.False(Item(main, "فهرست اسناد ناقص").Available);
                var side = Field<Telerik.WinControls.UI.RadCollapsiblePanel>(main, "radCollapsiblePanel1");
                // The clerk's side panel holds no groups.
                Assert.Empty(side.PanelContainer.Controls);
                // Collapsing and expanding the empty panel must not throw.
                side.IsExpanded = false;
                side.IsExpanded = true;
            });
        }

        [Fact]
        public void CtrlShiftAltVStampsTheDatabaseWithTheProgramsVersion()
        {
            // Sets an older database version, so the stamp can be seen to change.
            Db.Scalar("update dbo._registry set xValue = '0.9' where xRegister_name = 'xDBVersion'");
            Ui.Run(() =>
            {
                var main = Open();
                // The keyboard state lives in the Windows Forms platform driver's private key
                // table, which is reached through reflection.
                var keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                keyboard = keyboard.GetType().GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(keyboard);
                var keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
                // 0x80, the down bit, marks Shift, Control and Alt as held, so the modifier state
                // read while the key is handled matches the key event.
                keys[(int)Keys.ShiftKey] = keys[(int)Keys.ControlKey] = keys[(int)Keys.Menu] = 0x80;
                // The key state is cleared in finally, so later tests do not see held modifiers.
                try { typeof(frmMain).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new KeyEventArgs(Keys.V | Keys.Control | Keys.Shift | Keys.Alt) }); }
                finally { keys[(int)Keys.ShiftKey] = keys[(int)Keys.ControlKey] = keys[(int)Keys.Menu] = 0; }
                // The database version now equals the program's assembly version.
                Assert.Equal(AssemblyInf.AssemblyVersion, Db.Scalar("select xValue from dbo._registry where xRegister_name = 'xDBVersion'"));
                Login.SignIn("admin", "admin");
                // Reloading the main window shows the new version in the status bar.
                ShareVar.ReloadfrmMain();
                Pump();
                Assert.Equal("نسخه پایگاه: " + AssemblyInf.AssemblyVersion, Field<Telerik.WinControls.UI.RadLabelElement>(main, "lblDbVersion").Text);
            });
        }

        [Fact]
        public void ClosingAsksForABackupAndCancelKeepsTheWindowWithItsTilePlacesSaved()
        {
            // Favourite 12 starts at row index 0.
            Db.Scalar("update dbo.tFavorite set xRowIndex = 0 where x_ = 12");
            // A tile of action 240 comes first in its group, and is left out.
            Db.Scalar("insert into dbo.tFavorite (xUser_, xParent_, xRow, xName, xAction_) values (1, 1, 0, 'کاشی', 240) returning x_");
            Ui.Run(() =>
            {
                var main = Open();
                // Hides the favourites and reloads, so the window is rebuilt before it is closed.
                Registery.UserRecord[Registery.UR.xFavoriteVisible] = "0";
                ShareVar.ReloadfrmMain();
                Pump();
                // Closing asks the backup question, and Cancel keeps the window visible.
                Assert.Equal(new[] { "آیا از اطلاعات برنامه، فایل پشتیبان ایجاد شود؟" }, Ui.Answering(main.Close, DialogResult.Cancel));
                Assert.True(main.Visible);
            });
            // Read after Ui.Run has disposed the window: favourite 12's place is stored as 1.
            Assert.Equal(1, Db.Scalar("select xRowIndex from dbo.tFavorite where x_ = 12"));
        }

        /// <summary>Closes the main window in a program of its own, answering the backup question; returns the backups it made.</summary>
        private static string[] CloseAnswering(string answer)
        {
            // The backup folder comes from the system settings, and the test's own folder holds
            // the built program.
            string folder = Registery.SystemRecord[Registery.SR.مسیر_کپی_فایل_پشتیبان], dir = AppDomain.CurrentDomain.BaseDirectory + "/";
            // Files already in the folder are excluded from the result.
            var before = System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder) : new string[0];
            // On first use, CloseMain.exe is compiled with mcs against Start.exe and given a copy
            // of the test config, so it reaches the same database.
            if (!System.IO.File.Exists(dir + "CloseMain.exe"))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mcs", "-r:Start.exe -r:System.Windows.Forms.dll -out:CloseMain.exe Launcher/CloseMain.cs")
                    { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
                System.IO.File.Copy(dir + "Start.Tests.dll.config", dir + "CloseMain.exe.config", true);
            }
            // Runs the program under mono with the answer as its only argument.
            var close = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", dir + "CloseMain.exe " + answer) { WorkingDirectory = dir, UseShellExecute = false });
            // The program must end within 60 seconds.
            Assert.True(close.WaitForExit(60000));
            // The result is the files that are new in the backup folder.
            return System.IO.Directory.GetFiles(folder).Except(before).ToArray();
        }

        [Fact]
        public void ClosingWithYesMakesABackupAndWithNoLeavesWithoutOne()
        {
            Login.SignIn("admin", "admin");
            // Marks the user's session as in use and writes it, so the closing program can be seen
            // to clear it.
            Registery.UserRecord[Registery.UR.xInUse] = "1";
            Registery.UpdateRegister();
            // Yes makes exactly one backup file and leaves xInUse empty.
            Assert.Single(CloseAnswering("Yes"));
            Assert.Equal("", Db.Scalar("select xValue from dbo._registry where xKind = 'UR' and xOwner = '1' and xRegister_name = 'xInUse'"));
            // No makes no backup.
            Assert.Empty(CloseAnswering("No"));
        }
    }
}
