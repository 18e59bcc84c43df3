namespace Start
{
    using Lib;

    partial class frmMatterList
    {
        private void InitializeComponent()
        {
            this.AddColumn("xMatterCode", "کد کالا", GUI.W090);
            this.AddColumn("xMatterName", "نام کالا", 250);
            this.AddColumn("xUnit_Name", "واحد", GUI.W090);
            this.AddColumn("xGroupName", "گروه کالا", GUI.W150);
            this.Name = "frmMatterList";
            this.Text = "فهرست کالاها";
        }
    }
}
