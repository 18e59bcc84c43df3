namespace Start
{
    using System.Drawing;
    using System.Windows.Forms;
    using Components;

    partial class frmFavorite
    {
        private void InitializeComponent()
        {
            this.dgvFavorite = new vshDataGridView();
            this.xParent_ = new DataGridViewComboBoxColumn();
            this.xAction_ = new DataGridViewComboBoxColumn();
            this.btnNew = new Button();
            // 
            // dgvFavorite: name, group or not, its group, its action and its row
            // 
            this.dgvFavorite.AutoGenerateColumns = false;
            this.dgvFavorite.Location = new Point(12, 12);
            this.dgvFavorite.Name = "dgvFavorite";
            this.dgvFavorite.Size = new Size(660, 330);
            this.dgvFavorite.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvFavorite.AllowUserToAddRows = false;
            this.xAction_.Width = 200;
            this.dgvFavorite.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "xName", DataPropertyName = "xName", HeaderText = "نام", Width = 150 },
                new DataGridViewCheckBoxColumn { Name = "xIsParent", DataPropertyName = "xIsParent", HeaderText = "گروه", Width = 50 },
                this.xParent_, this.xAction_,
                new DataGridViewTextBoxColumn { Name = "xRow", DataPropertyName = "xRow", HeaderText = "ردیف", Width = 50 } });
            this.xParent_.Name = "xParent_";
            this.xParent_.DataPropertyName = "xParentName";
            this.xParent_.HeaderText = "در گروه";
            this.xAction_.Name = "xAction_";
            this.xAction_.DataPropertyName = "xActionName";
            this.xAction_.HeaderText = "فرم یا عملیات";
            this.btnOk.Location = new Point(12, 352);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(100, 352);
            this.btnNew.Location = new Point(188, 352);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // frmFavorite
            // 
            this.ClientSize = new Size(684, 390);
            this.Controls.Add(this.dgvFavorite);
            this.Controls.Add(this.btnNew);
            this.btnOk.Anchor = this.btnCancel.Anchor = this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // It opens as a tab where the user's forms do.
            this.MaximizeBox = true;
            this.Name = "frmFavorite";
            this.Text = "علاقه‌مندی‌ها";
        }

        private vshDataGridView dgvFavorite;
        private DataGridViewComboBoxColumn xParent_;
        private DataGridViewComboBoxColumn xAction_;
        private Button btnNew;
    }
}
