using System.Data;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>Picks an account code from the codes table, shown as "number - name"; SelectedValue is the code's id.</summary>
    public class SelectCodeNew : UserControl
    {
        protected readonly ComboBox combo = new ComboBox
        {
            Dock = DockStyle.Fill,
            AutoCompleteMode = AutoCompleteMode.SuggestAppend,
            AutoCompleteSource = AutoCompleteSource.ListItems,
        };
        private readonly DataView codes;
        private string filter;
        private int selectedIndex = -1;
        private object parentCode;

        public SelectCodeNew() : this(Lib.DataTier.GetTableData("dbo.spCode_Combo", CommandType.StoredProcedure), "xCode", "xName") { }

        /// <summary>Picks from the rows of the table (by x_), shown as "number - name" and sorted by number.</summary>
        protected SelectCodeNew(DataTable table, string number, string name)
        {
            table.Columns.Add("xCodeName", typeof(string), number + " + ' - ' + " + name);
            codes = new DataView(table) { Sort = number };
            combo.DisplayMember = "xCodeName";
            combo.ValueMember = "x_";
            combo.DataSource = codes;
            Controls.Add(combo);
        }

        public bool AllowLeftEmpty { get; set; }
        public string CodeListFilter { get; set; }
        public int ComboCodeWidth { get; set; }
        public bool HasExistingBindingSource { get; set; }
        public string lbAccountNameText { get; set; }
        public string lbCodeNameText { get; set; }
        public bool SetLastCodeOnSelectedCodeChange { get; set; }

        /// <summary>A row filter on the codes (columns x_, xCode, xName, xParentCode_).</summary>
        public string Filter
        {
            get { return filter; }
            set { filter = value; ApplyFilter(); }
        }

        /// <summary>When set, only the codes under this parent code are offered.</summary>
        public object xParentCode_
        {
            get { return parentCode; }
            set { parentCode = value; ApplyFilter(); }
        }

        public bool ReadOnly
        {
            get { return !combo.Enabled; }
            set { combo.Enabled = !value; }
        }

        /// <summary>The chosen row; the designer's value (-1: none) holds until the list is bound on Load.</summary>
        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = selectedIndex = value; }
        }

        public object SelectedValue
        {
            get { return combo.SelectedValue; }
            set
            {
                if (value == null)
                    combo.SelectedIndex = -1;
                else
                    combo.SelectedValue = value;
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            combo.SelectedIndex = selectedIndex;
        }

        private void ApplyFilter()
        {
            string parent = parentCode == null ? "" : "xParentCode_ = " + parentCode;
            codes.RowFilter = string.IsNullOrEmpty(filter) ? parent : parent == "" ? filter : "(" + filter + ") AND " + parent;
        }
    }
}
