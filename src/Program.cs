using System;
using System.Windows.Forms;

namespace Start
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if MAIN_WINDOW // frmMain joins the build, and this line with it, in the issue that completes it.
            Application.Run(new frmMain());
#endif
        }
    }
}
