using System;
using System.Globalization;
using System.Linq;

namespace Lib
{
    public static class Regedit
    {
        /// <summary>
        /// Whether the web service was reached lately: message "Connected" when the last price reply was read
        /// within the minutes of the web panel settings, else "NotConnected"; status tells when that was.
        /// </summary>
        public static void GetConnectionStatus(ref string status, ref string message)
        {
            DateTime read = DateTime.MinValue;
            int minutes;
            var time = StartLib.WebPrices().FirstOrDefault(p => p[0] == "TimeRead");
            bool wasRead = time != null && DateTime.TryParse(time[1], CultureInfo.InvariantCulture, DateTimeStyles.None, out read);
            int.TryParse(Registery.SystemRecord[Registery.SR.مهلت_اتصال_وبسرویس], out minutes);
            message = wasRead && DateTime.Now - read <= TimeSpan.FromMinutes(minutes) ? "Connected" : "NotConnected";
            var pc = new PersianCalendar();
            status = wasRead ? string.Format("آخرین دریافت از وب سرویس: {0:0000}/{1:00}/{2:00} {3:HH:mm}", pc.GetYear(read), pc.GetMonth(read), pc.GetDayOfMonth(read), read)
                : "دریافتی از وب سرویس ثبت نشده است";
        }
    }
}
