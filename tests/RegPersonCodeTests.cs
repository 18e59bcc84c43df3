/*
 * Tests the form that lists the persons of a chosen kind and gives each ticked person a detail
 * code under a parent code. Opening the form raises a kind picker, so the form is shown inside
 * Answering, which answers modal dialogs from a timer while the blocked call waits. The tests tick
 * rows with Space, register with Ctrl+S confirmed on the question box, and check the result and
 * code columns and the stored tCode rows. Keys reach the form through its command key handling,
 * invoked by reflection as a key press would be.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Start.Tests
{
    public class RegPersonCodeTests
    {
        /// <summary>Runs the action, handing the modal dialogs it opens in turn to the answers, each for the dialog of that name or title.</summary>
        private static void Answering(Action action, params (string dialog, Action<Form> answer)[] answers)
        {
            // Holds the dialogs already handled; its count also indexes the next answer, so
            // answers are used strictly in order.
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, and the message loop of a modal dialog
            // keeps running those ticks while action is blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var next = answered.Count < answers.Length ? answers[answered.Count] : ("", null);
                // Takes the most recently opened modal form with the expected name or title that
                // has not been answered yet.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f) && (f.Name == next.dialog || f.Text == next.dialog));
                if (dialog == null)
                    return;
                // Recorded before the answer runs, so ticks that arrive while the answer is still
                // running move on to the next answer.
                answered.Add(dialog);
                next.answer(dialog);
            };
            timer.Start();
            // The timer is disposed even when the action throws, so it cannot answer dialogs of a
            // later step.
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Chooses the kind in frmSelectPersonKind as Enter does.</summary>
        private static (string, Action<Form>) Kind(int kind)
        {
            return ("frmSelectPersonKind", picker =>
            {
                var grid = Ui.Find<vshDataGridView>(picker, "dgvList");
                // Selects the row whose x_ is the wanted kind id; Single requires that the kind is
                // listed exactly once.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["x_"] == kind).Cells[0];
                Ui.PressEnter(grid);
            });
        }

        /// <summary>
        /// The question box is answered Yes by setting its DialogResult, which closes a modal form.
        /// </summary>
        private static readonly (string, Action<Form>) Yes = ("سوال", box => box.DialogResult = DialogResult.Yes);

        /// <summary>The keys pressed on the form.</summary>
        private static void Press(Form form, params Keys[] keys)
        {
            // Each key is sent as a key-down message; the message carries the key without
            // modifiers, while keyData keeps them, so Ctrl+S passes S in the message and Control |
            // S as keyData.
            foreach (var key in keys)
                form.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { Message.Create(form.Handle, 0x100, (IntPtr)(key & Keys.KeyCode), IntPtr.Zero), key });
        }

        private static frmRegPersonCode Open(int parent, int kind)
        {
            frmRegPersonCode form = null;
            // Show itself brings up the kind picker, so it has to run under Answering.
            Answering(() => { form = new frmRegPersonCode(parent); form.Show(); }, Kind(kind));
            return form;
        }

        /// <summary>The column's values in the listed rows.</summary>
        private static object[] Listed(Form form, string column)
        {
            return Ui.Find<vshDataGridView>(form, "dgvRequest").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[column]).ToArray();
        }

        private static int NewKind(string name)
        {
            return (int)Db.Scalar("insert into dbo.tPersonKind (xPersonKind_Name) values (@p0) returning x_", name);
        }

        [Fact]
        public void TickingTwoPersonsAndRegisteringGivesEachADetailCodeUnderTheParent()
        {
            int parent = Db.Code("6101", "بدهکاران");
            // An existing child 6101004 under the parent; the new codes continue after it.
            Db.Scalar("insert into dbo.tCode (xCode, xName, xParentCode_) values ('6101004', 'متفرقه', @p0)", parent);
            int kind = NewKind("مشتری ۶۱");
            int ali = Db.Person(kind, 1, "علی"), reza = Db.Person(kind, 2, "رضا"), sara = Db.Person(kind, 3, "سارا");

            Ui.Run(() =>
            {
                var form = Open(parent, kind);
                // The results show that Space ticks the row and moves on: Ali is ticked, Down
                // skips Reza, and Sara is ticked.
                Press(form, Keys.Space, Keys.Down, Keys.Space);
                Assert.Equal("تعداد انتخاب شده:  2", Ui.Find<Label>(form, "lblCount").Text);
                Answering(() => Press(form, Keys.Control | Keys.S), Yes);
                Assert.Equal(new[] { "ثبت شد.", "ثبت شد." }, Listed(form, "xResult"));
                // Codes are numbered in order after the highest existing child: 6101005 for Ali,
                // then 6101006 for Sara.
                Assert.Equal(new[] { "6101005", "6101006" }, Listed(form, "xFCode"));
            });

            Assert.Equal("6101005", Db.Scalar("select xCode from dbo.tCode where xParentCode_ = @p0 and xPerson_ = @p1", parent, ali));
            Assert.Equal("6101006", Db.Scalar("select xCode from dbo.tCode where xParentCode_ = @p0 and xPerson_ = @p1", parent, sara));
            Assert.Equal(0L, Db.Scalar("select count(*) from dbo.tCode where xPerson_ = @p0", reza));
        }

        [Fact]
        public void TheSearchKeepsTheTicksAndRegisteringReachesTickedRowsThatItHides()
        {
            int parent = Db.Code("6201", "بستانکاران");
            int kind = NewKind("تامین کننده ۶۲");
            Db.Person(kind, 11, "علی");
            int reza = Db.Person(kind, 12, "رضا");

            Ui.Run(() =>
            {
                var form = Open(parent, kind);
                var search = Ui.Find<TextBox>(form, "tbAccountNo");
                Press(form, Keys.Space);
                // Reza's person number is 12, so this search leaves only his row.
                search.Text = "12";
                Assert.Equal(new object[] { reza }, Listed(form, "xPerson_"));
                Press(form, Keys.Space);
                search.Text = "";
                // Clearing the search shows both rows again, and Ali's tick from before the search
                // is still there, shown in orange.
                Assert.Equal(System.Drawing.Color.Orange, Ui.Find<vshDataGridView>(form, "dgvRequest").Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal("تعداد انتخاب شده:  2", Ui.Find<Label>(form, "lblCount").Text);
                search.Text = "رضا";
                Answering(() => Press(form, Keys.Control | Keys.S), Yes);
                // Both ticked rows get a result even though the search hid Ali's row at the moment
                // of registering.
                Assert.Equal(new[] { "ثبت شد.", "ثبت شد." }, Listed(form, "xResult"));
            });
        }

        [Fact]
        public void APersonWithACodeKeepsItAndRegisteringStaysOffUntilAnotherKindIsPicked()
        {
            int parent = Db.Code("6301", "کارکنان");
            int kind = NewKind("کارمند ۶۳"), other = NewKind("کارمند ۶۳ب");
            int ali = Db.Person(kind, 21, "علی"), reza = Db.Person(other, 22, "رضا");
            Db.Scalar("insert into dbo.tCode (xCode, xName, xParentCode_, xPerson_) values ('6301001', 'علی', @p0, @p1)", parent, ali);

            Ui.Run(() =>
            {
                var form = Open(parent, kind);
                // Ali already has a code under this parent, shown as xHasCode 1.
                Assert.Equal(1, Listed(form, "xHasCode").Single());
                Press(form, Keys.Space);
                Answering(() => Press(form, Keys.Control | Keys.S), Yes);
                // The registration reports success, and Ali keeps the existing code 6301001 rather
                // than getting a new one.
                Assert.Equal(new object[] { "ثبت شد.", "6301001" }, Listed(form, "xResult").Concat(Listed(form, "xFCode")));
                // A second Ctrl+S raises no message box at all, so registering is off after a
                // registration.
                Assert.Empty(Ui.Answering(() => Press(form, Keys.Control | Keys.S)));
                // F4 opens the kind picker again; choosing another kind lists its persons and
                // turns registering back on.
                Answering(() => Press(form, Keys.F4), Kind(other));
                Assert.Equal(new object[] { reza }, Listed(form, "xPerson_"));
                Assert.True(Ui.Find<vshRadButton>(form, "btnOk").Enabled);
                // vshRadButton1 also opens the kind picker.
                Answering(() => Ui.Click(Ui.Find<vshRadButton>(form, "vshRadButton1")), Kind(kind));
                Assert.Equal(new object[] { ali }, Listed(form, "xPerson_"));
            });

            // Ali still has only the one code.
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tCode where xPerson_ = @p0", ali));
        }

        [Fact]
        public void TheMenuEntryOpensTheFormUnderTheChosenParentWhereEnterOpensThePerson()
        {
            int parent = Db.Code("6401", "پیش پرداخت");
            int kind = NewKind("پیمانکار ۶۴");
            int ali = Db.Person(kind, 31, "علی");
            Db.Scalar("update dbo.tPerson set xPhone = '021-1234' where x_ = @p0", ali);
            Db.Scalar("insert into dbo.tCode (xCode, xName, xParentCode_, xPerson_) values ('6401001', 'علی', @p0, @p1)", parent, ali);
            object hasCode = null;
            string phone = null, codes = null;

            // The menu entry asks for the parent code first, then the kind, and then shows the
            // form.
            Ui.Run(() => Answering(() => Lib.ShowForms.GetForm<Lib.AutoForm>("RegPersonCode", null, null).ShowDialog(),
                ("frmParentCode", ask => { Ui.Find<Accounting.SelectCodeNew>(ask, "cmxParentCode").SelectedValue = parent; ask.DialogResult = DialogResult.OK; }),
                Kind(kind),
                ("frmRegPersonCode", form => { hasCode = Listed(form, "xHasCode").Single(); form.BeginInvoke((Action)(() => { Press(form, Keys.Enter); form.Close(); })); }),
                ("frmPerson", person => { phone = Ui.Find<TextBox>(person, "tbPhone").Text; codes = Ui.Find<TextBox>(person, "tbCodes").Text; person.Close(); })));

            Assert.Equal(1, hasCode);
            Assert.Equal("021-1234", phone);
            // The person form lists the code followed by its parent's name in parentheses.
            Assert.Equal("6401001 (پیش پرداخت)", codes);
        }

        [Fact]
        public void CancellingTheFirstKindClosesTheForm()
        {
            Ui.Run(() =>
            {
                var form = new frmRegPersonCode(Db.Code("6501", "سایر"));
                // Closing the picker without choosing a kind also closes the form.
                Answering(form.Show, ("frmSelectPersonKind", picker => picker.Close()));
                Assert.False(form.Visible);
            });
        }
    }
}
