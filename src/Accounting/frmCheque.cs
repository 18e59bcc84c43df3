namespace Accounting
{
    /// <summary>Cheques (tCheque).</summary>
    public static class frmCheque
    {
        /// <summary>The cheque's direction, tCheque.xType.</summary>
        public enum ChequeType { Received = 1, Issued = 2 }
    }
}
