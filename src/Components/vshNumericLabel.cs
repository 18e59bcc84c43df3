using System.Windows.Forms;

namespace Components
{
    /// <summary>A label that shows a number with thousands separators; other text shows as it is.</summary>
    public class vshNumericLabel : Label
    {
        public override string Text
        {
            get { return base.Text; }
            set { decimal number; base.Text = decimal.TryParse(value, out number) ? number.ToString("#,0.###") : value; }
        }
    }
}
