using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Lib
{
    /// <summary>
    /// The settings in _registry: the system record, the signed-in user's record and this station's
    /// record. Reads of a key that has no row give "". Changes are kept until UpdateRegister writes
    /// them, so a value that another window or station stored meanwhile is not overwritten.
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

        /// <summary>The values of a record, and the keys changed since it was read.</summary>
        public class Record<TKey> where TKey : struct
        {
            internal readonly Dictionary<TKey, string> Values = new Dictionary<TKey, string>();
            internal readonly HashSet<TKey> Changed = new HashSet<TKey>();

            public string this[TKey key]
            {
                get { string value; return Values.TryGetValue(key, out value) ? value : ""; }
                set { Values[key] = value ?? ""; Changed.Add(key); }
            }

            internal void Clear()
            {
                Values.Clear();
                Changed.Clear();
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
            SystemRecord.Clear();
            UserRecord.Clear();
            StationRecord.Clear();
            foreach (DataRow row in DataTier.GetTableData("dbo.spRegistry_Select", new SqlParameter("@xUser", UserOwner), new SqlParameter("@xStation", StationOwner)).Rows)
            {
                string name = (string)row["xRegister_name"] == DatabaseVersionRow ? SR.DatabaseVersion.ToString() : (string)row["xRegister_name"];
                string value = (string)row["xValue"];
                switch ((string)row["xKind"])
                {
                    case "SR": SR sr; if (Enum.TryParse(name, out sr)) SystemRecord.Values[sr] = value; break;
                    case "UR": UR ur; if (Enum.TryParse(name, out ur)) UserRecord.Values[ur] = value; break;
                    case "STR": STR str; if (Enum.TryParse(name, out str)) StationRecord.Values[str] = value; break;
                }
            }
        }

        /// <summary>Writes the values changed since the records were read back to _registry.</summary>
        public static void UpdateRegister()
        {
            var rows = SystemRecord.Changed.Select(k => Tuple.Create("SR", "", k == SR.DatabaseVersion ? DatabaseVersionRow : k.ToString(), SystemRecord[k]))
                .Concat(UserRecord.Changed.Select(k => Tuple.Create("UR", UserOwner, k.ToString(), UserRecord[k])))
                .Concat(StationRecord.Changed.Select(k => Tuple.Create("STR", StationOwner, k.ToString(), StationRecord[k])));
            foreach (var row in rows.ToList())
                DataTier.GetTableData("dbo.spRegistry_Save", new SqlParameter("@xKind", row.Item1), new SqlParameter("@xOwner", row.Item2),
                    new SqlParameter("@xRegister_name", row.Item3), new SqlParameter("@xValue", row.Item4));
            SystemRecord.Changed.Clear();
            UserRecord.Changed.Clear();
            StationRecord.Changed.Clear();
        }
    }
}
