/*
 * Builds and shows a print preview of a grid, with the title in the page header and the caller's
 * text and a page counter in the footer.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 表格打印（带标题和页脚的打印预览）
    /// </summary>
    public static class DevPrint
    {
        public static void Print(GridControl grid, string strTitle, string strFooter)
        {
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = grid;
            PageHeaderFooter headerFooter = (PageHeaderFooter)link.PageHeaderFooter;
            // The three strings fill the left, centre and right header cells, so the title is
            // centred.
            headerFooter.Header.Content.AddRange(new string[] { "", strTitle, "" });
            // The caller's text goes on the left and the page counter on the right; [Page # of
            // Pages #] is filled in for each page.
            headerFooter.Footer.Content.AddRange(new string[] { strFooter, "", "[Page # of Pages #]" });
            // The pages must be built before the preview can show them.
            link.CreateDocument();
            link.ShowPreview();
        }
    }
}
