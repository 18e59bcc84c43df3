/*
 * A user control that lists report rows for processes, built so viewers chain below one another in
 * a shared table. On load it fills the linked-process table for _Parent and builds a side panel of
 * collapsible groups and buttons. Clicking a button closes any downstream viewer, adds a new
 * viewer in a fresh row of MainTablePanel and refills this grid for the clicked process. From then
 * on, each change of the grid's current row is pushed into the linked viewer's _ParentRow, and
 * that viewer reloads its own grid filtered by that row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Components.CMP;
using Lib;
using Telerik.WinControls;
using Accounting;

namespace Start
{
    public partial class ProcessLsitViewer : UserControl
    {
        /// <summary>
        /// Copy of the row pushed in from the upstream viewer. It is made with
        /// NewspProcessReport_SelectPRRow and is not added to that table here.
        /// </summary>
        dsProcessReport.spProcessReport_SelectPRRow pr;
        /// <summary>
        /// Table shared by every viewer in the chain. The host must set it before any button is
        /// clicked, because the click handler adds rows to it.
        /// </summary>
        public TableLayoutPanel MainTablePanel;
        /// <summary>
        /// The next viewer down the chain, or null when none is open.
        /// </summary>
        public ProcessLsitViewer LinkedPLV;

        public DataRow _ParentRow
        {
            get => pr;
            set
            {
                // The designer sets properties without a data context, so design mode skips all
                // loading.
                if (this.DesignMode)
                    return;
                // A null row clears this viewer's report grid, but only when _Parent is not
                // negative.
                if (value == null && !(_Parent < 0))
                {
                    pr = null;
                    dsProcessReport1.spProcessReport_Select.Clear();
                }
                else if (pr == null || !(pr.ItemArray == value.ItemArray))
                {
                    // The PR table is cleared first, so it holds at most the one row copied next.
                    dsProcessReport1.spProcessReport_SelectPR.Clear();
                    pr = dsProcessReport1.spProcessReport_SelectPR.NewspProcessReport_SelectPRRow();
                    pr.ItemArray = value.ItemArray;
                    // Reloads with whichever process was last clicked here, or 0 if none was.
                    FillList(ClickedPr_);
                }
            }
        }

        /// <summary>
        /// 0 means no button has been clicked yet. Otherwise it holds the xPR_ of the clicked
        /// button.
        /// </summary>
        int ClickedPr_ = 0;
        /// <summary>
        /// Set while the adapter refills the table, so the CurrentChanged events fired by the
        /// refill are not passed down the chain.
        /// </summary>
        bool InFilling = false;
        public int _Parent { get; set; }

        public ProcessLsitViewer()
        {
            InitializeComponent();
        }

        void ProcessLsitViewer_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // Viewers opened from a button have a positive _Parent, and their grid takes the
            // control's full height.
            if (_Parent > 0)
                this.dgvRequest.Height = this.Height;
            // The connection string is set before Fill, so the data comes from the organisation's
            // current database.
            this.spProcessLinked_SelectTableAdapter.Connection.ConnectionString = Datum.Organ.GetConnectionStr();
            spProcessLinked_SelectTableAdapter.Fill(dsProcessReport1.spProcessLinked_Select, _Parent);
            CreateButtons(this.panel1, dsProcessReport1.spProcessLinked_Select);

            GUI.SetAmountColumn(xAmountRem, false, "مقدار", 50);
            GUI.SetPriceColumn(xPriceDataGridViewTextBoxColumn, true, "فی", GUI.W075);
            GUI.SetPriceColumn(xPriceSumDataGridViewTextBoxColumn, true, "مبلغ", 100);
        }

        /// <summary>
        /// Downstream panels close first, each removing its own row and disposing itself, and the 210
        /// matches the height added when the panel was opened.
        /// </summary>
        public void ClosePLV()
        {
            // The recursion goes down to the last viewer first, so each table row is removed from
            // the bottom up.
            if (LinkedPLV != null)
                LinkedPLV.ClosePLV();
            MainTablePanel.Controls.Remove(this);
            MainTablePanel.RowCount--;
            MainTablePanel.Height -= 210;
            Dispose();
        }
        void CreateButtons(CollapsiblePanel cp, dsProcessReport.spProcessLinked_SelectDataTable dt)
        {
            cp.PanelContainer.Controls.Clear();

            // Tab indexes count down from the number of parent rows. For example, three parent
            // rows get 2, 1 and 0, in descending x_ order.
            int idx = dt.Count(x => x.xIsParent) - 1;
            foreach (dsProcessReport.spProcessLinked_SelectRow ror in dt.Where(x => x.xIsParent).OrderByDescending(x => x.x_))
            {
                int height = 30;
                CollapsiblePanel cpchild = new CollapsiblePanel();
                cpchild.AnimationEasingType = Telerik.WinControls.RadEasingType.InQuad;
                cpchild.AnimationInterval = 1;
                cpchild.AnimationType = Telerik.WinControls.UI.CollapsiblePanelAnimationType.Slide;
                cpchild.Dock = DockStyle.Top;
                cpchild.HeaderText = ror.xProcessName.ToFarsiKeyboard();
                cpchild.Font = new System.Drawing.Font("Nazanin", 11F, System.Drawing.FontStyle.Bold);
                cpchild.ForeColor = System.Drawing.Color.White;

                cpchild.Name = "radcp" + ror.x_;
                cpchild.CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                cp.PanelContainer.Controls.Add(cpchild);
                cpchild.TabIndex = idx;
                int chHeight = 0;
                // FillInPanel adds the height of each child to chHeight, so the group is its
                // 30-pixel header plus its children.
                FillInPanel(ror.xProcess_, cpchild, ref chHeight, dt);
                height += chHeight;
                cpchild.Height = height;
                idx--;
            }
            cp.PanelContainer.AutoScroll = true;
        }

        private void FillInPanel(int xParent_, CollapsiblePanel parent, ref int height, dsProcessReport.spProcessLinked_SelectDataTable dt)
        {
            // The count includes rows with a null xPR_ even though the loop below skips them.
            int idx = dt.Count(x => x.xProcess_ == xParent_) - 1;
            foreach (dsProcessReport.spProcessLinked_SelectRow ror in dt.Where(x => x.xProcess_ == xParent_ && !(x["xPR_"] == DBNull.Value)).OrderByDescending(x => x.x_))
            {
                if (!ror.xIsParent)
                {
                    vshRadButton vbtn = new vshRadButton();
                    vbtn.Name = "btn" + ror.x_.ToString();
                    vbtn.Text = ror.xProcessName.ToFarsiKeyboard();
                    vbtn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                    // The tag holds the process id that the click handler reads back as the new
                    // viewer's _Parent and as ClickedPr_.
                    vbtn.Tag = ror.xPR_;
                    vbtn.NotChangeBakColorOnLeave = true;
                    vbtn.Click += (a, ea) =>
                    {
                        // Only one downstream chain is kept: opening another process closes the
                        // old one first.
                        if (LinkedPLV != null)
                            LinkedPLV.ClosePLV();
                        ProcessLsitViewer plv = new ProcessLsitViewer();
                        plv._Parent = (int)(a as vshRadButton).Tag;
                        plv.MainTablePanel = this.MainTablePanel;
                        this.MainTablePanel.RowCount++;
                        this.MainTablePanel.Height += 210;
                        // The 209-pixel row pairs with the 210 added to the height above, and
                        // ClosePLV subtracts the same 210.
                        this.MainTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 209F));
                        this.MainTablePanel.Controls.Add(plv, 0, MainTablePanel.RowCount-1);
                        plv.Dock = DockStyle.Fill;
                        // LinkedPLV is set before FillList, so the CurrentChanged call at the end
                        // of FillList pushes the first current row into the new viewer.
                        LinkedPLV = plv;
                        ClickedPr_ = (int)(a as vshRadButton).Tag;
                        FillList(ClickedPr_);
                        this.label1.Text = (a as vshRadButton).Text;
                    };
                    parent.PanelContainer.Controls.Add(vbtn);
                    vbtn.Dock = DockStyle.Top;
                    vbtn.Font = new System.Drawing.Font("Nazanin", 11F, System.Drawing.FontStyle.Regular);
                    vbtn.BorderColorCustom = System.Drawing.Color.FromArgb(156, 130, 51);
                    vbtn.ForeColorCustom = System.Drawing.Color.FromArgb(75, 50, 6);
                    vbtn.NotChangeBakColorOnFocus = false;
                    vbtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
                    vbtn.Size = new System.Drawing.Size(35, 30);
                    vbtn.Height = 30;
                    // Each button adds 30. For example, two buttons and one nested group give 90,
                    // and with its header the enclosing group is 120 high.
                    height += vbtn.Height;
                    vbtn.TabIndex = idx;
                    idx--;
                }
                else
                {
                    // Nested groups get no children here, so only their 30-pixel header counts
                    // toward the height.
                    int hhh = 30;
                    CollapsiblePanel cpchild = new CollapsiblePanel();
                    cpchild.AnimationEasingType = Telerik.WinControls.RadEasingType.InQuad;
                    cpchild.AnimationInterval = 0;
                    cpchild.AnimationType = Telerik.WinControls.UI.CollapsiblePanelAnimationType.Slide;
                    cpchild.Dock = System.Windows.Forms.DockStyle.Top;
                    cpchild.HeaderText = ror.xProcessName;
                    cpchild.Name = "radcp" + ror.x_;
                    cpchild.PanelContainer.AutoScroll = true;
                    parent.PanelContainer.Controls.Add(cpchild);
                    cpchild.PanelContainer.Padding = new System.Windows.Forms.Padding(10, 2, 5, 10);
                    cpchild.TabIndex = idx;
                    cpchild.HeaderText = ror.xProcessName;
                    idx--;
                    height += hhh;
                    cpchild.Height = hhh;
                }
            }
        }

        void FillList(int _PR)
        {
            // First throws if no linked row has this xPR_, so ClickedPr_ must come from this
            // viewer's own buttons.
            dsProcessReport.spProcessLinked_SelectRow prink = ClickedPr_ == 0 ? null
                : dsProcessReport1.spProcessLinked_Select.First(x => x["xPR_"].ToString() == ClickedPr_.ToString());
            InFilling = true;
            spProcessReport_SelectTableAdapter.Connection.ConnectionString = Datum.Organ.GetConnectionStr();
            // Argument rules: with no parent row the details id is -1 and the type is 0, and a
            // DBNull xType_ also gives 0. The last argument is -1 with no click, 1 when the
            // clicked row's xType_ is above 0, and 2 otherwise.
            spProcessReport_SelectTableAdapter.Fill(dsProcessReport1.spProcessReport_Select, Util.xCurPeriod_,
                _PR, _ParentRow == null ? -1 : (int)_ParentRow["xDetails_"],
                !(_ParentRow != null && _ParentRow["xType_"] != DBNull.Value) ? 0 : (int)_ParentRow["xType_"], prink == null ? -1 : prink.xType_ > 0 ? 1 : 2);
            InFilling = false;
            // Events were suppressed during the fill, so the result is passed down the chain once
            // here.
            bsDetails_CurrentChanged(null, null);
        }

        void bsDetails_CurrentChanged(object sender, EventArgs e)
        {
            if (InFilling)
                return;

            // A null current row, as after an empty fill, clears the downstream viewer through its
            // _ParentRow setter.
            if (LinkedPLV != null)
                if (bsDetails.Current != null)
                    LinkedPLV._ParentRow = (bsDetails.Current as DataRowView).Row;
                else
                    LinkedPLV._ParentRow = null;
        }

        private void dgvRequest_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dsProcessReport.spProcessLinked_SelectRow prink = ClickedPr_ == 0 ? null
                : dsProcessReport1.spProcessLinked_Select.First(x => x["xPR_"].ToString() == ClickedPr_.ToString());
            // Nothing happens until a process button has been clicked in this viewer.
            if (prink != null)
            {
                DataRow ror = (bsDetails.Current as DataRowView).Row;
                int master = (int)ror["xMaster_"];
                // A DBNull matter is passed as -1.
                int matter = ror["xMatter_"] != DBNull.Value ? (int)ror["xMatter_"] : -1;
                ShowDialog.CallParentFormInMatterFlow(master, ror["xKind"].ToString(), matter);
            }
        }
    }
}
