using System.Data;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>Lists the person kinds; Enter or a double-click chooses one: _PersonKind, with DialogResult OK.</summary>
    public partial class frmSelectPersonKind : frmList
    {
        /// <param name="xPersonKind_">The kind that _PersonKind holds until one is chosen.</param>
        public frmSelectPersonKind(int xPersonKind_)
        {
            InitializeComponent();
            _PersonKind = xPersonKind_;
        }

        public int _PersonKind { get; private set; }

        protected override DataTable SelectRows()
        {
            return Lib.DataTier.GetTableData("dbo.spPersonKind_Combo");
        }

        protected override void Open(DataRow row)
        {
            _PersonKind = (int)row["x_"];
            DialogResult = DialogResult.OK;
        }
    }
}
