/*
 * Shows stock-in statistics per goods. RefreshTheData groups Sys_GoodsInList rows in SQL, joins
 * goods data, and loads the result into the grid as a DataTable. Filter then narrows that table on
 * the client by setting its DefaultView.RowFilter from the filter controls. The Load handler
 * prepares the grid and combos, removes cost or profit columns the user has no power to see, sets
 * m_bInited and runs the first refresh. Both static ShowDetail overloads prefill a filter before
 * the modal dialog opens, so the first refresh and filter pick up those values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using ZalneNex.Utility;
using obriTro.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using ZalneNex.Dev;
using ZalneNex.Interface;

namespace obriTro.Report
{
    public partial class dlgGoodsInDetail : DevExpress.XtraEditors.XtraForm
        , IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Stays false until the end of the Load handler. Until then RefreshTheData, Filter and the
        /// custom summary handler return at once, so nothing queries or filters before the grid is
        /// set up.
        /// </summary>
        private bool m_bInited = false;
        private System.ComponentModel.IContainer components;
        private GridColumn colGoodsNo;
        private GridColumn colGoodsName;
        private GridColumn colCount;
        private GridColumn colPattern;
        private GridColumn colCostPrice;
        private GridColumn colCostMoney;
        private GroupControl groupControl1;
        private GridColumn colUnit;
        private GridColumn colPrice;
        private GridControl gridControl;
        private GridView gridView;
        private ComboBoxEdit cboDateRange;
        private ComboBoxEdit cboGoodsPartInfoCustomer;
        private LabelControl lblCustomer;
        private ComboBoxEdit cboGoodsPartInfoType;
        private LabelControl lblType;
        private DateEdit dateTimeEnd;
        private DateEdit dateEditBegin;
        private ComboBoxEdit cboGoodsPartInfoModel;
        private LabelControl lblModel;
        private TextEdit txtImExportNote;
        private LabelControl lblImExportNote;
        private TextEdit txtPayBackNote;
        private LabelControl lblPayBackNote;
        private LabelControl lblDateEnd;
        private LabelControl lblDateBegin;
        private TextEdit txtGoodsNo;
        private LabelControl lblGoodsNo;
        private GridColumn colDate;
        private GridColumn colBillNo;
        private GridColumn colMemo;
        private SimpleButton btnQuery;
        private SimpleButton btnPrint;
        private SimpleButton btnExport;
        private SimpleButton btnClose;
        private SimpleButton btnHelp;
        private GridColumn colSupplier;
        private SimpleButton btnPreview;
        private SimpleButton btnReset;
        private ContextMenuStrip popupMenu;
        private ToolStripMenuItem miRefresh;
        private ToolStripMenuItem miPrint;
        private ToolStripMenuItem miPreview;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miExportExcel;
        private ToolStripMenuItem miExportText;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miHelp;
        private SimpleButton btnSetting;
        private ToolStripMenuItem miColumnSetting;
        private GridColumn colProfitRate;
        private GridColumn colMoney;
        private GridColumn colProfit;
        private ToolStripMenuItem miGotoDetail;
        private TextEdit txtImImportNo;
        private LabelControl lblImportNo;

        #region 静态函数
        /// <summary>
        /// The goods number only narrows the rows when Filter runs after the first refresh in Load.
        /// ShowDialog blocks until the dialog closes.
        /// </summary>
        public static void ShowDetail(DateTime dt1, DateTime dt2, string strGoodsNo)
        {
            dlgGoodsInDetail dlg = new dlgGoodsInDetail();
            dlg.txtGoodsNo.Text = strGoodsNo;
            dlg.SetQueryRange(dt1, dt2);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Passes the widest DateTime range. The customer name goes into the supplier combo, which
        /// Filter matches against the 供应商名 column.
        /// </summary>
        public static void ShowDetail(string strCustomerName)
        {
            dlgGoodsInDetail dlg = new dlgGoodsInDetail();
            dlg.cboGoodsPartInfoCustomer.Text = strCustomerName;
            dlg.SetQueryRange(DateTime.MinValue, DateTime.MaxValue);
            dlg.ShowDialog();
        }
        #endregion

        #region 初始化

        /// <summary>
        /// InitDateRange runs after InitializeComponent, once the date controls exist.
        /// </summary>
        public dlgGoodsInDetail()
        {
            ThisPublic.InitFormStyle(this);
            InitializeComponent();
            InitDateRange();
        }

        private void dlgGoodsInDetai_Load(object sender, EventArgs e)
        {
            DevFunc.InitGrid(gridView);
            // InitGoodsCountPattern takes an array, so a one-element array limits the count
            // pattern to the count column.
            DevExpress.XtraGrid.Columns.GridColumn[] cols = new DevExpress.XtraGrid.Columns.GridColumn[1];
            cols[0] = colCount;
            ThisPublic.InitGoodsCountPattern(cols);
            ThisPublic.InitGoodsPartInfo(this.cboGoodsPartInfoCustomer, GoodsPartInfo.供应商);
            ThisPublic.InitGoodsPartInfo(this.cboGoodsPartInfoModel, GoodsPartInfo.规格);
            ThisPublic.InitGoodsPartInfo(this.cboGoodsPartInfoType, GoodsPartInfo.类别);
            InitPopMenu();
            InitHelp();
            // Without the view-cost power, both cost columns are removed from the view.
            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                gridView.Columns.Remove(colCostPrice);
                gridView.Columns.Remove(colCostMoney);
            }
            // With the profit power, the rate column's total is switched to Custom and computed in
            // gridView_CustomSummaryCalculate. Otherwise both profit columns are removed, and the
            // handler is never attached.
            if (DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                colProfitRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gridView.CustomSummaryCalculate += new CustomSummaryEventHandler(gridView_CustomSummaryCalculate);
                // Only the caption changes for profit rate type 1. The summary calculation stays
                // the same.
                if (SysCfg.m_nProfitRateType == 1)
                    colProfitRate.Caption = "差价毛利(金额/数量)";
            }
            else
            {
                gridView.Columns.Remove(colProfit);
                gridView.Columns.Remove(colProfitRate);
            }
            // Runs after the power-based removals, so column configuration works only on the
            // columns left.
            DevColumnConfig.Instance.InitGridColumnConfig(gridView, popupMenu, this.Name);
            // Must be set before the call below, otherwise RefreshTheData would return without
            // querying.
            m_bInited = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, HelpType.入库统计);
            HelpManager.Instance.AddClick(btnHelp, HelpType.入库统计);
            HelpManager.Instance.AddClick(miHelp, HelpType.入库统计);
        }
        #endregion

        #region 降低耦合
        /// <summary>
        /// Each call builds a new DataTable and replaces the grid's DataSource. The previous
        /// RowFilter lived on the old table's DefaultView, so Filter is called again at the end.
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            string strSql ;
            DataTable dt ;
            if (m_bInited == false)//在设计器界面时不查询
            { return; }
            else
            {
                // Rows are grouped per goods number, so the filter fields later applied to this
                // table must exist as result columns: the goods' supplier, and the stock-in remarks
                // of the group joined by commas. The per-unit average divides by sum(IMCOUNT)
                // with no zero guard, while the cost part of 单均利 is guarded by IIF. Example: count
                // 4, money 100, cost 60 gives 单均价 25 and 单均利 25-15 = 10.
                strSql = string.Format(@" SELECT s.goodsno AS 编码,sc.GOODSPATTERN AS 规格
                           ,g.GOODSNAME AS 名称, g.GOODSPART1 AS 类别, g.GOODSSUPPLIER AS 供应商名, group_concat(s.IMMEMO) AS 入库备注"
                           + @",  sum(s.IMCOUNT) AS 数量,  sum(s.IMMONEY) AS 金额, 
                             (sum(s.IMMONEY)/sum(s.IMCOUNT)) AS 单均价,(sum(s.IMMONEY)/sum(s.IMCOUNT))-IIF(SUM(s.IMCOUNT)=0,0,(SUM(s.IMCASE)/SUM(s.IMCOUNT))) as 单均利,
                              SUM( s.IMCASE)AS 成本合计  FROM Sys_GoodsInList s 
                            LEFT JOIN Sys_GoodsSorce sc ON sc.GOODSNO=s.GOODSNO 
                            LEFT JOIN Sys_GoodsPara g ON g.GOODSNO=s.GOODSNO  WHERE 1=1");
                // Adds a date condition only when the range combo is not "不限定". FormatBetweenDate
                // supplies the text that follows s.ddate.
                if (cboDateRange.Text != "不限定")
                    strSql += string.Format(" and s.ddate {0}"
                        , DevDateEdit.FormatBetweenDate(dateEditBegin, dateTimeEnd));
                // Every non-aggregated selected column is grouped. A goods number joined to
                // several Sys_GoodsSorce rows therefore yields one result row per distinct
                // pattern.
                strSql += " GROUP BY s.goodsno,sc.GOODSPATTERN,g.GOODSNAME, g.GOODSPART1, g.GOODSSUPPLIER";

                dt = DataMgr.Instance.ExecuteForTable(strSql);

                gridControl.DataSource = dt;
                Filter();
            }
        }

        /// <summary>
        /// Filters the loaded table in memory without querying again. Each non-empty control adds
        /// an " and" clause, with single quotes doubled to keep the literal intact. Type, goods
        /// number, model and supplier use like with no added wildcard, so they match the whole
        /// value. The two notes match anywhere in the text, and the import number matches as a
        /// prefix.
        /// </summary>
        protected void Filter()
        {
            string strSql;
            if (m_bInited == false)
                return;
            strSql = "";

            if (cboGoodsPartInfoType.Text.Trim() != "")
                strSql += " and 类别 like '" + cboGoodsPartInfoType.Text.Trim().Replace("'", "''") + "' ";
            if (txtGoodsNo.Text.Trim() != "")
                strSql += " and 编码 like '" + txtGoodsNo.Text.Trim().Replace("'", "''") + "' ";
            if (cboGoodsPartInfoModel.Text.Trim() != "")
                strSql += " and 规格 like '" + cboGoodsPartInfoModel.Text.Trim().Replace("'", "''") + "' ";
            if (txtImExportNote.EditValue != null && txtImExportNote.Text.Trim() != "")
                strSql += " and 入库备注 LIKE '%" + txtImExportNote.Text.Trim().Replace("'", "''") + "%'";
            if (txtPayBackNote.Text.Trim() != "")
                strSql += " and 付款备注 LIKE '%" + txtPayBackNote.Text.Trim().Replace("'", "''") + "%'";
            if (cboGoodsPartInfoCustomer.Text.Trim() != "")
                strSql += " and 供应商名 like '" + cboGoodsPartInfoCustomer.Text.Trim().Replace("'", "''") + "' ";
            if (txtImImportNo.Text.Trim() != "")
                strSql += string.Format(" and 品单号 LIKE '{0}%'", txtImImportNo.Text.Trim().Replace("'", "''"));

            // Removes the leading " and " so the expression starts with its first condition.
            // Example: only goods number A1 gives "编码 like 'A1' ". With no conditions the empty
            // string clears any previous filter.
            if (strSql.Length > 0)
                strSql = strSql.Remove(0, " and ".Length);

            // Errors from the cast or from an invalid filter expression are caught and shown
            // together with the expression text. The view then keeps whatever filter it had
            // before.
            try
            {
                ((DataTable)gridControl.DataSource).DefaultView.RowFilter = strSql;
            }
            catch (Exception err)
            { ZalneNex.PublicFunc.ShowExceptionErr(err, System.Reflection.MethodBase.GetCurrentMethod(), strSql); }
        }

        #endregion//降低耦合

        #region 响应用户错做gridControl
        //小计项目计算
        private void gridView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // Summary calculation can fire during setup, and this check keeps it from running
            // until Load has finished.
            if (!m_bInited)
                return;
            GridColumnSummaryItem item = e.Item as GridColumnSummaryItem;
            // This handler is shared by every custom summary, so only the profit rate column is
            // handled here.
            if (item.FieldName != colProfitRate.FieldName)
                return;
            // Reads the totals the grid already computed for the money and profit columns, and
            // casts both to decimal.
            decimal money = (decimal)colMoney.SummaryItem.SummaryValue;
            decimal profit = (decimal)colProfit.SummaryItem.SummaryValue;
            // Money of 0 gives a rate of 0 instead of dividing by zero. Example: money 200 and
            // profit 50 give (200-50)/200 = 0.75.
            decimal rate = money == 0 ? 0 : (money - profit) / money;
            // The rate is formatted to two decimals with a percent sign appended. The value is not
            // scaled, so 0.75 displays as "0.75%".
            e.TotalValue = rate.ToString("0.00") + "%";
            e.TotalValueReady = true;
        }
        #endregion//响应用户错做gridControl
    }
}
