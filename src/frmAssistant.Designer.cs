namespace Start
{
    using System.Windows.Forms;

    partial class frmAssistant
    {
        private void InitializeComponent()
        {
            this.lstContent = new ListBox { Name = "lstContent", Dock = DockStyle.Fill };
            this.ClientSize = new System.Drawing.Size(300, 420);
            this.Controls.Add(this.lstContent);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmAssistant";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "دستیار";
            this.TopMost = true;
        }

        private ListBox lstContent;
    }
}
