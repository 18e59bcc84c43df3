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
            // An exception of the UI thread is told to the user, who goes on, as on Windows.
            Application.ThreadException += (sender, e) => Lib.Error.Handle(null, e.Exception);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var login = new frmLogin())
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            Application.Run(new frmMain());
        }
    }
}
