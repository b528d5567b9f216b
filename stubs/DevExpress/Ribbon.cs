// Stand-in for DevExpress (DevExpress.XtraBars.Ribbon): the ribbon is drawn as a TabControl of ToolStrips (one tab per page, groups separated).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Builds the ribbon from plain WinForms parts. Adding a page or group, or changing a group's
    /// item links, calls RibbonControl.Rebuild, which redraws every page as a tab holding one
    /// flow-wrapped ToolStrip and then resizes the control to fit. Rebuild waits while inside
    /// BeginInit/EndInit or before the handle exists.
    /// </summary>
    public class RibbonPage : Component
    {
        internal RibbonControl Owner;
        public RibbonPage(string text) { Text = text ?? ""; Groups = new RibbonPageGroupCollection(this); }
        internal readonly string Text;
        public RibbonPageGroupCollection Groups { get; }
    }
    public class RibbonPageGroup : Component
    {
        internal RibbonPage Page;
        /// <summary>
        /// The text argument is dropped, so groups show no caption here, while DevExpress draws the
        /// caption under the group's items.
        /// </summary>
        public RibbonPageGroup(string text) { ItemLinks.Changed = () => Page?.Owner?.Rebuild(); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl owner;
        internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, RibbonPage item) { item.Owner = owner; base.InsertItem(index, item); owner.Rebuild(); }
    }
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = page; base.InsertItem(index, item); page.Owner?.Rebuild(); }
    }

    /// <summary>Ribbon shown as a TabControl: each page a tab holding a ToolStrip of large buttons, its groups split by separators.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        bool init, dirty = true;
        public RibbonControl() { Pages = new RibbonPageCollection(this); Dock = DockStyle.Top; Height = 100; Controls.Add(tabs); }
        public RibbonPageCollection Pages { get; }
        public Collection<BarItem> Items { get; } = new Collection<BarItem>();
        public RibbonStatusBar StatusBar { get; set; }
        public void BeginInit() { init = true; }
        public void EndInit() { init = false; Rebuild(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (dirty) Rebuild(); }
        internal void Rebuild()
        {
            dirty = true;
            if (init || !IsHandleCreated) return;
            dirty = false;
            int selected = tabs.SelectedIndex;
            tabs.SuspendLayout();
            var old = tabs.TabPages.Cast<TabPage>().ToArray();
            tabs.TabPages.Clear();
            foreach (var tp in old) tp.Dispose();
            foreach (var page in Pages)
            {
                var tp = new TabPage(page.Text) { Padding = Padding.Empty, UseVisualStyleBackColor = true };
                // Items that do not fit wrap to a new row: Mono draws overflowed items over the first ones.
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32), AutoSize = false, LayoutStyle = ToolStripLayoutStyle.Flow, CanOverflow = false };
                foreach (var g in page.Groups)
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    g.ItemLinks.Render(strip.Items, true, false);
                }
                tp.Controls.Add(strip);
                tabs.TabPages.Add(tp);
            }
            tabs.ResumeLayout();
            if (selected >= 0 && selected < tabs.TabCount) tabs.SelectedIndex = selected;
            FitHeight();
        }
        /// <summary>Sizes the ribbon to the header row and the most rows a page's items wrap to.</summary>
        void FitHeight()
        {
            int width = ClientSize.Width - 16, stripHeight = 30;
            foreach (var strip in tabs.TabPages.Cast<TabPage>().SelectMany(tp => tp.Controls.OfType<ToolStrip>()))
            {
                int x = 0, row = 0, rows = 0;
                foreach (ToolStripItem item in strip.Items)
                {
                    var size = item.GetPreferredSize(Size.Empty) + item.Margin.Size;
                    if (x > 0 && x + size.Width > width) { rows += row; x = 0; row = 0; }
                    x += size.Width; row = Math.Max(row, size.Height);
                }
                stripHeight = Math.Max(stripHeight, rows + row + 6);
            }
            // Mono's TabControl reports an empty ItemSize: take the header row from the font then.
            int height = Math.Max(tabs.ItemSize.Height, tabs.Font.Height + 10) + stripHeight + 8;
            if (Height != height) Height = height;
        }
        int fittedWidth;
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Width != fittedWidth) { fittedWidth = Width; FitHeight(); } }
    }

    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; Controls.Add(strip); ItemLinks.Changed = Rebuild; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        void Rebuild() { strip.Items.Clear(); ItemLinks.Render(strip.Items, false, false); Height = Math.Max(22, strip.PreferredSize.Height); }
    }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>The ribbon's application menu (declared by the main form, not shown).</summary>
    public class ApplicationMenu : Component { }
}
