/*
 * Sets up DateEdit controls to show and edit to the second, and builds SQL between fragments from
 * dates or edits. Each fragment has a leading and trailing space and quoted bounds, ready to
 * follow a column name. Day ranges run from midnight of the first day to the last second of the
 * last day; the other forms use the values as given.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 日期编辑框与日期范围（SQL 的 between 条件）
    /// </summary>
    public static class DevDateEdit
    {
        public const string DateFormatLong = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 编辑框设为当前时间，显示到秒
        /// </summary>
        public static void InitDateTime(DateEdit edit)
        {
            edit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            edit.Properties.DisplayFormat.FormatString = DateFormatLong;
            edit.Properties.EditFormat.FormatType = FormatType.DateTime;
            edit.Properties.EditFormat.FormatString = DateFormatLong;
            // The mask uses the display pattern, so typed values follow the same format.
            edit.Properties.Mask.EditMask = DateFormatLong;
            edit.DateTime = DateTime.Now;
        }

        /// <summary>
        /// 两个编辑框的日期（不含时间）
        /// </summary>
        public static void GetBetweenDate(out DateTime dtBegin, out DateTime dtEnd, DateEdit editBegin, DateEdit editEnd)
        {
            // Both times are dropped, so the end is midnight at the start of its day.
            dtBegin = editBegin.DateTime.Date;
            dtEnd = editEnd.DateTime.Date;
        }

        /// <summary>
        /// 从开始日期零点到结束日期最后一秒
        /// </summary>
        public static string FormatBetweenDate(DateTime dtBegin, DateTime dtEnd)
        {
            // For example, a start of 08:30 on day d1 and any end time on day d2 give " between
            // 'd1 00:00:00' and 'd2 23:59:59' ". An end earlier than the start matches nothing.
            return Between(dtBegin.Date, dtEnd.Date.AddDays(1).AddSeconds(-1));
        }

        public static string FormatBetweenDate(DateEdit editBegin, DateEdit editEnd)
        {
            return FormatBetweenDate(editBegin.DateTime, editEnd.DateTime);
        }

        /// <summary>
        /// 只比较日期部分（字段存为 yyyy-MM-dd）
        /// </summary>
        public static string FormatBetweenDate2(DateTime dtBegin, DateTime dtEnd)
        {
            // Both ends are inclusive and any time part is dropped.
            return string.Format(" between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}' ", dtBegin, dtEnd);
        }

        public static string FormatBetweenDate3(DateEdit editBegin, DateEdit editEnd)
        {
            // Gives the same result as the DateEdit overload of FormatBetweenDate.
            return FormatBetweenDate(editBegin.DateTime, editEnd.DateTime);
        }

        /// <summary>
        /// 按编辑框中的完整时间
        /// </summary>
        public static string FormatBetweenDateTime(DateEdit editBegin, DateEdit editEnd)
        {
            return Between(editBegin.DateTime, editEnd.DateTime);
        }

        private static string Between(DateTime dtBegin, DateTime dtEnd)
        {
            // Fixed-width fields let SQLite compare these strings against stored text in time
            // order.
            return string.Format(" between '{0}' and '{1}' ", dtBegin.ToString(DateFormatLong), dtEnd.ToString(DateFormatLong));
        }
    }
}
