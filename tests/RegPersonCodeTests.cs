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
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var next = answered.Count < answers.Length ? answers[answered.Count] : ("", null);
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f) && (f.Name == next.Item1 || f.Text == next.Item1));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                next.Item2(dialog);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Chooses the kind in frmSelectPersonKind as Enter does.</summary>
        private static (string, Action<Form>) Kind(int kind)
        {
            return ("frmSelectPersonKind", picker =>
            {
                var grid = Ui.Find<vshDataGridView>(picker, "dgvList");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["x_"] == kind).Cells[0];
                Key(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Enter));
            });
        }

        private static readonly (string, Action<Form>) Yes = ("سوال", box => box.DialogResult = DialogResult.Yes);

        private static object Key(Control control, string method, params object[] args)
        {
            return control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(control, args);
        }

        /// <summary>The keys pressed on the form.</summary>
        private static void Press(Form form, params Keys[] keys)
        {
            foreach (var key in keys)
                form.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { Message.Create(form.Handle, 0x100, (IntPtr)(key & Keys.KeyCode), IntPtr.Zero), key });
        }

        private static frmRegPersonCode Open(int parent, int kind)
        {
            frmRegPersonCode form = null;
            Answering(() => { form = new frmRegPersonCode(parent); form.Show(); }, Kind(kind));
            return form;
        }

        private static DataRow[] Rows(Form form)
        {
            return Ui.Find<vshDataGridView>(form, "dgvRequest").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray();
        }

        private static int NewKind(string name)
        {
            return (int)Db.Scalar("insert into dbo.tPersonKind (xPersonKind_Name) values (@p0) returning x_", name);
        }

        [Fact]
        public void TickingTwoPersonsAndRegisteringGivesEachADetailCodeUnderTheParent()
        {
            int parent = Db.Code("6101", "بدهکاران");
            Db.Scalar("insert into dbo.tCode (xCode, xName, xParentCode_) values ('6101004', 'متفرقه', @p0)", parent);
            int kind = NewKind("مشتری ۶۱");
            int ali = Db.Person(kind, 1, "علی"), reza = Db.Person(kind, 2, "رضا"), sara = Db.Person(kind, 3, "سارا");

            Ui.Run(() =>
            {
                var form = Open(parent, kind);
                Press(form, Keys.Space, Keys.Down, Keys.Space);
                Assert.Equal("تعداد انتخاب شده:  2", Ui.Find<Label>(form, "lblCount").Text);
                Answering(() => Press(form, Keys.Control | Keys.S), Yes);
                Assert.Equal(new[] { "ثبت شد.", "ثبت شد." }, Rows(form).Select(r => r["xResult"]));
                Assert.Equal(new[] { "6101005", "6101006" }, Rows(form).Select(r => r["xFCode"]));
            });

            Assert.Equal("6101005", Db.Scalar("select xCode from dbo.tCode where xParentCode_ = @p0 and xPerson_ = @p1", parent, ali));
            Assert.Equal("6101006", Db.Scalar("select xCode from dbo.tCode where xParentCode_ = @p0 and xPerson_ = @p1", parent, sara));
            Assert.Equal(0L, Db.Scalar("select count(*) from dbo.tCode where xPerson_ = @p0", reza));
        }
    }
}
