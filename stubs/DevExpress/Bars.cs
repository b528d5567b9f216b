// Stand-in for DevExpress (DevExpress.XtraBars, .Helpers.Docking, .Alerter): bar items raise ItemClick; bars are drawn as ToolStrips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarStaticItemSize { None, Content, Spring }

    public class ItemClickEventArgs : EventArgs { }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public class ListItemClickEventArgs : EventArgs
    {
        internal ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarShortcut
    {
        internal BarShortcut(Keys key) { Key = key; }
        internal readonly Keys Key;
    }

    /// <summary>A command: its look is copied to every ToolStripItem that shows it.</summary>
    public class BarItem : Component
    {
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        string caption = ""; Image glyph, largeGlyph; bool enabled = true; BarItemVisibility vis;
        public string Caption { get => caption; set { caption = value ?? ""; Sync(); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public Image Glyph { get => glyph; set { glyph = value; Sync(); } }
        public Image LargeGlyph { get => largeGlyph; set { largeGlyph = value; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get => vis; set { vis = value; Sync(); } }
        public SuperToolTip SuperTip { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public XtraEditors.Controls.BorderStyles Border { get; set; }
        public int Width { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => OnClick();
        internal virtual void OnClick() { if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs()); }
        /// <summary>Updates the shown ToolStripItems from the item's properties.</summary>
        internal void Sync()
        {
            Views.RemoveAll(v => v.IsDisposed);
            foreach (var v in Views) Apply(v);
        }
        internal virtual void Apply(ToolStripItem v)
        {
            bool large = v.Tag as string == "large";
            v.Text = caption; v.Enabled = enabled; v.Visible = vis != BarItemVisibility.Never && vis != BarItemVisibility.OnlyInCustomizing;
            var img = large ? largeGlyph ?? glyph : glyph ?? largeGlyph;
            if (img != null) { v.Image = img; v.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit; }
            v.ToolTipText = SuperTip?.ToString() ?? "";
            v.DisplayStyle = img == null || PaintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            if (large) { v.TextImageRelation = TextImageRelation.ImageAboveText; v.ImageAlign = ContentAlignment.MiddleCenter; }
            if (v is ToolStripMenuItem mi && ItemShortcut != null) { try { mi.ShortcutKeys = ItemShortcut.Key; } catch (InvalidEnumArgumentException) { } }
        }
        /// <summary>Creates a ToolStripItem showing this item (large = ribbon style, image above text).</summary>
        internal virtual ToolStripItem CreateView(bool large, bool inMenu)
        {
            ToolStripItem v = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            v.Tag = large ? "large" : null;
            v.Click += (s, e) => OnClick();
            Views.Add(v); Apply(v); return v;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        bool check;
        public bool Checked { get => check; set { if (check == value) return; check = value; Sync(); CheckedChanged?.Invoke(this, new ItemClickEventArgs()); } }
        public event ItemClickEventHandler CheckedChanged;
        internal override void Apply(ToolStripItem v) { base.Apply(v); if (v is ToolStripButton b) b.Checked = check; else if (v is ToolStripMenuItem m) m.Checked = check; }
        internal override void OnClick() { if (!Enabled) return; Checked = !Checked; base.OnClick(); }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        internal override ToolStripItem CreateView(bool large, bool inMenu)
        {
            var v = new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring, TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft };
            if (AutoSize == BarStaticItemSize.None && Width > 0) { v.AutoSize = false; v.Width = Width; }
            v.Click += (s, e) => OnClick();
            Views.Add(v); Apply(v); return v;
        }
    }

    public class StringList : List<string>
    {
        internal Action Changed;
        public new void Add(string s) { base.Add(s); Changed?.Invoke(); }
        public void AddRange(string[] s) { base.AddRange(s); Changed?.Invoke(); }
    }
    /// <summary>Drop-down list of strings; choosing one raises ListItemClick with its index.</summary>
    public class BarListItem : BarItem
    {
        int index = -1;
        public BarListItem() { Strings.Changed = Sync; }
        public StringList Strings { get; } = new StringList();
        public int ItemIndex { get => index; set { index = value; Sync(); } }
        public event ListItemClickEventHandler ListItemClick;
        internal override ToolStripItem CreateView(bool large, bool inMenu)
        {
            ToolStripDropDownItem v = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            v.Tag = large ? "large" : null;
            Views.Add(v); Apply(v); return v;
        }
        internal override void Apply(ToolStripItem v)
        {
            base.Apply(v);
            if (!(v is ToolStripDropDownItem d)) return;
            d.DropDownItems.Clear();
            for (int i = 0; i < Strings.Count; i++)
            {
                int idx = i;
                var mi = new ToolStripMenuItem(Strings[i]) { Checked = i == index };
                mi.Click += (s, e) => { index = idx; Sync(); if (Enabled) ListItemClick?.Invoke(this, new ListItemClickEventArgs(idx)); };
                d.DropDownItems.Add(mi);
            }
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        internal readonly BarItem Item;
        internal bool BeginGroup;
    }
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal Action Changed;
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(); }
        public BarItemLink Add(BarItem item) => Add(item, false);
        internal BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); Add(l); return l; }
        /// <summary>Fills a ToolStrip item collection with views of the links.</summary>
        internal void Render(ToolStripItemCollection into, bool large, bool inMenu)
        {
            foreach (var l in this)
            {
                if (l.BeginGroup && into.Count > 0) into.Add(new ToolStripSeparator());
                into.Add(l.Item.CreateView(large, inMenu));
            }
        }
    }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        internal readonly BarItem Item; internal readonly bool BeginGroup;
    }
    /// <summary>Link list given as LinkPersistInfo; kept in step with the owner's ItemLinks.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); links.Add(item.Item, item.BeginGroup); }
        public void AddRange(LinkPersistInfo[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>
    /// In this stub only DrawDragBorder has an effect, hiding the grip. In DevExpress, UseWholeRow
    /// stretches a bar across its row, MultiLine wraps its links and AllowQuickCustomization shows
    /// the customization button; none of these happen here.
    /// </summary>
    public class BarOptions
    {
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool MultiLine { get; set; }
    }

    /// <summary>A toolbar, main menu or status bar of a BarManager.</summary>
    public class Bar
    {
        ToolStrip strip;
        internal BarManager Manager;
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); ItemLinks.Changed = () => Manager?.Render(); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarOptions OptionsBar { get; } = new BarOptions();
        internal BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        internal ToolStrip Strip => strip;
        internal ToolStrip Build()
        {
            strip?.Dispose();
            bool menu = Manager?.MainMenu == this;
            strip = menu ? new MenuStrip() : Manager?.StatusBar == this ? new StatusStrip() : new ToolStrip { GripStyle = OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden };
            strip.Text = Text;
            ItemLinks.Render(strip.Items, false, menu);
            return strip;
        }
    }
    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, Bar item) { item.Manager = manager; base.InsertItem(index, item); manager.Render(); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) if (!Contains(b)) Add(b); }
    }
    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) if (!Contains(i)) Add(i); }
    }

    /// <summary>Area of the form where bars dock.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; }
        internal void Place(IList<ToolStrip> strips)
        {
            SuspendLayout(); Controls.Clear();
            foreach (var s in strips.Reverse()) { s.Dock = Dock == System.Windows.Forms.DockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top; Controls.Add(s); }
            ResumeLayout(true);
            bool vert = Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right;
            if (vert) Width = strips.Count == 0 ? 0 : strips.Max(s => s.PreferredSize.Width);
            else Height = strips.Sum(s => s.PreferredSize.Height);
        }
    }

    /// <summary>Owns bars and items; shows each bar as a ToolStrip in the form's dock control for its side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        Control form; bool init;
        public BarManager(IContainer container) { container?.Add(this); Bars = new Bars(this); }
        public Bars Bars { get; }
        public BarItems Items { get; } = new BarItems();
        public Helpers.Docking.BarDockControls DockControls { get; } = new Helpers.Docking.BarDockControls();
        public Control Form { get => form; set { form = value; Render(); } }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public void BeginInit() { init = true; }
        public void EndInit() { init = false; Render(); }
        internal void Render()
        {
            if (init || form == null) return;
            foreach (var b in Bars) b.Strip?.Parent?.Controls.Remove(b.Strip);
            foreach (BarDockStyle side in new[] { BarDockStyle.Top, BarDockStyle.Bottom, BarDockStyle.Left, BarDockStyle.Right })
            {
                // Floating (None) and Standalone bars are docked at the top in this stub, unlike
                // DevExpress, which floats them or places them in a standalone dock control.
                var strips = Bars.Where(b => b.DockStyle == side || (side == BarDockStyle.Top && (b.DockStyle == BarDockStyle.None || b.DockStyle == BarDockStyle.Standalone)))
                    .OrderBy(b => b.DockRow).ThenBy(b => b.DockCol).Select(b => b.Build()).ToList();
                var dockStyle = side == BarDockStyle.Top ? DockStyle.Top : side == BarDockStyle.Bottom ? DockStyle.Bottom : side == BarDockStyle.Left ? DockStyle.Left : DockStyle.Right;
                var dock = DockControls.FirstOrDefault(d => d.Dock == dockStyle);
                if (dock != null) dock.Place(strips);
                else foreach (var s in strips) { s.Dock = dockStyle; form.Controls.Add(s); }
            }
        }
    }
}

namespace DevExpress.XtraBars.Helpers.Docking
{
    public class BarDockControls : Collection<BarDockControl>
    {
        public new int Add(BarDockControl item) { base.Add(item); return Count - 1; }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>Present so that the namespace resolves; the program shows no alerts.</summary>
    public class AlertControl : Component { }
}
