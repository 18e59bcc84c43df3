/*
 * Checks that the database procedure's Persian date matches the client's date for the current
 * moment, written as zero-padded year/month/day text.
 */
using System;
using System.Data;
using System.Globalization;
using Xunit;

namespace Start.Tests
{
    public class ShamsiDateTests
    {
        [Fact]
        public void TheServersShamsiDateIsTodaysPersianDateAsTheClientWritesIt()
        {
            var pc = new PersianCalendar();
            var now = DateTime.Now;
            // Four-digit year and two-digit month and day make the text comparable character by
            // character with the server's value.
            string client = pc.GetYear(now).ToString("0000") + "/" + pc.GetMonth(now).ToString("00") + "/" + pc.GetDayOfMonth(now).ToString("00");

            var server = Lib.DataTier.GetTableData("dbo.spGetShamsiDate", CommandType.Text).Rows[0]["xDate"].ToString();

            Assert.Equal(client, server);
        }
    }
}
