using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Lib.ds;

namespace Lib
{
    /// <summary>Sign-in: the user, the period, the user's actions and the settings of the session.</summary>
    public static class Login
    {
        public class CrdInfo
        {
            public string Server { get; internal set; }
            public string Database { get; internal set; }
        }

        public static CrdInfo CrdBase { get; } = new CrdInfo
        {
            Server = ConfigurationManager.AppSettings["Server"],
            Database = ConfigurationManager.AppSettings["Database"],
        };

        public static string DataBase { get { return CrdBase.Database; } }
        public static dsCanUser.dtCanUserDataTable dtCanUser { get; } = new dsCanUser.dtCanUserDataTable();

        /// <summary>Checks the user name and password against the users table and, when they match, loads the session.</summary>
        public static bool SignIn(string userName, string password)
        {
            var user = DataTier.GetTableData("dbo.spUser_Login", new SqlParameter("@xUserName", userName), new SqlParameter("@xPassword", password));
            if (user.Rows.Count == 0)
                return false;
            var row = user.Rows[0];
            Util.xCurUser_ = (int)row["x_"];
            Util.xCurUser_Farsi = (string)row["xFullName"];
            Util.xCurUserRole = (string)row["xRole"];
            dtCanUser.Clear();
            foreach (DataRow action in DataTier.GetTableData("dbo.spCanUser", new SqlParameter("@xUser_", Util.xCurUser_)).Rows)
                dtCanUser.Rows.Add(action.ItemArray);
            Registery.Load();
            Util.xCurDate = DataTier.GetTableData("dbo.spGetShamsiDate", CommandType.Text).Rows[0]["xDate"].ToString();
            SetPeriod(row["xPeriod_"] == System.DBNull.Value ? 0 : (int)row["xPeriod_"]);
            return true;
        }

        /// <summary>True once the program leaves through ApplicationExit: its windows then close without their closing questions.</summary>
        public static bool IsRestarting { get; private set; }

        /// <summary>Leaves the program at once (a cancelled sign-in or unlock): every window closes and the program ends.</summary>
        public static void ApplicationExit()
        {
            IsRestarting = true;
            Application.Exit();
        }

        /// <summary>Whether the database server named in the settings is this machine.</summary>
        public static bool IsThisServer()
        {
            string host = CrdBase.Server.Split(',', '\\')[0];
            if (host == "." || host == "(local)")
                return true;
            try
            {
                var local = Dns.GetHostAddresses(Dns.GetHostName());
                return Dns.GetHostAddresses(host).Any(a => IPAddress.IsLoopback(a) || local.Contains(a));
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>The host's IPv4 address, or "" when it has none.</summary>
        public static string GetLocalIP(string hostName)
        {
            var address = Dns.GetHostAddresses(hostName).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return address == null ? "" : address.ToString();
        }

        /// <summary>Makes the period current: its id, dates, name and closed flag. A period that does not exist leaves it unknown.</summary>
        public static void SetPeriod(int xPeriod_)
        {
            Util.xCurPeriod_ = xPeriod_;
            var period = DataTier.GetTableData("dbo.spPeriod_Select", new SqlParameter("@xPeriod_", xPeriod_)).Rows.Cast<DataRow>().FirstOrDefault();
            if (period == null)
                return;
            Util.xCurPeriodStartDate = Util.xUserStartDate = (string)period["xStartDate"];
            Util.xCurPeriodEndDate = Util.xUserEndDate = (string)period["xEndDate"];
            Util.xIsClosedPeriod = (bool)period["xIsClosed"];
            Registery.UserRecord[Registery.UR.xPeriodName] = (string)period["xPeriodName"];
        }
    }
}
