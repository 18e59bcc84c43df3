using System.Data;

namespace Accounting
{
    /// <summary>Picks an item of the goods (dbo.spMatter_Combo), shown as "code - name"; xMatterHeader_ offers only the items of that group (-2: of every group).</summary>
    public class SelectMatter : SelectCodeNew
    {
        private int header = -2;

        public SelectMatter() : base(Goods(), "xMatterCode", "xMatterName") { }

        public frmCodeListBase.CodeListType ListType { get; set; }
        public frmMatter.MatterKind MatterKind { get; set; }

        public object SelectedItem
        {
            get { return combo.SelectedItem; }
            set { combo.SelectedItem = value; }
        }

        public int xMatterHeader_
        {
            get { return header; }
            set { header = value; Filter = value == -2 ? null : "xParent_ = " + value; }
        }

        /// <summary>Reads the goods again.</summary>
        public void RefreshSelectCode()
        {
            var table = ((DataView)combo.DataSource).Table;
            table.Clear();
            table.Merge(Goods());
        }

        private static DataTable Goods()
        {
            return Lib.DataTier.GetTableData("dbo.spMatter_Combo", CommandType.StoredProcedure);
        }
    }
}
