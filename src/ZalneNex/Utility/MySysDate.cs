/*
 * Gives the local machine's current date with the time set to midnight.
 */
using System;

namespace ZalneNex.Utility
{
    /// <summary>
    /// 系统日期
    /// </summary>
    public static class MySysDate
    {
        public static DateTime Today
        {
            get { return DateTime.Today; }
        }
    }
}
