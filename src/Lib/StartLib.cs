using System.Collections.Generic;
using System.Linq;

namespace Lib
{
    public static class StartLib
    {
        /// <summary>The key and value pairs of the last reply of the web price service, as the main window stores it ("k"$"v","k"$"v").</summary>
        public static IEnumerable<string[]> WebPrices()
        {
            return Registery.SystemRecord[Registery.SR.قیمت_وب_سرویس_قدیری].Split(',')
                .Select(p => p.Trim().Replace("\"", "").Split('$')).Where(p => p.Length == 2);
        }

        /// <summary>The stored prices as an HTML table: the Persian name of each price and its value.</summary>
        public static string WebPricesHtmlString()
        {
            var columns = new Start.dsMain().dtPrices.Columns;
            return "<table dir=\"rtl\">" + string.Concat(WebPrices().Select(p => "<tr><td>" + (columns.Contains(p[0]) ? columns[p[0]].Caption : p[0])
                + "</td><td>" + p[1] + "</td></tr>")) + "</table>";
        }
    }
}
