/*
 * Shared test plumbing for running forms and seeding the database. Ui runs every test body on one
 * background STA thread fed from a queue, then disposes whatever forms are left and rethrows any
 * failure on the test's own thread. Its timer-based helpers answer or script the modal dialogs
 * that would otherwise block that thread, and its reflection helpers raise clicks, keys and mouse
 * messages without real input. Db builds its connection from the config's appSettings and inserts
 * rows through Scalar, each helper returning the new row's x_ key. Test parallelization is off for
 * the assembly, so the queue never holds two tests' work at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Start.Tests
{
    /// <summary>Runs test code on one UI thread and answers the modal dialogs it opens.</summary>
    public static class Ui
    {
        /// <summary>
        /// Work items for the UI thread, kept in the order they were queued.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// The thread lives for the whole test run and runs each queued action to completion before
        /// starting the next. As a background thread it does not keep the process alive, and STA is
        /// the apartment that Windows Forms controls require.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Blocks the caller until the action has run on the UI thread.
        /// </summary>
        public static void Run(Action action)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    // The exception is captured instead of escaping, so the UI thread keeps
                    // serving later tests and the stack trace survives the rethrow below.
                    try { action(); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    finally
                    {
                        // Every form still open is disposed whatever the outcome, so the next test
                        // starts with none. The list is copied first because disposing a form
                        // removes it from OpenForms.
                        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                            form.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            // Rethrown on the test thread, so xUnit reports the failure against this test.
            failure?.Throw();
        }

        /// <summary>Runs the action, giving the modal dialogs it opens the answers in turn (then OK); returns their messages.</summary>
        public static List<string> Answering(Action action, params DialogResult[] answers)
        {
            // Messages are gathered in the order the dialogs appeared.
            var messages = new List<string>();
            // Dialogs already answered, so a dialog that is still closing is not answered twice.
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread even while a modal dialog runs its own
            // message loop, which is how a dialog opened inside the action gets answered.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Picks the newest modal form not yet answered, so a dialog opened from another
                // dialog is handled before its owner.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // A private msgbox_text field is read when the form type has one; other forms give
                // their caption instead.
                messages.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                // Setting DialogResult closes the modal form. With answers { Yes }, the first
                // dialog gets Yes and any second one gets OK; with no answers, every dialog gets
                // OK.
                dialog.DialogResult = messages.Count <= answers.Length ? answers[messages.Count - 1] : DialogResult.OK;
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>Runs open, which shows dialogs, and runs each step in turn on the dialog that comes on top next.</summary>
        public static void Dialogs(Action open, params Action<Form>[] steps)
        {
            // Index of the next step to run.
            int next = 0;
            // The dialog last given a step, so each dialog gets one step however many ticks see
            // it.
            Form handled = null;
            ExceptionDispatchInfo failure = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only visible modal forms count, so a dialog already hidden while closing is
                    // passed over.
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // Once all steps are used, later dialogs are left alone, and open stays
                    // blocked until something closes them.
                    if (top == null || top == handled || next == steps.Length)
                        return;
                    handled = top;
                    var step = steps[next++];
                    // Posted instead of called inside the tick, so the step runs after the handler
                    // returns and can open modal dialogs of its own.
                    top.BeginInvoke((Action)(() =>
                    {
                        // On a failure, only the first exception is kept, the remaining steps are
                        // dropped and the dialog is closed, so open can return and the failure can
                        // be rethrown.
                        try { step(top); }
                        catch (Exception x) { failure = failure ?? ExceptionDispatchInfo.Capture(x); next = steps.Length; top.Close(); }
                    }));
                };
                timer.Start();
                open();
            }
            // Rethrown on the calling thread, after the timer has been disposed.
            failure?.Throw();
        }

        /// <summary>Presses Enter (or the key) on the grid's current cell, as the keyboard would.</summary>
        public static void PressEnter(DataGridView grid, Keys key = Keys.Enter)
        {
            // ProcessDataGridViewKey is the grid's private key handler; calling it through
            // reflection runs the same code a real key press would run on the current cell.
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Clicks a control as the mouse would.</summary>
        public static void Click(Control control)
        {
            // OnClick is protected, so it is reached through reflection; it raises the Click
            // handlers with empty event args.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Sends the control the mouse messages (0x201 down, 0x202 up, 0x203 double-click) at the point, with the left button.</summary>
        public static void Mouse(Control control, System.Drawing.Point at, params int[] messages)
        {
            // WndProc is protected, and each message goes straight to it in the order given.
            // wParam 1 marks the left button, and lParam packs Y into the high word and X into the
            // low word: the point (10, 20) gives 20 << 16 | 10 = 1310730.
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int message in messages)
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)1, (IntPtr)(at.Y << 16 | at.X)) });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. Single fails when the name matches none or several,
            // and the cast fails when the control is not a T.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }

    /// <summary>The test database that ./run.sh test recreates.</summary>
    public static class Db
    {
        /// <summary>
        /// Built anew on each read from the Server, Database, User and Password app settings.
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                var settings = ConfigurationManager.AppSettings;
                return new NpgsqlConnectionStringBuilder { Host = settings["Server"], Database = settings["Database"], Username = settings["User"], Password = settings["Password"] }.ConnectionString;
            }
        }

        /// <summary>Runs the SQL with @p0, @p1, ... bound to the arguments and returns the first cell.</summary>
        public static object Scalar(string sql, params object[] args)
        {
            // Each call opens and closes its own connection, so no connection is shared between
            // calls.
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                // Argument i is bound as parameter p plus i, matching @p0, @p1 and so on in the
                // SQL. A placeholder may be used more than once, as Article does with @p1.
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("p" + i, args[i]);
                connection.Open();
                // ExecuteScalar returns the first column of the first row, and the insert helpers
                // use "returning x_" to get the new key this way.
                return command.ExecuteScalar();
            }
        }

        public static int Code(string number, string name)
        {
            return (int)Scalar("insert into dbo.tCode (xCode, xName) values (@p0, @p1) returning x_", number, name);
        }

        public static int Article(int period, int no, string date, int kind = 1)
        {
            // @p1 fills both xNo and xTempNo, so a seeded voucher's temporary number equals its
            // number.
            return (int)Scalar("insert into dbo.tArticle (xPeriod_, xNo, xTempNo, xDate, xArticleKind_, xComments) values (@p0, @p1, @p1, @p2, @p3, @p4) returning x_",
                period, no, date, kind, "سند " + no);
        }

        public static int Line(int article, int code, long debit, long credit)
        {
            return (int)Scalar("insert into dbo.tArticleDetails (xArticle_, xCode_, xDebit, xCredit) values (@p0, @p1, @p2, @p3) returning x_", article, code, debit, credit);
        }

        public static int Depot(string name)
        {
            return (int)Scalar("insert into dbo.tDepot (xDepot_Name) values (@p0) returning x_", name);
        }

        public static int Matter(string code, string name, int? header = null)
        {
            // A missing header is passed as DBNull.Value, so xParent_ is stored as SQL NULL.
            return (int)Scalar("insert into dbo.tMatter (xMatterCode, xMatterName, xParent_) values (@p0, @p1, @p2) returning x_", code, name, (object)header ?? DBNull.Value);
        }

        /// <summary>An invoice of the type (1 purchase, 2 sale, 3 purchase return, 4 sale return) on the account code.</summary>
        public static int Factor(int period, int type, int no, string date, int? code = null, long sum = 0)
        {
            // An account code that is left out is stored as NULL the same way, and the sum
            // defaults to zero.
            return (int)Scalar("insert into dbo.tFactor (xPeriod_, xFactorType_, xNo, xDate, xCode_, xSum) values (@p0, @p1, @p2, @p3, @p4, @p5) returning x_",
                period, type, no, date, (object)code ?? DBNull.Value, sum);
        }

        public static int FactorLine(int factor, int matter, int depot, decimal amount, long price)
        {
            // xPriceSum is amount times price cast to long, which drops any fraction: 2.5 and
            // 100000 give 250000, while 0.3 and 5 give 1.
            return (int)Scalar("insert into dbo.tFactorDetails (xFactor_, xMatter_, xDepot_, xAmount, xPrice, xPriceSum) values (@p0, @p1, @p2, @p3, @p4, @p5) returning x_",
                factor, matter, depot, amount, price, (long)(amount * price));
        }

        public static int Person(int kind, int no, string name)
        {
            return (int)Scalar("insert into dbo.tPerson (xPersonKind_, xNo, xPersonName) values (@p0, @p1, @p2) returning x_", kind, no, name);
        }
    }
}
