/*
 * Builds the shift-settlement report window and supplies the small wrappers its event handlers
 * call. InitializeComponent lays out a query strip (period, date range, cashier, textEditGoodsNo
 * box and Query/Reset/Help buttons) above a read-only, multi-select banded grid with a right-click
 * menu, and hooks the form's Load. The wrappers put UI, message-box, main-window and database
 * calls behind one-line methods. Those that take an object cast it to Main, DataMgr or string, so
 * the caller must pass exactly that type.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex.Dev;

namespace obriTro.Report
{
    // 交班统计窗口的控件，以及其处理函数用到的辅助调用
    public partial class dlgSettlementList
    {
        /// <summary>
        /// Query reloads the data and Reset restores the query. Cashier selection, cashier text and
        /// textEditGoodsNo edits all reach OnShiftChanged. Each field name becomes the column's
        /// FieldName and, with underscores turned into spaces, its caption: "销售_实收金额" binds to a
        /// data column of that exact name but shows as "销售 实收金额". The grid is added before the top
        /// group, so the Top-docked group takes its strip first and the Fill-docked grid gets the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl1 = new GroupControl { Text = "查询条件", Dock = DockStyle.Top, Height = 70 };
            comboBoxPeriod = new ComboBoxEdit { Location = new Point(60, 30), Size = new Size(90, 21) };
            dateEditBegin = new DateEdit { Location = new Point(195, 30), Size = new Size(100, 21) };
            dateEditEnd = new DateEdit { Location = new Point(320, 30), Size = new Size(100, 21) };
            labelControl1 = new LabelControl { Text = "时间", Location = new Point(10, 33) };
            labelControl2 = new LabelControl { Text = "从", Location = new Point(160, 33) };
            labelControl3 = new LabelControl { Text = "到", Location = new Point(300, 33) };
            labelControl4 = new LabelControl { Text = "收银员", Location = new Point(430, 33) };
            comboBoxHandler = new ComboBoxEdit { Location = new Point(475, 30), Size = new Size(90, 21) };
            textEditGoodsNo = new TextEdit { Location = new Point(575, 30), Size = new Size(90, 21) };
            simpleButton1 = new SimpleButton { Text = "查询", Location = new Point(675, 28), Size = new Size(60, 25) };
            simpleButton2 = new SimpleButton { Text = "重置", Location = new Point(740, 28), Size = new Size(60, 25) };
            btnHelp = new SimpleButton { Text = "帮助", Location = new Point(805, 28), Size = new Size(60, 25) };
            simpleButton1.Click += RefreshTheData;
            simpleButton2.Click += OnResetQuery;
            comboBoxHandler.SelectedIndexChanged += OnShiftChanged;
            comboBoxHandler.TextChanged += OnShiftChanged;
            textEditGoodsNo.TextChanged += OnShiftChanged;
            groupControl1.Controls.AddRange(new Control[] { labelControl1, comboBoxPeriod, labelControl2, dateEditBegin, labelControl3, dateEditEnd,
                labelControl4, comboBoxHandler, textEditGoodsNo, simpleButton1, simpleButton2, btnHelp });

            contextMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem("交班结算");
            toolStripMenuItem2 = new ToolStripMenuItem("新增结算");
            toolStripMenuItem3 = new ToolStripMenuItem("查看");
            toolStripMenuItem4 = new ToolStripMenuItem("删除");
            toolStripMenuItem5 = new ToolStripMenuItem("打印");
            toolStripMenuItem6 = new ToolStripMenuItem("导出");
            toolStripMenuItem7 = new ToolStripMenuItem("筛选");
            menuItemHelp = new ToolStripMenuItem("帮助");
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4,
                toolStripSeparator1, toolStripMenuItem5, toolStripMenuItem6, toolStripMenuItem7, toolStripSeparator2, menuItemHelp });

            gridControl = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, ContextMenuStrip = contextMenuStrip };
            bandedGridView = new BandedGridView(gridControl);
            gridControl.MainView = bandedGridView;
            bandedGridView.OptionsBehavior.Editable = false;
            bandedGridView.OptionsSelection.MultiSelect = true;
            gridBand1 = new GridBand { Caption = "收银员结算" };
            bandedGridView.Bands.Add(gridBand1);
            string[] fields = { "收银员", "上班时间", "下班时间", "入库_商品数量", "入库_商品金额", "出库_商品数量", "出库_商品金额",
                "销售_小票数量", "销售_商品数量", "销售_零售金额", "销售_折扣金额", "销售_实收金额", "销售_会员积分",
                "退货_小票数量", "退货_商品数量", "退货_实退金额", "退货_会员积分", "备注", "时间" };
            foreach (string f in fields)
            {
                BandedGridColumn col = new BandedGridColumn { FieldName = f, Caption = f.Replace('_', ' '), Visible = true, OwnerBand = gridBand1 };
                bandedGridView.Columns.Add(col);
                gridBand1.Columns.Add(col);
            }

            Controls.Add(gridControl);
            Controls.Add(groupControl1);
            ClientSize = new Size(900, 500);
            Text = "交班统计";
            Load += dlgSettlementList_Load;
        }

        private string[] GetSaleMans()
        {
            DataTable dt = DataCRUD.GetUser();
            // A null table yields an empty array rather than an exception. Otherwise the names
            // follow the table's row order, one per row, read from the 姓名 column.
            string[] names = new string[dt == null ? 0 : dt.Rows.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = dt.Rows[i]["姓名"].ToString();
            return names;
        }

        private bool IsAdmin() { return DataUser.IsAdmin(); }
        private void ShowSettlement(long nID) { obriTro.Basic.dlgSettlement.Show(nID); }
        private void BaseDispose(object form, bool disposing) { base.Dispose(disposing); }
        private static void AddClick(ToolStripMenuItem item, EventHandler handler) { item.Click += handler; }
        private static object GetDataRow(GridView view, int handle) { return view.GetDataRow(handle); }
        private static object GetText(Control c) { return c.Text; }
        private static DateTime GetNow() { return DateTime.Now; }
        private static void SetEditValue(DateEdit edit, object value) { edit.EditValue = value; }
        private static DateTime ParseDate(string s) { return DateTime.Parse(s); }
        private static object GetEditValue(DateEdit edit) { return edit.EditValue; }
        private static object ReplaceText(string s, string oldValue, string newValue) { return s.Replace(oldValue, newValue); }
        private static void SetEnabled(Control c, bool enabled) { c.Enabled = enabled; }
        private static bool TextEquals(object a, string b) { return (string)a == b; }
        private static void SetText(Control c, string text) { c.Text = text; }
        private static void SetComboText(ComboBoxEdit combo, string text) { combo.Text = text; }
        private static object GetMain() { return Main.Instance; }
        private static void ShowNewSettlement(object main) { obriTro.Basic.dlgSettlement.Show(0L); }
        private static void OpenShiftSettlement(object main) { ((Main)main).交班结算(); }
        private static bool CanUse(object main) { return ((Main)main).CanUse(); }
        private static void RefreshAllForm(object main) { ((Main)main).RefreshAllForm(); }
        private static bool HasPowerWithMsg(PowerType pt) { return DataUser.HasPowerWithMsg(pt); }
        private static object GetFocusedDataRow(GridView view) { return view.GetFocusedDataRow(); }
        private static object GetRowValue(DataRow row, string column) { return row[column]; }
        private static int GetSelectedRowsCount(GridView view) { return view.SelectedRowsCount; }
        private static object GetSelectedRows(GridView view) { return view.GetSelectedRows(); }
        private static void SetFocusedRowHandle(GridView view, int handle) { view.FocusedRowHandle = handle; }
        private static void MsgError(string msg) { PublicFunc.MsgError(msg); }
        private static bool MsgQuestion(string msg) { return PublicFunc.MsgQuestion(msg); }
        private static void MsgSuccess(string msg) { PublicFunc.MsgSuccess(msg); }
        private static object GetDataMgr() { return DataMgr.Instance; }
        private static void BeginTrans(object db) { ((DataMgr)db).BeginTrans(); }
        private static void Commit(object db) { ((DataMgr)db).Commit(); }
        private static void Rollback(object db) { ((DataMgr)db).Rollback(); }
        private static bool DeleteSettlementInfo(long nID) { return DataCRUD.DeleteSettlementInfo(nID); }
        private static void PrintGrid(DevExpress.XtraGrid.GridControl grid, object title) { ThisPublic.Print(grid, (string)title); }
        private static void ExportGrid(DevExpress.XtraGrid.GridControl grid, object title) { ThisPublic.Export(grid, (string)title); }
        /// <summary>
        /// Flips the current state, so two calls bring the filter row back to where it started.
        /// </summary>
        private static void ToggleAutoFilterRow(GridView view) { view.OptionsView.ShowAutoFilterRow = !view.OptionsView.ShowAutoFilterRow; }
        private static void DisposeContainer(System.ComponentModel.IContainer c) { c.Dispose(); }
    }
}
