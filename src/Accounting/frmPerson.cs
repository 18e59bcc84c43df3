using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>The record of the person whose key is in ShowForms.xKey_: name, kind, national number, phone, address and detail codes; read only.</summary>
    public partial class frmPerson : frmBase
    {
        public frmPerson()
        {
            InitializeComponent();
            foreach (DataRow person in Lib.DataTier.GetTableData("dbo.spPerson_Select", new SqlParameter("@xPerson_", int.Parse(ShowForms.xKey_))).Rows)
            {
                tbName.Text = person["xPersonName"].ToString();
                tbKind.Text = person["xPersonKind_Name"].ToString();
                tbNationalNo.Text = person["xNationalNo"].ToString();
                tbPhone.Text = person["xPhone"].ToString();
                tbAddress.Text = person["xAddress"].ToString();
                tbCodes.Text = person["xCodes"].ToString();
            }
        }
    }
}
