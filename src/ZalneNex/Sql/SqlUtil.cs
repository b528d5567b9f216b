using DevExpress.XtraEditors;
using ZalneNex.Dev;

namespace ZalneNex.Sql
{
    /// <summary>
    /// SQL 条件
    /// </summary>
    public static class SqlUtil
    {
        /// <summary>
        /// 两个日期编辑框之间的 between 条件（同 DevDateEdit.FormatBetweenDate）
        /// </summary>
        public static string GetDateBetweenSql(DateEdit editBegin, DateEdit editEnd)
        {
            return DevDateEdit.FormatBetweenDate(editBegin, editEnd);
        }
    }
}
