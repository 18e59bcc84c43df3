namespace Accounting
{
    /// <summary>The goods form; the program uses only its kinds of goods (the goods pickers' MatterKind).</summary>
    public class frmMatter
    {
        public enum MatterKind { All }
    }
}
