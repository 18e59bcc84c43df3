using System.Windows.Forms;

namespace Start
{
    /// <summary>The full-screen cover behind the sign-in while the program is locked or changes user.</summary>
    public partial class frmBackLight : Form
    {
        public frmBackLight()
        {
            InitializeComponent();
        }
    }
}
