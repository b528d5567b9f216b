/*
 * Prints a chart through the control's own print preview, and exports it to an .xls file through
 * the shared save dialog in DevFunc.
 */
using DevExpress.XtraCharts;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 图表的打印与导出
    /// </summary>
    public static class DevChart
    {
        public static void Print(ChartControl chart)
        {
            chart.ShowPrintPreview();
        }

        /// <summary>
        /// 把图表导出为 Excel 文件（由用户选择保存位置）
        /// </summary>
        public static void ExportExcel2(ChartControl chart, string strTitle)
        {
            // Passing ExportToXls as the writer gives charts the same dialog, file name and OK
            // sound as grids.
            DevFunc.ExportExcel2(strTitle, chart.ExportToXls);
        }
    }
}
