using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// The base of the program's dialogs: a fixed dialog with a confirm button (btnOk) and a cancel
    /// button (btnCancel, also Esc) that the derived form places and wires.
    /// </summary>
    public class frmBaseReg : frmBase
    {
        protected Button btnOk = new Button { Name = "btnOk", Text = "تایید" };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "انصراف" };

        public frmBaseReg()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }
    }
}
