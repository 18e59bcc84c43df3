namespace Start
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmBackLight
    {
        private void InitializeComponent()
        {
            this.BackColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmBackLight";
            this.Opacity = 0.85;
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Maximized;
        }
    }
}
