// Stand-in for the POS terminal library's interface types (the library is not available here).
// A POS library calls the handler that the program hands it when a card transaction ends.
namespace PosInterface
{
    public class TransactionResult
    {
    }

    public interface ITransactionDoneHandler
    {
        void OnTransactionDone(TransactionResult result);
        void OnFinish(string message);
    }
}
