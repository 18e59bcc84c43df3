using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>The program's message boxes: Persian, right to left.</summary>
    public static class MsgLib
    {
        public enum DefaultButton { Button1, Button2 }

        private const MessageBoxOptions Persian = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;

        /// <summary>A warning that asks Yes or No; unless told otherwise, No is the default answer.</summary>
        public static DialogResult AlarmQuestion(string text, DefaultButton defaultButton = DefaultButton.Button2)
        {
            return Show(text, "هشدار", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                defaultButton == DefaultButton.Button1 ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2, Persian);
        }

        public static DialogResult Question(string text)
        {
            return Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, Persian);
        }

        public static DialogResult YesNoCancel(string text)
        {
            return Show(text, "سوال", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, Persian);
        }

        public static void Alarm(string text)
        {
            Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, Persian);
        }

        public static void Note(string text)
        {
            Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, Persian);
        }

        /// <summary>The box; when it closes, the control that had the focus before it gets it back, as on Windows (Mono leaves it nowhere).</summary>
        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            Control focused = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;
            var result = MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
            if (focused != null && !focused.IsDisposed)
                focused.Focus();
            return result;
        }
    }
}
