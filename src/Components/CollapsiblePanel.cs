using System.Linq;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// The program's collapsible panel. CurControl is the control of its PanelContainer that last
    /// had the focus; when a control of one panel gets the focus, the panels beside it forget theirs.
    /// </summary>
    public class CollapsiblePanel : Telerik.WinControls.UI.RadCollapsiblePanel
    {
        public CollapsiblePanel()
        {
            PanelContainer.ControlAdded += (s, e) => e.Control.Enter += (control, a) =>
            {
                if (Parent != null)
                    foreach (var panel in Parent.Controls.OfType<CollapsiblePanel>())
                        panel.CurControl = null;
                CurControl = (Control)control;
            };
        }

        public Control CurControl { get; private set; }
    }
}
