/*
 * Setup helpers for report forms: maximizing the window, grid and date-edit formatting, choosing
 * the first combo item, and reporting exceptions through PublicFunc.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Dev;

namespace ZalneNex.Ui
{
    /// <summary>
    /// 报表窗体的界面设置
    /// </summary>
    public static class UiHelper
    {
        /// <summary>
        /// 报表窗体最大化显示
        /// </summary>
        public static void SetFormSize(Form form)
        {
            form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 表格的统一外观（同 DevFunc.InitGrid）
        /// </summary>
        public static void iUpdateGridViewColPatternColStuts(GridView view)
        {
            DevFunc.InitGrid(view);
        }

        /// <summary>
        /// 条件下拉框默认选中第一项
        /// </summary>
        public static void SetFormCommParm(ComboBoxEdit combo)
        {
            // An empty list is left without a selection, because index 0 would be out of range.
            if (combo.Properties.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        public static void ProcWithException(Exception ex, object sender, string strInfo)
        {
            // StackFrame(1) is the method that called ProcWithException, so the report names that
            // caller instead of this helper.
            PublicFunc.ShowExceptionErr(ex, new StackFrame(1).GetMethod(), strInfo);
        }

        /// <summary>
        /// 日期编辑框只显示日期
        /// </summary>
        public static void InitDateEdit(DateEdit edit)
        {
            edit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            edit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            edit.Properties.EditFormat.FormatType = FormatType.DateTime;
            edit.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            // The mask limits typing to the same year-month-day pattern that the display and edit
            // formats use, so a time part is neither shown nor entered.
            edit.Properties.Mask.EditMask = "yyyy-MM-dd";
        }
    }
}
