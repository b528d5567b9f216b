// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base): row/column views over a data source; a GridControl shows the main view in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view reads and writes its rows through the grid's data source, with row handles equal to
    /// list positions. It mirrors focus, selection and edits onto the WinForms DataGridView only
    /// while it is the grid's main view. Changes to columns and option objects reach it through
    /// callbacks that those objects hold. Summaries are recomputed on every read, and layout files
    /// keep only each column's visibility, order and width.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CustomDrawEventArgs : EventArgs
    {
        internal CustomDrawEventArgs(AppearanceObject appearance) { Appearance = appearance; }
        public AppearanceObject Appearance { get; }
    }
    /// <summary>Cell drawing: the handler sets colours and font in Appearance.</summary>
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal RowCellCustomDrawEventArgs(AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue) : base(appearance)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        bool multi;
        public bool MultiSelect { get => multi; set { multi = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }
    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        bool editable = true;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        public bool AutoPopulateColumns { get; set; } = true;
    }
    public class ColumnViewOptionsView
    {
        internal Action Changed;
        protected void Fire() => Changed?.Invoke();
    }

    /// <summary>Base of the views: the grid they belong to and the events a grid raises.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public GridControl GridControl
        {
            get => grid;
            set { grid = value; if (value != null) { if (!value.ViewCollection.Contains(this)) value.ViewCollection.Add(this); if (value.MainView == null) value.MainView = this; } }
        }
        public string Name { get; set; }
        public object DataSource => grid?.DataSource;
        public bool IsFocusedView => grid != null && grid.ContainsFocus;
        public void Focus() => grid?.Focus();
        public virtual int RowCount => 0;
        /// <summary>
        /// Always equal to RowCount in this stub, which has no group rows; in DevExpress a grid
        /// view's RowCount also counts group rows, while DataRowCount counts data rows only.
        /// </summary>
        public int DataRowCount => RowCount;
        public virtual void RefreshData() { }
        public virtual bool UpdateCurrentRow() => true;
        public virtual void SaveLayoutToXml(string path) { }
        public virtual void RestoreLayoutFromXml(string path) { }
        public void BeginInit() { }
        public void EndInit() { }
        public event EventHandler DoubleClick, GotFocus;
        public event KeyEventHandler KeyDown, KeyUp;

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);
        internal virtual void OnDataSourceSet() { }
        internal virtual void Attach(DataGridView dgv) { }
    }

    /// <summary>
    /// Rows and columns over the grid's data source. Row handles are the positions in the bound list
    /// (for a DataTable its DefaultView, the same list the DataGridView shows).
    /// </summary>
    public class ColumnView : BaseView
    {
        internal const int InvalidRowHandle = GridControl.InvalidRowHandle;
        int focused = InvalidRowHandle, lastFocused = InvalidRowHandle;
        readonly HashSet<int> selection = new HashSet<int>();
        readonly Dictionary<object, Dictionary<GridColumn, object>> unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        internal bool suppressFocusEvents;
        string findText = "";
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsSelection.Changed = ApplyViewOptions; OptionsBehavior.Changed = ApplyViewOptions; OptionsViewBase.Changed = ApplyViewOptions;
        }
        protected virtual ColumnViewOptionsView OptionsViewBase { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public GridColumnCollection Columns { get; }
        internal DataGridView Dgv => GridControl != null && GridControl.MainView == this ? GridControl.Grid : null;

        // ---- data ----
        IList List
        {
            get
            {
                var ds = DataSource; if (ds == null) return null;
                try { return ListBindingHelper.GetList(ds) as IList; } catch (ArgumentException) { return null; }
            }
        }
        PropertyDescriptorCollection Props => List is ITypedList tl ? tl.GetItemProperties(null) : List != null ? ListBindingHelper.GetListItemProperties(List) : null;
        internal Type FieldType(string field) => Props?.Find(field, true)?.PropertyType;
        internal bool IsBoundField(GridColumn c) => !string.IsNullOrEmpty(c.FieldName) && Props?.Find(c.FieldName, true) != null;
        public override int RowCount => List?.Count ?? 0;
        bool IsValidRowHandle(int h) => h >= 0 && h < RowCount;
        /// <summary>Position in the bound list (for a DataTable its DefaultView, which the grid's own sorting also orders) to row handle: the same number.</summary>
        public int GetRowHandle(int dataSourceIndex) => IsValidRowHandle(dataSourceIndex) ? dataSourceIndex : InvalidRowHandle;
        public object GetRow(int h) => IsValidRowHandle(h) ? List[h] : null;
        public DataRow GetDataRow(int h) => (GetRow(h) as DataRowView)?.Row ?? GetRow(h) as DataRow;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public object GetRowCellValue(int h, string fieldName) { var c = Columns[fieldName]; return c != null ? GetRowCellValue(h, c) : GetFieldValue(h, fieldName); }
        object GetFieldValue(int h, string fieldName)
        {
            var row = GetRow(h); if (row == null) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv.Row[fieldName] : null;
            return Props?.Find(fieldName, true)?.GetValue(row);
        }
        internal object GetRowCellValue(int h, GridColumn c)
        {
            if (c == null) return null;
            var row = GetRow(h); if (row == null) return null;
            if (IsBoundField(c)) return GetFieldValue(h, c.FieldName);
            return unbound.TryGetValue(row, out var d) && d.TryGetValue(c, out var v) ? v : null;
        }
        public void SetRowCellValue(int h, string fieldName, object value) { var c = Columns[fieldName]; if (c != null) SetRowCellValue(h, c, value); else SetFieldValue(h, fieldName, value, null); }
        internal void SetRowCellValue(int h, GridColumn c, object value)
        {
            if (c == null || !IsValidRowHandle(h)) return;
            if (IsBoundField(c)) SetFieldValue(h, c.FieldName, value, c);
            else { SetUnbound(h, c, value); InvalidateRow(h); RaiseCellValueChanged(h, c, value); }
        }
        void SetFieldValue(int h, string fieldName, object value, GridColumn c)
        {
            var row = GetRow(h); if (row == null) return;
            if (row is DataRowView drv)
            {
                var col = drv.Row.Table.Columns[fieldName]; if (col == null) return;
                drv.Row[col] = value == null ? DBNull.Value : value is DBNull || col.DataType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, col.DataType);
            }
            else { var p = Props?.Find(fieldName, true); if (p == null || p.IsReadOnly) return; p.SetValue(row, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)); }
            InvalidateRow(h);
            if (c != null) RaiseCellValueChanged(h, c, value);
        }
        internal void SetUnbound(int h, GridColumn c, object v) { var row = GetRow(h); if (row == null) return; if (!unbound.TryGetValue(row, out var d)) unbound[row] = d = new Dictionary<GridColumn, object>(); d[c] = v; }
        public string GetRowCellDisplayText(int h, string fieldName) { var c = Columns[fieldName]; return c != null ? GetRowCellDisplayText(h, c) : Convert.ToString(GetFieldValue(h, fieldName)); }
        internal string GetRowCellDisplayText(int h, GridColumn c) => DisplayText(c, GetRowCellValue(h, c));
        internal static string DisplayText(GridColumn c, object v)
        {
            if (v == null || v is DBNull) return "";
            if (c.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(c.DisplayFormat.FormatString)) return c.DisplayFormat.GetDisplayText(v);
            if (c.ColumnEdit != null && c.ColumnEdit.DisplayFormat.FormatType != FormatType.None) return c.ColumnEdit.DisplayFormat.GetDisplayText(v);
            return Convert.ToString(v);
        }
        public void DeleteRow(int h)
        {
            var row = GetRow(h); if (row == null) return;
            if (row is DataRowView drv) drv.Delete();
            else if (List is IList l && !l.IsReadOnly && !l.IsFixedSize) l.RemoveAt(h);
            unbound.Remove(row); selection.Remove(h);
            RefreshData();
        }
        public override void RefreshData()
        {
            var dgv = Dgv;
            if (dgv != null && DataSource != null && dgv.BindingContext != null)
            {
                try { (dgv.BindingContext[DataSource] as CurrencyManager)?.Refresh(); } catch (ArgumentException) { }
            }
            dgv?.Invalidate(); InvalidateFooter();
        }
        void InvalidateRow(int h) { var dgv = Dgv; if (dgv != null && h >= 0 && h < dgv.Rows.Count) dgv.InvalidateRow(h); InvalidateFooter(); }
        internal virtual void InvalidateFooter() { }

        /// <summary>Shows only rows where some visible column's text contains the text ("" shows all).</summary>
        public void ApplyFindFilter(string text)
        {
            findText = text ?? "";
            // Only a DataView list is filtered, through its RowFilter; for any other list the text
            // is stored but no rows are hidden, whereas the DevExpress find panel filters any data
            // source.
            if (!(List is DataView dv)) return;
            string lit = findText.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            var ors = Columns.Where(c => c.Visible && dv.Table.Columns.Contains(c.FieldName)).Select(c => "CONVERT([" + c.FieldName.Replace("]", "\\]") + "], 'System.String') LIKE '%" + lit + "%'").ToList();
            dv.RowFilter = findText.Length == 0 ? "" : ors.Count > 0 ? string.Join(" OR ", ors) : "FALSE";
            RefreshData();
        }
        internal string FindFilterText => findText;
        /// <summary>Copies the selected rows' texts (tab-separated, with column captions) to the clipboard.</summary>
        public void CopyToClipboard()
        {
            var cols = VisibleColumns; var rows = GetSelectedRows(); if (rows.Length == 0) return;
            var sb = new StringBuilder(string.Join("\t", cols.Select(c => c.GetTextCaption()))).Append("\r\n");
            foreach (var h in rows) sb.Append(string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c)))).Append("\r\n");
            Clipboard.SetText(sb.ToString());
        }

        // ---- focus & selection ----
        public int FocusedRowHandle
        {
            get
            {
                var dgv = Dgv; int n = RowCount;
                if (n == 0) return InvalidRowHandle;
                if (dgv != null && dgv.CurrentCellAddress.Y >= 0 && dgv.CurrentCellAddress.Y < n) return dgv.CurrentCellAddress.Y;
                return focused >= 0 && focused < n ? focused : 0;
            }
            set
            {
                if (value != FocusedRowHandle) UpdateCurrentRow(); // leaving a row posts its edit, as in the real grid
                int n = RowCount; if (value >= n) value = n - 1; if (value < 0 && value != InvalidRowHandle && n > 0) value = 0;
                focused = value;
                var dgv = Dgv;
                if (dgv != null && value >= 0 && value < dgv.Rows.Count)
                {
                    var col = dgv.CurrentCell != null && dgv.CurrentCell.OwningColumn.Visible ? dgv.CurrentCell.OwningColumn : dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                    if (col != null && dgv.CurrentCell != dgv.Rows[value].Cells[col.Index]) { try { dgv.CurrentCell = dgv.Rows[value].Cells[col.Index]; } catch (InvalidOperationException) { } }
                    foreach (DataGridViewRow r in dgv.SelectedRows) if (r.Index != value) r.Selected = false;
                    dgv.Rows[value].Selected = true;
                }
                CheckFocusChanged();
            }
        }
        internal void CheckFocusChanged()
        {
            int now = FocusedRowHandle;
            if (now == lastFocused || suppressFocusEvents) return;
            lastFocused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(now));
        }
        public GridColumn FocusedColumn
        {
            get { var dc = Dgv?.CurrentCell?.OwningColumn; return dc != null ? Columns.FirstOrDefault(c => c.DgvColumn == dc) : Columns.FirstOrDefault(c => c.Visible); }
            set { var dgv = Dgv; int h = FocusedRowHandle; if (dgv != null && value?.DgvColumn != null && value.DgvColumn.Visible && h >= 0 && h < dgv.Rows.Count) { try { dgv.CurrentCell = dgv.Rows[h].Cells[value.DgvColumn.Index]; } catch (InvalidOperationException) { } } }
        }
        public int TopRowIndex
        {
            get { var dgv = Dgv; return dgv != null && dgv.FirstDisplayedScrollingRowIndex >= 0 ? dgv.FirstDisplayedScrollingRowIndex : 0; }
            set { var dgv = Dgv; if (dgv != null && value >= 0 && value < dgv.Rows.Count) { try { dgv.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } } }
        }
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return FocusedRowHandle >= 0 ? new[] { FocusedRowHandle } : new int[0];
            var dgv = Dgv;
            IEnumerable<int> rows = dgv != null ? dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Concat(dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)) : selection;
            return rows.Where(IsValidRowHandle).Distinct().OrderBy(x => x).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int h) => GetSelectedRows().Contains(h);
        public void SelectRow(int h) { if (!IsValidRowHandle(h)) return; selection.Add(h); var dgv = Dgv; if (dgv != null && h < dgv.Rows.Count) dgv.Rows[h].Selected = true; }
        public void UnselectRow(int h) { selection.Remove(h); var dgv = Dgv; if (dgv != null && h >= 0 && h < dgv.Rows.Count) { dgv.Rows[h].Selected = false; foreach (DataGridViewCell c in dgv.Rows[h].Cells) c.Selected = false; } }
        public void ClearSelection() { selection.Clear(); Dgv?.ClearSelection(); }

        // ---- editing ----
        public bool IsEditing => Dgv?.IsCurrentCellInEditMode ?? false;
        public override bool UpdateCurrentRow()
        {
            var dgv = Dgv; dgv?.EndEdit();
            if (dgv != null && DataSource != null) { try { (dgv.BindingContext[DataSource] as CurrencyManager)?.EndCurrentEdit(); } catch (Exception ex) when (ex is ArgumentException || ex is DataException) { return false; } }
            else if (GetFocusedRow() is DataRowView drv && drv.IsEdit) drv.EndEdit();
            return true;
        }

        // ---- columns ----
        internal int NextVisibleIndex() => Columns.Where(c => c.Visible).Select(c => c.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;
        internal virtual void OnColumnAdded(GridColumn c) { c.View = this; c.Changed = OnColumnChanged; if (c.Visible && c.VisibleIndex < 0) c.VisibleIndex = NextVisibleIndex(); OnColumnChanged(c); }
        internal virtual void OnColumnRemoved(GridColumn c) { c.Changed = null; c.View = null; }
        internal virtual void OnColumnChanged(GridColumn c) { }
        internal virtual void ApplyViewOptions() { }
        internal List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public void PopulateColumns()
        {
            var props = Props; if (props == null) return;
            Columns.Clear(); int i = 0;
            foreach (PropertyDescriptor p in props)
            {
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) continue;
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, VisibleIndex = i++ });
            }
        }
        internal override void OnDataSourceSet()
        {
            unbound.Clear(); selection.Clear();
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && DataSource != null) PopulateColumns();
            foreach (var c in Columns.ToArray()) OnColumnChanged(c);
            if (findText.Length > 0) ApplyFindFilter(findText);
            lastFocused = InvalidRowHandle; CheckFocusChanged();
        }

        // ---- summaries ----
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        internal object CalcSummary(GridSummaryItem item)
        {
            string field = item.EffectiveFieldName; int n = RowCount;
            Func<int, object> val = h => item.Column != null && (string.IsNullOrEmpty(item.FieldName) || item.FieldName == item.Column.FieldName) ? GetRowCellValue(h, item.Column) : GetRowCellValue(h, field);
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: return n;
                case SummaryItemType.Sum: case SummaryItemType.Average:
                    {
                        decimal s = 0m; int k = 0;
                        for (int h = 0; h < n; h++) { var v = val(h); if (v == null || v is DBNull) continue; try { s += Convert.ToDecimal(v); k++; } catch (FormatException) { } catch (InvalidCastException) { } }
                        return item.SummaryType == SummaryItemType.Sum ? s : k == 0 ? 0m : s / k;
                    }
                case SummaryItemType.Min: case SummaryItemType.Max:
                    {
                        object best = null;
                        for (int h = 0; h < n; h++) { var v = val(h); if (v == null || v is DBNull) continue; if (best == null || (Comparer.Default.Compare(v, best) < 0) == (item.SummaryType == SummaryItemType.Min)) best = v; }
                        return best;
                    }
                // Each call's arguments are built only from the item and the running total, so the
                // handler gets no row handle or field value; DevExpress passes those per row along
                // with the current stage of the summary process.
                case SummaryItemType.Custom:
                    {
                        if (CustomSummaryCalculate == null) return null;
                        // start, one call per row (unless a call marks the total ready), finish
                        var a = new CustomSummaryEventArgs(item, null);
                        CustomSummaryCalculate(this, a); object total = a.TotalValue;
                        for (int h = 0; h < n && !a.TotalValueReady; h++) { a = new CustomSummaryEventArgs(item, total); CustomSummaryCalculate(this, a); total = a.TotalValue; }
                        a = new CustomSummaryEventArgs(item, total);
                        CustomSummaryCalculate(this, a); return a.TotalValue;
                    }
                default: return null;
            }
        }

        // ---- events ----
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        internal void RaiseCellValueChanged(int h, GridColumn c, object v) { InvalidateFooter(); CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, c, v)); }

        // ---- layout, export and printing ----
        /// <summary>Writes each column's visibility, position and width.</summary>
        public override void SaveLayoutToXml(string path)
        {
            // The file holds only these column attributes in its own format; a DevExpress layout
            // file also stores view settings such as sorting and filtering and cannot be read by
            // this method.
            using (var w = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("Layout");
                foreach (var c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name); w.WriteAttributeString("FieldName", c.FieldName);
                    w.WriteAttributeString("Visible", c.Visible.ToString()); w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString()); w.WriteAttributeString("Width", c.Width.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
        public override void RestoreLayoutFromXml(string path)
        {
            if (!File.Exists(path)) return;
            var doc = new XmlDocument(); doc.Load(path);
            foreach (XmlElement e in doc.GetElementsByTagName("Column"))
            {
                var c = Columns.FirstOrDefault(x => x.Name == e.GetAttribute("Name") && x.FieldName == e.GetAttribute("FieldName"));
                if (c == null) continue;
                if (int.TryParse(e.GetAttribute("Width"), out var w)) c.Width = w;
                if (bool.TryParse(e.GetAttribute("Visible"), out var v) && !v) c.Visible = false;
                else if (int.TryParse(e.GetAttribute("VisibleIndex"), out var vi)) c.VisibleIndex = vi;
            }
        }
        /// <summary>Visible columns' captions and display texts, row by row.</summary>
        internal List<string[]> Table(bool header)
        {
            var cols = VisibleColumns; var res = new List<string[]>();
            if (header) res.Add(cols.Select(c => c.GetTextCaption()).ToArray());
            for (int h = 0; h < RowCount; h++) res.Add(cols.Select(c => GetRowCellDisplayText(h, c)).ToArray());
            return res;
        }
        /// <summary>Writes the captions and the visible rows to an Excel workbook: numbers as numbers, the rest as shown.</summary>
        internal void ExportToXls(string path)
        {
            var cols = VisibleColumns;
            var rows = new List<object[]> { cols.Select(c => (object)c.GetTextCaption()).ToArray() };
            for (int h = 0; h < RowCount; h++)
                rows.Add(cols.Select(c => { object v = GetRowCellValue(h, c); return XlsWriter.IsNumber(v) ? v : GetRowCellDisplayText(h, c); }).ToArray());
            XlsWriter.Write(path, rows);
        }
    }
}
