/*
 * Builds the member consumption-detail window: a read-only grid with summed 数量, 金额 and 成本 footers,
 * a profit-rate column, a context menu, and a top query bar laid out by ThisPublic.LayoutQueryBar.
 * One-line static helpers wrap DateTime.Now, Main.Instance and single property reads and writes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // Controls, InitializeComponent and small helpers of the consumption detail (the Designer piece holds another field list).
    public partial class dlgMemberConsumeDetail
    {
        private bool bInitial;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn colCount, colProfitRate, colCost, colMoney;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mnuCashier, mnuGoodsIn, mnuPrint, mnuExport, mnuCopy, mnuHelp;
        private ComboBoxEdit cboDateRange, cboGoodsType;
        private DateEdit dteBegin, dteEnd;
        private TextEdit txtMemberNo, txtGoods, txtGoodsName;
        private CheckEdit chkNormal, chkReturn;
        private SimpleButton btnHelp;

        private static DateTime GetNow() => DateTime.Now;
        private static object GetMain() => Main.Instance;
        private static void SetEditValue(BaseEdit e, object v) => e.EditValue = v;
        private static object GetEditValue(BaseEdit e) => e.EditValue;
        private static object ReplaceText(string s, string a, string b) => s.Replace(a, b);
        private static void SetEnabled(Control c, bool b) => c.Enabled = b;
        /// <summary>
        /// Casts a to string, so a non-string value throws InvalidCastException instead of
        /// returning false.
        /// </summary>
        private static bool TextEquals(object a, string b) => (string)a == b;
        private static void SetText(Control c, string s) => c.Text = s;
        private static void SetSelectedItem(ComboBoxEdit c, object o) => c.SelectedItem = o;
        private static bool IsChecked(CheckEdit c) => c.Checked;
        private static object GetText(Control c) => c.Text;

        /// <summary>
        /// The Query button and a change of goods type both go to FilterChanged. Each status check
        /// box has its own handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridView = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowFooter = true;
            colCount = Col("数量"); colMoney = Col("金额"); colCost = Col("成本"); colProfitRate = Col(DxConstant.ProfitRateFieldName);
            foreach (GridColumn c in new[] { colCount, colMoney, colCost })
                c.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            contextMenu = new ContextMenuStrip(components);
            mnuGoodsIn = new ToolStripMenuItem("商品入库"); mnuCashier = new ToolStripMenuItem("收银台"); mnuCopy = new ToolStripMenuItem("复制");
            mnuPrint = new ToolStripMenuItem("打印"); mnuExport = new ToolStripMenuItem("导出"); mnuHelp = new ToolStripMenuItem("帮助");
            contextMenu.Items.AddRange(new ToolStripItem[] { mnuGoodsIn, mnuCashier, new ToolStripSeparator(), mnuCopy, mnuPrint, mnuExport, mnuHelp });
            gridControl.ContextMenuStrip = contextMenu;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            cboDateRange = new ComboBoxEdit(); dteBegin = new DateEdit(); dteEnd = new DateEdit(); cboGoodsType = new ComboBoxEdit();
            txtMemberNo = new TextEdit(); txtGoods = new TextEdit(); txtGoodsName = new TextEdit();
            chkNormal = new CheckEdit { Checked = true }; chkReturn = new CheckEdit { Checked = true };
            chkNormal.Properties.Caption = "正常"; chkReturn.Properties.Caption = "退货";
            chkNormal.CheckedChanged += chkNormal_CheckedChanged;
            chkReturn.CheckedChanged += chkReturn_CheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            btnHelp = new SimpleButton { Text = "帮助" };
            btnFilter.Click += FilterChanged;
            btnReset.Click += Reset_Click;
            cboGoodsType.SelectedIndexChanged += FilterChanged;
            object[] items = { "日期", cboDateRange, 90, dteBegin, 110, "至", dteEnd, 110, "类别", cboGoodsType, 90, null,
                "会员编号", txtMemberNo, 100, "商品", txtGoods, 90, "品名", txtGoodsName, 100, chkNormal, 56, chkReturn, 56,
                btnFilter, 56, btnReset, 56, btnHelp, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(gridControl);
            Controls.Add(top);
            Name = "dlgMemberConsumeDetail";
            Text = "消费明细";
            Load += dlgMemberConsumeDetail_Load;
        }

        /// <summary>
        /// Adds a visible column whose caption and field name are both strField, placed after the
        /// columns already present. Call order therefore sets column order: 数量, 金额, 成本, then the
        /// profit-rate field.
        /// </summary>
        private GridColumn Col(string strField)
        {
            GridColumn col = new GridColumn { Caption = strField, FieldName = strField, Visible = true, VisibleIndex = gridView.Columns.Count };
            gridView.Columns.Add(col);
            return col;
        }
    }
}
