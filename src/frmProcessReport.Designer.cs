namespace Start
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmProcessReport
    {
        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.plvMain = new ProcessLsitViewer();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.plvMain, 0, 0);
            this.tlpMain.Dock = DockStyle.Top;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 209F));
            this.tlpMain.Size = new Size(860, 210);
            // 
            // plvMain
            // 
            this.plvMain.Dock = DockStyle.Fill;
            this.plvMain.Name = "plvMain";
            // 
            // frmProcessReport
            // 
            this.AutoScroll = true;
            this.ClientSize = new Size(860, 500);
            this.Controls.Add(this.tlpMain);
            this.Name = "frmProcessReport";
            this.Text = "گزارش فرآیند تولید";
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tlpMain;
        private ProcessLsitViewer plvMain;
    }
}
