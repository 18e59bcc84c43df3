using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>What the signed-in user may use, from the actions that sign-in loaded, and the modules of the program.</summary>
    public static class Permission
    {
        // The licensed modules: the demo edition that runs without a licence has all of them.
        public static bool EnableTrading { get; } = true;
        public static bool EnableExchequery { get; } = true;
        public static bool EnableAccounting { get; } = true;
        public static bool EnableDepot { get; } = true;
        public static bool EnableProduct { get; } = true;
        public static bool EnableProductPro { get; } = true;
        public static bool EnableSalary { get; } = true;
        public static bool EnableProperty { get; } = true;

        /// <summary>The web orders, while the web service is joined to the program.</summary>
        public static bool EnableWOO { get { return Registery.SystemRecord[Registery.SR.تشخیص_تلفیق_وبسرویس] == "1"; } }

        public static bool GetPermission(int xAction_)
        {
            return Login.dtCanUser.Any(x => x.xAction_ == xAction_ && x.xAllowed);
        }

        /// <summary>Whether the user may use the form of this name.</summary>
        public static bool GetPermission(string formName)
        {
            return Login.dtCanUser.Any(x => x.xAction_Name == formName && x.xAllowed);
        }

        /// <summary>With hideForbidden set, hides the menu's actions (items whose Tag is the action) that the user may not use.</summary>
        public static void SetMenuPermission(MenuStrip menu, bool hideForbidden)
        {
            foreach (ToolStripMenuItem group in menu.Items.OfType<ToolStripMenuItem>())
                SetMenuPermission(group, hideForbidden);
        }

        private static void SetMenuPermission(ToolStripMenuItem parent, bool hideForbidden)
        {
            foreach (ToolStripMenuItem item in parent.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (item.HasDropDownItems)
                    SetMenuPermission(item, hideForbidden);
                else if (item.Tag is int && (int)item.Tag > 0)
                    item.Visible = !hideForbidden || GetPermission((int)item.Tag);
            }
        }
    }
}
