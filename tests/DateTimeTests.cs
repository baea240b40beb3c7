/*
 * Pins the exact text MyDateTime.Format gives for each MyDateTimeType value from one fixed moment.
 * It also checks that the server time and the no-argument Format follow the local clock.
 */
using System;
using Xunit;

namespace Stone.Common.Tests
{
    public class DateTimeTests
    {
        [Fact]
        public void FormatEveryType()
        {
            // Month, day, hour, minute and second are all below 10, so each expected string proves
            // zero padding, e.g. "09:03:05" rather than "9:3:5".
            DateTime t = new DateTime(2008, 7, 2, 9, 3, 5, 7);
            Assert.Equal("2008-07-02 09:03:05", MyDateTime.Format(t, MyDateTimeType.DateTime));
            // DateTime and DateTime3 are expected to give identical text.
            Assert.Equal("2008-07-02 09:03:05", MyDateTime.Format(t, MyDateTimeType.DateTime3));
            Assert.Equal("2008-07-02", MyDateTime.Format(t, MyDateTimeType.Date));
            Assert.Equal("080702", MyDateTime.Format(t, MyDateTimeType.Date1));
            // Date2 puts month before day: "07.02.2008" means 2 July.
            Assert.Equal("07.02.2008", MyDateTime.Format(t, MyDateTimeType.Date2));
            Assert.Equal("08/07/02", MyDateTime.Format(t, MyDateTimeType.Date3));
            Assert.Equal("07.02.2008 09.03", MyDateTime.Format(t, MyDateTimeType.DateTime2));
            Assert.Equal("09:03:05", MyDateTime.Format(t, MyDateTimeType.Time));
            Assert.Equal("09-03-05", MyDateTime.Format(t, MyDateTimeType.Time1));
            Assert.Equal("0903", MyDateTime.Format(t, MyDateTimeType.Time2));
            Assert.Equal("09:03", MyDateTime.Format(t, MyDateTimeType.Time3));
            Assert.Equal("080702", MyDateTime.Format(t, MyDateTimeType.Batch));
            Assert.Equal("080702090305-0070", MyDateTime.Format(t, MyDateTimeType.BillNo));
            Assert.Equal("200807", MyDateTime.Format(t, MyDateTimeType.YearMonth));
        }

        [Fact]
        public void ServerTimeIsNow()
        {
            // A two-minute window allows for the server time being compared with the local clock.
            Assert.InRange(MyDateTime.GetServerDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), MyDateTime.Format(MyDateTimeType.Date));
        }
    }
}
