using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Components.CMP
{
    public enum CellKeyPress { None, CalClick }
}

namespace Components
{
    /// <summary>
    /// The program's button, with its own colours. While it has the focus it shows FocusBackColor,
    /// unless NotChangeBakColorOnFocus; when the focus leaves it takes BackColorCustom back, unless
    /// NotChangeBakColorOnLeave (then it stays marked as the one last used).
    /// </summary>
    public class vshRadButton : Telerik.WinControls.UI.RadButton
    {
        private static readonly Color FocusBackColor = Color.FromArgb(250, 232, 175);
        private Color backColorCustom = SystemColors.Control;

        public vshRadButton() { BackColor = backColorCustom; }

        public Color BackColorCustom { get { return backColorCustom; } set { backColorCustom = value; BackColor = value; } }
        public Color ForeColorCustom { get { return ForeColor; } set { ForeColor = value; } }
        public Color BorderColorCustom { get; set; } = SystemColors.ControlDark;
        public string buttomText { get; set; }
        public bool NotChangeBakColorOnFocus { get; set; }
        public bool NotChangeBakColorOnLeave { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            if (!NotChangeBakColorOnFocus)
                BackColor = FocusBackColor;
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (!NotChangeBakColorOnLeave)
                BackColor = backColorCustom;
            base.OnLostFocus(e);
        }

        /// <summary>The border, and buttomText (the button's key) small in the lower corner.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColorCustom, ButtonBorderStyle.Solid);
            if (!string.IsNullOrEmpty(buttomText))
                using (var font = new Font("Tahoma", 6.75F))
                    TextRenderer.DrawText(e.Graphics, buttomText, font, Rectangle.Inflate(ClientRectangle, -2, -1), SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.Bottom | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>The "show" button of a report form.</summary>
    public class vshShowButton : vshRadButton { }

    /// <summary>A grid whose Enter key raises OnKeyEnterPress (when handled) instead of moving to the next row.</summary>
    public class vshDataGridView : DataGridView
    {
        public bool AutoNavigateToNextControlOnLastRow { get; set; }
        public bool AutoSizeHeight { get; set; }
        public bool DeSelectAfterLostFocus { get; set; }
        public Control NextControl { get; set; }
        public Control PerControl { get; set; }
        public event KeyPressEventHandler OnKeyEnterPress;

        public void DeSelect()
        {
            ClearSelection();
        }

        /// <summary>Raised by the + key.</summary>
        public event KeyPressEventHandler OnKeyPlusPress;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '+' && OnKeyPlusPress != null)
            {
                OnKeyPlusPress(this, e);
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return keyData == Keys.Enter && RaiseKeyEnterPress() || base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return e.KeyData == Keys.Enter && RaiseKeyEnterPress() || base.ProcessDataGridViewKey(e);
        }

        private bool rowHeaderDoubleClickRaised;

        protected override void OnRowHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            rowHeaderDoubleClickRaised = true;
            base.OnRowHeaderMouseDoubleClick(e);
        }

        /// <summary>
        /// Mono never raises RowHeaderMouseDoubleClick, nor makes a clicked row header's row current:
        /// a double-click on a row header does both here, unless the framework raised the event itself.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            rowHeaderDoubleClickRaised = false;
            base.OnMouseDoubleClick(e);
            var hit = HitTest(e.X, e.Y);
            if (rowHeaderDoubleClickRaised || hit.Type != DataGridViewHitTestType.RowHeader)
                return;
            var column = FirstVisibleColumn;
            if (column != null)
                CurrentCell = this[column.Index, hit.RowIndex];
            OnRowHeaderMouseDoubleClick(new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
        }

        /// <summary>
        /// Sorts by the column, whose DataPropertyName first takes the case of its bound property: PostgreSQL
        /// names a result column in lower case, and Mono's sort, unlike its display, matches names by case.
        /// </summary>
        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            var property = ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(DataSource, DataMember)).Find(dataGridViewColumn.DataPropertyName, true);
            if (property != null)
                dataGridViewColumn.DataPropertyName = property.Name;
            base.Sort(dataGridViewColumn, direction);
        }

        /// <summary>Makes the first visible column of the current row (or the first row) the current cell, and focuses the grid.</summary>
        public void FocuseToFirstColumn()
        {
            Select();
            var column = FirstVisibleColumn;
            if (column != null && RowCount > 0)
                CurrentCell = this[column.Index, CurrentRow == null ? 0 : CurrentRow.Index];
        }

        /// <summary>The first column shown (Mono's Columns.GetFirstColumn(Visible) finds none).</summary>
        private DataGridViewColumn FirstVisibleColumn
        {
            get { return Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault(); }
        }

        /// <summary>Colours the rows whose cell in the column reads the value.</summary>
        public void SetRowBackColor(Color color, int columnIndex, string value)
        {
            foreach (DataGridViewRow row in Rows)
                if (Convert.ToString(row.Cells[columnIndex].Value) == value)
                    row.DefaultCellStyle.BackColor = color;
        }

        private bool RaiseKeyEnterPress()
        {
            if (OnKeyEnterPress == null)
                return false;
            EndEdit();
            OnKeyEnterPress(this, new KeyPressEventArgs('\r'));
            return true;
        }
    }

    public class vshDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public CMP.CellKeyPress CellKeyPress { get; set; }
    }

    /// <summary>A money column: whole rials with thousands separators, aligned for numbers.</summary>
    public class MslDataGridViewPriceTextBoxColumn : vshDataGridViewTextBoxColumn
    {
        public MslDataGridViewPriceTextBoxColumn()
        {
            DefaultCellStyle.Format = "#,0";
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        public bool UseStarCaracter { get; set; }
    }

    /// <summary>The money column under its other name.</summary>
    public class vshDataGridViewPriceTextBoxColumn : MslDataGridViewPriceTextBoxColumn { }

    /// <summary>A Persian date box; Date is its text, yyyy/MM/dd. A text colour that is its background's (white on white) shows as the window's text colour, so the date stays readable.</summary>
    public class vshDateTextbox : TextBox
    {
        public string Date { get { return Text; } set { Text = value; } }

        public override Color ForeColor
        {
            get { return base.ForeColor.ToArgb() == BackColor.ToArgb() ? SystemColors.WindowText : base.ForeColor; }
            set { base.ForeColor = value; }
        }
    }

    /// <summary>The program's combo: read-only disables it, and with AutoDropDown the list opens when it is entered.</summary>
    public class vshComboBoxPro : ComboBox
    {
        public vshComboBoxPro() { }
        public vshComboBoxPro(IContainer container) { container.Add(this); }

        public bool AutoDropDown { get; set; }
        public bool InFiltering { get; set; }
        public bool WithEmptyRow { get; set; }
        public bool WithItemsShortCut { get; set; }

        public bool ReadOnly
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (AutoDropDown && Items.Count > 0)
                DroppedDown = true;
        }

        /// <summary>After its list is filled again the combo shows the current row of its binding, as on Windows (Mono's leaves none chosen).</summary>
        protected override void SetItemsCore(System.Collections.IList items)
        {
            base.SetItemsCore(items);
            if (DataManager != null && DataManager.Position < Items.Count && SelectedIndex != DataManager.Position)
                SelectedIndex = DataManager.Position;
        }
    }

    /// <summary>A combo whose list shows DisplayMember2 beside DisplayMember, in a first column Col1Widht wide (on the right, right to left).</summary>
    public class MultiColumnComboBox : vshComboBoxPro
    {
        public enum DropDownAlignments { Right }

        public MultiColumnComboBox(IContainer container) : base(container) { }

        public bool AutoWidthDropDown { get; set; }
        public int Col1Widht { get; set; }
        public string DisplayMember2 { get; set; }
        public DropDownAlignments DropDownAlignment { get; set; }
        public object FilterAddOn { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = Items[e.Index];
                bool rtl = RightToLeft == RightToLeft.Yes;
                var col1 = new Rectangle(rtl ? e.Bounds.Right - Col1Widht : e.Bounds.Left, e.Bounds.Top, Col1Widht, e.Bounds.Height);
                var col2 = new Rectangle(rtl ? e.Bounds.Left : col1.Right, e.Bounds.Top, e.Bounds.Width - Col1Widht, e.Bounds.Height);
                var flags = TextFormatFlags.VerticalCenter | (rtl ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, col1, e.ForeColor, flags);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(FilterItemOnProperty(item, DisplayMember2)), e.Font, col2, e.ForeColor, flags);
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>The program's number box.</summary>
    public class NumericUpDown : System.Windows.Forms.NumericUpDown { }

    /// <summary>The program's check box.</summary>
    public class CheckBox : System.Windows.Forms.CheckBox { }
}
