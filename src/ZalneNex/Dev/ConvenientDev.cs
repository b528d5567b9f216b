/*
 * Static shortcuts that forward grid setup, member lookup binding, date-range SQL and error
 * display to DevFunc, DevGridLookUpEditListInstance, DevDateEdit and PublicFunc. It also has one
 * helper that restores a grid's focused and top row after reloading.
 */
using System;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Dev.TempInstance;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 常用界面操作，转到 DevFunc / DevDateEdit / PublicFunc
    /// </summary>
    public static class ConvenientDev
    {
        public static void gridViewSetting(GridView view)
        {
            DevFunc.InitGrid(view);
        }

        /// <summary>
        /// 会员下拉表格
        /// </summary>
        public static void bindMemberLookUpEdit(GridLookUpEdit edit)
        {
            DevGridLookUpEditListInstance.MemberQuery(edit);
        }

        public static string GetDateRangeCondition(DateEdit editBegin, DateEdit editEnd)
        {
            // Runs from midnight of the start day to the last second of the end day.
            return DevDateEdit.FormatBetweenDate(editBegin, editEnd);
        }

        /// <summary>
        /// 重新载入数据后回到原来的焦点行和首行
        /// </summary>
        public static void RestoreGridViewPosition(GridView view, int nFocusRow, int nTopRow)
        {
            // Focus is set first because moving focus may scroll the view; setting TopRowIndex
            // afterwards puts the scroll position back.
            view.FocusedRowHandle = nFocusRow;
            view.TopRowIndex = nTopRow;
        }

        public static void ExceptionDeal(Exception ex, MethodBase method, string strInfo)
        {
            // strInfo becomes the single argument shown after the method name.
            PublicFunc.ShowExceptionErr(ex, method, strInfo);
        }
    }
}
