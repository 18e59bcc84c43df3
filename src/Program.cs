using System;
using System.Windows.Forms;

namespace Start
{
    static class Program
    {
        /// <summary>The sign-in, then the main window.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var login = new frmLogin())
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            Application.Run(new frmMain());
        }
    }
}
