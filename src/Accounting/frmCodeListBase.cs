namespace Accounting
{
    /// <summary>The base of the code list forms; the program uses only its kinds of list (the pickers' ListType).</summary>
    public class frmCodeListBase
    {
        public enum CodeListType { Normal }
    }
}
