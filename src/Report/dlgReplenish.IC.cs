/*
 * Builds the replenish form: a goods grid with its filter bar on the left, the replenish list with
 * its own filter bar on the right, and a bottom bar of move, save and stock-in buttons.
 * GoodsStockSql gives each goods item's shortage as the alarm count minus the stock, floored at
 * zero, with nulls read as zero: an alarm of 10 with a stock of 3 gives 7, and a stock of 12 gives
 * 0. Column, Grid and Place wire up the views and place the controls, and the one-line helpers
 * wrap grid, DataTable and database calls for the form's handlers.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// The replenish form's controls (goods on the left, the replenish list on the right) and the
    /// small helpers its handlers call.
    /// </summary>
    public partial class dlgReplenish
    {
        /// <summary>
        /// Goods with the quantity missing to their alarm count. The first four columns are read by
        /// position when the list is booked in: code, goods ID, quantity, cost.
        /// </summary>
        private const string GoodsStockSql = "SELECT 编号, _Rowid_ AS GoodsID,"
            + " CAST(MAX(IFNULL(库存报警, 0.0) - IFNULL(库存数量, 0.0), 0.0) AS REAL) AS 补货数量, CAST(IFNULL(进价, 0.0) AS REAL) AS 进价,"
            + " 品名, 规格, 单位, 类别, 供应商, IFNULL(库存数量, 0.0) AS 库存数量, IFNULL(库存报警, 0.0) AS 库存报警 FROM GoodsInfo";

        /// <summary>
        /// The caption is the field name itself. bEdit sets editing per column, and on the right
        /// list it is true only for 补货数量 and 进价.
        /// </summary>
        private static GridColumn Column(GridView view, GridColumn col, string strField, bool bEdit)
        {
            col.FieldName = strField;
            col.Caption = strField;
            col.Visible = true;
            col.OptionsColumn.AllowEdit = bEdit;
            view.Columns.Add(col);
            return col;
        }

        private static GridControl Grid(GridControl grid, GridView view, ContextMenuStrip menu)
        {
            // The view becomes MainView and is also registered in ViewCollection. Multi-select
            // lets several rows be picked at once.
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            view.GridControl = grid;
            view.OptionsSelection.MultiSelect = true;
            view.OptionsView.ShowGroupPanel = false;
            grid.ContextMenuStrip = menu;
            grid.Dock = DockStyle.Fill;
            return grid;
        }

        /// <summary>
        /// With a caption, the label sits at x and the control 50 pixels further on: a caption at
        /// 160 puts the editor from 210 to 300. With a null caption the control is placed at x.
        /// </summary>
        private static Control Place(Control parent, Control ctl, string strCaption, int x, int nWidth)
        {
            if (strCaption != null)
            {
                LabelControl lbl = new LabelControl();
                lbl.Text = strCaption;
                lbl.Location = new System.Drawing.Point(x, 11);
                parent.Controls.Add(lbl);
                x += 50;
            }
            ctl.Location = new System.Drawing.Point(x, 8);
            ctl.Width = nWidth;
            parent.Controls.Add(ctl);
            return ctl;
        }

        /// <summary>
        /// Layout is suspended during all the additions and resumed at the end. MinGG and YDL each
        /// get two EditValueChanged handlers, which run in the order they were added, with the
        /// KeyPress one first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new SplitContainerControl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridControl2 = new GridControl();
            this.gridView2 = new GridView();
            this.menuMain = new ContextMenuStrip(this.components);
            this.menuBatch = new ContextMenuStrip(this.components);
            this.menuItem1 = new ToolStripMenuItem("选择(&S)");
            this.menuItem2 = new ToolStripMenuItem("取消选择(&U)");
            this.helpMenuItem1 = new ToolStripMenuItem("帮助(&H)");
            this.menuItem3 = new ToolStripMenuItem("选择(&S)");
            this.menuItem4 = new ToolStripMenuItem("取消选择(&U)");
            this.helpMenuItem2 = new ToolStripMenuItem("帮助(&H)");
            ToolStripMenuItem menuPrint = new ToolStripMenuItem("打印(&P)");
            ToolStripMenuItem menuExport = new ToolStripMenuItem("导出(&X)");
            this.panelControl1 = new PanelControl();
            this.panelControl2 = new PanelControl();
            this.panelControl6 = new PanelControl();
            this.GoodsType = new ComboBoxEdit();
            this.sgys = new ComboBoxEdit();
            this.MinGG = new TextEdit();
            this.HasNum = new CalcEdit();
            this.checkEdit2 = new CheckEdit();
            this.GoodsTypeRight = new ComboBoxEdit();
            this.SupplierRight = new ComboBoxEdit();
            this.YDL = new TextEdit();
            this.checkEdit3 = new CheckEdit();
            this.checkEdit1 = new CheckEdit();
            this.calcEdit1 = new CalcEdit();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.btnHelp = new SimpleButton();
            this.SuspendLayout();
            // menus
            this.menuMain.Items.AddRange(new ToolStripItem[] { this.menuItem1, this.menuItem2, new ToolStripSeparator(), this.helpMenuItem1 });
            this.menuBatch.Items.AddRange(new ToolStripItem[] { this.menuItem3, this.menuItem4, new ToolStripSeparator(), menuPrint, menuExport, new ToolStripSeparator(), this.helpMenuItem2 });
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
            this.menuItem3.Click += new EventHandler(this.menuItem3_Click);
            this.menuItem4.Click += new EventHandler(this.menuItem4_Click);
            menuPrint.Click += new EventHandler(this.menuPrint_Click);
            menuExport.Click += new EventHandler(this.menuExport_Click);
            // left: goods
            Column(this.gridView1, this.gridColumn1 = new GridColumn(), "编号", false);
            Column(this.gridView1, this.gridColumn3 = new GridColumn(), "品名", false);
            Column(this.gridView1, this.gridColumn4 = new GridColumn(), "规格", false);
            Column(this.gridView1, this.gridColumn9 = new GridColumn(), "类别", false);
            Column(this.gridView1, this.gridColumn2 = new GridColumn(), "库存数量", false);
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            Grid(this.gridControl1, this.gridView1, this.menuMain);
            // right: replenish list
            Column(this.gridView2, this.gridColumn5 = new GridColumn(), "编号", false);
            Column(this.gridView2, this.gridColumn6 = new GridColumn(), "品名", false);
            Column(this.gridView2, this.gridColumn15 = new GridColumn(), "规格", false);
            Column(this.gridView2, this.gridColumn14 = new GridColumn(), "单位", false);
            Column(this.gridView2, this.gridColumn11 = new GridColumn(), "类别", false);
            Column(this.gridView2, this.gridColumn13 = new GridColumn(), "供应商", false);
            Column(this.gridView2, this.gridColumn12 = new GridColumn(), "库存数量", false);
            Column(this.gridView2, this.gridColumn10 = new GridColumn(), "库存报警", false);
            Column(this.gridView2, this.gridColumn8 = new GridColumn(), "补货数量", true);
            Column(this.gridView2, this.gridColumn7 = new GridColumn(), "进价", true);
            this.gridView2.DoubleClick += new EventHandler(this.gridView2_DoubleClick);
            this.gridView2.CellValueChanged += new CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            Grid(this.gridControl2, this.gridView2, this.menuBatch);
            // left filters
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Height = 40;
            Place(this.panelControl1, this.GoodsType, "类别", 8, 90);
            Place(this.panelControl1, this.sgys, "供应商", 160, 90);
            Place(this.panelControl1, this.MinGG, "最小规格", 312, 50);
            Place(this.panelControl1, this.HasNum, "可用数≥", 424, 60);
            this.checkEdit2.Text = "全选";
            Place(this.panelControl1, this.checkEdit2, null, 546, 60);
            this.GoodsType.EditValueChanged += new EventHandler(this.Filter_EditValueChanged);
            this.sgys.EditValueChanged += new EventHandler(this.Filter_EditValueChanged);
            this.MinGG.EditValueChanged += new EventHandler(this.MinGG_KeyPress);
            this.MinGG.EditValueChanged += new EventHandler(this.Filter_EditValueChanged);
            this.HasNum.EditValueChanged += new EventHandler(this.HasNum_EditValueChanged);
            this.checkEdit2.CheckedChanged += new EventHandler(this.checkEdit2_CheckedChanged);
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            // right filters
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Height = 40;
            Place(this.panelControl2, this.GoodsTypeRight, "类别", 8, 90);
            Place(this.panelControl2, this.SupplierRight, "供应商", 160, 90);
            Place(this.panelControl2, this.YDL, "可用数≥", 312, 50);
            this.checkEdit3.Text = "全选";
            Place(this.panelControl2, this.checkEdit3, null, 424, 60);
            this.GoodsTypeRight.EditValueChanged += new EventHandler(this.FilterRight_EditValueChanged);
            this.SupplierRight.EditValueChanged += new EventHandler(this.FilterRight_EditValueChanged);
            this.YDL.EditValueChanged += new EventHandler(this.YDL_KeyPress);
            this.YDL.EditValueChanged += new EventHandler(this.FilterRight_EditValueChanged);
            this.checkEdit3.CheckedChanged += new EventHandler(this.checkEdit3_CheckedChanged);
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.SplitterPosition = 420;
            // buttons
            this.panelControl6.Dock = DockStyle.Bottom;
            this.panelControl6.Height = 40;
            this.checkEdit1.Text = "移入数量";
            Place(this.panelControl6, this.checkEdit1, null, 8, 80);
            Place(this.panelControl6, this.calcEdit1, null, 92, 70);
            this.checkEdit1.CheckedChanged += new EventHandler(this.checkEdit1_CheckedChanged);
            this.simpleButton2.Text = "移入 >>";
            Place(this.panelControl6, this.simpleButton2, null, 180, 80);
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            this.simpleButton3.Text = "<< 移出";
            Place(this.panelControl6, this.simpleButton3, null, 270, 80);
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            this.btnSave.Text = "保存(&S)";
            Place(this.panelControl6, this.btnSave, null, 380, 80);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.simpleButton1.Text = "生成入库单(&G)";
            Place(this.panelControl6, this.simpleButton1, null, 470, 110);
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.btnHelp.Text = "帮助(&H)";
            Place(this.panelControl6, this.btnHelp, null, 590, 80);
            // form
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl6);
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Name = "dlgReplenish";
            this.Text = "商品补货";
            this.Load += new EventHandler(this.dlgReplenish_Load);
            this.ResumeLayout(false);
        }

        private static bool IsChecked(CheckEdit chk) { return chk.Checked; }
        private static void ShowError(BaseEdit edit, string strMsg) { edit.ErrorText = strMsg; }
        private static void SetFocusedRow(GridView view, int nHandle) { view.FocusedRowHandle = nHandle; }
        private static object GetDataSource(GridControl grid) { return grid.DataSource; }
        private static int GetCount(DataRowCollection rows) { return rows.Count; }
        private static DataRowCollection GetRows(DataTable dt) { return dt.Rows; }
        private static DataRow GetRowAt(DataRowCollection rows, int nIndex) { return rows[nIndex]; }
        private static object GetValue(DataRow dr, string strField) { return dr[strField]; }
        private static void SetValue(DataRow dr, string strField, object value) { dr[strField] = value; }
        private static void SetValue(DataRowView dr, string strField, object value) { dr[strField] = value; }
        private static void ImportRow(DataTable dt, DataRow dr) { dt.ImportRow(dr); }
        private static void RemoveRow(DataRowCollection rows, DataRow dr) { rows.Remove(dr); }
        /// <summary>
        /// The selected row handles come back as an int array boxed as object, so callers must cast
        /// it.
        /// </summary>
        private static object GetSelectedRows(GridView view) { return view.GetSelectedRows(); }
        private static DataRow GetDataRow(GridView view, int nHandle) { return view.GetDataRow(nHandle); }
        private static DataRow GetFocusedRow(GridView view) { return view.GetFocusedDataRow(); }
        private static void SetEnabled(Control ctl, bool bEnabled) { ctl.Enabled = bEnabled; }
        /// <summary>
        /// DefaultView enumerates DataRowView items and follows the view's current RowFilter and
        /// Sort.
        /// </summary>
        private static IEnumerable GetView(DataTable dt) { return dt.DefaultView; }
        private static int GetRowHandle(CellValueChangedEventArgs e) { return e.RowHandle; }
        private static GridColumn GetColumn(CellValueChangedEventArgs e) { return e.Column; }
        private static string GetFieldName(GridColumn col) { return col.FieldName; }
        /// <summary>
        /// The comparison is ordinal and case-sensitive, and two nulls count as equal.
        /// </summary>
        private static bool TextEquals(string a, string b) { return a == b; }
        private static object GetCellValue(CellValueChangedEventArgs e) { return e.Value; }
        private static void RefreshView(GridView view) { view.RefreshData(); }
        /// <summary>
        /// The transaction wrappers below cast this object to ZalneNex.Db.Sqlite, so the instance
        /// must be of that type or they throw InvalidCastException.
        /// </summary>
        private static object GetDb() { return DataMgr.Instance; }
        private static void BeginTrans(object db) { ((ZalneNex.Db.Sqlite)db).BeginTrans(); }
        private static void Rollback(object db) { ((ZalneNex.Db.Sqlite)db).Rollback(); }
        private static void Commit(object db) { ((ZalneNex.Db.Sqlite)db).Commit(); }
        private static decimal GetCalcValue(CalcEdit edit) { return edit.Value; }
        private static void SetCalcValue(CalcEdit edit, decimal value) { edit.Value = value; }
        private static string GetText(Control ctl) { return ctl.Text; }
    }
}
