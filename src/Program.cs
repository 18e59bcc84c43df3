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
            // An exception of the UI thread is told to the user, who goes on, as on Windows. Mono hands
            // most to ThreadException, but lets one of a key's handling escape the main loop, which
            // then runs on with the same window.
            Application.ThreadException += (sender, e) => Lib.Error.Handle(null, e.Exception);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var login = new frmLogin())
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            var main = new frmMain();
            while (true)
                try { Application.Run(main); return; }
                catch (Exception ex) when (!main.IsDisposed) { Lib.Error.Handle(null, ex); }
        }
    }
}
