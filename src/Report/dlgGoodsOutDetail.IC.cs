using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Utility;
using obriTro.Data.Model;

namespace obriTro.Report
{
    // Controls, InitializeComponent and the missing helpers of the goods-out statistics.
    public partial class dlgGoodsOutDetail
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays false until Load has run InitPopMenu, so RefreshTheData ignores changes made while
        /// the form is being built.
        /// </summary>
        private bool canRefresh;
        private HelpManager GridHelpManager;
        private readonly System.Text.StringBuilder pageHeader1 = new System.Text.StringBuilder();
        private GridControl gridControl1;
        private GridView gridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripAddMenuItem, toolStripGoodsOutMenuItem, toolStripEditMenuItem, toolStripDeleteMenuItem, toolStripPrintMenuItem, toolStripExportMenuItem, toolStripCopyMenuItem, toolStripExcelMenuItem, toolStripHTMLMenuItem, toolStripRtfMenuItem, toolStripTextMenuItem;
        private ComboBoxEdit cboDateRange, cbbGoodsUnit, cbbGoodsPlace, cbxClientName;
        private DateEdit dtCheckBegin, dtCheckEnd;
        private ButtonEdit cbxGoodsName;
        private TextEdit txtOutNumber, txtRemark;
        private CheckEdit ckeThisEdit;
        private SimpleButton btnCbxHelp;
        private LabelControl labmsg, lblStatus;

        /// <summary>
        /// Change events call this. It does nothing while canRefresh is false.
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            if (canRefresh)
                Refresh();
        }

        private static void SetGridIdle(GridView view)
        {
            view.OptionsBehavior.Editable = false;
        }

        private void UpdateStatusEvent(string strText)
        {
            lblStatus.Text = strText;
        }

        private string BuildWhere2(string strGoodsName)
        {
            strGoodsName = strGoodsName.Trim();
            // A name that is empty after trimming adds no filter. Single quotes are doubled for
            // the SQL literal, so a'b becomes a''b.
            return strGoodsName == "" ? "" : " and GOODS.GOODS_NAME like '%" + strGoodsName.Replace("'", "''") + "%'";
        }

        private string BuildWhereClientName(string strClientName)
        {
            // The name is not trimmed here, so a value made only of spaces still adds a filter.
            return strClientName == "" ? "" : " and OUTS.OUTS_CLIENTNAME like '%" + strClientName.Replace("'", "''") + "%'";
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridView1 = new GridView();
            gridControl1 = new GridControl { Dock = DockStyle.Fill };
            string[] fields = { GoodsInfo.NumberTitle, GoodsInfo.NameTitle, GoodsInfo.NameExTitle, GoodsInfo.UnitTitle, GoodsInfo.OutDateTitle,
                GoodsInfo.ClientNameTitle, GoodsInfo.OutNumberTitle, GoodsInfo.OutCountTitle, GoodsInfo.BuyPriceTitle, GoodsInfo.BuyPriceOneTitle,
                GoodsInfo.SellPriceOneTitle, GoodsInfo.SellPriceTitle, GoodsInfo.ManagerTypeTitle, "colID" };
            string[] captions = { "编号", "名称", "尺寸", "单位", "出库日", "客户名", "数量", "金额", "进价", "进价单价", "售价单价", "售价", "管理方式", "ID" };
            // Name = field name: the constructor finds a column by either after changing its FieldName.
            for (int i = 0; i < fields.Length; i++)
                gridView1.Columns.Add(new GridColumn { FieldName = fields[i], Caption = captions[i], Name = fields[i], Visible = i < 8, VisibleIndex = i < 8 ? i : -1 });
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripAddMenuItem = new ToolStripMenuItem("新增出库"); toolStripGoodsOutMenuItem = new ToolStripMenuItem("商品出库"); toolStripEditMenuItem = new ToolStripMenuItem("修改出库");
            toolStripDeleteMenuItem = new ToolStripMenuItem("删除"); toolStripPrintMenuItem = new ToolStripMenuItem("打印"); toolStripExportMenuItem = new ToolStripMenuItem("导出"); toolStripCopyMenuItem = new ToolStripMenuItem("复制");
            toolStripExcelMenuItem = new ToolStripMenuItem("导出Excel"); toolStripHTMLMenuItem = new ToolStripMenuItem("导出HTML");
            toolStripRtfMenuItem = new ToolStripMenuItem("导出RTF"); toolStripTextMenuItem = new ToolStripMenuItem("导出文本");
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripAddMenuItem, toolStripGoodsOutMenuItem, toolStripEditMenuItem, toolStripDeleteMenuItem, new ToolStripSeparator(), toolStripCopyMenuItem, toolStripPrintMenuItem, toolStripExportMenuItem,
                toolStripExcelMenuItem, toolStripHTMLMenuItem, toolStripRtfMenuItem, toolStripTextMenuItem });
            foreach (ToolStripMenuItem item in new[] { toolStripExcelMenuItem, toolStripHTMLMenuItem, toolStripRtfMenuItem, toolStripTextMenuItem })
                item.Click += toolStripExportMenuItem_Click;
            gridControl1.ContextMenuStrip = contextMenuStrip1;
            gridView1.DoubleClick += EditFocusedGoodsOut;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            cboDateRange = new ComboBoxEdit(); dtCheckBegin = new DateEdit(); dtCheckEnd = new DateEdit();
            cbbGoodsUnit = new ComboBoxEdit(); cbbGoodsPlace = new ComboBoxEdit(); cbxClientName = new ComboBoxEdit();
            cbxGoodsName = new ButtonEdit(); txtOutNumber = new TextEdit(); txtRemark = new TextEdit();
            ckeThisEdit = new CheckEdit(); ckeThisEdit.Properties.Caption = "按日期";
            btnCbxHelp = new SimpleButton(); labmsg = new LabelControl();
            SimpleButton btnQuery = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" }, btnReport = new SimpleButton { Text = "统计" },
                btnSellReport = new SimpleButton { Text = "销售报表" };
            cboDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboDateRange.Properties.Items.AddRange(new object[] { "今天", "最近30天", "本月", "上月", "本季度", "本年", "自定义" });
            cboDateRange.SelectedIndexChanged += cboDateRange_SelectedIndexChanged;
            btnQuery.Click += btnQuery_Click;
            btnReset.Click += btnReset_Click;
            btnReport.Click += btnReport_Click;
            btnSellReport.Click += btnSellReport_Click;
            btnCbxHelp.Click += btnCbxHelp_Click;
            object[] items = { "日期", cboDateRange, 80, dtCheckBegin, 110, "至", dtCheckEnd, 110, "客户", cbxClientName, 100, "物品", cbxGoodsName, 130, btnCbxHelp, 24, null,
                "单位", cbbGoodsUnit, 70, "产地", cbbGoodsPlace, 70, "单号", txtOutNumber, 80, "备注", txtRemark, 80, ckeThisEdit, 70,
                btnQuery, 56, btnReset, 56, btnReport, 56, btnSellReport, 70 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            PanelControl bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 24 };
            lblStatus = new LabelControl { Location = new System.Drawing.Point(6, 5) };
            labmsg.Location = new System.Drawing.Point(420, 5);
            bottom.Controls.AddRange(new Control[] { lblStatus, labmsg });

            ClientSize = new System.Drawing.Size(1000, 560);
            Controls.Add(gridControl1);
            Controls.Add(top);
            Controls.Add(bottom);
            Name = "dlgGoodsOutDetail";
            Load += (s, e) => { InitPopMenu(); canRefresh = true; };
            Load += DgGoodsOutDetail_Load;
        }
    }
}
