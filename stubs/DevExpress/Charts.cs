// Stand-in for DevExpress (DevExpress.XtraCharts, .Designer): ChartControl draws its series as side-by-side bars (value labels, legend) with GDI+.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }
    public enum FillMode { Empty, Solid, Gradient, Hatch }

    public class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        internal string ToText(double v)
        {
            switch (Format)
            {
                case NumericFormat.Currency: return v.ToString("C2");
                case NumericFormat.Percent: return v.ToString("P2");
                case NumericFormat.FixedPoint: return v.ToString("F2");
                case NumericFormat.Number: return v.ToString("N2");
                case NumericFormat.Scientific: return v.ToString("E2");
                default: return v.ToString("G");
            }
        }
    }
    public class PointOptions : ChartElement { public NumericOptions ValueNumericOptions { get; } = new NumericOptions(); }
    public class Shadow { public bool Visible { get; set; } }
    public class FillStyle2D { public FillMode FillMode { get; set; } = FillMode.Solid; }
    /// <summary>
    /// LineVisible is stored but Draw never draws a line from a label to its bar, unlike
    /// DevExpress, where it shows the label's connector line.
    /// </summary>
    public class SeriesLabelBase : ChartElement { public bool LineVisible { get; set; } }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; } = Color.Empty;
        public Shadow Shadow { get; } = new Shadow();
        public FillStyle2D FillStyle { get; } = new FillStyle2D();
    }
    public class SideBySideBarSeriesView : SeriesViewBase { }

    public class SeriesBase : ChartElement { public SeriesLabelBase Label { get; set; } }
    public class Series : SeriesBase
    {
        internal ChartControl Owner;
        bool visible = true;
        public string Name { get; set; } = "";
        public bool Visible { get => visible; set { visible = value; Owner?.Invalidate(); } }
        public PointOptions PointOptions { get; set; } = new PointOptions();
        public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        /// <summary>(argument, value) pairs read from the data source's ArgumentDataMember and first value member.</summary>
        internal List<KeyValuePair<string, double>> GetPoints(object source)
        {
            var res = new List<KeyValuePair<string, double>>();
            string vm = (ValueDataMembersSerializable ?? "").Split(';')[0];
            var list = source == null || vm.Length == 0 ? null : ListBindingHelper.GetList(source) as IList;
            if (list == null) return res;
            var props = ListBindingHelper.GetListItemProperties(list);
            var pa = string.IsNullOrEmpty(ArgumentDataMember) ? null : props.Find(ArgumentDataMember, true);
            var pv = props.Find(vm, true);
            if (pv == null) return res;
            foreach (var item in list)
            {
                object v = pv.GetValue(item); double d = 0;
                if (v != null && !(v is DBNull)) { try { d = Convert.ToDouble(v); } catch (FormatException) { } }
                res.Add(new KeyValuePair<string, double>(Convert.ToString(pa?.GetValue(item)) ?? "", d));
            }
            return res;
        }
    }
    public class SeriesCollection : Collection<Series>
    {
        readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, Series item) { item.Owner = owner; base.InsertItem(index, item); owner.Invalidate(); }
    }

    public class ScrollingRange { public bool SideMarginsEnabled { get; set; } }
    /// <summary>
    /// These side-margin flags are only stored: Draw always spans zero and the data values and
    /// never reads them, unlike DevExpress, where they add or remove space at the axis ends.
    /// </summary>
    public class AxisRange
    {
        public ScrollingRange ScrollingRange { get; } = new ScrollingRange();
        public bool SideMarginsEnabled { get; set; }
    }
    public class Axis
    {
        public AxisRange Range { get; } = new AxisRange();
        public string VisibleInPanesSerializable { get; set; }
    }
    public class Diagram : ChartElement { }
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70) };
        object dataSource;
        public ChartControl() { Series = new SeriesCollection(this); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true); BackColor = Color.White; }
        public SeriesCollection Series { get; }
        public Series[] SeriesSerializable { set { Series.Clear(); foreach (var s in value) Series.Add(s); } }
        /// <summary>
        /// The template is stored but never used: no series are generated from it, unlike
        /// DevExpress, where series are built from SeriesTemplate when the chart is bound to data
        /// that way.
        /// </summary>
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Diagram Diagram { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; Invalidate(); } }
        public void BeginInit() { }
        public void EndInit() => Invalidate();
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Draw(e.Graphics, ClientRectangle); }
        Color ColorOf(Series s) => s.View.Color.IsEmpty ? palette[Series.IndexOf(s) % palette.Length] : s.View.Color;
        /// <summary>Draws the chart: value axis with grid lines, bars side by side per argument, value labels and a legend.</summary>
        internal void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var bg = new SolidBrush(BackColor)) g.FillRectangle(bg, bounds);
            var font = Font; var series = Series.Where(s => s.Visible).ToList();
            var data = series.Select(s => s.GetPoints(dataSource)).ToList();
            var args = data.SelectMany(p => p.Select(x => x.Key)).Distinct().ToList();
            float legendW = series.Count == 0 ? 0 : series.Max(s => g.MeasureString(s.Name, font).Width) + 30;
            var plot = new RectangleF(bounds.Left + 60, bounds.Top + 18, Math.Max(10, bounds.Width - 80 - legendW), Math.Max(10, bounds.Height - 50));
            var all = data.SelectMany(p => p.Select(x => x.Value)).DefaultIfEmpty(0).ToList();
            double max = all.Max(), min = Math.Min(0, all.Min());
            if (max <= min) max = min + 1;
            double raw = (max - min) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), n = raw / mag;
            double step = (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
            max = Math.Ceiling(max / step) * step; min = Math.Floor(min / step) * step;
            Func<double, float> Y = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
            for (double v = min; v <= max + step / 2; v += step)
            {
                g.DrawLine(Pens.Gainsboro, plot.Left, Y(v), plot.Right, Y(v));
                var s = v.ToString("G"); var sz = g.MeasureString(s, font); g.DrawString(s, font, Brushes.DimGray, plot.Left - sz.Width - 4, Y(v) - sz.Height / 2);
            }
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom); g.DrawLine(Pens.Gray, plot.Left, Y(0), plot.Right, Y(0));
            if (args.Count == 0) return;
            float slot = plot.Width / args.Count, bw = slot * 0.7f / series.Count;
            for (int i = 0; i < args.Count; i++) { var sz = g.MeasureString(args[i], font); g.DrawString(args[i], font, Brushes.DimGray, plot.Left + slot * i + (slot - sz.Width) / 2, plot.Bottom + 4); }
            // Every visible series is drawn as side-by-side bars, whatever its View holds, unlike
            // DevExpress, which draws each series by its view type, such as lines, areas or pies.
            for (int si = 0; si < series.Count; si++)
            {
                var s = series[si]; var color = ColorOf(s);
                foreach (var p in data[si])
                {
                    float x = plot.Left + slot * args.IndexOf(p.Key) + slot * 0.15f + bw * si;
                    var r = RectangleF.FromLTRB(x, Math.Min(Y(p.Value), Y(0)), x + bw - 2, Math.Max(Y(p.Value), Y(0)));
                    if (s.View.Shadow.Visible) using (var sb = new SolidBrush(Color.FromArgb(60, 0, 0, 0))) g.FillRectangle(sb, r.X + 3, r.Y + 3, r.Width, r.Height);
                    using (Brush b = s.View.FillStyle.FillMode == FillMode.Hatch ? (Brush)new HatchBrush(HatchStyle.ForwardDiagonal, color, Color.White) : new SolidBrush(color)) g.FillRectangle(b, r);
                    g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                    string label = s.PointOptions.ValueNumericOptions.ToText(p.Value); var lsz = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.Black, r.X + (r.Width - lsz.Width) / 2, r.Y - lsz.Height - 2);
                }
            }
            float ly = plot.Top, lx = plot.Right + 12;
            foreach (var s in series)
            {
                using (var b = new SolidBrush(ColorOf(s))) g.FillRectangle(b, lx, ly + 3, 12, 10);
                g.DrawString(s.Name, font, Brushes.Black, lx + 16, ly); ly += font.Height + 4;
            }
        }
        /// <summary>Writes the series' points to an Excel workbook (argument, one column per series).</summary>
        public void ExportToXls(string path)
        {
            var series = Series.ToList(); var data = series.Select(s => s.GetPoints(dataSource)).ToList();
            var args = data.SelectMany(p => p.Select(x => x.Key)).Distinct().ToList();
            var rows = new List<object[]> { new object[] { "" }.Concat(series.Select(s => s.Name)).ToArray() };
            foreach (var a in args) rows.Add(new object[] { a }.Concat(data.Select(p => p.Where(x => x.Key == a).Select(x => (object)x.Value).FirstOrDefault() ?? "")).ToArray());
            DevExpress.Utils.XlsWriter.Write(path, rows);
        }
        /// <summary>
        /// Shows the standard WinForms PrintPreviewDialog with the chart drawn at most three
        /// quarters as high as the margin width, unlike DevExpress, which opens the preview of its
        /// own printing library.
        /// </summary>
        public void ShowPrintPreview()
        {
            using (var d = new PrintDocument { DocumentName = Name })
            using (var p = new PrintPreviewDialog { Document = d, Width = 900, Height = 700 })
            {
                d.PrintPage += (s, e) => { var m = e.MarginBounds; Draw(e.Graphics, new Rectangle(m.Left, m.Top, m.Width, Math.Min(m.Height, m.Width * 3 / 4))); };
                p.ShowDialog(FindForm());
            }
        }
    }
}

namespace DevExpress.XtraCharts.Designer
{
    /// <summary>Present so that the namespace resolves.</summary>
    public static class ChartDesigner { }
}
