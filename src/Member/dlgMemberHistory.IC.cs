/*
 * Builds the points history window: a read-only, multi-select grid with a double-click shortcut, a
 * context menu, and a top query bar laid out by ThisPublic.LayoutQueryBar.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // Controls and InitializeComponent of the points history (the _Designer piece holds another field list).
    public partial class dlgMemberHistory
    {
        private bool bInitial;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn colCount, colCost;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mnuSaleDetail, mnuPrintTicket, mnuCashier, mnuGoodsIn, mnuDelete, mnuPrint, mnuExport, mnuCopy, mnuHelp;
        private ComboBoxEdit cboDateRange, cboMemberType;
        private DateEdit dteBegin, dteEnd;
        private TextEdit txtFilterMemberNo, txtMemberName, txtGoodsName;
        private CheckEdit chkNormal, chkInvalid;
        private SimpleButton btnHelp;

        private static object GetMain() => Main.Instance;
        private static object GetDb() => obriTro.Data.DataMgr.Instance;
        private static bool TextEquals(string a, string b) => a == b;

        /// <summary>
        /// Each caption doubles as the field name, so the bound data must supply columns with these
        /// exact names for them to show values. The 数量 and 成本 columns are kept in fields as they
        /// are created.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridView = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.DoubleClick += DetailShortcut;
            string[] cols = { "录入日期", "单据编号", "会员编号", "会员姓名", "会员类型", "会员积分", "商品编号", "品名", "单位", "数量", "零售单价", "金额", "成本", "操作员", "备注" };
            foreach (string c in cols)
            {
                GridColumn col = new GridColumn { Caption = c, FieldName = c, Visible = true, VisibleIndex = gridView.Columns.Count };
                gridView.Columns.Add(col);
                if (c == "数量") colCount = col;
                if (c == "成本") colCost = col;
            }
            contextMenu = new ContextMenuStrip(components);
            mnuSaleDetail = new ToolStripMenuItem("销售明细"); mnuPrintTicket = new ToolStripMenuItem("打印小票"); mnuDelete = new ToolStripMenuItem("删除");
            mnuGoodsIn = new ToolStripMenuItem("商品入库"); mnuCashier = new ToolStripMenuItem("收银台"); mnuCopy = new ToolStripMenuItem("复制");
            mnuPrint = new ToolStripMenuItem("打印"); mnuExport = new ToolStripMenuItem("导出"); mnuHelp = new ToolStripMenuItem("帮助");
            contextMenu.Items.AddRange(new ToolStripItem[] { mnuSaleDetail, mnuPrintTicket, mnuDelete, new ToolStripSeparator(), mnuGoodsIn, mnuCashier,
                new ToolStripSeparator(), mnuCopy, mnuPrint, mnuExport, mnuHelp });
            gridControl.ContextMenuStrip = contextMenu;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            cboDateRange = new ComboBoxEdit(); dteBegin = new DateEdit(); dteEnd = new DateEdit(); cboMemberType = new ComboBoxEdit();
            txtFilterMemberNo = new TextEdit(); txtMemberName = new TextEdit(); txtGoodsName = new TextEdit();
            chkNormal = new CheckEdit { Checked = true }; chkInvalid = new CheckEdit { Checked = true };
            chkNormal.Properties.Caption = "正常"; chkInvalid.Properties.Caption = "作废";
            chkNormal.CheckedChanged += AutoCheckChanged;
            chkInvalid.CheckedChanged += AutoCheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            btnHelp = new SimpleButton { Text = "帮助" };
            btnFilter.Click += SearchEventToRefresh;
            btnReset.Click += btnSearch_Click;
            cboMemberType.SelectedIndexChanged += SearchEventToRefresh;
            object[] items = { "日期", cboDateRange, 80, dteBegin, 110, "至", dteEnd, 110, "会员类型", cboMemberType, 90, null,
                "会员编号", txtFilterMemberNo, 100, "姓名", txtMemberName, 90, "品名", txtGoodsName, 100, chkNormal, 56, chkInvalid, 56,
                btnFilter, 56, btnReset, 56, btnHelp, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(gridControl);
            Controls.Add(top);
            Name = "dlgMemberHistory";
            Text = "积分历史";
            Load += dlgMemberHistory_Load;
        }
    }
}
