using System.Windows.Forms;
using Accounting;
using Lib;

namespace Start
{
    // The menu's entries for the lists whose forms take an argument, and for the calendar.

    public class ReceivedChequeAlarm : AutoForm
    {
        public override DialogResult ShowDialog() { return new frmChequeAlarmList(frmCheque.ChequeType.Received).ShowDialog(); }
    }

    public class IssuedChequeAlarm : AutoForm
    {
        public override DialogResult ShowDialog() { return new frmChequeAlarmList(frmCheque.ChequeType.Issued).ShowDialog(); }
    }

    /// <summary>The invoices still to be made final, in the list of the running program.</summary>
    public class FinallyInvoiceList : AutoForm
    {
        public override DialogResult ShowDialog()
        {
            return ShowForms.GetForm(Info.CurrentProgram == Info.Programs.pgGolden ? "frmGoldenCodeList" : "frmCodeList", new object[] { true }).ShowDialog();
        }
    }

    public class LorretroCalendarEntry : AutoForm
    {
        public override DialogResult ShowDialog()
        {
            frmMain.ExecLorretroCalander();
            return DialogResult.OK;
        }
    }
}
