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
            return MessageBox.Show(text, "هشدار", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                defaultButton == DefaultButton.Button1 ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2, Persian);
        }

        public static DialogResult Question(string text)
        {
            return MessageBox.Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, Persian);
        }

        public static DialogResult YesNoCancel(string text)
        {
            return MessageBox.Show(text, "سوال", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, Persian);
        }

        public static void Alarm(string text)
        {
            MessageBox.Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, Persian);
        }

        public static void Note(string text)
        {
            MessageBox.Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, Persian);
        }
    }
}
