using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RendanixHIS.Controls.UI
{
    /// <summary>The favourites panorama; its first element holds the groups and, as child 1, the background picture.</summary>
    public class KPanorama : RadPanorama
    {
        public RadElement GetChildAt(int index)
        {
            return RootElement.GetChildAt(index);
        }
    }
}
