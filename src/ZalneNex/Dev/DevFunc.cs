/*
 * Helpers for DevExpress editors and grids. They validate and round editor input with message
 * boxes, give grids a common look, and focus a row by value or position. They also read the
 * focused row and column totals, check the return permission, and export to Excel through a save
 * dialog. Messages and sounds go through PublicFunc, and rounding and parsing go through DlMath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex.Utility;

namespace ZalneNex.Dev
{
    /// <summary>
    /// DevExpress 编辑框与表格的常用操作
    /// </summary>
    public static class DevFunc
    {
        /// <summary>
        /// SelectGridRow 的行号计数方向
        /// </summary>
        public enum SelectType
        {
            First,
            Last
        }

        /// <summary>
        /// 只读内容的前景色
        /// </summary>
        public static Color ReadOnlyForecolor
        {
            get { return SystemColors.GrayText; }
        }

        /// <summary>
        /// 编辑框为空时提示并返回 true
        /// </summary>
        public static bool TextEditMsgEmpty(TextEdit edit, string strMsg)
        {
            // Whitespace-only text counts as empty; for example, "  " shows the message and
            // returns true.
            if (edit.Text.Trim().Length > 0)
            {
                return false;
            }
            TextEditMsgError(edit, strMsg);
            return true;
        }

        /// <summary>
        /// 提示错误，并把焦点放回编辑框、选中其内容
        /// </summary>
        public static void TextEditMsgError(TextEdit edit, string strMsg)
        {
            PublicFunc.MsgError(strMsg);
            // Focusing and then selecting everything lets the user retype at once.
            edit.Focus();
            edit.SelectAll();
        }

        /// <summary>
        /// 把计算框的值舍入到 nDecimals 位小数。值已是舍入后的值时返回 true；
        /// 否则写回舍入后的值（会再次引发值改变事件）并返回 false
        /// </summary>
        public static bool Round(CalcEdit edit, int nDecimals = 2)
        {
            decimal value = edit.Value;
            decimal rounded = DlMath.Round(value, nDecimals);
            // For example, 3.456 to 2 places differs from its rounded value, so it is written back
            // and false is returned. Inside a value-changed handler that write fires the handler
            // again, and the second call finds an equal value and returns true.
            if (rounded == value)
            {
                return true;
            }
            edit.Value = rounded;
            return false;
        }

        /// <summary>
        /// 表格的统一外观
        /// </summary>
        public static void InitGrid(GridView view)
        {
            // Hides the group panel, shades alternate rows, and highlights the whole focused row
            // instead of one cell.
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.EnableAppearanceEvenRow = true;
            view.OptionsSelection.EnableAppearanceFocusedCell = false;
        }

        /// <summary>
        /// 定位到字段值为 strValue 的第一行
        /// </summary>
        public static void SelectGridRow(GridView view, string strField, string strValue)
        {
            for (int i = 0; i < view.RowCount; i++)
            {
                // Values are compared as text, so 5 matches "5", and null or DBNull cells match
                // "". No match leaves the focus unchanged.
                if (Convert.ToString(view.GetRowCellValue(i, strField)) == strValue)
                {
                    FocusRow(view, i);
                    return;
                }
            }
        }

        /// <summary>
        /// 定位到从首行（或末行）数起的第 nIndex 行
        /// </summary>
        public static void SelectGridRow(GridView view, int nIndex, int nSelectType)
        {
            // Any value other than Last counts from the top. For example, with 10 rows, Last and
            // nIndex 0 give row 9, while nIndex 10 gives -1 and nothing happens.
            int nRow = nSelectType == (int)SelectType.Last ? view.RowCount - 1 - nIndex : nIndex;
            if (nRow >= 0 && nRow < view.RowCount)
            {
                FocusRow(view, nRow);
            }
        }

        private static void FocusRow(GridView view, int nRow)
        {
            // Clearing first leaves only the target row selected in multi-select grids.
            view.ClearSelection();
            view.FocusedRowHandle = nRow;
            view.SelectRow(nRow);
        }

        public static DataRow GetCurrentDataRow(GridView view)
        {
            // Returns null when no row is focused or the focused row isn't backed by a DataRow.
            return view.GetFocusedDataRow();
        }

        /// <summary>
        /// 列的合计值（整数）；没有合计或不是整数时为 -1
        /// </summary>
        public static int ColumnEditToInt(GridColumn column)
        {
            // A real total of -1 can't be told apart from the fallback.
            return DlMath.TryParse<int>(column.SummaryItem.SummaryValue, -1);
        }

        /// <summary>
        /// 单据的退货权限：当前用户须有“商品销售_退货”权限（没有时提示）
        /// </summary>
        public static bool CheckReceiptPower(object posId, List<long> quirks)
        {
            return DataUser.HasPowerWithMsg(PowerType.商品销售_退货);
        }

        /// <summary>
        /// 把表格导出为 Excel 文件（由用户选择保存位置）
        /// </summary>
        public static void ExportExcel2(GridControl grid, string strTitle)
        {
            ExportExcel2(strTitle, grid.ExportToXls);
        }

        /// <summary>
        /// 选择保存位置后由 export 写出 Excel 文件
        /// </summary>
        internal static void ExportExcel2(string strTitle, Action<string> export)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Excel (*.xls)|*.xls";
                dlg.FileName = strTitle + ".xls";
                // A cancelled dialog writes nothing and plays no sound.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The sound plays only after export returns; an exception from export skips it and
                // reaches the caller.
                export(dlg.FileName);
                PublicFunc.PlayOKSound();
            }
        }
    }
}
