/*
 * Builds the top-up statistics window: a read-only, multi-select grid with a footer row, a context
 * menu and a query bar. ThisPublic.LayoutQueryBar places the bar from a single mixed array of
 * captions, editors and numbers. Here it wires double-click, print ticket, filter, reset and Load.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // Controls and InitializeComponent of the top-up statistics.
    public partial class dlgMemberRechargeList
    {
        // Column names of the list query (a resource text not in the tree).
        private const string FIELD_SLIPDATE = "充值日期", FIELD_USER_NO = "类型", FIELD_CARD_NO = "卡号", FIELD_N_CHNAME = "姓名",
            FIELD_USERNAME = "操作员", FIELD_SHOP_NO = "支付方式";
        private System.ComponentModel.IContainer components;
        private bool bInitial;
        private GridControl gridControl;
        private GridView gridView;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuRecharge, menuEdit, menuDelete, menuPrint, menuExport, menuCopy, menuShowRecord, mnuPrintTicket, menuHelp;
        private ComboBoxEdit cboDateRange, cboMemberType, cboOperator, cboMoneyCompare;
        private DateEdit dteBegin, dteEnd;
        private TextEdit txtCardNo, txtName, txtPayType;
        private CalcEdit calcMoney;
        private SimpleButton btnHelp;

        /// <summary>
        /// Passes the range straight to SetDateRange.
        /// </summary>
        private void ApplyDateRange(DateTime dateStart, DateTime dateEnd)
        {
            SetDateRange(dateStart, dateEnd);
        }

        /// <summary>
        /// Column names in the query come from the FIELD_ constants above, and the grid and menu
        /// are built before the query bar is laid out.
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
            gridView.DoubleClick += OpenFocusedRow_Click;
            contextMenu = new ContextMenuStrip(components);
            menuRecharge = new ToolStripMenuItem("充值"); menuEdit = new ToolStripMenuItem("修改"); menuDelete = new ToolStripMenuItem("删除");
            mnuPrintTicket = new ToolStripMenuItem("打印小票"); menuShowRecord = new ToolStripMenuItem("收支明细"); menuCopy = new ToolStripMenuItem("复制");
            menuPrint = new ToolStripMenuItem("打印"); menuExport = new ToolStripMenuItem("导出"); menuHelp = new ToolStripMenuItem("帮助");
            contextMenu.Items.AddRange(new ToolStripItem[] { menuRecharge, menuEdit, menuDelete, mnuPrintTicket, menuShowRecord, new ToolStripSeparator(), menuCopy, menuPrint, menuExport, menuHelp });
            mnuPrintTicket.Click += ShowFocusedRowInfo_Click;
            gridControl.ContextMenuStrip = contextMenu;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            cboDateRange = new ComboBoxEdit(); dteBegin = new DateEdit(); dteEnd = new DateEdit();
            cboMemberType = new ComboBoxEdit(); cboOperator = new ComboBoxEdit(); cboMoneyCompare = new ComboBoxEdit(); calcMoney = new CalcEdit();
            txtCardNo = new TextEdit(); txtName = new TextEdit(); txtPayType = new TextEdit();
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            btnHelp = new SimpleButton { Text = "帮助" };
            btnFilter.Click += btnFilter_Click;
            btnReset.Click += btnReset_Click;
            object[] items = { "日期", cboDateRange, 80, dteBegin, 110, "至", dteEnd, 110, "会员类型", cboMemberType, 90, "操作员", cboOperator, 90, null,
                "卡号", txtCardNo, 100, "姓名", txtName, 90, "支付方式", txtPayType, 80, "金额", cboMoneyCompare, 50, calcMoney, 80,
                btnFilter, 56, btnReset, 56, btnHelp, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(gridControl);
            Controls.Add(top);
            Name = "dlgMemberRechargeList";
            Text = "充值统计";
            Load += dlgMemberRechargeList_Load;
        }
    }
}
