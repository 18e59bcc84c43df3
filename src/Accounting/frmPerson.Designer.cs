namespace Accounting
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmPerson
    {
        private void InitializeComponent()
        {
            this.tbName = new TextBox();
            this.tbKind = new TextBox();
            this.tbNationalNo = new TextBox();
            this.tbPhone = new TextBox();
            this.tbAddress = new TextBox();
            this.tbCodes = new TextBox();
            int y = 12;
            foreach (var field in new[] { (this.tbName, "tbName", "نام :"), (this.tbKind, "tbKind", "نوع :"), (this.tbNationalNo, "tbNationalNo", "کد ملی :"),
                (this.tbPhone, "tbPhone", "تلفن :"), (this.tbAddress, "tbAddress", "نشانی :"), (this.tbCodes, "tbCodes", "کدهای تفضیل :") })
            {
                field.Item1.Name = field.Item2;
                field.Item1.ReadOnly = true;
                field.Item1.Location = new Point(12, y);
                field.Item1.Size = new Size(330, 24);
                this.Controls.Add(field.Item1);
                this.Controls.Add(new Label { Text = field.Item3, Location = new Point(350, y + 3), AutoSize = true });
                y += 31;
            }
            // 
            // frmPerson
            // 
            this.ClientSize = new Size(450, y + 6);
            this.Name = "frmPerson";
            this.Text = "مشخصات شخص";
        }

        private TextBox tbName;
        private TextBox tbKind;
        private TextBox tbNationalNo;
        private TextBox tbPhone;
        private TextBox tbAddress;
        private TextBox tbCodes;
    }
}
