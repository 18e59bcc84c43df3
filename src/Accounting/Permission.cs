using System.Linq;
using Lib;

namespace Accounting
{
    /// <summary>What the signed-in user may use, from the actions that sign-in loaded.</summary>
    public static class Permission
    {
        public static bool GetPermission(int xAction_)
        {
            return Login.dtCanUser.Any(x => x.xAction_ == xAction_);
        }

        /// <summary>Whether the user may use the form of this name.</summary>
        public static bool GetPermission(string formName)
        {
            return Login.dtCanUser.Any(x => x.xAction_Name == formName);
        }
    }
}
