// Stand-in for DevExpress (DevExpress.XtraPrinting, .XtraPrintingLinks, .XtraTreeList): prints a grid's rows with page header and footer texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Prints a grid's visible rows as a table in a WinForms print preview, with left, centre and
    /// right header and footer texts; PrintingSystem here is an empty component, unlike DevExpress,
    /// where it is the engine that builds, previews and exports documents.
    /// </summary>
    public class PrintingSystem : Component { }
    public class PageArea
    {
        /// <summary>Left, centre and right texts; "[Page # of Pages #]" is replaced when printing.</summary>
        public List<string> Content { get; } = new List<string>();
    }
    public class PageHeaderFooter
    {
        public PageArea Header { get; } = new PageArea();
        public PageArea Footer { get; } = new PageArea();
    }

    /// <summary>Prints its Component (a grid's visible rows as a table) with the header and footer texts.</summary>
    public class PrintableComponentLink : Component
    {
        List<string[]> rows; int next, page, pages;
        /// <summary>
        /// The PrintingSystem argument is ignored here, while a DevExpress link is bound to the
        /// printing system it is given.
        /// </summary>
        public PrintableComponentLink(PrintingSystem ps) { }
        public object Component { get; set; }
        public object PageHeaderFooter { get; } = new PageHeaderFooter();
        public void CreateDocument() { rows = (Component as XtraGrid.GridControl)?.MainView is XtraGrid.Views.Base.ColumnView v ? v.Table(true) : new List<string[]> { new string[0] }; }
        int RowsPerPage(RectangleF body, float lh) => Math.Max(1, (int)((body.Height - lh) / lh));
        void PrintPage(object sender, PrintPageEventArgs e)
        {
            var g = e.Graphics; var m = e.MarginBounds; var font = Control.DefaultFont; float lh = font.GetHeight(g) + 4;
            var hf = (PageHeaderFooter)PageHeaderFooter;
            var body = new RectangleF(m.Left, m.Top + lh * 1.5f, m.Width, m.Height - lh * 3);
            if (pages == 0) pages = Math.Max(1, (int)Math.Ceiling((rows.Count - 1) / (double)RowsPerPage(body, lh)));
            page++;
            using (var bold = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold)) Area(g, hf.Header, new RectangleF(m.Left, m.Top, m.Width, lh), bold);
            Area(g, hf.Footer, new RectangleF(m.Left, m.Bottom - lh, m.Width, lh), font);
            int cols = rows[0].Length;
            if (cols == 0) { e.HasMorePages = false; return; }
            float w = body.Width / cols, y = body.Top;
            var fmt = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            Action<string[], bool> line = (r, bold) =>
            {
                using (var f = new Font(font, bold ? FontStyle.Bold : FontStyle.Regular))
                    for (int i = 0; i < cols; i++) { g.DrawRectangle(Pens.Gray, body.Left + i * w, y, w, lh); g.DrawString(r[i], f, Brushes.Black, new RectangleF(body.Left + i * w + 2, y + 2, w - 4, lh - 2), fmt); }
                y += lh;
            };
            line(rows[0], true);
            int n = RowsPerPage(body, lh);
            for (int k = 0; k < n && next < rows.Count; k++) line(rows[next++], false);
            e.HasMorePages = next < rows.Count;
        }
        void Area(Graphics g, PageArea a, RectangleF r, Font font)
        {
            var aligns = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < a.Content.Count && i < 3; i++)
                g.DrawString((a.Content[i] ?? "").Replace("[Page # of Pages #]", page + " / " + pages), font, Brushes.Black, r, new StringFormat { Alignment = aligns[i], LineAlignment = StringAlignment.Center });
        }
        public void ShowPreview()
        {
            if (rows == null) CreateDocument();
            using (var d = new PrintDocument())
            using (var p = new PrintPreviewDialog { Document = d, Width = 900, Height = 700 })
            {
                d.BeginPrint += (s, e) => { next = 1; page = 0; pages = 0; };
                d.PrintPage += PrintPage;
                p.ShowDialog(Form.ActiveForm);
            }
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class CompositeLink { }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class TreeList { }
}
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class TreeListColumn { }
}
