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
            // 
            // dgvFavorite: name, group or not, its group, its action and its row
            // 
            this.dgvFavorite.AutoGenerateColumns = false;
            this.dgvFavorite.Location = new Point(12, 12);
            this.dgvFavorite.Name = "dgvFavorite";
            this.dgvFavorite.Size = new Size(660, 330);
            this.xParent_.DisplayMember = "xName";
            this.xParent_.ValueMember = "x_";
            this.xAction_.DisplayMember = "xAction_Farsi";
            this.xAction_.ValueMember = "xAction_";
            this.xAction_.Width = 200;
            this.dgvFavorite.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "xName", DataPropertyName = "xName", HeaderText = "نام", Width = 150 },
                new DataGridViewCheckBoxColumn { Name = "xIsParent", DataPropertyName = "xIsParent", HeaderText = "گروه", Width = 50 },
                this.xParent_, this.xAction_,
                new DataGridViewTextBoxColumn { Name = "xRow", DataPropertyName = "xRow", HeaderText = "ردیف", Width = 50 } });
            this.xParent_.DataPropertyName = this.xParent_.Name = "xParent_";
            this.xParent_.HeaderText = "در گروه";
            this.xAction_.DataPropertyName = this.xAction_.Name = "xAction_";
            this.xAction_.HeaderText = "فرم یا عملیات";
            this.btnOk.Location = new Point(12, 352);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(100, 352);
            // 
            // frmFavorite
            // 
            this.ClientSize = new Size(684, 390);
            this.Controls.Add(this.dgvFavorite);
            this.Name = "frmFavorite";
            this.Text = "علاقه‌مندی‌ها";
        }

        private vshDataGridView dgvFavorite;
        private DataGridViewComboBoxColumn xParent_;
        private DataGridViewComboBoxColumn xAction_;
    }
}
