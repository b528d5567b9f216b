/*
 * Passes a grid and its title straight to ThisPublic.Export, adding nothing of its own.
 */
using DevExpress.XtraGrid;
using obriTro.Data;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 表格导出，转到 ThisPublic.Export（含权限与使用检查）
    /// </summary>
    public static class indBllDlCommDevexpress
    {
        public static void ExportControlToExcel(GridControl grid, string strTitle)
        {
            ThisPublic.Export(grid, strTitle);
        }
    }
}
