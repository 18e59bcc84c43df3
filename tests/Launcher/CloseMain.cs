// Run by the tests as a program of its own, since closing the main window ends its process: signs
// in, opens the main window and closes it, answering its backup question with the first argument
// (Yes or No) and any later message with OK.
using System;
using System.Linq;
using System.Windows.Forms;

static class CloseMain
{
    [STAThread]
    static void Main(string[] args)
    {
        Lib.Login.SignIn("admin", "admin");
        var main = new Start.frmMain();
        var answer = (DialogResult)Enum.Parse(typeof(DialogResult), args[0]);
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog != null)
            {
                dialog.DialogResult = answer;
                answer = DialogResult.OK;
            }
        };
        main.Shown += (s, e) => { timer.Start(); main.Close(); };
        Application.Run(main);
    }
}
