using System.Collections.Generic;

namespace Accounting
{
    public static class DataTier
    {
        /// <summary>The goods whose stock may have changed, pushed by the forms that showed them.</summary>
        public static Stack<int> MatterChanged { get; } = new Stack<int>();
    }
}
