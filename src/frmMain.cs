/*
 * Main desktop window. It builds the menu bar and the favourites from the _Menu and _Favorite
 * tables of dsMain, showing the favourites either as a collapsible side panel or as panorama
 * tiles. A chosen action opens as an operation, a modal dialog or a docked MDI child. It also
 * keeps the status bar, daily totals, web-order counts and price panel current. frmMain_Load runs
 * the setup chain, and ReloadFrmMain and a user change run it again, so each rebuild step clears
 * what it fills and the price handlers are detached before being attached. Clock, price,
 * order-count and dongle work runs on BackgroundWorkers and returns to the window's thread through
 * Invoke before touching controls. Closing saves tile positions, optionally makes a backup and
 * then ends the process.
 */
using AccountingGold;
using Lib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using System.Drawing;
using System.Drawing.Text;
using Telerik.WinControls.UI;
using Telerik.QuickStart.WinControls;
using Telerik.WinControls.UI.Docking;
using RendanixHIS.Controls.UI;
using Accounting;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Net;
using System.IO;
using System.Globalization;
using LorretroCalendar;
using Lib.ds;
using System.Data.SqlClient;
using System.Collections;
using CollapsiblePanel = Components.CollapsiblePanel;
using vshRadButton = Components.vshRadButton;

namespace Start
{
    public partial class frmMain : frmBase
    {
        #region Declare
        /// <summary>
        /// Thread started by ExecNoifies. Its only work is one Invoke back to the window's thread,
        /// so it holds no state of its own and is replaced on every call.
        /// </summary>
        Thread thNotify;
        /// <summary>
        /// Timer for the periodic dongle check. The constructor sets a five-minute interval (300000
        /// ms), but only frmMain_Load starts it, and each tick starts backgroundWorker1 unless that
        /// worker is still running.
        /// </summary>
        System.Windows.Forms.Timer trDongle = new System.Windows.Forms.Timer();
        /// <summary>
        /// Timer that restarts the price download every five minutes. It is set up and started only
        /// for the two programs that show the prices panel.
        /// </summary>
        System.Windows.Forms.Timer trReadPrices = new System.Windows.Forms.Timer();
        /// <summary>
        /// One-minute timer (60000 ms) that runs the clock worker, so the date and time in lblToday
        /// follow the wall clock.
        /// </summary>
        System.Windows.Forms.Timer tClock = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set just before Application.Restart when a login form was opened from the menu.
        /// frmMain_FormClosing then returns at once and skips saving, the backup prompt and the
        /// process kill.
        /// </summary>
        bool IsChangeUser = false;
        /// <summary>
        /// The assistant window for the ShowAssistant menu item. pm reuses it while it is open, and
        /// ShowMenu closes it when the item is unchecked.
        /// </summary>
        frmAssistant frmAssis;
        #endregion

        #region Ctor
        /// <summary>
        /// Builds the controls, points the three table adapters at the current organisation's
        /// database and wires the clock, dongle and notification workers. It then adjusts logos and
        /// colours per program and installs the daily-totals refresh as a shared delegate. Menus,
        /// favourites and the dongle and price timers are prepared later, in frmMain_Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            System.Threading.Thread.CurrentThread.IsBackground = true;
            // The three adapters share one connection string taken from the current organisation.
            // btnChangeUser_Click repeats this assignment, because a new login can point at
            // another database.
            _FavoriteTableAdapter.Connection.ConnectionString = _Favorite1TableAdapter.Connection.ConnectionString = _MenuTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
            KeyPreview = false;

            // Clearing the root element's children stops the panel drawing its own element tree.
            // The child controls added in InitializeComponent stay in place.
            radPanel1.RootElement.Children.Clear();
            // On screens whose working area is under 768 pixels high, the banner shrinks to an
            // eighth of that height: a 720-pixel area gives 90 pixels instead of the designed 100.
            if (Screen.PrimaryScreen.WorkingArea.Height < 768)
                radPanel1.Height = Screen.PrimaryScreen.WorkingArea.Height / 8;

            // The clock work runs on its own BackgroundWorker. SetDateTime marshals the label
            // update back with Invoke and may also refresh Util.xCurDate from the database.
            BackgroundWorker thClock = new BackgroundWorker();
            thClock.DoWork += new DoWorkEventHandler((a, b) => { 
                SetDateTime();
            });

            
            // The timer starts right away, so the first worker run comes a minute after
            // construction. Until then the label is filled by the direct SetDateTime call inside
            // setCurPeriodStatusBar.
            tClock.Interval = 60000;
            tClock.Tick += new EventHandler((a, b) => { 
                thClock.RunWorkerAsync();
            });
            tClock.Start();

            trDongle.Tick += new EventHandler(trDongle_Tick);
            trDongle.Interval = 300000;

            // backgroundWorker1 runs the dongle check loop and bgNotify runs the web-order count
            // query. Both are started only later, by trDongle ticks, frmMain_Load and the order
            // links.
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.WorkerSupportsCancellation = true;
            bgNotify.DoWork += new DoWorkEventHandler(bgNotify_DoWork);
            // Per-program branding. Each branch hides some of the small logos, swaps the images of
            // pictureBox4 and pictureBox5 and mostly moves pictureBox5 so its right edge meets
            // pictureBox4's left edge. With pictureBox4 at x=904 and pictureBox5 widened to 189,
            // pictureBox5.Left becomes 715.
            if (Lib.Info.CurrentProgram == Lib.Info.Programs.pgAccSarashpaz)
            {
                // In this branch the whole banner is hidden, so only the logo size settings below
                // take effect, and only if radPanel1 is shown again.
                radPanel1.Visible = pictureBox4.Visible = pictureBox6.Visible = false;
                pictureBox5.BackgroundImage = global::Start.Properties.Resources.SarashpazLogo;
                pictureBox5.Width = 154;
                pictureBox5.Height = 252;
                pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            else if (Lib.Info.CurrentProgram == Lib.Info.Programs.pgSydaLio)
            {
                pictureBox1.Visible = false;
                pictureBox6.Visible = false;

                pictureBox4.Image = Start.Properties.Resources.hesabdari_copy;

                pictureBox5.Image = Start.Properties.Resources.PelralixFinal;
                pictureBox5.Width = 189;
                pictureBox5.SizeMode = PictureBoxSizeMode.CenterImage;
                pictureBox5.BackgroundImage = null;
                pictureBox5.BackgroundImageLayout = ImageLayout.None;
                pictureBox5.Left = pictureBox4.Left - pictureBox5.Width;
                // The side favourites panel gets a blue content area, while its outer frame keeps
                // the system control colour.
                radCollapsiblePanel1.PanelContainer.BackColor = Color.FromArgb(45, 120, 188);
                radCollapsiblePanel1.BackColor = SystemColors.Control;
            }
            else if (Lib.Info.CurrentProgram == Lib.Info.Programs.pgPelralixEn)
            {
                pictureBox1.Visible = false;
                pictureBox6.Visible = false;

                pictureBox4.Image = Start.Properties.Resources.AccSoft;

                pictureBox5.Image = Start.Properties.Resources.PelralixFinalEN;
                pictureBox5.Width = 189;
                pictureBox5.SizeMode = PictureBoxSizeMode.CenterImage;
                pictureBox5.BackgroundImage = null;
                pictureBox5.BackgroundImageLayout = ImageLayout.None;
                pictureBox5.Left = pictureBox4.Left - pictureBox5.Width;
                radCollapsiblePanel1.PanelContainer.BackColor = Color.FromArgb(45, 120, 188);
                radCollapsiblePanel1.BackColor = SystemColors.Control;
            }
            else if (Lib.Info.CurrentProgram == Lib.Info.Programs.pgWelvezaTest)
            {
                pictureBox1.Visible = false;
                pictureBox6.Visible = false;
                pictureBox3.Image = Start.Properties.Resources.hesabdari_copy;
                pictureBox7.BackgroundImage = Properties.Resources.avidLogo;
                pictureBox4.Image = Start.Properties.Resources.hesabdari_copy;

                pictureBox5.Image =  Start.Properties.Resources.avidLogo;
                pictureBox5.Width = 154;
                pictureBox5.SizeMode = PictureBoxSizeMode.CenterImage;
                pictureBox5.BackgroundImage = null;
                pictureBox5.BackgroundImageLayout = ImageLayout.None;
                pictureBox5.Left = pictureBox4.Left - pictureBox5.Width;
                radCollapsiblePanel1.PanelContainer.BackColor = Color.FromArgb(45,120,188);
                radCollapsiblePanel1.BackColor = SystemColors.Control;
            }
            else
                pictureBox5.Left = pictureBox4.Left - pictureBox5.Width;

            // The link text is the assembly description. linkLabel1_LinkClicked passes the same
            // text to Process.Start, so it has to be something the shell can open.
            linkLabel1.Text = Lib.AssemblyInf.AssemblyDescription;
            // The prices panel is shown only for the two programs whose price download
            // frmMain_Load starts; for the others dtPrices is never filled.
            radCollapsiblePanel2.Visible = tableLayoutPanel2.Visible = Lib.Info.CurrentProgram == Lib.Info.Programs.pgGolden || Lib.Info.CurrentProgram == Lib.Info.Programs.pgPelralixEn;
            // The daily-totals refresh is stored in Lib.Util.ShowDailySalePrice so it can also be
            // run through that delegate. It runs on the caller's thread and sets the labels
            // directly, so it must be invoked on the window's thread.
            Lib.Util.ShowDailySalePrice = new Action(() =>
            {
                var price1 = linkLabel5;
                var word1 = label20;
                // The four total labels are visible only while the system record entry is "1".
                // With any other value they are hidden and no query runs.
                this.linkLabel6.Visible = this.label21.Visible = word1.Visible = price1.Visible = Registery.SystemRecord[Registery.SR.شمارش_گردش_روزانه] == "1";
                if (Registery.SystemRecord[Registery.SR.شمارش_گردش_روزانه] == "1")
                {
                    // One aggregate over the current day's invoices whose factor type is 2 or 4.
                    // Each row adds xSum plus xTaxSum minus both discounts, and type 4 rows count
                    // negatively. The received figure adds xCash, xBonPrice and xBankAccountPrice.
                    // A type 2 invoice with 1000, 90, 50 and 40 adds 1000, and a type 4 invoice
                    // with the same figures subtracts 1000, leaving 0.
                    var dt = new DataTable();
                    using (var connection = new SqlConnection(Lib.Datum.Organ.GetConnectionStr()))
                    using (var adapter = new SqlDataAdapter(
                        @"	
                            SELECT    
	                           sum((case when xType_ = 4 then -1 else 1 end) * (ISNULL(xSum, 0) + ISNULL(xTaxSum, 0)  - isnull(xDiscountDetailsSum, 0) - isnull(xDiscount, 0)) ) as xSumPureSell,
	                            sum(isnull(f.xCash, 0) + isnull(f.xBonPrice, 0) + isnull(f.xBankAccountPrice, 0)) as xSumPaymented
	                        FROM         tFactor AS f 
	                        inner join tFactorType ft on ft.x_ = f.xFactorType_
	                        WHERE (xType_  in (2,4))
	                        and xDate = @xDate
	                        ", connection))
                    {
                        // A null current date is sent as DBNull, which matches no row.
                        adapter.SelectCommand.Parameters.AddWithValue("@xDate", (object)Util.xCurDate ?? DBNull.Value);
                        adapter.Fill(dt);
                    }

                    // SUM over no matching rows still returns one row of NULLs. Their ToString is
                    // empty, TryParse fails, and both figures stay 0.
                    long PureSell = 0, PaymentedPrice = 0;
                    if (dt.Rows.Count > 0)
                    {
                        long.TryParse(dt.Rows[0][0].ToString(), out PureSell);
                        long.TryParse(dt.Rows[0][1].ToString(), out PaymentedPrice);
                    }

                    this.linkLabel6.Text = PureSell.ToString();
                    this.linkLabel5.Text = PaymentedPrice.ToString();
                }
            });
            // Runs once at construction, so the totals are filled before the first refresh through
            // the shared delegate.
            if (Registery.SystemRecord[Registery.SR.شمارش_گردش_روزانه] == "1")
                Lib.Util.ShowDailySalePrice();
        }
        #endregion

        #region TIMER
        /// <summary>
        /// After frmMain_Load starts the timer, each tick asks backgroundWorker1 to recheck the
        /// dongle. The tick is skipped while activation is in progress or the previous check is
        /// still running.
        /// </summary>
        private void trDongle_Tick(object sender, EventArgs e)
        {
            if (TeltevelLib.frmActivate.xDurringActivation)
                return;

            if (backgroundWorker1.IsBusy)
                return;

            // Any exception from starting the worker is ignored, and the next tick tries again.
            try
            {
                backgroundWorker1.RunWorkerAsync();
            }
            catch 
            { 
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Setup chain, also rerun by ReloadFrmMain and btnChangeUser_Click. It builds the shortcut
        /// and linker tables, menu, favourites, permissions, title and shared callbacks, then
        /// forces a period choice. It then starts the dongle and price timers and the order count,
        /// closes the wait form and finally shows the start-up notifications.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The shortcut table must be built before PrepareMenu, because pm looks up each leaf
            // item's action in Lib.DataTier.ShortcutTable to set its keys.
            Lib.DataTier.GenerateShortcutTable();
            Accounting.DataTier.GetLinkerCodeTable();

            PrepareMenu();
            PrepareFavorite();
            // Permissions are applied after the menu exists, since they act on the items
            // PrepareMenu has just added.
            Permission.SetMenuPermission(menuStrip1, true);

            SetName();
            // Other forms reach this window through these shared delegates: one reruns the whole
            // load, the other refreshes the status bar.
            ShareVar.ReloadfrmMain = new Action(ReloadFrmMain);
            ShareVar.SetCurPeriodStatusBar = new Action(setCurPeriodStatusBar);

            var dtPeriodtb = Accounting.DataTier.GetPeriodTable();
            // The loop ends only once the period table contains the current period id. Each pass
            // clears the period and user date ranges, marks the period name as unknown and not
            // closed, and lets the user pick a period in frmCurrentPeriod. It then rereads the
            // table, so an empty table keeps bringing the dialog back.
            while ((dtPeriodtb.Rows.Count == 0) || (!(dtPeriodtb.Rows.Cast<DataRow>().Any(x => (int)x["x_"] == Util.xCurPeriod_))))
            {
                //و برای انتخاب سال مالی فعال  frmMain_Loadدر این قسمت اجرا خواهد شد
                Util.xCurPeriodStartDate = Util.xCurPeriodEndDate = Util.xUserStartDate = Util.xUserEndDate = "";
                Registery.UserRecord[Registery.UR.xPeriodName] = "نامشخص";
                Util.xIsClosedPeriod = false;
                (new Accounting.frmCurrentPeriod()).ShowDialog();
                setCurPeriodStatusBar();
                dtPeriodtb = Accounting.DataTier.GetPeriodTable();
            }


            TeltevelLib.TinyDongle dongle = new TeltevelLib.TinyDongle();
            // The dongle timer runs only outside the designer, when the program uses a dongle and
            // Info.HadDongle is exactly 1.
            if (!DesignMode && Info.UseDongle && Info.HadDongle == 1)
                trDongle.Start();

            if (Lib.Info.CurrentProgram == Lib.Info.Programs.pgGolden || Lib.Info.CurrentProgram == Lib.Info.Programs.pgPelralixEn)
            {
                // Detaching before attaching keeps exactly one handler on the worker and on the
                // timer, even though ReloadFrmMain runs this block again. Removing a handler that
                // is not attached does nothing.
                bgPrices.DoWork -= new DoWorkEventHandler(bgPrices_DoWork);
                bgPrices.DoWork += new DoWorkEventHandler(bgPrices_DoWork);
                trReadPrices.Interval = 300000;
                trReadPrices.Tick -= new EventHandler(trReadPrices_Tick);
                trReadPrices.Tick += new EventHandler(trReadPrices_Tick);
                // bgPrices_DoWork writes into dtPrices row 0, so one empty row is created and
                // committed before the first download.
                if (bsPrices.Count == 0)
                {
                    bsPrices.AddNew();
                    bsPrices.EndEdit();
                }
                if (!bgPrices.IsBusy) bgPrices.RunWorkerAsync();
                trReadPrices.Start();
            }
            // The order count runs in the background, and SetLebelOrderCount brings the result to
            // the window's thread.
            if (!bgNotify.IsBusy) bgNotify.RunWorkerAsync();

            // The names are copied to a list first, so closing a form does not change
            // Application.OpenForms while it is being enumerated. The wait form is closed and
            // disposed on its own thread through Invoke.
            var OpenFormNames = Application.OpenForms.Cast<Form>().Select(x => x.Name).ToList();
            foreach (var FormName in OpenFormNames)
                if (FormName == "WaitForm")
                    Application.OpenForms[FormName].Invoke(new Action(() =>
                    {
                        Application.OpenForms["WaitForm"].Close();
                        Application.OpenForms["WaitForm"].Dispose();
                    }));
            // Handles pending messages, such as the wait form's closing, before the notifications
            // begin.
            Application.DoEvents();

            ExecNoifies(true);
            BringToFront();
        }

        /// <summary>
        /// Shows the start-up reminder dialogs when CallFromLoading is true; with false, the thread
        /// starts and ends without doing anything. The dialogs are modal and appear one after
        /// another on the window's thread. The thread's single Invoke keeps it waiting until the
        /// last dialog closes.
        /// </summary>
        public void ExecNoifies(bool CallFromLoading)
        {

            thNotify = new Thread(new ThreadStart(() =>
            {
                if (CallFromLoading)
                {
                    // Reminder order: daily reports, received cheques due, issued cheques due, the
                    // list for invoices to be finalised, then the voucher list. Each appears only
                    // when its user record entry is "1".
                    this.Invoke(new Action(() =>
                        {
                            // نمایش گزارشات روزانه
                            if (Registery.UserRecord[Registery.UR.xInformDailyReport] == "1")
                            {
                                (new Accounting.frmDailyReports()).ShowDialog(this);
                                System.Threading.Thread.Sleep(500);
                            }
                            //نمایش لیست چک هایی که به عنوان یاداوور برای نمایش  چک دریافتی رو دارند
                            if (Registery.UserRecord[Registery.UR.xNotificationOfPaymentDueDateOfReceivedChecks] == "1")
                            {
                                (new frmChequeAlarmList(Accounting.frmCheque.ChequeType.Received)).ShowDialog();
                                System.Threading.Thread.Sleep(500);
                            }
                            //نمایش لیست چک هایی که به عنوان یاداوور برای نمایش  چک پرداختی رو دارند
                            if (Registery.UserRecord[Registery.UR.xNotificationOfPaymentDueDateOfSendChecks] == "1")
                                (new frmChequeAlarmList(Accounting.frmCheque.ChequeType.Issued)).ShowDialog();
                            //فاکتورهایی که باید باید نهایی شوند
                            if (Registery.UserRecord[Registery.UR.xNotificationOfFinallyInvoice] == "1")
                            {
                                // The list form is chosen by program, created by name through
                                // ShowForms.GetForm, and given true as its single argument.
                                ShowForms.GetForm(Info.CurrentProgram == Info.Programs.pgGolden ? "frmGoldenCodeList" : "frmCodeList", new object[] { true }).ShowDialog();
                            }

                            if (Registery.UserRecord[Registery.UR.xNotificationOfVoucherDraft] == "1")// نهایی لیست سند های
                                (new frmWritingList()).ShowDialog();
                        }));
                }
            }));
            thNotify.Start();
            // While loading, the window takes focus. With the side panel in use, the last button
            // of the last group panel is selected, the same rule PrepareFavorite uses.
            if (CallFromLoading)
            {
                Focus();
                Select();

                if (Registery.UserRecord[Registery.UR.xFavoriteVisible] == "1")
                {
                    if (radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().LastOrDefault()?.PanelContainer.Controls.Cast<vshRadButton>().Any() == true)
                        radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().Last().PanelContainer.Controls.Cast<vshRadButton>().Last().Select();
                }
            }
        }
        /// <summary>
        /// Downloads the price list, caches it in a system record entry and writes it into dtPrices
        /// row 0. If the download throws, the cached text from the last success is used instead. If
        /// the reply contains "Error", the method returns without touching the table or the cache.
        /// </summary>
        private void bgPrices_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string Result = "";
                try
                {
                    WebClient client = new WebClient();
                    string DownloadString = client.DownloadString("http://webservice.example:8080/Pr/Get/Lantevio/lantevio_1401");
                    if (DownloadString.Contains("Error"))
                        return;
                    // The reply is a flat key/value object turned into comma-separated key$value
                    // pairs: a quote before a colon becomes "$, and braces are dropped. For
                    // example {"A":"1","B":"2"} becomes "A"$"1","B"$"2".
                    Result = DownloadString.Replace("\":", "\"$").Replace("}", "");
                    Result = Result.Replace("{", "").Replace("}", "");
                    Registery.SystemRecord[Registery.SR.قیمت_وب_سرویس_قدیری] = Result;
                }
                catch
                {
                    Result = Registery.SystemRecord[Registery.SR.قیمت_وب_سرویس_قدیری];
                }

                var HtmlString = StartLib.WebPricesHtmlString();


                // Splitting on commas gives one entry per key. The table is written on the
                // window's thread because bsPrices is bound to the price labels.
                var DataPairs = Result.Split(',');

                this.Invoke(new MethodInvoker(() =>
                {
                    foreach (var p in DataPairs)
                    {
                        // Quotes are removed and each entry is split at $, so each entry needs
                        // one. The key must name a column of dtPrices; otherwise the exception
                        // reaches the outer catch, the rest of the update is dropped, and EndEdit
                        // is skipped.
                        string[] DataPair = p.Trim().Replace("\"", "").Split('$');
                        // The TimeRead value is parsed with the current culture and rebuilt
                        // through PersianCalendar from its Persian year, month and day, which
                        // yields the same moment. It is then written as the date in yyyy MM dd
                        // form plus the unpadded hour, minute and second, for example 9:5:7.
                        if (DataPair[0] == "TimeRead")
                        {
                            PersianCalendar pc = new PersianCalendar();
                            var d = DateTime.Parse(DataPair[1]);
                            var SanaDate = pc.ToDateTime(
                                pc.GetYear(d),
                                pc.GetMonth(d),
                                pc.GetDayOfMonth(d),
                                d.Hour,
                                d.Minute,
                                d.Second,
                                0
                                );
                            DataPair[1] = $"{SanaDate.ToString("yyyy MM dd")}  {d.Hour}:{d.Minute}:{d.Second}";
                        }
                        dsMain.dtPrices[0][DataPair[0]] = DataPair[1];
                    }
                    // Committing the edit pushes the new row values to the bound labels in the
                    // prices panel.
                    bsPrices.EndEdit();
                }));
            }
            catch
            {
            }
        }
        /// <summary>
        /// A tick is skipped while the previous download is still running, so two downloads never
        /// write dtPrices at the same time.
        /// </summary>
        private void trReadPrices_Tick(object sender, EventArgs e)
        {
            if (!bgPrices.IsBusy)
                bgPrices.RunWorkerAsync();
        }

        /// <summary>
        /// Created with the form. bgPrices gets its DoWork handler in frmMain_Load, and bgNotify
        /// gets its handler in the constructor.
        /// </summary>
        BackgroundWorker bgPrices = new BackgroundWorker();
        BackgroundWorker bgNotify = new BackgroundWorker();
        private void bgNotify_DoWork(object sender, DoWorkEventArgs e)
        {
            ExecWPNotification();
        }
        /// <summary>
        /// Reads the first row of dbo.spOrder_Count. xNew and xNotPaid are unboxed straight to int,
        /// so they must be non-null integers. This may run on bgNotify's thread, which is why
        /// SetLebelOrderCount marshals itself.
        /// </summary>
        public void ExecWPNotification()
        {
            var count = Lib.DataTier.GetTableData("dbo.spOrder_Count").Rows[0];
            SetLebelOrderCount((int)count["xNew"], (int)count["xNotPaid"]);
        }
        /// <summary>
        /// Reruns frmMain_Load in full, including the period check, the workers and the start-up
        /// reminders.
        /// </summary>
        public void ReloadFrmMain()
        {
            frmMain_Load(null, null);
        }
        /// <summary>
        /// Rebuilds the tile view: one TileGroupElement per parent favourite in xRow order, each
        /// holding one tile per child favourite, followed by the fixed applicationsGroup. A tile
        /// keeps its saved cell unless another tile already holds it; then it takes the first free
        /// cell.
        /// </summary>
        private void PreparePanorma()
        {
            radPanorama1.Groups.Clear();
            radPanorama1.Groups.Remove(applicationsGroup);
            this.radPanorama1.Focusable = true;

            foreach (var row in dsMain._Favorite.Where(x => x.xIsParent).OrderBy(x => x.xRow))
            {
                Telerik.WinControls.UI.TileGroupElement group = new TileGroupElement();
                group.AccessibleDescription = "p" + row.x_;
                group.AccessibleName = "p" + row.x_;
                group.Font = new Font("Nazanin", 14F, FontStyle.Bold);
                group.ForeColor = Color.Green;
                // The top margin equals the banner height, so the group titles start below the
                // banner.
                group.Margin = new Padding(50, radPanel1.Height, 0, 0);
                group.Name = "p" + row.x_;
                group.RowsCount = 3;
                // This starting column count is replaced by the tile counter below as soon as the
                // group gets a tile.
                group.ColumnsCount = _FavoriteBindingSource.Count / 3;
                group.Text = row.xName;
                group.TextAlignment = ContentAlignment.TopCenter;
                group.TextRenderingHint = TextRenderingHint.SystemDefault;
                group.Visibility = ElementVisibility.Visible;

                // Square cells fit five rows into the form height below the logo. For a 700-pixel
                // form and a 90-pixel logo, each cell is (700 - 90) / 5 = 122 pixels.
                int HeightTile = (Size.Height - pictureBox4.Height) / 5;

                group.CellSize = new Size(HeightTile, HeightTile);
                group.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
                group.CanFocus = true;

                int col = 0, row_ID = 0;
                foreach (var chRow in dsMain._Favorite.Where(x => x.xParent_ == row.x_).OrderBy(x => x.xRow))
                {
                    // Favourites whose action is 240 get no tile.
                    if (chRow.xAction_ == 240)
                        continue;

                    ModernLiveTileElement st = new ModernLiveTileElement();
                    // The tag holds the action id. mn_Click passes it to ShowMenu, and
                    // frmMain_FormClosing uses it to find the tile when saving its cell.
                    st.Tag = chRow.xAction_;
                    st.MainTitleElement.Text = chRow.xName;
                    st.BackColor = Color.FromArgb(200, 200, 236, 236);
                    st.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
                    st.DrawBorder = true;
                    st.Name = "ch" + row.x_;

                    // An icon is used only when the resources hold an image named _ plus the
                    // action id; it is shrunk to 40 by 40.
                    if (Properties.Resources.ResourceManager.GetObject("_" + chRow.xAction_) != null)
                    {
                        System.Drawing.Image img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("_" + chRow.xAction_);
                        st.Image = img.GetThumbnailImage(40, 40, null, IntPtr.Zero);
                    }

                    st.TextRenderingHint = TextRenderingHint.SystemDefault;
                    st.Visibility = ElementVisibility.Visible;
                    st.Click += new EventHandler(mn_Click);

                    st.BorderBottomColor = Color.FromArgb(100, 255, 0, 0);
                    st.BorderBottomWidth = 1F;

                    st.BorderWidth = 5F;
                    st.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                    // The border colour is green with its alpha byte set to zero, so the 5-pixel
                    // border is fully transparent.
                    st.BorderColor = Color.FromArgb((((int)(((byte)(0)))) << 24) | Color.Green.ToArgb() & 0x00FFFFFF);

                    st.CellPadding = new Padding(5);
                    st.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
                    st.CanFocus = true;

                    // When the saved cell is taken, the search walks cells column by column, three
                    // rows per column: c counts cells, c % 3 is the row, and r moves to the next
                    // column after row 2. With cells (0,0) and (0,1) taken, the tile goes to
                    // column 0, row 2. With the whole first column taken, it goes to column 1, row
                    // 0.
                    if (group.Items.Any(x => ((ModernLiveTileElement)x).Column == chRow.xColIndex && ((ModernLiveTileElement)x).Row == chRow.xRowIndex))
                    {
                        int r = 0, c = 0;
                        while (group.Items.Any(x => ((ModernLiveTileElement)x).Column == r && ((ModernLiveTileElement)x).Row == c % 3))
                        {
                            st.Column = r;
                            st.Row = c % 3;
                            if (c % 3 == 2)
                                r++;
                            c++;
                        }

                        st.Column = r;
                        st.Row = c % 3;
                    }
                    else
                    {
                        st.Column = chRow.xColIndex;
                        st.Row = chRow.xRowIndex;
                    }
                    st.MainTitleElement.TextWrap = true;

                    st.MainTitleElement.RightToLeft = true;

                    group.Items.Add(st);

                    // row_ID counts the tiles, adding one more for a tile spanning two columns. It
                    // becomes ColumnsCount, so a group has at least as many columns as tiles.
                    if (row_ID % 3 == 2) col++;
                    row_ID++;

                    if (st.ColSpan == 2) row_ID++;
                    group.ColumnsCount = row_ID;
                }
                // A group is added only while the form is not disposed.
                if (!(IsDisposed))
                    radPanorama1.Groups.Add(group);

            }


            // The clear above also removes applicationsGroup, so it is put back here as the last
            // group.
            radPanorama1.Groups.Add(applicationsGroup);
            radPanorama1.PerformLayout();
        }
        /// <summary>
        /// Rebuilds the side favourites panel: one CollapsiblePanel per parent favourite, filled by
        /// p with buttons and nested panels. Parents are added in descending xRow order with
        /// DockStyle.Top. TabIndex counts down from the number of parents minus one, so the first
        /// panel added gets the highest index.
        /// </summary>
        private void PrepareRightButtons()
        {
            radCollapsiblePanel1.PanelContainer.Controls.Clear();
            int TabIndex = (this.dsMain._Favorite.Count(x => x.xIsParent)) - 1;
            foreach (var row in dsMain._Favorite.Where(x => x.xIsParent).OrderByDescending(x => x.xRow))
            {
                // A group panel is 33 pixels of header plus the heights p adds for its content. A
                // group with three buttons becomes 33 + 3 × 40 = 153 pixels.
                int Height = 33;
                CollapsiblePanel radCollapsiblePanel = new CollapsiblePanel();
                radCollapsiblePanel.Dock = DockStyle.Top;
                radCollapsiblePanel.HeaderText = Lib.Util.ToFarsiKeyboard(row.xName);
                radCollapsiblePanel.Font = new Font("Nazanin", 12F, FontStyle.Bold);
                radCollapsiblePanel.ForeColor = Color.White;
                radCollapsiblePanel.Name = $"radcp{row.x_}";
                radCollapsiblePanel1.PanelContainer.Controls.Add(radCollapsiblePanel);
                radCollapsiblePanel.TabIndex = TabIndex;
                int hhh = 0;
                p(row.x_, radCollapsiblePanel, ref hhh);
                Height += hhh;

                radCollapsiblePanel.Height = Height;
                TabIndex--;
            }
            radCollapsiblePanel1.PanelContainer.AutoScroll = true;

        }
        /// <summary>
        /// Reloads both favourite tables for the current user and shows them in one of two layouts,
        /// chosen by the user record xFavoriteVisible. "1" gives the side panel, with panel2 or the
        /// dock in front. "0" gives the panorama tiles in the dock's document window. Any other
        /// value hides both the panorama and the side panel, yet still takes the panorama branch.
        /// </summary>
        public void PrepareFavorite()
        {
            dsMain._Favorite1.Clear();
            dsMain._Favorite.Clear();
            // _Favorite1 is filled directly, and _Favorite through frmBase.FillAnyWhere with the
            // dongle edition as an extra argument. frmMain_FormClosing writes tile cells back
            // through _Favorite1.
            _Favorite1TableAdapter.Fill(this.dsMain._Favorite1, Util.xCurUser_);
            frmBase.FillAnyWhere(new Action(() => {
                _FavoriteTableAdapter.Fill(this.dsMain._Favorite, Util.xCurUser_, (int)Info.DongleEdition);
            }));
            radPanorama1.Visible = Registery.UserRecord[Registery.UR.xFavoriteVisible] == "0";
            this.panel2.Visible = this.radCollapsiblePanel1.Visible = Registery.UserRecord[Registery.UR.xFavoriteVisible] == "1";
            this.radCollapsiblePanel1.IsExpanded = Registery.UserRecord[Registery.UR.xFavoriteVisible] == "1";
            if (Registery.UserRecord[Registery.UR.xFavoriteVisible] == "1")
            {
                // The favourites column is fixed at 280 pixels, as in
                // radCollapsiblePanel1_Expanded, and the work area takes the rest.
                tableLayoutPanel1.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F);
                tableLayoutPanel1.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F);
                PrepareRightButtons();
                // The document window holding the tiles is hidden. panel2 with the background
                // stays in front until the tab strip holds a docked form.
                documentWindow1.Hide();
                if (documentTabStrip1.Controls.Count == 0)
                    panel2.BringToFront();
                else
                    radDock1.BringToFront();

                if (radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().LastOrDefault()?.PanelContainer.Controls.Cast<vshRadButton>().Any() == true)
                    radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().Last().PanelContainer.Controls.Cast<vshRadButton>().Last().Select();

            }
            else
            {
                // A zero-percent first column gives the whole width to the dock.
                tableLayoutPanel1.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F);
                tableLayoutPanel1.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F);
                PreparePanorma();

                documentWindow1.Show();
                radDock1.BringToFront();


            }
            // The stored background name is combined with the skins folder. A full path stored by
            // HandleOperation replaces the folder, because Path.Combine returns its second
            // argument when that argument is rooted.
            SetBackGround(System.IO.Path.Combine(Util.SkinsPth, Registery.UserRecord[Registery.UR.xBackgroundPicture]));
        }
        /// <summary>
        /// Rebuilds the menu bar from _Menu. The user's own menu (xUserMenu + 1) is tried first. If
        /// that setting is not a number or yields no rows, default menu 1 is loaded for the dongle
        /// edition, using the recent edition while a backup is being shown.
        /// </summary>
        private void PrepareMenu()
        {
            this.dsMain._Menu.Clear();
            menuStrip1.Items.Clear();
            try
            {
                _MenuTableAdapter.Fill(this.dsMain._Menu, int.Parse(Registery.UserRecord[Registery.UR.xUserMenu]) + 1, -2);
            }
            catch { }
            if (dsMain._Menu.Count == 0)
                _MenuTableAdapter.Fill(this.dsMain._Menu, 1, (int)(Info.DongleEdition == Lib.Info.EditionMode.DemoBackup ? Info.RecentDongleEdition : Info.DongleEdition));

            // Top-level captions get a one-character prefix: 1 to 9, then the letter "ا" for the
            // tenth and the following code points after it.
            int Counter = 1;
            foreach (var row in dsMain._Menu.Where(x => x.xLevel == 1).OrderBy(x => x.xRow))
            {
                ToolStripMenuItem b = new ToolStripMenuItem();

                if (row["xAction_"] != DBNull.Value)
                    if (Properties.Resources.ResourceManager.GetObject("_" + row.xAction_) != null)
                    {
                        System.Drawing.Image img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("_" + row.xAction_.ToString());
                        b.Image = img.GetThumbnailImage(30, 30, null, IntPtr.Zero);
                    }

                b.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                b.Name = $"mn{row.x_}";
                b.TextAlign = ContentAlignment.MiddleLeft;
                b.AutoSize = true;
                b.Font = new Font("Tahoma", 10.0F, FontStyle.Regular);
                b.ForeColor = Color.Navy;
                if (Counter == 10)
                    Counter = char.ConvertToUtf32("ا", 0);
                if (Counter < 10)
                    b.Text = $"{Counter}_{row.xMenuName}";
                else
                    b.Text = $"{char.ConvertFromUtf32(Counter).ToLower()}_{row.xMenuName}";
                Counter += 1;
                menuStrip1.Items.Add(b);
                // pm fills this item's drop-down recursively before the switch below may disable
                // the whole top item.
                pm(row.x_, b);

                // Fixed top-level menu ids are tied to module permission flags; a disabled top
                // item cannot be opened at all.
                switch (row.x_)
                {
                    case 200:
                        b.Enabled = Permission.EnableTrading;
                        break;
                    case 203:
                        b.Enabled = Permission.EnableDepot;
                        break;
                    case 202:
                        b.Enabled = Permission.EnableAccounting;
                        break;
                    case 201:
                        b.Enabled = Permission.EnableExchequery;
                        break;
                    case 205:
                        b.Enabled = Permission.EnableProduct;
                        break;
                    case 605:
                        b.Enabled = Permission.EnableProductPro;
                        break;
                    case 447:
                        b.Enabled = Permission.EnableSalary;
                        break;
                    case 16:
                        b.Enabled = Permission.EnableProperty;
                        break;

                }

            }
        }
        /// <summary>
        /// Adds the children of xParent_ under parent in xRow order and recurses into each, so one
        /// call builds the whole tree below a top item. Leaf items get mn_Click, an icon named _
        /// plus their action, shortcut keys and permission checks. Parent items get an icon named m
        /// plus their id.
        /// </summary>
        private void pm(int xParent_, ToolStripMenuItem parent)
        {
            int Counter = 1;
            // Parents are matched by comparing text, so a null xParent_ becomes an empty string
            // and never matches a numeric id.
            foreach (var dr in dsMain._Menu.Where(x => x["xParent_"].ToString() == xParent_.ToString()).OrderBy(x => x.xRow))
            {
                // A "-" row becomes a separator, but never right after another separator; an empty
                // drop-down still gets one.
                if (dr.xMenuName == "-")
                {
                    if (parent.DropDownItems.Cast<ToolStripItem>().Any())
                        if (parent.DropDownItems.Cast<ToolStripItem>().Last() is ToolStripSeparator)
                            continue;
                    parent.DropDownItems.Add(new ToolStripSeparator());
                    continue;
                }
                ToolStripMenuItem y = new ToolStripMenuItem();
                if (dr.xIsParent)
                {
                    if (Properties.Resources.ResourceManager.GetObject("m" + dr.x_) != null)
                    {
                        System.Drawing.Image img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("m" + dr.x_.ToString());
                        y.Image = img.GetThumbnailImage(30, 30, null, IntPtr.Zero);
                    }
                }
                else
                    if (Properties.Resources.ResourceManager.GetObject("_" + dr.xAction_) != null)
                    {
                        System.Drawing.Image img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("_" + dr.xAction_.ToString());
                        y.Image = img.GetThumbnailImage(30, 30, null, IntPtr.Zero);
                    }
                y.ImageScaling = ToolStripItemImageScaling.None;
                y.Name = $"mn{dr.x_}";
                y.AutoSize = true;
                y.Font = new Font("Tahoma", 10.0F, FontStyle.Regular);
                y.TextAlign = ContentAlignment.MiddleCenter;
                y.AutoSize = true;
                y.ForeColor = Color.Navy;
                if (Counter == 10)
                    Counter = char.ConvertToUtf32("ا", 0);
                if (Counter < 10)
                    y.Text = $"{Counter}_{dr.xMenuName}";
                else
                {
                    // Past 9, captions use successive Arabic code points starting at "ا"; the code
                    // point for "ة" is shown as "پ" instead.
                    var Symbol = char.ConvertFromUtf32(Counter);
                    if (Symbol == "ة")
                        Symbol = "پ";
                    y.Text = $"{Symbol.ToLower()}_{dr.xMenuName}";
                }

                y.DropDown.Location = new System.Drawing.Point(8, 8);
                Counter += 1;

                y.Tag = dr["xAction_Name"];
                // The tag ends up holding the action id, the value mn_Click unboxes to int. Parent
                // rows carry it too but get no Click handler.
                y.Tag = dr["xAction_"];
                if (dr.xIsParent == false)
                {
                    y.Click += new EventHandler(mn_Click);
                    // Only the first shortcut row for the action is used, and rows with a null
                    // action are skipped before the cast.
                    if (Lib.DataTier.ShortcutTable.Rows.Cast<DataRow>().Any(x => x["xAction_"] != DBNull.Value && (int)x["xAction_"] == dr.xAction_))
                    {
                        var DataRow = Lib.DataTier.ShortcutTable.Rows.Cast<DataRow>().First(x => x["xAction_"] != DBNull.Value && (int)x["xAction_"] == dr.xAction_);
                        string KeyString = "";
                        if ((int)DataRow["xCtrl"] == 1) KeyString += "CTRL + ";
                        if ((int)DataRow["xSHIFT"] == 1) KeyString += "SHIFT + ";
                        if ((int)DataRow["xAlt"] == 1) KeyString += "ALT + ";
                        // The flags and the Keys value build the displayed text and the key. For
                        // example, xCtrl=1, xAlt=1, xKey=F5 gives "CTRL + ALT + F5", and pressing
                        // it clicks the item, also while a form is open as a tab.
                        KeyString += Enum.GetName(typeof(Keys), (int)DataRow["xKey"]);
                        y.ShortcutKeys = (Keys)(int)DataRow["xKey"] | ((int)DataRow["xCtrl"] == 1 ? Keys.Control : 0) | ((int)DataRow["xSHIFT"] == 1 ? Keys.Shift : 0) | ((int)DataRow["xAlt"] == 1 ? Keys.Alt : 0);
                        y.ShortcutKeyDisplayString = KeyString;
                        y.ShowShortcutKeys = true;
                    }
                }

                parent.DropDownItems.Add(y);
                pm(dr.x_, y);
                // Edition gating: an item whose xType2 is above the dongle edition is disabled,
                // but edition 0 disables nothing. With edition 2, an xType2 of 3 is disabled and
                // an xType2 of 2 stays enabled.
                int EditionMode = (int)Info.DongleEdition;
                if (!dr.xIsParent && dr.xType2 > EditionMode && EditionMode != 0)
                    y.Enabled = false;
                if (dr.xIsParent)
                    if (dr.xType2 > EditionMode && EditionMode != 0)
                        y.Enabled = false;
                // A positive action also needs the user's permission. This can keep or clear
                // Enabled, but never re-enables an item the edition check turned off.
                if (dr.xAction_ > 0)
                    y.Enabled = y.Enabled && Permission.GetPermission(dr.xAction_);
                // Toggle items (xType 3) restore their checked state from the registry while the
                // menu is built. The Farsi keyboard setting is reapplied, and a checked assistant
                // is shown, reusing the open instance.
                if (dr.xType == 3)
                    switch (dr.xAction_Name)
                    {
                        case "FarsiGitaKeyBoard":
                            y.Checked = Lib.Registery.StationRecord[Registery.STR.xKeyBoardFarsi] == "1";
                            Util.SetKeyBoardFarsi();
                            break;
                        case "ShowAssistant":
                            y.Checked = Registery.UserRecord[Registery.UR.xShowAssistant] == "1";
                            if (y.Checked)
                            {
                                // A rebuilt menu keeps the assistant that is already open.
                                if (frmAssis == null || frmAssis.IsDisposed)
                                    frmAssis = new frmAssistant();
                                frmAssis.Show();
                                frmAssis.SetContent(this);
                            }
                            break;
                    }
            }
        }

        /// <summary>
        /// Fills parent with the favourites under xParent_ and adds their pixel heights to height,
        /// recursing into child groups. Rows are added in descending xRow with DockStyle.Top, and
        /// TabIndex counts down from the number of children minus one. Children of group 5 appear
        /// only when Permission.EnableWOO is set.
        /// </summary>
        private void p(int xParent_, CollapsiblePanel parent, ref int height)
        {
            // Count includes rows the filter below leaves out, so with group 5 hidden the indices
            // start higher but keep their order.
            var Count = dsMain._Favorite.Count(x => x.xParent_ == xParent_) - 1;
            foreach (var row in dsMain._Favorite.Where(x => x.xParent_ == xParent_ && (xParent_ != 5 || Permission.EnableWOO)).OrderByDescending(x => x.xRow))
            {
                if (row.xIsParent == false)
                {
                    vshRadButton btn = new vshRadButton();
                    btn.Name = "btn" + row.x_.ToString();
                    btn.Text = Util.ToFarsiKeyboard(row.xName);
                    btn.TextAlignment = ContentAlignment.MiddleLeft;
                    btn.Click += new EventHandler(mn_Click);
                    btn.Tag = row.xAction_;
                    parent.PanelContainer.Controls.Add(btn);
                    btn.Dock = DockStyle.Top;
                    btn.Font = new Font("Nazanin", 11F, System.Drawing.FontStyle.Bold);
                    if (Info.CurrentProgram == Info.Programs.pgGolden || Info.CurrentProgram == Info.Programs.pgPelralixEn)
                    {
                        btn.BackColorCustom = SystemColors.Control;
                        btn.BorderColorCustom = Color.FromArgb(156, 130, 51);
                        btn.ForeColorCustom = Color.FromArgb(75, 50, 6);
                    }
                    if (Properties.Resources.ResourceManager.GetObject("_" + row.xAction_) != null)
                    {
                        System.Drawing.Image img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("_" + row.xAction_);
                        btn.Image = img.GetThumbnailImage(35, 35, null, IntPtr.Zero);
                    }

                    btn.ImageAlignment = ContentAlignment.MiddleRight;
                    btn.Size = new System.Drawing.Size(35, 35);
                    // Each button is 40 pixels high, and that figure is added to height.
                    btn.Height = 40;
                    height += btn.Height;
                    btn.TabIndex = Count;
                    Count -= 1;
                    continue;



                }

                // A nested group starts at 28 pixels for its header and grows by what its own
                // children add. With two buttons it becomes 28 + 80 = 108, and the same 108 is
                // added to the enclosing height.
                int h = 28;
                CollapsiblePanel vshRadCollapsiblePanel12 = new CollapsiblePanel();

                vshRadCollapsiblePanel12.AnimationEasingType = Telerik.WinControls.RadEasingType.InQuad;
                vshRadCollapsiblePanel12.AnimationInterval = 5;
                vshRadCollapsiblePanel12.AnimationType = Telerik.WinControls.UI.CollapsiblePanelAnimationType.Slide;
                vshRadCollapsiblePanel12.Dock = System.Windows.Forms.DockStyle.Top;
                vshRadCollapsiblePanel12.HeaderText = row.xName;
                vshRadCollapsiblePanel12.Name = "radcp" + row.x_;
                vshRadCollapsiblePanel12.ContentSizingMode = Telerik.WinControls.UI.CollapsiblePanelContentSizingMode.None;
                vshRadCollapsiblePanel12.PanelContainer.AutoScroll = true;
                parent.PanelContainer.Controls.Add(vshRadCollapsiblePanel12);
                vshRadCollapsiblePanel12.PanelContainer.Padding = new System.Windows.Forms.Padding(10, 2, 5, 10);
                vshRadCollapsiblePanel12.TabIndex = Count;
                vshRadCollapsiblePanel12.HeaderText = row.xName;
                // Expanding and Collapsing only record the direction. radcp_SizeChanged then
                // resizes the enclosing panel by this group's content height.
                vshRadCollapsiblePanel12.Expanding += new System.ComponentModel.CancelEventHandler(radcp_Expanding);
                vshRadCollapsiblePanel12.Collapsing += new System.ComponentModel.CancelEventHandler(radcp_Collapsing);
                vshRadCollapsiblePanel12.SizeChanged += new System.EventHandler(radcp_SizeChanged);
                Count -= 1;

                p(row.x_, vshRadCollapsiblePanel12, ref h);
                height += h;
                vshRadCollapsiblePanel12.Height = h;





            }
        }
        private void b_MouseUp(object sender, MouseEventArgs e)
        {
            var BackgroundFill = ((RadButtonBase)sender).ButtonElement.ButtonFillElement;
            BackgroundFill.BackColor = Color.FromArgb(255, 255, 251, 217);
            BackgroundFill.BackColor2 = Color.FromArgb(255, 255, 230, 158);
            BackgroundFill.BackColor3 = Color.FromArgb(255, 255, 215, 104);
            BackgroundFill.BackColor4 = Color.FromArgb(255, 255, 222, 125);

        }
        private void b_PressAndTapGesture(object sender, PressAndTapGestureEventArgs e)
        {

        }
        private void b_MouseDown(object sender, MouseEventArgs e)
        {
            var BackgroundFill = ((RadButtonBase)sender).ButtonElement.ButtonFillElement;
            BackgroundFill.BackColor2 = Color.FromArgb(255, 255, 173, 68);
            BackgroundFill.BackColor3 = Color.FromArgb(255, 251, 146, 64);
            BackgroundFill.BackColor4 = Color.FromArgb(255, 253, 196, 91);

        }

        private void b_Leave(object sender, EventArgs e)
        {
            var BackgroundFill = ((RadButtonBase)sender).ButtonElement.ButtonFillElement;
            BackgroundFill.BackColor = Color.FromArgb(255, 232, 241, 252);
            BackgroundFill.BackColor2 = Color.FromArgb(255, 233, 241, 252);
            BackgroundFill.BackColor3 = Color.FromArgb(255, 211, 226, 244);
            BackgroundFill.BackColor4 = Color.FromArgb(255, 231, 240, 251);

        }

        private void b_GotFocus(object sender, EventArgs e)
        {
            var BackgroundFill = ((RadButtonBase)sender).ButtonElement.ButtonFillElement;
            BackgroundFill.BackColor = Color.FromArgb(255, 255, 251, 217);
            BackgroundFill.BackColor2 = Color.FromArgb(255, 255, 230, 158);
            BackgroundFill.BackColor3 = Color.FromArgb(255, 255, 215, 104);
            BackgroundFill.BackColor4 = Color.FromArgb(255, 255, 222, 125);
        }
        private void b_MouseMove(object sender, MouseEventArgs e)
        {


        }
        private void radcp_Collapsing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cchange = 1;
        }
        private void radcp_Expanding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cchange = 2;
        }
        /// <summary>
        /// Direction of the last toggle of a nested group: 0 none, 1 collapsing, 2 expanding. The
        /// first SizeChanged that uses it clears it, so later size changes do not resize the
        /// enclosing panel again.
        /// </summary>
        int cchange = 0;
        /// <summary>
        /// Keeps the enclosing panel fitted after a nested group toggles. The control three parents
        /// up loses height on collapse and gains it on expand, by the preferred height of this
        /// group's content. With content preferring 120 pixels, a 300-pixel outer panel becomes 180
        /// on collapse and 300 again on expand. Nothing happens before the panel is loaded or when
        /// no toggle is pending.
        /// </summary>
        private void radcp_SizeChanged(object sender, EventArgs e)
        {
            CollapsiblePanel parent1 = sender as CollapsiblePanel;
            Control nextParent = parent1.Parent.Parent.Parent;

            if (!parent1.IsLoaded || cchange == 0)
                return;
            if (cchange == 1)
                nextParent.Height -= parent1.PanelContainer.PreferredSize.Height;
            else
                nextParent.Height += parent1.PanelContainer.PreferredSize.Height;
            cchange = 0;
        }
        /// <summary>
        /// Shared click handler for menu items, side buttons and tiles. The dock setting is read on
        /// every click, so a changed xInDockWindow applies to the next open, and the form switches
        /// MDI container mode to match. The action id comes from the sender's Tag; a sender of
        /// another type leaves it at 0.
        /// </summary>
        private void mn_Click(object sender, EventArgs e)
        {
            showIndockPanel = Registery.UserRecord[Registery.UR.xInDockWindow] == "1";
            this.IsMdiContainer = showIndockPanel;
            radDock1.AutoDetectMdiChildren = showIndockPanel;

            int xAction_ = 0;
            if (sender is ToolStripMenuItem)
            {
                xAction_ = (int)(sender as ToolStripMenuItem).Tag;
            }
            else if (sender is RadButton)
            {
                xAction_ = (int)(sender as RadButton).Tag;
            }
            else if (sender is LightVisualElement)
            {
                xAction_ = (int)(sender as LightVisualElement).Tag;
            }
            ShowMenu(xAction_, sender);
        }
        /// <summary>
        /// Runs the operation rows (xType 2) by their xAction_Name; names not listed do nothing.
        /// </summary>
        private void HandleOperation(string p)
        {
            switch (p)
            {

                // Opens four payment forms and the article form side by side as MDI children, each
                // with its own caption. Detaching frmMain_FormClosed before attaching keeps a
                // single handler even if the same form instance is returned again.
                case "ALLPayIO":
                    var subForm = Lib.ShowForms.GetForm("frmPayIO", null);
                    subForm.Text = "فروش";
                    (subForm as frmBase).AllowMaximize = false;
                    subForm.MdiParent = this; subForm.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
                    subForm.FormClosed += new FormClosedEventHandler(frmMain_FormClosed); (subForm as Lib.frmBase).ShowStatusBar = false;
                    subForm.Show(); subForm.Select(); (subForm as frmBase).FocusToFirstControl();

                    subForm = Lib.ShowForms.GetForm("frmPayIO", null);
                    subForm.Text = "خرید";
                    (subForm as frmBase).AllowMaximize = false;
                    subForm.MdiParent = this; subForm.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
                    subForm.FormClosed += new FormClosedEventHandler(frmMain_FormClosed); (subForm as Lib.frmBase).ShowStatusBar = false;
                    subForm.Show(); subForm.Select(); (subForm as frmBase).FocusToFirstControl();
                    //پرداخت
                    subForm = Lib.ShowForms.GetForm("frmPayIO", null);
                    subForm.Text = "پرداخت";
                    (subForm as frmBase).AllowMaximize = false;
                    subForm.MdiParent = this; subForm.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
                    subForm.FormClosed += new FormClosedEventHandler(frmMain_FormClosed); (subForm as Lib.frmBase).ShowStatusBar = false;
                    subForm.Show(); subForm.Select(); (subForm as frmBase).FocusToFirstControl();
                    //دریافت
                    subForm = Lib.ShowForms.GetForm("frmPayIO", null);
                    subForm.Text = "دریافت";
                    (subForm as frmBase).AllowMaximize = false;
                    subForm.MdiParent = this;
                    subForm.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
                    subForm.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
                    (subForm as Lib.frmBase).ShowStatusBar = false;
                    subForm.Show(); subForm.Select(); (subForm as frmBase).FocusToFirstControl();

                    subForm = Lib.ShowForms.GetForm("frmArticleMrg", null);
                    (subForm as frmBase).AllowMaximize = false;
                    subForm.MdiParent = this; subForm.FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
                    subForm.FormClosed += new FormClosedEventHandler(frmMain_FormClosed); (subForm as Lib.frmBase).ShowStatusBar = false;
                    subForm.Show(); subForm.Select(); (subForm as frmBase).FocusToFirstControl();

                    break;
                case "SetBackGround":
                    OpenFileDialog d = new OpenFileDialog();
                    d.Filter = MSL.OpenImageFileFilter;
                    d.InitialDirectory = Util.AppPath + @"\Skins";
                    if (d.ShowDialog() == DialogResult.Cancel) return;
                    // With the skins folder at C:\App\Skins\, a chosen C:\App\Skins\Sea.jpg stores
                    // Sea.jpg, while D:\Pics\Sea.jpg is stored whole.
                    System.IO.FileInfo info = new System.IO.FileInfo(d.FileName);
                    // A picture outside the skins folder is kept with its whole path.
                    Registery.UserRecord[Registery.UR.xBackgroundPicture] = info.DirectoryName + System.IO.Path.DirectorySeparatorChar == Util.SkinsPth ? info.Name : info.FullName;
                    SetBackGround(System.IO.Path.Combine(Util.SkinsPth, Registery.UserRecord[Registery.UR.xBackgroundPicture]));
                    break;
                case "UpdateAmount":
                    // Cost and depot recalculations are refused when the system record entry is
                    // "1" and the current period is closed. The balance update further down has no
                    // such check.
                    if (Lib.Registery.SystemRecord[Registery.SR.عدم_تکمیل_محاسبات_در_سال_مالی_بسته] == "1" && Util.xIsClosedPeriod)
                    {
                        MsgLib.Alarm("سال مالی بسته شده  است و امکان به‌روزرسانی در این شرایط امکان پذیر نیست.");
                        return;
                    }
                    // Two programs run two recalculations in sequence under one loading form; the
                    // others run one.
                    if (Lib.Info.CurrentProgram == Info.Programs.pgGolden || Info.CurrentProgram == Info.Programs.pgPelralixEn)
                        ShowForms.ShowFrmLoading(new Action(() => { AccountingGold.DataTier.CalcFactorMatterBuyPrice(); AccountingGold.DataTier.CalcGoldenWageAvgPrice(); }), null, "در حال محاسبه قیمت تمام شده کالا");
                    else
                        ShowForms.ShowFrmLoading(new Action(Accounting.DataTier.CalcCurPeriodFinishedPrice), null, "در حال محاسبه قیمت تمام شده کالا");
                    break;
                case "UpdateDepotArticle":
                    if (Lib.Registery.SystemRecord[Registery.SR.عدم_تکمیل_محاسبات_در_سال_مالی_بسته] == "1" && Util.xIsClosedPeriod)
                    {
                        MsgLib.Alarm("سال مالی بسته شده  است و امکان به‌روزرسانی در این شرایط امکان پذیر نیست.");
                        return;
                    }

                    ShowForms.ShowFrmLoading(new Action(Accounting.DataTier.UpdateDepotArticle), null, "در حال به روز رسانی اسناد انبار");
                    break;
                case "UpdateCode":
                    ShowForms.ShowFrmLoading(new Action(Accounting.DataTier.CalcCodeFlowInCurPeriod), null, "در حال به روز رسانی مانده حسابها");
                    break;

                case "CALC":
                    System.Diagnostics.Process.Start("calc.exe");
                    break;
                case "HELP":
                    // The help topic is the form name minus its first three letters, so frmMain
                    // opens Main.htm.
                    Help.ShowHelp(this, @"Help.chm", this.Name.Substring(3) + ".htm");
                    break;
                // Starts the updater from the current directory with the program name as its
                // argument, then ends this process at once, without the closing steps. If starting
                // fails, the error is handled and the application keeps running.
                case "AccUpdate":
                    string Path = System.Environment.CurrentDirectory;
                    try
                    {
                        System.Diagnostics.ProcessStartInfo info1 = new System.Diagnostics.ProcessStartInfo(Path + "\\" + @"_Update.exe", Info.CurrentProgram.ToString());
                        info1.UseShellExecute = true;
                        System.Diagnostics.Process proc = new System.Diagnostics.Process();
                        proc.StartInfo = info1;
                        proc.Start();
                        System.Diagnostics.Process.GetCurrentProcess().Kill();

                    }
                    catch (Exception ex)
                    {
                        Lib.Error.Handle("", ex);
                    }
                    break;
                case "frmMatterList":
                    Form frcMatterList = Lib.ShowForms.GetForm(p, null);
                    // OpenToInsertMatter is set through reflection, so the form must have a public
                    // writable bool property of that name.
                    frcMatterList.GetType().GetProperty("OpenToInsertMatter").SetValue(frcMatterList, false, null);
                    frcMatterList.ShowDialog();
                    break;
                case "frmActivate":

                    // After activation, the dongle is read again and activation rechecked. The
                    // resulting edition is saved both as the recent edition and in the system
                    // record, and the title is updated.
                    new TeltevelLib.frmActivate(Info.CurrentProgram.ToString(), (int)Info.CurrentProgram).ShowDialog();
                    var tinyDongle = TeltevelLib.frmActivate.GetDongle(Info.CurrentProgramKey);

                    var DongleTable = TeltevelLib.Util.NetService.GetACModules(Info.CurrentProgramKey);
                    frmLogin.CheckActivation(tinyDongle.PI, tinyDongle, TeltevelLib.Util.NetService, Info.CurrentProgram.ToString(), DongleTable);
                    Info.RecentDongleEdition = Info.DongleEdition;
                    Registery.SystemRecord[Registery.SR.نسخه] = ((int)Info.DongleEdition).ToString();
                    SetName();

                    break;
                case "AccPrograms":
                    Help.ShowHelp(this, @"Help.chm", "About.htm");
                    break;
                case "AnyDesk":
                    try
                    {
                        var AnyDesk = new System.Diagnostics.ProcessStartInfo(Lib.Util.AppPath + @"\AddOn\AnyDesk.exe");
                        System.Diagnostics.Process.Start(AnyDesk);
                    }
                    catch (Exception)
                    { }
                    break;
            }
        }
        /// <summary>
        /// Shows the picture at FilePath behind the tiles or behind the side-panel layout,
        /// depending on xFavoriteVisible. A missing file falls back to the program's default
        /// picture in the skins folder; when that is also missing, nothing changes.
        /// </summary>
        private void SetBackGround(string FilePath)
        {

            if (!System.IO.File.Exists(FilePath))
            {
                string FileName = "Default.png";
                if (Info.CurrentProgram == Info.Programs.pgWelvezaTest)
                    FileName = "Avid.jpg";
                if (Info.CurrentProgram == Info.Programs.pgSydaLio || Info.CurrentProgram == Info.Programs.pgPelralixEn)
                    FileName = "Pelralix.png";

                // Util.SkinsPth is joined by plain concatenation, so it must end with a separator,
                // as the comparison in HandleOperation also expects.
                if (System.IO.File.Exists(Util.SkinsPth + FileName))
                    FilePath = Util.SkinsPth + FileName;
                else return;
            }
            var scaledImage = Image.FromFile(FilePath);
            if (Registery.UserRecord[Registery.UR.xFavoriteVisible] == "0")
            {
                // The picture fills the control's size and is drawn by the image primitive that is
                // the second child of the panorama's first element.
                this.radPanorama1.PanelImageSize = this.radPanorama1.Size;
                var o = (radPanorama1.GetChildAt(0).GetChildAt(1) as Telerik.WinControls.Primitives.ImagePrimitive);
                // The picture it replaces is let go, so its file is no longer held.
                o.Image?.Dispose();
                o.Image = scaledImage;
                o.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;

            }
            else
            {
                panel2.BackgroundImage?.Dispose();
                panel2.BackgroundImage = scaledImage;
            }


        }


        /// <summary>
        /// Keeps the background image covering the whole panorama after every resize.
        /// </summary>
        private void radPanorama1_SizeChanged(object sender, EventArgs e)
        {
            this.radPanorama1.PanelImageSize = this.radPanorama1.Size;
        }
        /// <summary>
        /// Handler for closing child forms opened from this window. It closes the dock's active
        /// window. With the side panel in use and no window left, it focuses the CurControl of the
        /// first group panel that has one, or else the last button. Closing frmFavorite also
        /// rebuilds the favourites.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (radDock1.ActiveWindow != null)
                radDock1.ActiveWindow.Close();

            if (radCollapsiblePanel1.Visible && radDock1.ActiveWindow == null)
                if (radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().Any(x => x.CurControl != null))
                    radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().First(x => x.CurControl != null).CurControl.Select();
                else if (radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().LastOrDefault()?.PanelContainer.Controls.Cast<vshRadButton>().Any() == true)
                    radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().Last().PanelContainer.Controls.Cast<vshRadButton>().Last().Select();

            if (sender is frmFavorite)
                PrepareFavorite();
        }
        /// <summary>
        /// Builds the window title from the program name and the edition. With no dongle ever
        /// present it adds the demo caption; otherwise a demo edition adds the recent edition's
        /// name marked as demo. A backup view shows the database name with tmp removed plus .bak,
        /// so tmpAcc becomes Acc.bak. The status bar is refreshed afterwards.
        /// </summary>
        private void SetName()
        {
            this.Text = Info.CurrentProgramName;

            if ((Info.HadDongle == 0) && (Info.DongleEdition == Info.EditionMode.tmpDemo))
                this.Text = Info.CurrentProgramName + " - نسخه نمایشی";
            else if (Info.DongleEdition == Info.EditionMode.tmpDemo)
            {
                if (Info.RecentDongleEdition == Info.EditionMode.tmpDemo)
                    this.Text += $"- نسخه نمایشی";
                else if (Info.RecentDongleEdition == Info.EditionMode.Simple)
                    this.Text += "- نسخه ساده (نمایشی)";
                else if (Info.RecentDongleEdition == Info.EditionMode.praticality)
                    this.Text += "- نسخه ویژه (نمایشی)";
                else if (Info.RecentDongleEdition == Info.EditionMode.Advanced)
                    this.Text += "- نسخه پیشرفته (نمایشی)";
                else if (Info.RecentDongleEdition == Info.EditionMode.Complete)
                    this.Text += $"- نسخه جامع (نمایشی)";
            }


            if (Info.DongleEdition == Info.EditionMode.DemoBackup)
                this.Text = @"نمایش نسخه پشتیبانی " + Lib.Login.DataBase.Replace("tmp", "") + ".bak";
            setCurPeriodStatusBar();
        }
        /// <summary>
        /// Opens frmStart modally and gives it a callback that opens Accounting.frmWriting without
        /// waiting.
        /// </summary>
        public static void ExecLorretroCalander()
        {
            frmStart x = new frmStart();
            x.frmWritingDialog = new Action(() => { (new Accounting.frmWriting()).Show(); });
            x.ShowDialog();
        }

        /// <summary>
        /// Close sequence: save tile cells, offer a backup, clear the in-use mark, report the
        /// departure to the network service, and end the process. A user change or restart skips
        /// all of it.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsChangeUser)
                return;

            if (Login.IsRestarting)
                return;

            // Each _Favorite1 row takes the cell of the tile whose tag equals its action, so the
            // panorama reloads as arranged. With several tiles for one action, the last one wins.
            foreach (var row in dsMain._Favorite1)
            {
                foreach (TileGroupElement group in radPanorama1.Groups.Cast<TileGroupElement>())
                {
                    foreach (ModernLiveTileElement child in group.Items.Cast<RadItem>().Where(x =>
                    x is ModernLiveTileElement &&
                        (int)x.Tag == row.xAction_))
                    {
                        row.xRowIndex = child.Row;
                        row.xColIndex = child.Column;

                    }
                }
            }

            // Save failures are ignored, so they never block closing.
            try
            {
                _Favorite1TableAdapter.Update(this.dsMain._Favorite1);
            }
            catch { }

            // Yes backs up, No closes without a backup, and Cancel stops the closing.
            DialogResult showMessage = MsgLib.YesNoCancel("آیا از اطلاعات برنامه، فایل پشتیبان ایجاد شود؟");
            if (showMessage == DialogResult.Yes)
            {

                try
                {
                    TeltevelLib.BackupTimer BackupTimerService = TeltevelLib.Util.NetService;
                    // The service returns the backup file path; forward slashes become
                    // backslashes, and doubled backslashes become single ones.
                    var backfile = BackupTimerService.GetBackupAtServer(Login.DataBase,
                    Registery.SystemRecord[Registery.SR.حساب_پستی],
                    Registery.SystemRecord[Registery.SR.حساب_الکترونیک],
                    Registery.SystemRecord[Registery.SR.مسیر_کپی_فایل_پشتیبان],
                    Registery.SystemRecord[Registery.SR.فشرده_سازی_فایل] == "1",
                    Registery.SystemRecord[Registery.SR.ایجاد_پشتیبان_خودکار_لاگ] == "1", Datum.Organ.GetConnectionStr(1000)).Replace("/", "\\").Replace("\\\\", "\\");

                    // On a client machine the file is on the server, so it is copied down in
                    // chunks into the folder chosen in frmClientBackup.
                    if (Login.IsThisServer() == false)
                    {
                        frmClientBackup frm = new frmClientBackup();
                        // The queue holds at most one transfer worker, since a new one is enqueued
                        // only when it is empty; otherwise the loop pumps messages. Each worker
                        // fetches one chunk with SendBackupFile, which advances the shared offset.
                        // The first chunk creates the file and later ones append. The loop ends
                        // once offset is negative, and only SendBackupFile can set it so.
                        Queue tbg = new Queue(1);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            ShowForms.ShowFrmLoading(new Action(() =>
                            {
                                FileInfo fil = new FileInfo(backfile);
                                long offset = 0;
                                while (offset >= 0)
                                {
                                    if (tbg.Count < 1)
                                    {
                                        BackgroundWorker bg = new BackgroundWorker();
                                        tbg.Enqueue(bg);
                                        bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler((a, b) =>
                                        {
                                            // The worker is dequeued once it has finished, letting
                                            // the loop start the next chunk.
                                            if (!(tbg.ToArray().First() as BackgroundWorker).IsBusy)
                                            {
                                                tbg.Dequeue();
                                                bg.Dispose();
                                            }
                                        });
                                        bg.DoWork += new DoWorkEventHandler((a, b) =>
                                        {
                                            var CurOffset = offset;
                                            long oout = 0;
                                            var Data = BackupTimerService.SendBackupFile(backfile, ref offset, out oout);
                                            if (CurOffset == 0)
                                            {
                                                using (FileStream fs = new FileStream((frm.ClientPath + "\\" + fil.Name), FileMode.Create, FileAccess.Write))
                                                {
                                                    fs.Write(Data, (int)CurOffset, Data.Length);
                                                    fs.Close();
                                                }
                                            }
                                            else
                                            {

                                                using (FileStream fs = new FileStream((frm.ClientPath + "\\" + fil.Name), FileMode.Append))
                                                {
                                                    fs.Write(Data, 0, Data.Length);
                                                    fs.Close();
                                                }
                                            }
                                        });
                                        bg.RunWorkerAsync();
                                    }
                                    else
                                        Application.DoEvents();
                                }
                            }), null, "در حال کپی فایل پشتیبان");

                        }
                        TeltevelLib.BackupTimer BackupTimerService_ = new TeltevelLib.BackupTimer();
                    }
                    else
                    {
                        // On the server itself the backup is made in place. An empty path means it
                        // failed, and closing is cancelled.
                        if (backfile == "")
                        {
                            MsgLib.Alarm("خطا در ایجاد فایل پشتیبان. فایل پشتیبان ایجاد نشد.");
                            e.Cancel = true;
                            return;
                        }
                        MsgLib.Note($"فایل پشتیبان {backfile} ایجاد شد.");
                    }
                }
                catch (Exception)
                {
                    // As with an empty backup path on the server: the user is told, and closing is cancelled.
                    MsgLib.Alarm("خطا در ایجاد فایل پشتیبان. فایل پشتیبان ایجاد نشد.");
                    e.Cancel = true;
                    return;
                }
            }
            else if (showMessage == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Clearing xInUse and saving the registry marks the user as no longer working in the
            // program before the process is killed.
            Registery.UserRecord[Registery.UR.xInUse] = "";
            Registery.UpdateRegister();
            try
            {
                var biosId = TeltevelLib.Activation.biosId();
                var stop = TeltevelLib.Util.NetService;
                // The departure report sends the BIOS id and the local IP; any failure is ignored.
                stop.IAmWent(biosId, Login.GetLocalIP(System.Net.Dns.GetHostName()), Lib.Info.CurrentProgramKey);
            }
            catch { }

            // Killing the process ends every thread at once, including the notification thread and
            // the background workers.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// Opens the action with the given id. It must appear in Login.dtCanUser, otherwise nothing
        /// happens, and a listed action without permission only shows a note. Type 2 rows are
        /// operations and type 3 rows are toggles or settings handled here; all others are forms
        /// created by name.
        /// </summary>
        public override void ShowMenu(int xAction_, object sender)
        {

            if (!Login.dtCanUser.Any(x => x.xAction_ == xAction_))
                return;

            var dr = Login.dtCanUser.First(x => x.xAction_ == xAction_);
            if (!Permission.GetPermission(xAction_))
            {
                Lib.MsgLib.Note("شما مجوز مشاهده این فرم را ندارید. ");
                return;
            }


            if (dr.xType == 2)//Operation
            {
                HandleOperation(dr.xAction_Name);
            }
            else if (dr.xType == 3)//Internal Program
            {
                switch (dr.xAction_Name)
                {
                    // The item's check is flipped and stored per station, and the keyboard setting
                    // is applied and saved at once.
                    case "FarsiGitaKeyBoard":
                        (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
                        Lib.Registery.StationRecord[Registery.STR.xKeyBoardFarsi] = (sender as ToolStripMenuItem).Checked ? "1" : "0";
                        Util.SetKeyBoardFarsi();
                        Registery.UpdateRegister();
                        break;
                    case "ShowAssistant":
                        (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
                        // The assistant's state is stored per user, and unchecking closes the open
                        // assistant.
                        Registery.UserRecord[Registery.UR.xShowAssistant] = (sender as ToolStripMenuItem).Checked ? "1" : "0";
                        if ((sender as ToolStripMenuItem).Checked)
                        {
                            frmAssis = new frmAssistant();
                            frmAssis.Show();
                            frmAssis.SetContent(this);
                        }
                        else
                        {
                            if (frmAssis != null)
                                frmAssis.Close();
                        }
                        break;
                    case "WebPanelSettings":
                        new Accounting.frmSettings(Accounting.frmSettings.SettingsType.WebPanelSettings).ShowDialog();
                        break;
                }


            }
            else
            {
                // ShowForms.GetForm builds the form from its name; an AutoForm result is always
                // shown modally.
                object frm = ShowForms.GetForm<object>(dr.xAction_Name, dr.xAction_Farsi, null);
                if ((frm != null && frm is Form) || frm is AutoForm)
                {
                    if (frm is AutoForm)
                    {
                        (frm as AutoForm).ShowDialog();
                        return;
                    }
                    (frm as Form).Text = dr.xAction_Farsi;
                    // A form goes into the dock only when docking is on, the row type is not 1 and
                    // the form has a maximize box; type 0 forms then become MDI children. A form
                    // that is disposed after being attached is dropped. When any of these
                    // conditions fails, the form opens modally over this window.
                    if ((showIndockPanel == true) && (dr.xType != 1) && ((frm as Form).MaximizeBox))
                    {
                        if (dr.xType == 0)
                        {
                            (frm as frmBase).AllowMaximize = false;
                            try
                            {
                                (frm as Form).MdiParent = this;
                            }
                            catch (Exception ex)
                            {
                                Lib.Error.Handle("", ex);
                            }
                            if ((frm as Form).IsDisposed)
                                return;
                            (frm as Form).FormClosed -= new FormClosedEventHandler(frmMain_FormClosed);
                            (frm as Form).FormClosed += new FormClosedEventHandler(frmMain_FormClosed); (frm as Lib.frmBase).ShowStatusBar = false;
                            (frm as Form).Show(); (frm as Form).Select(); (frm as frmBase).FocusToFirstControl();
                        }
                    }
                    else
                        (frm as Form).ShowDialog(this);
                }
                // After the form, some types trigger follow-ups. A login restarts the application,
                // and IsChangeUser keeps FormClosing from running its close steps. Favourites or
                // user settings rebuild the affected parts, and a period change refreshes the
                // status bar. Here favourites are rebuilt only when not docked; a docked
                // frmFavorite rebuilds them through frmMain_FormClosed.
                if (frm is frmLogin)
                {
                    IsChangeUser = true;
                    Application.Restart();
                }
                if (frm is frmFavorite && !showIndockPanel)
                {
                    PrepareFavorite();
                }
                if (frm is frmUserSettings)
                {
                    PrepareFavorite();
                    PrepareMenu();
                }
                if (frm is frmCurrentPeriod)
                    setCurPeriodStatusBar();

            }
        }
        private void t1_Tick(object sender, EventArgs e)
        {
        }
        private void axTiny1_TinyHIDDidconnect(object sender, EventArgs e)
        {
            System.Diagnostics.Process.GetCurrentProcess().Kill();
            Login.ApplicationExit();
        }
        /// <summary>
        /// Entering the panorama focuses the first tile of its first group, when there is one.
        /// </summary>
        private void radPanorama1_Enter(object sender, EventArgs e)
        {
            if (radPanorama1.Groups[0].Children[0].Children.Count > 0)
                radPanorama1.Groups[0].Children[0].Children[0].Focus();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+Shift+Alt+V writes the running assembly version into the xDBVersion row of
            // _registry. It fires only while KeyPreview is on, which ProcessCmdKey arranges.
            if (e.KeyCode == Keys.V && Control.ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt))
            {
                var updateString = @"update _registry 
                                set xValue = @xValue
                                Where xRegister_name like 'xDBVersion'";
                using (var connection = new SqlConnection(Lib.Datum.Organ.GetConnectionStr()))
                using (var command = new SqlCommand(updateString, connection))
                {
                    command.Parameters.AddWithValue("@xValue", (object)AssemblyInf.AssemblyVersion ?? DBNull.Value);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            base.OnKeyDown(e);
        }
        /// <summary>
        /// KeyPreview is off while a docked HostWindow is active, so keys go to that form, and on
        /// otherwise, so OnKeyDown sees them. The change applies to the key events that follow.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (radDock1.ActiveWindow is HostWindow)
                KeyPreview = false;
            else
                KeyPreview = true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// panel2's background shows when no docked window is active; otherwise the dock comes to
        /// the front.
        /// </summary>
        private void radDock1_ActiveWindowChanged(object sender, DockWindowEventArgs e)
        {
            if (radDock1.ActiveWindow == null)
                panel2.BringToFront();
            else
                radDock1.BringToFront();
        }
        /// <summary>
        /// Docking choice from the latest mn_Click; ShowMenu reads it when choosing between a
        /// docked child and a modal dialog.
        /// </summary>
        private bool showIndockPanel = false;
        /// <summary>
        /// Fills every status bar label. It is called from SetName, from the period loop in
        /// frmMain_Load, and by other forms through ShareVar.SetCurPeriodStatusBar. Leading
        /// underscores are trimmed from the database name, so __Acc shows as Acc.
        /// </summary>
        private void setCurPeriodStatusBar()
        {
            lblPeriodName.Text = "دوره مالی جاری: " + Lib.Registery.UserRecord[Registery.UR.xPeriodName];
            SetDateTime();
            lblCurUser.Text = "کاربر جاری: " + Util.xCurUser_Farsi + " ، " + Util.xCurUserRole;
            lblDbVersion.Text = "نسخه پایگاه: " + Lib.Registery.SystemRecord[Registery.SR.DatabaseVersion];
            lblUpdateDate.Text = "بروزرسانی: " + Lib.Registery.SystemRecord[Registery.SR.UpdateDatabaseDate];
            lblCompanyName.Text = Registery.SystemRecord[Registery.SR.نام_شرکت_یا_شخص];
            lblVersion.Text = AssemblyInf.AssemblyProduct + " " +
                string.Format("Version {0}", AssemblyInf.AssemblyVersion) + "\r\n" +
                 AssemblyInf.AssemblyCopyright + "\r\n" +
                 AssemblyInf.AssemblyCompany + "\r\n";
            lblDBName.Text = @"نام پایگاه: " + Login.CrdBase.Database.TrimStart('_');
            lblServer.Text = @"سرور: " + Login.CrdBase.Server;

        }
        /// <summary>
        /// Updates the date-time label and keeps Util.xCurDate on the current Persian day. The time
        /// is 24-hour HH:mm, followed by the morning suffix before hour 12 and the afternoon suffix
        /// from hour 12 on, so 13:05 gets the afternoon one.
        /// </summary>
        private void SetDateTime()
        {
            var t = DateTime.Now;
            var s = CalendarLib.GetFullDateFarsi(t);
            var h = " " + t.ToString("HH:mm");
            var extend = t.Hour >= 12 ? " بعد از ظهر" : " صبح";
            // The clock's worker calls this too, so the label is set on the window's thread.
            Invoke(new Action(() => lblToday.Text = s + h + extend));
            try
            {
                PersianCalendar pc = new PersianCalendar();
                // The local Persian date is built as a four-digit year, two-digit month and
                // two-digit day, joined by slashes. Only when it differs from xCurDate is the date
                // reread from dbo.spGetShamsiDate. Errors are ignored and leave xCurDate
                // unchanged.
                string CurDate = pc.GetYear(DateTime.Now).ToString("0000") + "/" + pc.GetMonth(DateTime.Now).ToString("00") + "/" + pc.GetDayOfMonth(DateTime.Now).ToString("00");
                if (CurDate != Lib.Util.xCurDate)
                {
                    Lib.Util.xCurDate = Lib.DataTier.GetTableData("dbo.spGetShamsiDate", CommandType.Text).Rows[0]["xDate"].ToString();
                }
            }
            catch
            {

            }
        }

        private void radCollapsiblePanel1_Expanding(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Restores the 280-pixel favourites column and the version panel. It then focuses the last
        /// button when nothing is docked, or else the docked form's first control.
        /// </summary>
        private void radCollapsiblePanel1_Expanded(object sender, EventArgs e)
        {
            tableLayoutPanel1.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F);
            tableLayoutPanel1.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F);
            panel3.Visible = true;
            if (radDock1.ActiveWindow == null)
                (((radCollapsiblePanel1.PanelContainer.Controls.Cast<CollapsiblePanel>().LastOrDefault())?.PanelContainer.Controls.Cast<Control>().Where(x => x is vshRadButton).LastOrDefault()))?.Select();
            else if (radDock1.ActiveWindow is HostWindow)
                (((radDock1.ActiveWindow as HostWindow).Content as Lib.frmBase)).FocusToFirstControl();


            radCollapsiblePanel1.PanelContainer.AutoScroll = true;
        }

        /// <summary>
        /// Narrows the favourites column to 30 pixels and hides panel3 below it, first returning
        /// focus to a docked form.
        /// </summary>
        private void radCollapsiblePanel1_Collapsed(object sender, EventArgs e)
        {
            radCollapsiblePanel1.PanelContainer.Width = 170;
            if (radDock1.ActiveWindow != null && radDock1.ActiveWindow is HostWindow)
            {
                (((radDock1.ActiveWindow as HostWindow).Content as Lib.frmBase)).FocusToFirstControl();
            }
            tableLayoutPanel1.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F);
            tableLayoutPanel1.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F);
            panel3.Visible = false;
            radCollapsiblePanel1.PanelContainer.AutoScroll = true;
        }

        #endregion

        #region EventsChangeUser
        private void button1_Click(object sender, EventArgs e)
        {
            PrepareMenu();
        }

        /// <summary>
        /// Repeats the dongle check until it succeeds. After each failure the message is shown on
        /// the window's thread and Login.ApplicationExit is called.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            bool gResult = false;
            while (!gResult)
            {
                gResult = CheckDongle();
                if (gResult == false)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MsgLib.Alarm(@"سیستم به دلیل عدم شناسایی قفل صحیح، قادر به ادامه نخواهد بود. با عرض پوزش از سیستم خارج میشوید.");
                    }));
                    Login.ApplicationExit();
                }
            }

        }
        /// <summary>
        /// Returns true when no dongle is used, or when the dongle is present and either activated
        /// or accepted in demo mode. Returns false when the service cannot be reached, when the
        /// dongle reports an error the user does not retry, or when activation fails.
        /// </summary>
        private bool CheckDongle()
        {
            if (Info.UseDongle == true)
            {
                TeltevelLib.Dongle dongle = new TeltevelLib.Dongle();

                TeltevelLib.BackupTimer BackupTimerService;
                BackupTimerService = TeltevelLib.Util.NetService;
                string dstr = "";

                try
                {
                    // The dongle is read through the network service. Timed-out or refused
                    // connections show an alarm, and any exception returns false.
                    dstr = BackupTimerService.ReadDongle(Info.CurrentProgramKey);
                }
                catch (Exception go)
                {
                    if (go.Message.Contains("A connection attempt failed because the connected party did not properly respond after a period of time"))
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MsgLib.Alarm("سرویس فایل پشتیبان برروی سرور ، فعال نمی‌باشد");
                        }));
                    if (go.Message.Contains("No connection could be made because the target machine actively refused it"))
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MsgLib.Alarm("سرویس فایل پشتیبان برروی سرور ، فعال نمی‌باشد");
                        }));
                    return false;
                }
                // The reply is a $-separated field list parsed by TeltevelLib.Dongle, and its
                // serial is shared with the activation form.
                dongle = new TeltevelLib.Dongle(dstr.Split('$'));
                TeltevelLib.frmActivate.DongleSerial = dongle.DongleSerial;

                if (dongle.UseDongle == true)
                {
                    // TinyError runs on the window's thread; rep is read only after Invoke
                    // returns, which waits for that code. A retry shows a five-second loading form
                    // and then checks again recursively.
                    if (dongle.ErrorCode > 0)
                    {
                        bool rep = false;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            rep = TeltevelLib.TinyDongle.TinyError(ref dongle.ErrorCode, false);
                            Application.DoEvents();
                            if (rep)
                                Lib.ShowForms.ShowFrmLoading(new Action(() =>
                                {
                                    System.Threading.Thread.Sleep(5000);
                                }), null, "در حال شناسایی قفل");
                        }));
                        if (rep == true)
                            return CheckDongle();
                        else
                            return false;
                    }
                    // A present but inactive dongle drops the edition to tmpDemo and still counts
                    // as success, so the program keeps running in demo mode.
                    if (dongle.UseDongle == true && dongle.IsActivated == false)
                    {

                        this.Invoke(new MethodInvoker(() =>
                        {
                            MsgLib.Alarm(@"قفل سخت افزاری نیاز به فعالسازی دارد .");
                            Lib.Info.DongleEdition = Lib.Info.EditionMode.tmpDemo;
                        }));
                        return true;
                    }
                }



                if (dongle.IsActivated)
                {
                    string DongleTable = TeltevelLib.Util.NetService.GetACModules(Info.CurrentProgramKey);
                    frmLogin.CheckActivation(dongle.PI, dongle, TeltevelLib.Util.NetService, Info.CurrentProgram.ToString(), DongleTable);
                }

                // Info.IsActivated, as CheckActivation or earlier checks left it, decides the
                // final result.
                if (!Info.IsActivated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MsgLib.Alarm(@"قفل سخت افزاری نیاز به فعالسازی دارد.");
                    }));
                    return false;
                }

            }
            return true;

        }
        #endregion

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        private void radButton1_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(AssemblyInf.AssemblyDescription);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        #region Back To Login
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows frmBackLight and asks for login again in lock mode. A successful login restores
        /// the maximized window; any other result exits the application.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            frmBackLight login2 = new frmBackLight();
            login2.Show();
            frmLogin frm = new frmLogin();
            frm.LuckUser = true;
            frm.ShowInTaskbar = false;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                login2.Close();
                WindowState = FormWindowState.Maximized;
            }
            else
                Login.ApplicationExit();
        }

        /// <summary>
        /// Requires the frmLogin permission. The window hides during login. On success the adapters
        /// are pointed at the possibly new database and frmMain_Load reruns for the new user;
        /// otherwise the application exits.
        /// </summary>
        private void btnChangeUser_Click(object sender, EventArgs e)
        {
            if (!Permission.GetPermission("frmLogin"))
                return;

            Hide();
            frmBackLight login2 = new frmBackLight();
            login2.Show();
            frmLogin frm = new frmLogin();
            frm.ShowInTaskbar = false;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                login2.Close();
                WindowState = FormWindowState.Maximized;
                Visible = true;
                _FavoriteTableAdapter.Connection.ConnectionString = _Favorite1TableAdapter.Connection.ConnectionString = _MenuTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();

                frmMain_Load(sender, e);
            }
            else
                Login.ApplicationExit();

        }
        #endregion

        /// <summary>
        /// After the order list closes, the counts are refreshed unless a refresh is already
        /// running.
        /// </summary>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Accounting.frmOrderList().ShowDialog();
            if (!bgNotify.IsBusy) bgNotify.RunWorkerAsync();
        }

        /// <summary>
        /// When reached from another thread, this calls itself through Invoke. The web-order labels
        /// and icon show only when the system record entry is "1". Then an open frmFactor is told
        /// to refresh through its ShowWebOrderButtons method, found by reflection, and the counts
        /// and connection icon are updated.
        /// </summary>
        public void SetLebelOrderCount(int New, int NotPaymeyd)
        {
            if (InvokeRequired == false)
            {
                this.label18.Visible = this.label19.Visible = this.linkLabel3.Visible = this.linkLabel4.Visible = this.WebConnectStatus.Visible = Registery.SystemRecord[Registery.SR.تشخیص_تلفیق_وبسرویس] == "1";
                if (Registery.SystemRecord[Registery.SR.تشخیص_تلفیق_وبسرویس] != "1")
                    return;

                Form form = Application.OpenForms["frmFactor"];
                if (form != null)
                {
                    form.GetType().GetMethod("ShowWebOrderButtons").Invoke(form, null);
                }


                this.linkLabel3.Text = $"{New} عدد";
                this.linkLabel4.Text = $"{NotPaymeyd} عدد";
                string Message = "";
                string Status = "";
                Regedit.GetConnectionStatus(ref Status, ref Message);
                this.WebConnectStatus.Tag = Status;
                // The icon shows not-connected only for the exact message NotConnected; any other
                // message shows connected.
                this.WebConnectStatus.Image = (Message == "NotConnected" ? Properties.Resources.NotConnected : Properties.Resources.connected);
            }
            else
                this.Invoke(new Action(() => { SetLebelOrderCount(New, NotPaymeyd); }));

        }

        /// <summary>
        /// Opens the order list filtered to one status, then refreshes the counts unless a refresh
        /// is already running.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Accounting.frmOrderList(Accounting.frmOrderList.OrderStatus.جدید).ShowDialog();
            if (!bgNotify.IsBusy) bgNotify.RunWorkerAsync();
        }
    }


}
