using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Components;

namespace Lib
{
    /// <summary>
    /// A list form: a read-only grid (dgvList) over the rows that SelectRows returns, filled on Load and
    /// by FillAction. Enter or a double-click opens the current row through Open.
    /// </summary>
    public class frmList : frmBase
    {
        protected readonly vshDataGridView dgvList = new vshDataGridView
        {
            Name = "dgvList",
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            RowHeadersWidth = 24,
        };

        public frmList()
        {
            GUI.SetDataGridView(dgvList, true, Color.WhiteSmoke);
            dgvList.OnKeyEnterPress += (s, e) => OpenCurrent();
            dgvList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OpenCurrent(); };
            Controls.Add(dgvList);
            ClientSize = new Size(700, 450);
            ControlArray.Add(dgvList);
        }

        /// <summary>The listed row that has the focus, or null.</summary>
        public DataRow CurrentRow
        {
            get { var view = dgvList.CurrentRow == null ? null : dgvList.CurrentRow.DataBoundItem as DataRowView; return view == null ? null : view.Row; }
        }

        /// <summary>The rows to list.</summary>
        protected virtual DataTable SelectRows() { return new DataTable(); }

        /// <summary>Opens the row.</summary>
        protected virtual void Open(DataRow row) { }

        /// <summary>A column over the property; a format such as "#,0" for money.</summary>
        protected vshDataGridViewTextBoxColumn AddColumn(string property, string headerText, int width, string format = null)
        {
            var column = new vshDataGridViewTextBoxColumn { Name = property, DataPropertyName = property, HeaderText = headerText, Width = width };
            column.DefaultCellStyle.Format = format;
            dgvList.Columns.Add(column);
            return column;
        }

        public override bool FillAction()
        {
            dgvList.DataSource = SelectRows();
            return base.FillAction();
        }

        private void OpenCurrent()
        {
            if (CurrentRow != null)
                Open(CurrentRow);
        }
    }
}
