/*
 * Builds a small modal dialog in code with a code selector and OK and Cancel buttons. Only when
 * the dialog closes with OK and a value is selected does it open frmRegPersonCode for that value;
 * otherwise it answers Cancel without opening it.
 */
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace Start
{
    /// <summary>The menu entry of frmRegPersonCode: asks for the parent code, then opens the form under it.</summary>
    public class RegPersonCode : AutoForm
    {
        public override DialogResult ShowDialog()
        {
            var code = new Accounting.SelectCodeNew { Name = "cmxParentCode", Location = new Point(12, 12), Size = new Size(300, 24) };
            var ok = new Button { Name = "btnOk", Text = "تایید", DialogResult = DialogResult.OK, Location = new Point(237, 48) };
            object parent;
            var cancel = new Button { Name = "btnCancel", Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new Point(156, 48) };
            using (var ask = new frmBase { Name = "frmParentCode", Text = "کد معین", ClientSize = new Size(324, 84), AcceptButton = ok, CancelButton = cancel,
                FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false })
            {
                ask.Controls.AddRange(new Control[] { code, ok, cancel });
                // The assignment runs only after OK, by short-circuiting, so parent is always set
                // when the method gets past this test.
                if (ask.ShowDialog() != DialogResult.OK || (parent = code.SelectedValue) == null)
                    return DialogResult.Cancel;
            }
            // The cast unboxes, so SelectedValue must hold an int.
            using (var form = new frmRegPersonCode((int)parent))
                return form.ShowDialog();
        }
    }
}
