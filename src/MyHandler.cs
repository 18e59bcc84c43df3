/*
 * Implements ITransactionDoneHandler with empty bodies, so both the transaction result and the
 * finish message are ignored.
 */
using System.Windows.Forms;
using PosInterface;

public class MyHandler : ITransactionDoneHandler
{
    public void OnTransactionDone(TransactionResult result)
    {
    }

    public void OnFinish(string message)
    {
    }
}
