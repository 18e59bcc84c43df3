using System.Data;
using Lib;

namespace Start
{
    /// <summary>The goods list: Enter or a double-click on an item shows its stock by depot.</summary>
    public partial class frmMatterList : frmList
    {
        public frmMatterList()
        {
            InitializeComponent();
        }

        /// <summary>Whether the list opens to define a new item; the main window opens it as a plain list.</summary>
        public bool OpenToInsertMatter { get; set; }

        protected override DataTable SelectRows()
        {
            return DataTier.GetTableData("dbo.spMatterList");
        }

        protected override void Open(DataRow row)
        {
            new frmMatterRemainInDepot((int)row["x_"], (string)row["xMatterName"]).ShowDialog();
        }
    }
}
