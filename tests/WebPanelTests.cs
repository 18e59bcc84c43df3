/*
 * Tests the web panel: its settings form, the connection status that depends on how recently
 * prices were read, and the parsing of the price service reply. The stored price record is a text
 * of "key"$"value" pairs kept in Registery.SystemRecord. Status writes that record and the last
 * test builds it from a live reply; both then rely on Regedit.GetConnectionStatus and StartLib
 * reading it back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Accounting;
using Components;
using Lib;
using Xunit;

namespace Start.Tests
{
    public class WebPanelTests
    {
        private const string PricesUrl = "http://webservice.example:8080/Pr/Get/Lantevio/lantevio_1401";

        [Fact]
        public void TheWebPanelSettingsShowTheStoredValuesAndSaveTheChanges()
        {
            Login.SignIn("admin", "admin");
            Ui.Run(() =>
            {
                var form = new frmSettings(frmSettings.SettingsType.WebPanelSettings);
                form.Show();
                var web = Ui.Find<System.Windows.Forms.CheckBox>(form, "chkWebService");
                var minutes = Ui.Find<System.Windows.Forms.NumericUpDown>(form, "nuConnectMinutes");
                // The form is expected to open with the values already stored, the check box set
                // and 10 minutes.
                Assert.True(web.Checked);
                Assert.Equal(10, minutes.Value);
                web.Checked = false;
                minutes.Value = 25;
                Ui.Find<Button>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            // The check box is saved as "0" and the minutes as text, both under the SR kind.
            Assert.Equal("0", Db.Scalar("select xValue from dbo._registry where xKind = 'SR' and xRegister_name = 'تشخیص_تلفیق_وبسرویس'"));
            Assert.Equal("25", Db.Scalar("select xValue from dbo._registry where xKind = 'SR' and xRegister_name = 'مهلت_اتصال_وبسرویس'"));
            // Restores the stored defaults of 10 minutes and "1" so later tests start from the
            // same settings.
            Db.Scalar("update dbo._registry set xValue = case xRegister_name when 'مهلت_اتصال_وبسرویس' then '10' else '1' end where xRegister_name in ('تشخیص_تلفیق_وبسرویس', 'مهلت_اتصال_وبسرویس')");
        }

        private static string Status(DateTime? read, out string message)
        {
            // Builds a price record holding one Gold18 price and a TimeRead in sortable "s"
            // format, or an empty record when no read time is given.
            Registery.SystemRecord[Registery.SR.قیمت_وب_سرویس_قدیری] = read == null ? "" : "\"Gold18\"$\"1\",\"TimeRead\"$\"" + read.Value.ToString("s") + "\"";
            string status = "";
            message = "";
            Regedit.GetConnectionStatus(ref status, ref message);
            return status;
        }

        [Fact]
        public void TheConnectionIsOnlyWhenTheLastPricesWereReadWithinTheSetMinutes()
        {
            Registery.SystemRecord[Registery.SR.مهلت_اتصال_وبسرویس] = "10";
            string message;
            // A read two minutes ago lies inside the ten-minute limit.
            Status(DateTime.Now.AddMinutes(-2), out message);
            Assert.Equal("Connected", message);
            // An old read gives status text showing its Persian date and time, and the connection
            // counts as lost.
            Assert.Equal("آخرین دریافت از وب سرویس: 1403/01/01 09:05", Status(new DateTime(2024, 3, 20, 9, 5, 0), out message));
            Assert.Equal("NotConnected", message);
            Assert.Equal("دریافتی از وب سرویس ثبت نشده است", Status(null, out message));
            Assert.Equal("NotConnected", message);
        }

        [Fact]
        public void ThePriceServiceAnswersTheProgramsUrlThroughTheProxyWithAPriceForEachColumnOfThePanel()
        {
            // A path the service does not serve is expected to answer with an error text.
            Assert.Contains("Error", new WebClient().DownloadString("http://webservice.example:8080/Pr/Get/Other"));

            // bgPrices_DoWork reads and stores the reply so.
            string reply = new WebClient().DownloadString(PricesUrl);
            Assert.DoesNotContain("Error", reply);
            // Turns the JSON reply into the stored pair format; for example {"Gold18":"1"} becomes
            // "Gold18"$"1".
            Registery.SystemRecord[Registery.SR.قیمت_وب_سرویس_قدیری] = reply.Replace("\":", "\"$").Replace("}", "").Replace("{", "");

            var columns = new dsMain().Tables["dtPrices"].Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName);
            var prices = StartLib.WebPrices().ToDictionary(p => p[0], p => p[1]);
            // Every column of the dtPrices table must have exactly one price in the reply, and no
            // price may lack a column.
            Assert.Equal(columns.OrderBy(c => c), prices.Keys.OrderBy(k => k));
            Assert.InRange(DateTime.Parse(prices["TimeRead"]), DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Contains("<tr><td>طلای ۱۸ عیار</td><td>" + prices["Gold18"] + "</td></tr>", StartLib.WebPricesHtmlString());
            // The numeric label shows the raw price with thousands separators.
            Assert.Equal(long.Parse(prices["Gold18"]).ToString("#,0"), new vshNumericLabel { Text = prices["Gold18"] }.Text);
            Registery.SystemRecord[Registery.SR.مهلت_اتصال_وبسرویس] = "10";
            string status = "", message = "";
            Regedit.GetConnectionStatus(ref status, ref message);
            Assert.Equal("Connected", message);
        }
    }
}
