using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lib.Datum;

namespace Lib
{
    /// <summary>
    /// A form's navigation strip over Bindingsrc: the Show* properties show its buttons (move, count,
    /// edit, save, refresh, print; view is always there) and the Enable* properties enable them. The
    /// move buttons follow the position, edit is on while there are rows and the user may use the
    /// form, and save while editing. Edit turns Editable on and off; Save saves through the form's
    /// UpdateAction after BeforeSave.
    /// </summary>
    public class vshNavigator : BindingNavigator
    {
        public enum NavigatorDisplayStyle { TextOnly, ImageAndText, Questions }
        public enum ExportKind { PDF, Excel }
        public enum ShowIOKind { Show_None, Both, None = Show_None }
        public enum NavigatorState { Display, View }

        private readonly ToolStripButton btnFirst, btnPrevious, btnNext, btnLast, btnEdit, btnSave, btnRefresh, btnPrint, btnView;
        private readonly ToolStripLabel lblCount = new ToolStripLabel();
        private bool editable;

        public vshNavigator()
        {
            btnFirst = Button("ابتدا", (s, e) => Bindingsrc.MoveFirst());
            btnPrevious = Button("قبلی", btnPrevious_Click);
            Items.Add(lblCount);
            btnNext = Button("بعدی", btnNext_Click);
            btnLast = Button("انتها", (s, e) => Bindingsrc.MoveLast());
            btnEdit = Button("ویرایش", (s, e) => Editable = !Editable);
            btnSave = Button("ذخیره", (s, e) => Save());
            btnRefresh = Button("بازخوانی", (s, e) => ((frmBase)FindForm()).FillAction());
            btnPrint = Button("چاپ", (s, e) => OnViewReport?.Invoke(this, new CancelEventArgs()));
            btnView = Button("نمایش", btnView_Click);
        }

        public event EventHandler OnView;
        public event CancelEventHandler OnViewReport;
        public event CancelEventHandler BeforeSave;
        public event CancelEventHandler BeforeEditableChange;
        public event EventHandler AfterEditableChange;

        /// <summary>The form's tables, which Refresh and RefreshTable fill again.</summary>
        public List<Organ> pdats { get; set; } = new List<Organ>();
        public bool ShowNavigationButtons { get; set; }
        public bool ShowCount { get; set; }
        public bool ShowEdit { get; set; }
        public bool ShowSave { get; set; }
        public bool ShowRefresh { get; set; }
        public bool ShowPrint { get; set; }
        public bool ShowInsert { get; set; }
        public bool ShowDelete { get; set; }
        public bool ShowRepeat { get; set; }
        public bool ShowSearch { get; set; }
        public ShowIOKind ShowIObuttons { get; set; }
        public bool EnableFirst { get; set; }
        public bool EnablePrevious { get; set; }
        public bool EnableNext { get; set; }
        public bool EnableLast { get; set; }
        public bool EnableInsert { get; set; }
        public bool EnableDelete { get; set; }
        public bool EnableEdit { get; set; }
        public bool EnableSave { get; set; }
        public bool EnableRefresh { get; set; }
        public bool EnablePrint { get; set; }
        public bool EnableOnView { get; set; }
        public bool AskBeforeSave { get; set; }
        public bool AutoSaveAndInsertNewRowOnLastRow { get; set; }
        public bool btnInsertIsClickedNow { get; set; }
        public int BtnPading { get; set; }
        public NavigatorDisplayStyle ButtonsDisplayStyle { get; set; }
        public Permission.CanUser CanUser { get; set; }
        public bool CheckBeforeArticlePermission { get; set; }
        public object CheckDeleteLastArticle { get; set; }
        public string ExportFilePath { get; set; }
        public DataGridView ExportGridView { get; set; }
        public ExportKind ExportKindFormat { get; set; }
        public object ExportRadGridView { get; set; }
        public DataGridView GridView { get; set; }
        public bool GridViewIsReadOnly { get; set; }
        public string LableMessage { get; set; }
        public string MaintblName { get; set; }
        public bool NotWorkInGrid { get; set; }
        public string RecordFarsi { get; set; }
        public object SelectPrintKey { get; set; }
        public string Sort { get; set; }
        public NavigatorState State { get; set; }
        public DataSet ds { get; set; }

        public BindingSource Bindingsrc
        {
            get { return BindingSource; }
            set { BindingSource = value; }
        }

        /// <summary>The column of the current row, or DBNull when there is none.</summary>
        public object this[string columnName]
        {
            get { var row = Bindingsrc.Current as DataRowView; return row == null ? DBNull.Value : row[columnName]; }
            set { ((DataRowView)Bindingsrc.Current)[columnName] = value; }
        }

        public int Position
        {
            get { return Bindingsrc.Position; }
            set { Bindingsrc.Position = value; }
        }

        public bool Editable
        {
            get { return editable; }
            set
            {
                if (value == editable)
                    return;
                var e = new CancelEventArgs();
                BeforeEditableChange?.Invoke(this, e);
                if (e.Cancel)
                    return;
                editable = value;
                RefreshItemsCore();
                AfterEditableChange?.Invoke(this, EventArgs.Empty);
            }
        }

        public void EndEdit()
        {
            if (GridView != null)
                GridView.EndEdit();
            Bindingsrc.EndEdit();
        }

        public void RefreshTable(string tableName)
        {
            var organ = pdats.First(o => o.TableName == tableName);
            Transmit.Fill(organ.Adapter, organ.Table);
        }

        public void btnNext_Click(object sender, EventArgs e) { Bindingsrc.MoveNext(); }
        public void btnPrevious_Click(object sender, EventArgs e) { Bindingsrc.MovePrevious(); }
        public void btnView_Click(object sender, EventArgs e) { OnView?.Invoke(this, EventArgs.Empty); }

        private void Save()
        {
            if (AskBeforeSave && MsgLib.Question("آیا تغییرات ذخیره شود؟") != DialogResult.Yes)
                return;
            var e = new CancelEventArgs();
            BeforeSave?.Invoke(this, e);
            if (!e.Cancel && ((frmBase)FindForm()).UpdateAction())
                Editable = false;
        }

        private ToolStripButton Button(string text, EventHandler click)
        {
            var button = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            button.Click += click;
            Items.Add(button);
            return button;
        }

        protected override void RefreshItemsCore()
        {
            base.RefreshItemsCore();
            if (btnView == null)
                return;
            int count = Bindingsrc == null ? 0 : Bindingsrc.Count;
            var form = FindForm();
            EnableFirst = EnablePrevious = count > 0 && Position > 0;
            EnableNext = EnableLast = Position < count - 1;
            EnableEdit = count > 0 && form != null && Accounting.Permission.GetPermission(form.Name);
            EnableSave = Editable;
            lblCount.Visible = ShowCount;
            lblCount.Text = RecordFarsi + " " + (count == 0 ? 0 : Position + 1) + CountItemFormat + count;
            foreach (var (button, show, enable) in new[] {
                (btnFirst, ShowNavigationButtons, EnableFirst), (btnPrevious, ShowNavigationButtons, EnablePrevious),
                (btnNext, ShowNavigationButtons, EnableNext), (btnLast, ShowNavigationButtons, EnableLast), (btnEdit, ShowEdit, EnableEdit),
                (btnSave, ShowSave, EnableSave), (btnRefresh, ShowRefresh, EnableRefresh), (btnPrint, ShowPrint, EnablePrint), (btnView, true, EnableOnView) })
            {
                button.Visible = show;
                button.Enabled = enable;
            }
        }
    }

    /// <summary>A text box that filters its Navigator's rows: FilterColoumn FilterOperator the text (LIKE matches anywhere).</summary>
    public class vshFilterView : UserControl
    {
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill };

        public vshFilterView()
        {
            Controls.Add(text);
            Controls.Add(new Label { Text = "جستجو:", Dock = DockStyle.Right, AutoSize = true });
            text.TextChanged += (s, e) => Filter();
        }

        public vshNavigator Navigator { get; set; }
        public string FilterColoumn { get; set; }
        public string FilterOperator { get; set; } = "LIKE";
        public string FilterSuffixTextAnd { get; set; }
        public string FilterSuffixTextOR { get; set; }

        private void Filter()
        {
            string value = text.Text.Replace("'", "''");
            if (FilterOperator.Equals("LIKE", StringComparison.OrdinalIgnoreCase))
                value = "%" + value.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%";
            Navigator.Bindingsrc.Filter = text.Text == "" ? null : FilterColoumn + " " + FilterOperator + " '" + value + "'";
        }
    }
}
