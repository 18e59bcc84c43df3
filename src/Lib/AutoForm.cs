using System.Windows.Forms;

namespace Lib
{
    /// <summary>A menu entry that is not a form itself: its ShowDialog asks for what it needs and opens the forms.</summary>
    public abstract class AutoForm
    {
        public abstract DialogResult ShowDialog();
    }
}
