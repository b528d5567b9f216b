// Stand-in for DevExpress (DevExpress.XtraGrid, .Views.Grid, .Views.Grid.ViewInfo, .Views.BandedGrid): GridControl shows its main GridView in a DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>DataGridView that, like the DevExpress grid, hands Enter to KeyDown instead of moving down a row.</summary>
    class GridDataGridView : DataGridView
    {
        public GridDataGridView() { DoubleBuffered = true; }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && (keyData & (Keys.Alt | Keys.Control)) == 0)
            {
                if (IsCurrentCellInEditMode) { EndEdit(); return true; }
                var e = new KeyEventArgs(keyData); OnKeyDown(e); return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        bool inKeyDown; // Mono's OnKeyDown calls ProcessDataGridViewKey: KeyDown is then already raised
        protected override void OnKeyDown(KeyEventArgs e) { inKeyDown = true; try { base.OnKeyDown(e); } finally { inKeyDown = false; } }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Alt && !e.Control) { if (!inKeyDown) OnKeyDown(e); return true; }
            return base.ProcessDataGridViewKey(e);
        }
    }

    public class GridControl : XtraEditors.BaseControl
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal readonly GridDataGridView Grid = new GridDataGridView
        {
            AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window,
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
        };
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        readonly Panel find = new Panel { Dock = DockStyle.Top, Height = 28, Visible = false };
        readonly TextBox findBox = new TextBox { Left = 4, Top = 4, Width = 200 };
        internal void ShowFind(string text) { findBox.Text = text; find.Visible = true; findBox.Focus(); }
        void HideFind() { find.Visible = false; (main as ColumnView)?.ApplyFindFilter(""); }
        BaseView main; object dataSource;
        public GridControl()
        {
            Host(Grid); Controls.Add(Footer); Controls.Add(find);
            var findBtn = new Button { Text = "Find", Left = 208, Top = 3, Width = 60, Height = 22 };
            var clearBtn = new Button { Text = "Clear", Left = 272, Top = 3, Width = 60, Height = 22 };
            var closeBtn = new Button { Text = "×", Left = 336, Top = 3, Width = 24, Height = 22 };
            find.Controls.AddRange(new Control[] { findBox, findBtn, clearBtn, closeBtn });
            findBtn.Click += (s, e) => (main as ColumnView)?.ApplyFindFilter(findBox.Text);
            findBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { (main as ColumnView)?.ApplyFindFilter(findBox.Text); e.SuppressKeyPress = true; } else if (e.KeyCode == Keys.Escape) HideFind(); };
            clearBtn.Click += (s, e) => { findBox.Text = ""; (main as ColumnView)?.ApplyFindFilter(""); };
            closeBtn.Click += (s, e) => HideFind();
            Grid.DataError += (s, e) => e.ThrowException = false;
            Footer.Paint += (s, e) => (main as GridView)?.PaintFooter(e.Graphics);
            Grid.Scroll += (s, e) => Footer.Invalidate();
            Grid.ColumnWidthChanged += (s, e) => Footer.Invalidate();
            Grid.RowsAdded += (s, e) => Footer.Invalidate();
            Grid.RowsRemoved += (s, e) => Footer.Invalidate();
            Grid.DataBindingComplete += (s, e) => Footer.Invalidate();
            Grid.CellValueChanged += (s, e) => Footer.Invalidate();
            Grid.DoubleClick += (s, e) => { var p = PointToClient(Cursor.Position); main?.RaiseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0)); };
            Grid.KeyDown += (s, e) => main?.RaiseKeyDown(e);
            Grid.KeyUp += (s, e) => main?.RaiseKeyUp(e);
            Grid.GotFocus += (s, e) => main?.RaiseGotFocus();
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public BaseView MainView
        {
            get => main;
            set
            {
                if (main == value) return;
                main = value;
                if (value != null) { if (value.GridControl != this) value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.Attach(Grid); if (dataSource != null) Rebind(); }
            }
        }
        public object DataSource { get => dataSource; set { dataSource = value; Rebind(); } }
        void Rebind()
        {
            var view = main as ColumnView;
            if (view != null) view.suppressFocusEvents = true;
            try { Grid.DataSource = null; Grid.DataSource = dataSource; }
            finally { if (view != null) view.suppressFocusEvents = false; }
            main?.OnDataSourceSet();
            Footer.Invalidate();
        }
        public System.Collections.ObjectModel.Collection<RepositoryItem> RepositoryItems { get; } = new System.Collections.ObjectModel.Collection<RepositoryItem>();
        public void ExportToXls(string path) => (main as ColumnView)?.ExportToXls(path);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView : ColumnViewOptionsView
    {
        bool footer, autoWidth = true, evenRow;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get => footer; set { footer = value; Fire(); } }
        public bool ColumnAutoWidth { get => autoWidth; set { autoWidth = value; Fire(); } }
        public bool EnableAppearanceEvenRow { get => evenRow; set { evenRow = value; Fire(); } }
        /// <summary>The filter row under the headers; the stand-in offers the find panel instead.</summary>
        public bool ShowAutoFilterRow { get; set; }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        internal RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    /// <summary>
    /// This stub carries only the row handle and an appearance. The DevExpress
    /// RowCellStyleEventArgs also gives the Column and CellValue, so handlers here cannot tell
    /// which cell of the row is being styled. The appearance OnCellFormatting passes in also starts
    /// empty for every cell.
    /// </summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>The table view: columns, footer summaries, cell drawing events, shown by the grid's DataGridView.</summary>
    public class GridView : ColumnView
    {
        DataGridView dgv;
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        protected override ColumnViewOptionsView OptionsViewBase { get; } = new GridOptionsView();
        public GridOptionsView OptionsView => (GridOptionsView)OptionsViewBase;
        public void ShowFindPanel() { if (GridControl?.MainView == this) GridControl.ShowFind(FindFilterText); }
        public void ColumnsCustomization() => ShowCustomization();
        public void BestFitColumns()
        {
            if (dgv == null) return;
            foreach (var c in Columns)
                if (c.DgvColumn != null && c.DgvColumn.Visible) { c.DgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet; dgv.AutoResizeColumn(c.DgvColumn.Index, DataGridViewAutoSizeColumnMode.AllCells); c.Width = c.DgvColumn.Width; }
        }
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellClickEventHandler RowCellClick;

        /// <summary>Lets the user show or hide columns.</summary>
        public void ShowCustomization()
        {
            // This stub opens a modal check box list, and each check applies to the column's
            // Visible at once. DevExpress instead shows a non-modal customization form, and hidden
            // columns are dragged between it and the headers.
            using (var f = new Form { Text = "Columns", StartPosition = FormStartPosition.CenterParent, Size = new Size(260, 360), FormBorderStyle = FormBorderStyle.SizableToolWindow })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                var cols = Columns.ToList();
                foreach (var c in cols) list.Items.Add(c.GetTextCaption(), c.Visible);
                list.ItemCheck += (s, e) => cols[e.Index].Visible = e.NewValue == CheckState.Checked;
                f.Controls.Add(list);
                f.ShowDialog(GridControl?.FindForm());
            }
        }

        // ---- DataGridView wiring ----
        internal override void Attach(DataGridView g)
        {
            if (dgv == g) return;
            dgv = g;
            g.CurrentCellChanged += (s, e) => { if (Active) CheckFocusChanged(); };
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.CellValueChanged += (s, e) =>
            {
                if (!Active || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var c = ColumnOf(e.ColumnIndex); if (c == null) return;
                if (!IsBoundField(c)) SetUnbound(e.RowIndex, c, g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                RaiseCellValueChanged(e.RowIndex, c, GetRowCellValue(e.RowIndex, c));
            };
            g.CurrentCellDirtyStateChanged += (s, e) => { if (Active && g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            g.CellClick += (s, e) =>
            {
                if (!Active || e.RowIndex < 0) return;
                var c = e.ColumnIndex >= 0 ? ColumnOf(e.ColumnIndex) : null;
                var m = g.PointToClient(Control.MousePosition);
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(new MouseEventArgs(Control.MouseButtons == MouseButtons.None ? MouseButtons.Left : Control.MouseButtons, 1, m.X + g.Left, m.Y + g.Top, 0), e.RowIndex, c));
                if (c != null && !g.ReadOnly && !c.DgvColumn.ReadOnly && !g.IsCurrentCellInEditMode && g.CurrentCell != null && g.CurrentCell.ColumnIndex == e.ColumnIndex) g.BeginEdit(true);
            };
            ApplyViewOptions();
            foreach (var c in Columns) OnColumnChanged(c);
        }
        GridColumn ColumnOf(int dgvIndex) => Columns.FirstOrDefault(c => c.DgvColumn != null && c.DgvColumn.Index == dgvIndex);
        bool Active => dgv != null && GridControl?.MainView == this;

        internal override void ApplyViewOptions()
        {
            if (!Active) return;
            var o = OptionsView;
            dgv.MultiSelect = OptionsSelection.MultiSelect;
            dgv.ReadOnly = !OptionsBehavior.Editable;
            dgv.AutoSizeColumnsMode = o.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // Even rows get a fixed color in this stub, unlike DevExpress, where the view's
            // EvenRow appearance or the skin supplies it.
            dgv.AlternatingRowsDefaultCellStyle.BackColor = o.EnableAppearanceEvenRow ? Color.FromArgb(245, 248, 252) : Color.Empty;
            ((GridControl)dgv.Parent).Footer.Visible = o.ShowFooter;
            foreach (var c in Columns) if (c.DgvColumn != null) c.DgvColumn.ReadOnly = ColumnReadOnly(c);
            InvalidateFooter();
        }
        bool ColumnReadOnly(GridColumn c) => !c.OptionsColumn.AllowEdit || !OptionsBehavior.Editable;
        internal override void OnColumnRemoved(GridColumn c)
        {
            if (c.DgvColumn != null && c.DgvColumn.DataGridView != null) c.DgvColumn.DataGridView.Columns.Remove(c.DgvColumn);
            c.DgvColumn = null; base.OnColumnRemoved(c);
        }
        /// <summary>Creates or updates the DataGridView column showing the column (check box column for check editors and bool fields).</summary>
        internal override void OnColumnChanged(GridColumn c)
        {
            if (!Active) return;
            bool check = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && IsBoundField(c) && (FieldType(c.FieldName) == typeof(bool) || FieldType(c.FieldName) == typeof(bool?)));
            var dc = c.DgvColumn;
            string field = IsBoundField(c) ? c.FieldName : "";
            // Mono binds a column to its field only when the column is added or the grid is bound: a new field is a new column
            if (dc == null || (dc is DataGridViewCheckBoxColumn) != check || dc.DataPropertyName != field)
            {
                if (dc != null) dgv.Columns.Remove(dc);
                dc = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                var ft = IsBoundField(c) ? Nullable.GetUnderlyingType(FieldType(c.FieldName)) ?? FieldType(c.FieldName) : null;
                if (check && ft != null && ft != typeof(bool) && ft.IsPrimitive) { ((DataGridViewCheckBoxColumn)dc).TrueValue = Convert.ChangeType(1, ft); ((DataGridViewCheckBoxColumn)dc).FalseValue = Convert.ChangeType(0, ft); }
                c.DgvColumn = dc;
                dc.DataPropertyName = field;
                dgv.Columns.Add(dc);
            }
            dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
            dc.HeaderText = c.GetTextCaption();
            dc.FillWeight = Math.Max(1, c.Width / 4f);
            if (!OptionsView.ColumnAutoWidth || c.OptionsColumn.FixedWidth) { dc.AutoSizeMode = c.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet; dc.Width = Math.Max(dc.MinimumWidth, c.Width); }
            dc.SortMode = dc.DataPropertyName.Length > 0 ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            dc.DefaultCellStyle = new DataGridViewCellStyle(); c.AppearanceCell.ApplyTo(dc.DefaultCellStyle);
            dc.HeaderCell.Style = new DataGridViewCellStyle(); c.AppearanceHeader.ApplyTo(dc.HeaderCell.Style);
            dc.ReadOnly = ColumnReadOnly(c);
            dc.Visible = c.Visible;
            var ordered = Columns.Where(x => x.DgvColumn != null).OrderBy(x => x.Visible ? 0 : 1).ThenBy(x => x.Fixed == FixedStyle.Left ? 0 : x.Fixed == FixedStyle.Right ? 2 : 1).ThenBy(x => x.VisibleIndex).ToList();
            for (int i = 0; i < ordered.Count; i++) if (ordered[i].DgvColumn.DisplayIndex != i) { try { ordered[i].DgvColumn.DisplayIndex = i; } catch (InvalidOperationException) { } }
            // DataGridView can freeze columns only from the left. Columns fixed to the right are
            // just placed last among the visible columns and scroll with the rest. In DevExpress
            // they stay anchored at the right edge.
            foreach (var x in ordered) { try { x.DgvColumn.Frozen = x.Visible && x.Fixed == FixedStyle.Left; } catch (InvalidOperationException) { } }
            InvalidateFooter();
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!Active || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var c = ColumnOf(e.ColumnIndex); if (c == null) return;
            object v = GetRowCellValue(e.RowIndex, c);
            if (!(c.DgvColumn is DataGridViewCheckBoxColumn)) { e.Value = DisplayText(c, v); e.FormattingApplied = true; }
            if (RowCellStyle != null) { var ap = new AppearanceObject(); RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, ap)); ap.ApplyTo(e.CellStyle); if (ap.Options.UseForeColor) e.CellStyle.SelectionForeColor = ap.ForeColor; }
        }
        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!Active || CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var c = ColumnOf(e.ColumnIndex); if (c == null) return;
            var ap = new AppearanceObject();
            // The event args built here get no drawing surface or cell bounds, so a handler can
            // only change the appearance that is then copied onto the cell style. In DevExpress
            // the handler receives the cell's Graphics and bounds, can draw the cell itself, and
            // sets Handled to skip default drawing.
            CustomDrawCell(this, new RowCellCustomDrawEventArgs(ap, e.RowIndex, c, GetRowCellValue(e.RowIndex, c)));
            ap.ApplyTo(e.CellStyle);
            if (ap.Options.UseForeColor) e.CellStyle.SelectionForeColor = ap.ForeColor;
        }
        internal override void InvalidateFooter() { if (Active && OptionsView.ShowFooter) ((GridControl)dgv.Parent).Footer.Invalidate(); }
        /// <summary>Draws each visible column's summary under the column.</summary>
        internal void PaintFooter(Graphics g)
        {
            if (!Active) return;
            foreach (var c in Columns)
            {
                if (c.DgvColumn == null || !c.DgvColumn.Visible) continue;
                var i = c.SummaryItem;
                string text = i.SummaryType == DevExpress.Data.SummaryItemType.None ? "" : i.GetDisplayText(i.SummaryValue);
                if (text.Length == 0) continue;
                var r = dgv.GetColumnDisplayRectangle(c.DgvColumn.Index, false);
                if (r.Width <= 0) continue;
                var rect = new Rectangle(r.Left + dgv.Left, 2, r.Width, 18);
                var h = c.AppearanceCell.Options.UseTextOptions ? c.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Near;
                TextRenderer.DrawText(g, text, dgv.Font, rect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (h == HorzAlignment.Far ? TextFormatFlags.Right : h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
                g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class GridHitInfo { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        public string Caption { get; set; } = "";
        /// <summary>
        /// Adding a column to this plain list leaves the column's OwnerBand unchanged, unlike the
        /// DevExpress band column collection, which sets OwnerBand on the added column.
        /// </summary>
        public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();
    }
    /// <summary>A grid view whose columns sit under bands; the bands' captions are not drawn.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        public List<GridBand> Bands { get; } = new List<GridBand>();
    }
    public class BandedGridColumn : GridColumn { public GridBand OwnerBand { get; set; } }
}
