using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lib.Datum;

namespace Lib
{
    /// <summary>
    /// The base of the program's forms: right to left, Enter moves on through ControlArray, and the
    /// tables in pdats are filled on Load and by FillAction, and saved by UpdateAction.
    /// </summary>
    public class frmBase : Form
    {
        public frmBase()
        {
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public vshNavigator Navigator { get; set; }
        public List<Organ> pdats { get; } = new List<Organ>();
        public Components.vshShowButton ShowButton { get; set; }

        /// <summary>The form's input controls in the order that Enter walks them.</summary>
        public List<Control> ControlArray { get; set; } = new List<Control>();
        public bool AllowMaximize { get; set; } = true;
        public bool ShowStatusBar { get; set; } = true;
        public Info.EditionMode ShowEditionMode { get; set; }

        /// <summary>The form's own commands: their keys run them while their conditions hold, and gMenu lists them.</summary>
        public List<GeneralMenu.mnItem> PrivateShortcuts { get; set; } = new List<GeneralMenu.mnItem>();
        private GeneralMenu menu;
        public GeneralMenu gMenu { get { return menu ?? (menu = new GeneralMenu()); } }

        /// <summary>Passed on to the ledgers that the form opens; no form sets it.</summary>
        public bool UseTmpCRD { get; protected set; }

        /// <summary>Set by the designers; nothing reads them.</summary>
        public bool CheckSecurity { get; set; }
        public bool AllowSetStyle { get; set; }

        public void FocusToFirstControl()
        {
            if (ControlArray.Count > 0)
                ControlArray[0].Select();
        }

        /// <summary>Fills the form's tables again.</summary>
        public virtual bool FillAction()
        {
            foreach (var organ in pdats)
                Transmit.Fill(organ.Adapter, organ.Table);
            return true;
        }

        /// <summary>Runs a fill of a form's tables (from a form or the main window) under the wait cursor.</summary>
        public static void FillAnyWhere(Action action)
        {
            Cursor.Current = Cursors.WaitCursor;
            try { action(); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>Runs a menu action; the main window opens its form or runs its operation.</summary>
        public virtual void ShowMenu(int xAction_, object sender) { }

        /// <summary>Saves the changes of the form's tables that are not read-only.</summary>
        public virtual bool UpdateAction()
        {
            foreach (var organ in pdats.Where(o => !o.ReadOnly))
                Transmit.Update(organ.Adapter, organ.DataSet, organ.Table);
            return true;
        }

        /// <summary>
        /// Lets go of the boxes the form owned (Mono's make the dialog that shows them their owner) here, on
        /// the UI thread: else the collector's finalizer does it and lays the form out, with its fonts maybe
        /// finalized, and an exception on that thread ends the program.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (var form in OwnedForms)
                form.Owner = null;
            base.OnFormClosed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            MaximizeBox &= AllowMaximize;
            FillAction();
            if (PrivateShortcuts.Count > 0)
                gMenu.SetItemMenu(this, true);
            base.OnLoad(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var shortcut = PrivateShortcuts.FirstOrDefault(s => s.Shortcut == keyData && s.IsEnabled());
            if (shortcut != null)
            {
                shortcut.OnClick(this, EventArgs.Empty);
                return true;
            }
            int index = ControlArray.FindIndex(c => c.ContainsFocus);
            if (keyData == Keys.Enter && index >= 0 && index < ControlArray.Count - 1
                && (ControlArray[index] is TextBoxBase || ControlArray[index] is ComboBox || ControlArray[index] is UserControl))
            {
                ControlArray[index + 1].Select();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
