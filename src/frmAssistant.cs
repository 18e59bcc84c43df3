using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Start
{
    /// <summary>A small window beside the program that lists the actions of a window with their keys.</summary>
    public partial class frmAssistant : Form
    {
        public frmAssistant()
        {
            InitializeComponent();
        }

        /// <summary>Lists the owner's menu actions with their keys, and its own commands.</summary>
        public void SetContent(Form owner)
        {
            lstContent.Items.Clear();
            foreach (var menu in owner.Controls.OfType<MenuStrip>())
                foreach (var item in menu.Items.OfType<ToolStripMenuItem>())
                    Add(item);
            var form = owner as frmBase;
            if (form != null)
                foreach (var command in form.PrivateShortcuts)
                    lstContent.Items.Add(command.Text + "    " + new KeysConverter().ConvertToString(command.Shortcut));
        }

        private void Add(ToolStripMenuItem item)
        {
            if (!item.HasDropDownItems)
                lstContent.Items.Add(item.Text + "    " + item.ShortcutKeyDisplayString);
            foreach (var child in item.DropDownItems.OfType<ToolStripMenuItem>())
                Add(child);
        }
    }
}
