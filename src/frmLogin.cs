using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Start
{
    /// <summary>
    /// Sign-in: the user name and password are checked against the users table, the session is
    /// loaded and the licence is checked. With LuckUser (the program is locked) only the signed-in
    /// user's password unlocks, and the session stays as it is.
    /// </summary>
    public partial class frmLogin : frmBase
    {
        public frmLogin()
        {
            InitializeComponent();
            ControlArray.AddRange(new Control[] { tbUserName, tbPassword });
        }

        public bool LuckUser { get; set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (LuckUser && !DataTier.GetTableData("dbo.spUser_Login", new SqlParameter("@xUserName", tbUserName.Text), new SqlParameter("@xPassword", tbPassword.Text))
                .Rows.Cast<DataRow>().Any(r => (int)r["x_"] == Util.xCurUser_))
                MsgLib.Alarm("تنها کاربر جاری با کلمه عبور خود می‌تواند قفل برنامه را باز کند.");
            else if (!LuckUser && !Login.SignIn(tbUserName.Text, tbPassword.Text))
                MsgLib.Alarm("نام کاربری یا کلمه عبور نادرست است.");
            else
            {
                if (!LuckUser)
                {
                    var dongle = TeltevelLib.frmActivate.GetDongle(Info.CurrentProgramKey);
                    CheckActivation(dongle.PI, dongle, TeltevelLib.Util.NetService, Info.CurrentProgram.ToString(), TeltevelLib.Util.NetService.GetACModules(Info.CurrentProgramKey));
                }
                DialogResult = DialogResult.OK;
                return;
            }
            tbPassword.Clear();
            tbPassword.Select();
        }

        /// <summary>
        /// The licence check: the program is activated only when its dongle is activated and the
        /// licence server grants it an edition (dongleTable, the edition's number); otherwise it runs
        /// as the demo edition. The licence stand-in finds no dongle and its server grants nothing.
        /// </summary>
        public static void CheckActivation(string pi, TeltevelLib.Dongle dongle, TeltevelLib.BackupTimer service, string programName, string dongleTable)
        {
            int edition;
            bool granted = int.TryParse(dongleTable, out edition) && dongle.IsActivated && Enum.IsDefined(typeof(Info.EditionMode), edition);
            Info.UseDongle = dongle.UseDongle;
            Info.HadDongle = string.IsNullOrEmpty(dongle.DongleSerial) ? 0 : 1;
            Info.IsActivated = granted;
            Info.DongleEdition = granted ? (Info.EditionMode)edition : Info.EditionMode.tmpDemo;
        }
    }
}
