/*
 * Turns a DateTime into one of several fixed text layouts chosen by MyDateTimeType, by
 * zero-padding each component and joining them. The overload without a DateTime first fetches the
 * current time from the SQL Server behind LocalDBService, so each call makes a database round
 * trip.
 */
using System;
using Gm_WMS.DataAccess.DataService;

namespace Stone.Common
{
    /// <summary>
    /// 时间类
    /// </summary>
    public class MyDateTime
    {
        /// <summary>系统服务器的时间：函数从服务器上获取SQLServer的时间函数
        /// </summary>
        public static DateTime GetServerDateTime()
        {
            LocalDBService daolocal = new LocalDBService();
            // Runs select getdate() and converts the first cell of the first row. Database errors
            // are not caught here.
            return Convert.ToDateTime(daolocal.Exec_DataSet("select getdate()").Tables[0].Rows[0][0]);
        }
        /// <summary>//返回指定的格式
        /// </summary>
        /// <param name="sDataTime">指定一个时间，进行格式转换</param> 
        /// <param name="dType">指定一个需要的时间类型</param>
        public static string Format(DateTime sDataTime, MyDateTimeType dType)
        {
            // Any MyDateTimeType not matched below leaves this empty string as the result.
            string strDataTime = "";

            string Year = sDataTime.Year.ToString();
            string Month = sDataTime.Month.ToString();
            string Day = sDataTime.Day.ToString();
            string Hour = sDataTime.Hour.ToString();
            string Minute = sDataTime.Minute.ToString();
            string Second = sDataTime.Second.ToString();
            string MSecond = sDataTime.Millisecond.ToString();
            // Components are padded to two digits: 9:03:05 gives Hour 09, Minute 03 and Second 05.
            // Year is not padded, so the Date1 and Batch layouts expect a four-digit year for
            // Substring(2, 2).
            if (Month.Length == 1) Month = "0" + Month;
            if (Day.Length == 1) Day = "0" + Day;
            if (Hour.Length == 1) Hour = "0" + Hour;
            if (Minute.Length == 1) Minute = "0" + Minute;
            if (Second.Length == 1) Second = "0" + Second;
            // Milliseconds are padded to three digits, for example 7 gives 007 and 45 gives 045.
            // After the first check the length is 3, so the second check does not apply again.
            if (MSecond.Length == 1) MSecond = "00" + MSecond;
            if (MSecond.Length == 2) MSecond = "0" + MSecond;

            //2008-07-02 09:03:55
            if (dType == MyDateTimeType.DateTime)
                strDataTime = Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute + ":" + Second;
            //07.03.2008
            if (dType == MyDateTimeType.Date2)
                strDataTime = Month + "." + Day + "." + Year;
            //07.03.2008 12.02
            if (dType == MyDateTimeType.DateTime2)
                strDataTime = Month + "." + Day + "." + Year + " " + Hour + "." + Minute;
            //2008-10-09 09:03:55
            if (dType == MyDateTimeType.DateTime3)
                strDataTime = Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute + ":" + Second;

            //2008-07-02
            if (dType == MyDateTimeType.Date)
                strDataTime = Year + "-" + Month + "-" + Day;
            //080702
            if (dType == MyDateTimeType.Date1)
                strDataTime = Year.Substring(2, 2) + Month + Day;
            //08/07/02
            if (dType == MyDateTimeType.Date3)
                strDataTime = sDataTime.ToString("yy/MM/dd");

            //09:03:55
            if (dType == MyDateTimeType.Time)
                strDataTime = Hour + ":" + Minute + ":" + Second;
            //09-03-55
            if (dType == MyDateTimeType.Time1)
                strDataTime = Hour + "-" + Minute + "-" + Second;

            //0903
            if (dType == MyDateTimeType.Time2)
                strDataTime = Hour + Minute;
            //09:03
            if (dType == MyDateTimeType.Time3)
                strDataTime = Hour + ":" + Minute;

            //080909
            if (dType == MyDateTimeType.Batch)
                strDataTime = Year.Substring(2, 2) + Month + Day;
            //080925090355-1222
            if (dType == MyDateTimeType.BillNo)
                strDataTime = sDataTime.ToString("yyMMddHHmmss-ffff");
            //200809
            if (dType == MyDateTimeType.YearMonth)
                strDataTime = Year + Month;

            return strDataTime;
        }
        /// <summary>//返回一个与服务器同步时的系统时间
        /// </summary>
        /// <param name="dType">指定一个需要的时间类型</param>
        public static string Format(MyDateTimeType dType)
        {
            // Errors from the database query propagate to the caller.
            DateTime sDataTime = GetServerDateTime();
            return Format(sDataTime, dType);
        }
    }
}
