using System;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>A form's own commands (its PrivateShortcuts) as its context menu, each with its keys.</summary>
    public class GeneralMenu : ContextMenuStrip
    {
        /// <summary>A command of a form: its keys run the handler while the condition holds.</summary>
        public class mnItem
        {
            public mnItem(string text, EventHandler onClick, Keys shortcut, Func<bool> isEnabled)
            {
                Text = text;
                OnClick = onClick;
                Shortcut = shortcut;
                IsEnabled = isEnabled;
            }

            internal string Text { get; private set; }
            internal EventHandler OnClick { get; private set; }
            internal Keys Shortcut { get; private set; }
            internal Func<bool> IsEnabled { get; private set; }
        }

        /// <summary>Lists the form's commands (none when withItems is false), enabled as their conditions hold now, as the form's context menu.</summary>
        public void SetItemMenu(Form form, bool withItems)
        {
            Items.Clear();
            if (withItems)
                foreach (var item in ((frmBase)form).PrivateShortcuts)
                    Items.Add(new ToolStripMenuItem(item.Text, null, item.OnClick)
                    {
                        ShortcutKeyDisplayString = new KeysConverter().ConvertToString(item.Shortcut),
                        Enabled = item.IsEnabled(),
                    });
            form.ContextMenuStrip = this;
        }
    }
}
