namespace Stone.Common
{
    /// <summary>
    /// 时间格式类型，见 MyDateTime.Format
    /// </summary>
    public enum MyDateTimeType
    {
        /// <summary>2008-07-02 09:03:55</summary>
        DateTime,
        /// <summary>07.02.2008 09.03</summary>
        DateTime2,
        /// <summary>2008-07-02 09:03:55</summary>
        DateTime3,
        /// <summary>2008-07-02</summary>
        Date,
        /// <summary>080702</summary>
        Date1,
        /// <summary>07.02.2008</summary>
        Date2,
        /// <summary>08/07/02</summary>
        Date3,
        /// <summary>09:03:55</summary>
        Time,
        /// <summary>09-03-55</summary>
        Time1,
        /// <summary>0903</summary>
        Time2,
        /// <summary>09:03</summary>
        Time3,
        /// <summary>080702</summary>
        Batch,
        /// <summary>080702090355-0070</summary>
        BillNo,
        /// <summary>200807</summary>
        YearMonth
    }
}
