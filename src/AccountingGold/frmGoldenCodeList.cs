namespace AccountingGold
{
    /// <summary>The gold programs' invoice list: the same invoices as frmCodeList.</summary>
    public class frmGoldenCodeList : Accounting.frmCodeList
    {
        public frmGoldenCodeList(bool notFinal) : base(notFinal)
        {
            Name = "frmGoldenCodeList";
        }
    }
}
