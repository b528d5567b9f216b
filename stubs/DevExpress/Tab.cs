// Stand-in for DevExpress (DevExpress.XtraTab, .XtraTabbedMdi): tab control on a WinForms TabControl; MDI children shown as tabs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Hosts XtraTabControl pages in a WinForms TabControl, with each XtraTabPage a panel inside
    /// its own TabPage. It also shows an MDI parent's children as owner-drawn tabs on a strip
    /// docked above the MdiClient. XtraTabbedMdiManager hooks the parent's ControlAdded and
    /// MdiChildActivate events so the selected tab and the active child follow each other. A
    /// syncing flag keeps the manager's own selection changes from activating a child again.
    /// </summary>
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageHeaderAndOnMouseHover, InTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageAndTabControlHeader }

    /// <summary>A page: a panel placed inside a WinForms TabPage.</summary>
    public class XtraTabPage : Panel
    {
        internal readonly TabPage Host = new TabPage { UseVisualStyleBackColor = true };
        public XtraTabPage() { Dock = DockStyle.Fill; Host.Controls.Add(this); }
        public override string Text { get => Host.Text; set { Host.Text = value; base.Text = value; } }
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
    }
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly TabControl tabs;
        internal XtraTabPageCollection(TabControl tabs) { this.tabs = tabs; }
        protected override void InsertItem(int index, XtraTabPage item) { base.InsertItem(index, item); tabs.TabPages.Insert(index, item.Host); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
    }

    public class XtraTabControl : XtraEditors.BaseControl
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(tabs);
            Controls.Add(tabs);
            tabs.Selecting += (s, e) => { var p = TabPages.FirstOrDefault(x => x.Host == e.TabPage); if (p != null && !p.PageEnabled) e.Cancel = true; };
        }
        public XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage { get => TabPages.FirstOrDefault(p => p.Host == tabs.SelectedTab); set { if (value != null) tabs.SelectedTab = value.Host; } }
        public int SelectedTabPageIndex { get => tabs.SelectedIndex; set { if (value >= 0 && value < tabs.TabCount) tabs.SelectedIndex = value; } }
        // A designer's ResumeLayout(false) drops the pending layout, so the docked tabs are laid out when shown.
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    using DevExpress.XtraTab;

    public class XtraMdiTabPage
    {
        internal readonly TabPage Tab = new TabPage();
        Image image;
        internal XtraTabbedMdiManager Owner;
        internal XtraMdiTabPage(Form child) { MdiChild = child; Tab.Text = child.Text; }
        internal Form MdiChild { get; }
        public string Text { get => Tab.Text; set => Tab.Text = value; }
        public Image Image { get => image; set { image = value; Owner.SyncImages(); } }
    }

    /// <summary>Shows each MDI child of MdiParent as a tab (a header strip docked at the top of the MDI area); the child shown is kept maximized.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        Form parent; MdiClient client;
        readonly TabControl strip = new TabControl { Dock = DockStyle.Top, Height = 26, DrawMode = TabDrawMode.OwnerDrawFixed, Padding = new Point(18, 4), Visible = false };
        readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        bool syncing;
        public XtraTabbedMdiManager(IContainer container)
        {
            container?.Add(this);
            strip.ImageList = images;
            strip.SelectedIndexChanged += (s, e) => { var p = strip.SelectedIndex >= 0 ? Pages[strip.SelectedIndex] : null; if (!syncing && p != null) { p.MdiChild.Activate(); p.MdiChild.WindowState = FormWindowState.Maximized; } };
            strip.DrawItem += DrawTab;
            strip.MouseUp += (s, e) =>
            {
                for (int i = 0; i < strip.TabCount; i++)
                    if (strip.GetTabRect(i).Contains(e.Location) && (e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && ShowClose(i) && CloseRect(strip.GetTabRect(i)).Contains(e.Location)))) { Pages[i].MdiChild.Close(); break; }
            };
        }
        public Form MdiParent { get => parent; set { if (parent == value) return; parent = value; Hook(); } }
        public List<XtraMdiTabPage> Pages { get; } = new List<XtraMdiTabPage>();
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { Hook(); }
        void Hook()
        {
            if (parent == null) return;
            parent.ControlAdded -= ParentControlAdded; parent.ControlAdded += ParentControlAdded;
            parent.MdiChildActivate -= ChildActivated; parent.MdiChildActivate += ChildActivated;
            var c = parent.Controls.OfType<MdiClient>().FirstOrDefault();
            if (c != null) Attach(c);
        }
        void ParentControlAdded(object s, ControlEventArgs e) { if (e.Control is MdiClient c) Attach(c); }
        void Attach(MdiClient c)
        {
            if (client == c) return;
            client = c;
            if (strip.Parent != parent) { parent.Controls.Add(strip); strip.BringToFront(); c.BringToFront(); }
            c.ControlAdded += (s, e) => { if (e.Control is Form f) Add(f); };
            foreach (Control f in c.Controls) if (f is Form ff) Add(ff);
        }
        void Add(Form f)
        {
            if (Pages.Any(p => p.MdiChild == f)) return;
            var page = new XtraMdiTabPage(f) { Owner = this };
            Pages.Add(page);
            syncing = true; strip.TabPages.Add(page.Tab); strip.SelectedTab = page.Tab; syncing = false;
            strip.Visible = true;
            f.TextChanged += (s, e) => page.Text = f.Text;
            f.FormClosed += (s, e) => { Pages.Remove(page); strip.TabPages.Remove(page.Tab); strip.Visible = Pages.Count > 0; };
            f.VisibleChanged += (s, e) => { if (f.Visible) f.WindowState = FormWindowState.Maximized; };
        }
        void ChildActivated(object s, EventArgs e)
        {
            var f = parent.ActiveMdiChild; if (f == null) return;
            var p = Pages.FirstOrDefault(x => x.MdiChild == f);
            if (p == null) { Add(f); return; }
            syncing = true; strip.SelectedTab = p.Tab; syncing = false;
        }
        internal void SyncImages()
        {
            images.Images.Clear();
            foreach (var p in Pages) { if (p.Image != null) { images.Images.Add(p.Image); p.Tab.ImageIndex = images.Images.Count - 1; } else p.Tab.ImageIndex = -1; }
        }
        /// <summary>
        /// InTabControlHeader draws no close button here, while DevExpress puts one in the tab
        /// strip's header; for InActiveTabPageHeaderAndOnMouseHover only the active tab gets the
        /// button, as hovering is not tracked.
        /// </summary>
        bool ShowClose(int i) => ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPageHeaders || ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader
            || ((ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageHeader || ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader || ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover) && i == strip.SelectedIndex);
        static Rectangle CloseRect(Rectangle r) => new Rectangle(r.Right - 16, r.Top + (r.Height - 12) / 2, 12, 12);
        void DrawTab(object s, DrawItemEventArgs e)
        {
            var r = strip.GetTabRect(e.Index); var p = Pages[e.Index];
            int x = r.Left + 4;
            if (p.Image != null) { e.Graphics.DrawImage(p.Image, x, r.Top + (r.Height - 16) / 2, 16, 16); x += 18; }
            TextRenderer.DrawText(e.Graphics, p.Text, strip.Font, new Rectangle(x, r.Top, r.Right - x - 16, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            if (ShowClose(e.Index)) TextRenderer.DrawText(e.Graphics, "×", strip.Font, CloseRect(r), SystemColors.ControlDarkDark, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        protected override void Dispose(bool disposing) { if (disposing) { strip.Dispose(); images.Dispose(); } base.Dispose(disposing); }
    }
}
