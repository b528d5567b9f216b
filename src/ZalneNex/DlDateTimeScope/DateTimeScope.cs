using System;

namespace ZalneNex.DlDateTimeScope
{
    /// <summary>
    /// 日期范围
    /// </summary>
    public static class DateTimeScope
    {
        /// <summary>
        /// 最小日期（空日期的替代值）
        /// </summary>
        public static readonly DateTime LowerDt = DateTime.MinValue;
    }
}
