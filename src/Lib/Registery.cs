using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Lib
{
    /// <summary>
    /// The settings in _registry: the system record, the signed-in user's record and this station's
    /// record. Reads of a key that has no row give "". Changes are kept until UpdateRegister.
    /// </summary>
    public static class Registery
    {
        public enum SR
        {
            DatabaseVersion, UpdateDatabaseDate, NoCountForMatter, NoPriceForMatter, شمارش_گردش_روزانه, قیمت_وب_سرویس_قدیری,
            عدم_تکمیل_محاسبات_در_سال_مالی_بسته, نسخه, حساب_پستی, حساب_الکترونیک, مسیر_کپی_فایل_پشتیبان, فشرده_سازی_فایل,
            ایجاد_پشتیبان_خودکار_لاگ, نام_شرکت_یا_شخص, تشخیص_تلفیق_وبسرویس, مهلت_اتصال_وبسرویس,
        }

        public enum UR
        {
            xPeriodName, xInformDailyReport, xNotificationOfPaymentDueDateOfReceivedChecks, xNotificationOfPaymentDueDateOfSendChecks,
            xNotificationOfFinallyInvoice, xNotificationOfVoucherDraft, xFavoriteVisible, xUserMenu, xBackgroundPicture, xShowAssistant,
            xInDockWindow, xInUse,
        }

        public enum STR { xKeyBoardFarsi }

        public class Record<TKey> where TKey : struct
        {
            internal readonly Dictionary<TKey, string> Values = new Dictionary<TKey, string>();

            public string this[TKey key]
            {
                get { string value; return Values.TryGetValue(key, out value) ? value : ""; }
                set { Values[key] = value ?? ""; }
            }
        }

        public static Record<SR> SystemRecord { get; } = new Record<SR>();
        public static Record<UR> UserRecord { get; } = new Record<UR>();
        public static Record<STR> StationRecord { get; } = new Record<STR>();

        /// <summary>The stored row of SR.DatabaseVersion, which the version stamp writes by name.</summary>
        private const string DatabaseVersionRow = "xDBVersion";

        private static string UserOwner { get { return Util.xCurUser_.ToString(); } }
        private static string StationOwner { get { return Environment.MachineName; } }

        /// <summary>Reads the three records of the signed-in user and this station.</summary>
        public static void Load()
        {
            SystemRecord.Values.Clear();
            UserRecord.Values.Clear();
            StationRecord.Values.Clear();
            foreach (DataRow row in DataTier.GetTableData("dbo.spRegistry_Select", new SqlParameter("@xUser", UserOwner), new SqlParameter("@xStation", StationOwner)).Rows)
            {
                string name = (string)row["xRegister_name"] == DatabaseVersionRow ? SR.DatabaseVersion.ToString() : (string)row["xRegister_name"];
                string value = (string)row["xValue"];
                switch ((string)row["xKind"])
                {
                    case "SR": SR sr; if (Enum.TryParse(name, out sr)) SystemRecord[sr] = value; break;
                    case "UR": UR ur; if (Enum.TryParse(name, out ur)) UserRecord[ur] = value; break;
                    case "STR": STR str; if (Enum.TryParse(name, out str)) StationRecord[str] = value; break;
                }
            }
        }

        /// <summary>Writes the three records back to _registry.</summary>
        public static void UpdateRegister()
        {
            var rows = SystemRecord.Values.Select(p => Tuple.Create("SR", "", p.Key == SR.DatabaseVersion ? DatabaseVersionRow : p.Key.ToString(), p.Value))
                .Concat(UserRecord.Values.Select(p => Tuple.Create("UR", UserOwner, p.Key.ToString(), p.Value)))
                .Concat(StationRecord.Values.Select(p => Tuple.Create("STR", StationOwner, p.Key.ToString(), p.Value)));
            foreach (var row in rows.ToList())
                DataTier.GetTableData("dbo.spRegistry_Save", new SqlParameter("@xKind", row.Item1), new SqlParameter("@xOwner", row.Item2),
                    new SqlParameter("@xRegister_name", row.Item3), new SqlParameter("@xValue", row.Item4));
        }
    }
}
