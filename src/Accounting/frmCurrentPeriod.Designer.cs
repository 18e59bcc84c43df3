namespace Accounting
{
    using Lib;

    partial class frmCurrentPeriod
    {
        private void InitializeComponent()
        {
            AddColumn("xPeriodName", "دوره مالی", GUI.W150);
            AddColumn("xStartDate", "از تاریخ", GUI.W090);
            AddColumn("xEndDate", "تا تاریخ", GUI.W090);
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Name = "frmCurrentPeriod";
            this.Text = "انتخاب دوره مالی";
        }
    }
}
