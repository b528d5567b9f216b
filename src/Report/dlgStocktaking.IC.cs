/*
 * Builds the stocktaking window and the helpers its handlers use. A top group holds status text, a
 * row of eight action buttons and three filter inputs (search box, category list, barcode-only
 * check), and a change to any of the three calls Filter. Below it sits the grid with a right-click
 * menu. Member fields hold the current stocktaking's ID, number, start and end times and status.
 * GetInfo packs them with the grid's table into the StocktakingInfo type that SaveStocktakingInfo
 * writes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Report
{
    // 库存盘点窗口的控件，以及其处理函数用到的辅助调用
    public partial class dlgStocktaking
    {
        private System.ComponentModel.IContainer components;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn colStockCount, colCheckCount, colCheckIncrement, colDiffCount;
        private ComboBoxEdit cboCategory;
        private ButtonEdit txtSearch;
        private CheckEdit chkBarcodeOnly;
        private LabelControl lblInfo;
        private SimpleButton btnStockStart, btnStockPause, btnStockFinish, btnImport, btnLoadStock, btnSave, btnHelp, btnClose;
        private ContextMenuStrip popMenu;
        private ToolStripMenuItem miClear, miPrint, miExport, miReject, miEditGoods;
        private long m_nID;
        private string m_strNo;
        private DateTime m_dtBegin, m_dtEnd;
        private Font m_boldFont;
        private bool m_bLoaded;
        private StocktakingStatus m_status;

        /// <summary>
        /// Buttons are placed left to right at x = 8 + n × 86, so n = 3 lands at x = 266, leaving 6
        /// pixels between 80-wide buttons. A null click handler, as for Help, leaves the button
        /// unwired.
        /// </summary>
        private SimpleButton AddButton(Control parent, string text, int n, EventHandler click)
        {
            SimpleButton btn = new SimpleButton { Text = text, Location = new Point(8 + n * 86, 36), Size = new Size(80, 25) };
            if (click != null) btn.Click += click;
            parent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Only miEditGoods gets a click handler here, through its constructor, and only
        /// colDiffCount gets a FieldName. The grid is added before the top group, so the Top-docked
        /// group is laid out first and the grid fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            popMenu = new ContextMenuStrip(components);
            miClear = new ToolStripMenuItem("清除盘点数");
            miPrint = new ToolStripMenuItem("打印");
            miExport = new ToolStripMenuItem("导出");
            miReject = new ToolStripMenuItem("撤销修改");
            miEditGoods = new ToolStripMenuItem("修改商品", null, btnEditGoods_Click);
            popMenu.Items.AddRange(new ToolStripItem[] { miClear, miReject, miEditGoods, new ToolStripSeparator(), miPrint, miExport });

            GroupControl top = new GroupControl { Text = "盘点", Dock = DockStyle.Top, Height = 100 };
            lblInfo = new LabelControl { Location = new Point(8, 24), AutoSizeMode = LabelAutoSizeMode.None, Size = new Size(700, 14) };
            top.Controls.Add(lblInfo);
            btnStockStart = AddButton(top, "开始盘点", 0, btnStockStart_Click);
            btnStockPause = AddButton(top, "暂停盘点", 1, btnStockPause_Click);
            btnStockFinish = AddButton(top, "结束盘点", 2, btnStockFinish_Click);
            btnLoadStock = AddButton(top, "载入数据", 3, btnLoadStock_Click);
            btnImport = AddButton(top, "导入", 4, btnImport_Click);
            btnSave = AddButton(top, "调整库存", 5, OnSave);
            btnHelp = AddButton(top, "帮助", 6, null);
            btnClose = AddButton(top, "关闭", 7, (s, e) => Close());
            top.Controls.Add(new LabelControl { Text = "查找", Location = new Point(8, 72) });
            txtSearch = new ButtonEdit { Location = new Point(40, 69), Size = new Size(180, 21) };
            txtSearch.EditValueChanged += (s, e) => Filter();
            txtSearch.ButtonClick += txtSearch_ButtonPressed;
            top.Controls.Add(new LabelControl { Text = "类别", Location = new Point(232, 72) });
            cboCategory = new ComboBoxEdit { Location = new Point(264, 69), Size = new Size(120, 21) };
            cboCategory.EditValueChanged += (s, e) => Filter();
            chkBarcodeOnly = new CheckEdit { Text = "只显示有条码的商品", Location = new Point(396, 70), Width = 160 };
            chkBarcodeOnly.CheckedChanged += (s, e) => Filter();
            top.Controls.AddRange(new Control[] { txtSearch, cboCategory, chkBarcodeOnly });

            gridControl = new GridControl { Dock = DockStyle.Fill, ContextMenuStrip = popMenu };
            gridView = new GridView(gridControl);
            gridControl.MainView = gridView;
            colStockCount = new GridColumn { Caption = "库存数量" };
            colCheckCount = new GridColumn { Caption = "盘点数量" };
            colCheckIncrement = new GridColumn { Caption = "盘点增量" };
            colDiffCount = new GridColumn { Caption = "盈亏数量", FieldName = "DiffField" };

            Controls.Add(gridControl);
            Controls.Add(top);
            ClientSize = new Size(900, 560);
            Text = "库存盘点";
            Load += dlgStocktaking_Load;
        }

        // 导入盘点数据（Excel），导入后重新载入
        private void btnImport_Click(object sender, EventArgs e)
        {
            // A null result from ShowImportSelect skips the reload and leaves the grid as it was.
            if (ShowImportSelect() != null)
                RefreshTheData(null, EventArgs.Empty);
        }

        private StocktakingInfo GetInfo()
        {
            StocktakingInfo info = new StocktakingInfo();
            info.ID = m_nID;
            info.编号 = m_strNo;
            info.收银员 = DataUser.CurrentUser.姓名;
            info.开始时间 = m_dtBegin;
            info.结束时间 = m_dtEnd;
            // 类型 is always 查看盘点 here, whatever m_status holds, and 收银员 is the logged-in user's
            // name.
            info.类型 = (long)StocktakingStatus.查看盘点;
            info.data = gridControl.DataSource as DataTable;
            return info;
        }

        private void UpdateUI() { UpdateUIFromStatus(); }
        /// <summary>
        /// After AcceptChanges the table has no pending edits, so TableChanges returns null until
        /// rows change again.
        /// </summary>
        private void AcceptGridChanges() { (gridControl.DataSource as DataTable)?.AcceptChanges(); }
        private static DateTime GetNowTime() { return DateTime.Now; }
        private static object RowValue(DataRow row, string column) { return row[column]; }
        private static object DataMgrInstance() { return DataMgr.Instance; }
        private static void ShowError(string msg) { ZalneNex.Dev.PublicFunc.MsgError(msg); }
        private static bool AskQuestion(string msg) { return ZalneNex.Dev.PublicFunc.MsgQuestion(msg); }
        private static void ShowSuccess(string msg) { ZalneNex.Dev.PublicFunc.MsgSuccess(msg); }
        private static object FormatArgs(string format, object[] args) { return string.Format(format, args); }
        private static object FormatText(string format, object arg) { return string.Format(format, arg); }
        private static object QueryTable(object db, string sql) { return ((DataMgr)db).ExecuteForTable(sql); }
        private static object QueryScalar(object db, string sql, object[] args) { return ((DataMgr)db).ExecuteScale(sql, args); }
        private static int RunNonQuery(object db, string sql, object[] args) { return ((DataMgr)db).ExecuteNonQuery(sql, args); }
        private static object NewCommand(object connection) { return CreateCommand(connection); }
        private static void SetCommandText(System.Data.SQLite.SQLiteCommand cmd, object text) { cmd.CommandText = (string)text; }
        private static object TableChanges(DataTable table) { return table.GetChanges(); }
        private static object IfNull(object value, object defaultValue) { return ZalneNex.Dev.PublicFunc.IsNull(value, defaultValue); }
        private static bool IsNullValue(object value) { return ZalneNex.Dev.PublicFunc.IsNull(value); }
        private static object NewStocktakingNo() { return DataCRUD.GetNewStocktakingNo(); }
        private static object RowsOf(DataTable dt) { return dt == null ? null : dt.Rows; }
        /// <summary>
        /// A null table gives null rows from RowsOf and a count of 0 here.
        /// </summary>
        private static int GetRowCount(object rows) { return rows == null ? 0 : ((DataRowCollection)rows).Count; }
        private static object GetRowCountObject(object rows) { return ((DataRowCollection)rows).Count; }
        private static void RefreshGrid(GridControl grid, object count) { grid.MainView.RefreshData(); }
        private static void BeginTransOn(object db) { ((DataMgr)db).BeginTrans(); }
        private static void CommitOn(object db) { ((DataMgr)db).Commit(); }
        private static void RollbackOn(object db) { ((DataMgr)db).Rollback(); }
        private static bool SaveStocktakingInfo(StocktakingInfo info) { return DataCRUD.SaveStocktaking(info); }
    }
}
