using System;

namespace Lib
{
    /// <summary>What the main window lets other forms call: reload it, and refresh the period in its status bar.</summary>
    public static class ShareVar
    {
        public static Action ReloadfrmMain { get; set; }
        public static Action SetCurPeriodStatusBar { get; set; }
    }
}
