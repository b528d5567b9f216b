// Stand-in for DevExpress (DevExpress.XtraGrid, .Columns, .Repository, .Drawing, .Views.Layout, .Views.Tile): grid columns, summaries and collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Columns report each change to a shown setting to their view through internal callbacks, and
    /// the collection passes every added or removed column to that view, which sets or clears the
    /// column's back-reference. Summary items reach their data only through that view, so the
    /// summary of a column that belongs to no view yields null.
    /// </summary>
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        internal Action Changed;
        bool allowEdit = true, fixedWidth;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(); } }
        public bool FixedWidth { get => fixedWidth; set { fixedWidth = value; Changed?.Invoke(); } }
    }

    public class GridColumn : Component
    {
        internal Action<GridColumn> Changed;
        void Fire() => Changed?.Invoke(this);
        string caption = "", fieldName = "", name = ""; bool visible; int visibleIndex = -1, width = 75; FixedStyle fixedStyle;
        RepositoryItem columnEdit;
        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => Fire(); AppearanceHeader.Changed += (s, e) => Fire();
            OptionsColumn.Changed = Fire;
            SummaryItem = new GridColumnSummaryItem { Column = this };
        }
        public string Caption { get => caption; set { caption = value ?? ""; Fire(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Fire(); } }
        public string Name { get => name; set => name = value ?? ""; }
        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; if (!value) visibleIndex = -1; else if (visibleIndex < 0) visibleIndex = View != null ? View.NextVisibleIndex() : 0; Fire(); }
        }
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; visible = value >= 0; Fire(); }
        }
        public int Width { get => width; set { width = value; Fire(); } }
        public FixedStyle Fixed { get => fixedStyle; set { fixedStyle = value; Fire(); } }
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Fire(); } }
        public GridColumnSummaryItem SummaryItem { get; }
        internal ColumnView View;
        internal string GetTextCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
        /// <summary>Grid-side handle: the WinForms column showing this column.</summary>
        internal System.Windows.Forms.DataGridViewColumn DgvColumn;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public int Count => list.Count;
        public GridColumn this[int index] => list[index];
        /// <summary>By FieldName, as DevExpress does (then by Name).</summary>
        public GridColumn this[string fieldName] => list.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) ?? ColumnByName(fieldName);
        public GridColumn ColumnByName(string name) => list.Find(c => c.Name == name || (c.Site != null && c.Site.Name == name));
        public void Add(GridColumn c) { if (c == null || list.Contains(c)) return; list.Add(c); view.OnColumnAdded(c); }
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) Add(c); }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void Remove(GridColumn c) { if (list.Remove(c)) view.OnColumnRemoved(c); }
        public void Clear() { foreach (var c in list.ToArray()) Remove(c); }
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Columns;

    public class GridSummaryItem
    {
        SummaryItemType type = SummaryItemType.None; string fieldName = "", format = "";
        public SummaryItemType SummaryType { get => type; set { type = value; Column?.View?.InvalidateFooter(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Column?.View?.InvalidateFooter(); } }
        public string DisplayFormat { get => format; set { format = value ?? ""; Column?.View?.InvalidateFooter(); } }
        internal GridColumn Column;
        internal string EffectiveFieldName => string.IsNullOrEmpty(fieldName) ? Column?.FieldName ?? "" : fieldName;
        /// <summary>Computed over the view's rows each time it is read.</summary>
        public object SummaryValue => Column?.View?.CalcSummary(this);
        internal string GetDisplayText(object value)
        {
            if (type == SummaryItemType.None) return "";
            if (string.IsNullOrEmpty(format)) return type == SummaryItemType.Count ? Convert.ToString(value) : value is decimal d ? d.ToString("0.##") : Convert.ToString(value);
            try { return string.Format(format, value); }
            catch (FormatException) { return value is decimal d && d == decimal.Truncate(d) ? string.Format(format, (long)d) : Convert.ToString(value); } // sums are decimal; an integer format takes a whole sum
        }
    }
    public class GridColumnSummaryItem : GridSummaryItem { }
}

namespace DevExpress.XtraGrid.Repository
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class GridViewDrawArgs { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class LayoutView { }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class TileView { }
}
