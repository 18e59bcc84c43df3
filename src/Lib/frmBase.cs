using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>The base of the program's forms: right to left, and Enter moves on through ControlArray.</summary>
    public class frmBase : Form
    {
        public frmBase()
        {
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>The form's input controls in the order that Enter walks them.</summary>
        public List<Control> ControlArray { get; set; } = new List<Control>();
        public bool AllowMaximize { get; set; } = true;
        public bool ShowStatusBar { get; set; } = true;
        public Info.EditionMode ShowEditionMode { get; set; }

        public void FocusToFirstControl()
        {
            if (ControlArray.Count > 0)
                ControlArray[0].Select();
        }

        protected override void OnLoad(EventArgs e)
        {
            MaximizeBox &= AllowMaximize;
            base.OnLoad(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
