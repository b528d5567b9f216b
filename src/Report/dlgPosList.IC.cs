/*
 * Builds the sales statistics window: a read-only, multi-select grid with a footer and a context
 * menu, under a query bar laid out by Data.ThisPublic.LayoutQueryBar. The query button and the
 * seller, pay type and operator boxes all raise Filter_Click. The static helpers turn editor
 * values into SQLite text: quoted literals, LIKE patterns, a whole-day date range, and the select
 * over POSINFO that receives the where text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Report
{
    // Controls, InitializeComponent and the query helpers of the sales statistics list.
    public partial class dlgPosList
    {
        private System.ComponentModel.IContainer components;
        private bool isLoaded;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn colQuantity, colProfit, colTax, colAfterTax, colBankCard, colVoucher, colStoredCard;
        private ComboBoxEdit cboDateRange, cboSeller, cboPayType, cboOperator;
        private DateEdit dteBegin, dteEnd;
        private TextEdit txtGoodsNo, txtBarcode;
        private CheckEdit LcheckEdit, LcheckEdit_DealbyMemo;
        private ContextMenuStrip popupMenu;
        private ToolStripMenuItem mnuViewGoods, mnuPrintReceipt, mnuFind, mnuFindClear, mnuDelete, mnuHelp, mnuPrint, mnuExport, mnuColumnSetting, mnuTag, mnuMemo;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridControl = new GridControl();
            gridView = new GridView();
            popupMenu = new ContextMenuStrip(components);
            mnuViewGoods = new ToolStripMenuItem("查看商品"); mnuPrintReceipt = new ToolStripMenuItem("打印小票"); mnuMemo = new ToolStripMenuItem("备注");
            mnuTag = new ToolStripMenuItem("切换标记"); mnuDelete = new ToolStripMenuItem("删除");
            mnuFind = new ToolStripMenuItem("查找"); mnuFindClear = new ToolStripMenuItem("清除查找");
            mnuPrint = new ToolStripMenuItem("打印"); mnuExport = new ToolStripMenuItem("导出"); mnuColumnSetting = new ToolStripMenuItem("列设置");
            mnuHelp = new ToolStripMenuItem("帮助");
            popupMenu.Items.AddRange(new ToolStripItem[] { mnuViewGoods, mnuPrintReceipt, mnuMemo, mnuTag, mnuDelete, new ToolStripSeparator(),
                mnuFind, mnuFindClear, new ToolStripSeparator(), mnuPrint, mnuExport, mnuColumnSetting, mnuHelp });
            mnuTag.Click += SwitchState_Click;
            mnuMemo.Click += getPosMemoToolStripMenuItem_Click;

            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ContextMenuStrip = popupMenu;
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.DoubleClick += gridView_DoubleClick;
            Col("交易编号", "流水号"); Col("日期", "日期"); Col("收银员", "收银员"); Col("导购员", "导购员"); Col("会员", "会员");
            colQuantity = Col("数量", "数量"); Col("金额", "金额"); Col("折扣额", "折扣额"); colProfit = Col("利润", "利润");
            colTax = Col("税额", "税额"); colAfterTax = Col("税后额", "税后额"); Col("实收", "实收"); Col("现金", "现金");
            colBankCard = Col("银行卡", "银行卡"); colVoucher = Col("代金券", "代金券"); colStoredCard = Col("储值卡", "储值卡");
            Col("积分", "积分"); Col("结账方式", "结账方式"); Col("备注", "备注");

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            cboDateRange = new ComboBoxEdit(); dteBegin = new DateEdit(); dteEnd = new DateEdit();
            cboSeller = new ComboBoxEdit(); cboPayType = new ComboBoxEdit(); cboOperator = new ComboBoxEdit();
            txtGoodsNo = new TextEdit(); txtBarcode = new TextEdit();
            LcheckEdit = new CheckEdit { Checked = true }; LcheckEdit_DealbyMemo = new CheckEdit { Checked = true };
            LcheckEdit.Properties.Caption = "销售"; LcheckEdit_DealbyMemo.Properties.Caption = "退货";
            LcheckEdit.CheckedChanged += LcheckEdit_CheckedChanged;
            LcheckEdit_DealbyMemo.CheckedChanged += LcheckEdit_DealbyMemo_CheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            SimpleButton btnCashier = new SimpleButton { Text = "收银台" }, btnStockIn = new SimpleButton { Text = "商品入库" };
            btnFilter.Click += Filter_Click;
            btnReset.Click += Reset_Click;
            btnCashier.Click += (s, e) => OpenCashier(GetMain());
            btnStockIn.Click += (s, e) => OpenStockIn(GetMain(), "");
            cboSeller.SelectedIndexChanged += Filter_Click;
            cboPayType.SelectedIndexChanged += Filter_Click;
            cboOperator.SelectedIndexChanged += Filter_Click;
            object[] items = { "日期", cboDateRange, 80, dteBegin, 130, "至", dteEnd, 130, "导购员", cboSeller, 80, "结账方式", cboPayType, 80,
                "收银员", cboOperator, 80, null, "商品编号", txtGoodsNo, 100, "条码", txtBarcode, 100, LcheckEdit, 60, LcheckEdit_DealbyMemo, 60,
                btnFilter, 60, btnReset, 60, btnCashier, 70, btnStockIn, 80 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(1000, 560);
            Controls.Add(gridControl);
            Controls.Add(top);
            Name = "dlgPosList";
            Text = "销售统计";
        }

        private GridColumn Col(string strCaption, string strField)
        {
            GridColumn col = new GridColumn { Caption = strCaption, FieldName = strField, Visible = true, VisibleIndex = gridView.Columns.Count };
            gridView.Columns.Add(col);
            return col;
        }

        private const string And = " and ";

        private static string ConvertTextValues(string strText)
        {
            strText = strText.Trim();
            // Blank input gives an empty string rather than a quoted empty literal. Otherwise
            // single quotes are doubled, so " a'b " becomes 'a''b'.
            return strText == "" ? "" : "'" + strText.Replace("'", "''") + "'";
        }

        private static string ConvertLike(string strText)
        {
            // The value is always wrapped in %: " ab " gives '%ab%', and blank input gives '%%'.
            return "'%" + strText.Trim().Replace("'", "''") + "%'";
        }

        // The sales of the period, one row per receipt, with the goods numbers of its lines.
        private static string QuerySql销售毛利统计(string strWhere)
        {
            // The caller's text is appended after where exactly as given. The left join keeps
            // receipts that have no member, with 会员 left null.
            return @"select p.流水号 as 交易编号, p.流水号, p.日期, p.收银员, p.导购员, p.结账方式, p.数量, p.金额, p.折扣额, p.利润, p.税额, p.税后额,
 p.应收, p.实收, p.现金, p.储值卡, p.银行卡, p.代金券, p.积分, m.姓名 as 会员, p.备注, ifnull(p.类型ID, 0) as 类型ID, 0 as 作废, 0 as CustomProperty,
 (select group_concat(g.编号) from POSDETAIL d left join GoodsInfo g on g._Rowid_ = d.商品ID where d.流水号 = p.流水号) as 商品编号
 from POSINFO p left join 会员管理 m on m.ID = p.会员ID where " + strWhere;
        }

        private static string GetDateBetween(DateEdit dtBegin, DateEdit dtEnd)
        {
            // The range covers both days in full and ends in " and ", so another condition can
            // follow it.
            return string.Format("'{0:yyyy-MM-dd} 00:00:00' and '{1:yyyy-MM-dd} 23:59:59' and ", dtBegin.DateTime, dtEnd.DateTime);
        }

        // Closes the where clause: all receipt types (sale and return), newest first.
        private static string 付款方式集合(string strType, string strOrderField)
        {
            // A null 类型ID counts as 0, so those rows are kept. strOrderField is prefixed with p.,
            // so it must name a POSINFO column.
            return " ifnull(p.类型ID, 0) >= 0 order by p.日期 desc, p." + strOrderField + " desc";
        }
    }
}
