/*
 * Summarises point-of-sale bill items by goods category. RefreshTheData builds one of three
 * grouped SQL queries from the date range, bill-type boxes and quantity-mode boxes, loads the
 * result into the grid, then Filter narrows that table in memory by category and keyword through
 * its DataView row filter. The m_bLoaded flag is shared state: it stays false until the Load
 * handler has set up the grid, columns and menus. Handlers clear it while they change several
 * controls, so each change event does not run its own query. Detail, print, export, copy and help
 * hand the grid or the focused row to other helpers.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using obriTro.Data;
using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Utility;
using ZalneNex.Dev;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using ZalneNex.Interface;

namespace obriTro.Report
{
    /// <summary>
    /// 商品类别汇总
    /// </summary>
    public class dlgPosCategoryList : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Gate checked by RefreshTheData and Filter; while false, control change events do
        /// nothing, so a single query can be run after a batch of changes.
        /// </summary>
        private bool m_bLoaded = false;

        #region 加载（相关class load函数）
        public dlgPosCategoryList()
        {
            InitializeComponent();

            // Must follow InitializeComponent because it uses the date and range controls. Its
            // SelectedIndex assignment runs cboDateRange_SelectedIndexChanged, which sets the
            // last-30-days range, but m_bLoaded is still false, so no query runs before Load.
            InitDateRange();
        }

        private void dlgPosCategoryList_Load(object sender, EventArgs e)
        {
            // The order matters: permission-based column removal happens before
            // InitGridColumnConfig, so the saved column configuration only sees columns the user
            // may view, and m_bLoaded is set only after all setup so the first query runs once, at
            // the end.
            DevFunc.InitGrid(gridView1);
            ThisPublic.InitGoodsCountPattern(new GridColumn[] { colJe });
            gridView1.DoubleClick += new EventHandler(gridView1_DoubleClick);

            ThisPublic.InitGoodsPartInfo(cboCategory, GoodsPartInfo.类别);

            InitPopMenu();
            InitHelp();

            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                gridView1.Columns.Remove(colCostJe);
            }

            if (!DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                gridView1.Columns.Remove(colLl);
            }

            DevColumnConfig.Instance.InitGridColumnConfig(gridView1, contextMenuStrip1, this.Name);

            m_bLoaded = true;

            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// Routes through the button so the detail permission check in btnDetail_Click also applies
        /// to double-clicks.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            btnDetail.PerformClick();
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, HelpType.销售分类统计);
            ZalneNex.Dev.Help.TipManager.SetTipInfo(cboDateRange);
        }

        private void InitDateRange()
        {
            // Both dates start at now. Because EditValueChanged is hooked to RefreshTheData, any
            // later date edit re-runs the query once the form is loaded.
            dateBegin.EditValue = DateTime.Now;
            dateEnd.EditValue = DateTime.Now;
            dateBegin.EditValueChanged += new EventHandler(RefreshTheData);
            dateEnd.EditValueChanged += new EventHandler(RefreshTheData);

            cboDateRange.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cboDateRange.Properties.Items.Add("今天");
            cboDateRange.Properties.Items.Add("近30天");
            cboDateRange.Properties.Items.Add("本月");
            cboDateRange.Properties.Items.Add("上月");
            cboDateRange.Properties.Items.Add("本季");
            cboDateRange.Properties.Items.Add("本年");
            cboDateRange.Properties.Items.Add("全部");
            cboDateRange.SelectedIndexChanged += new EventHandler(cboDateRange_SelectedIndexChanged);
            // Index 1 is the last-30-days item; assigning it fires the range handler immediately.
            cboDateRange.SelectedIndex = 1;
        }
        #endregion

        public void RefreshTheData(Object sender, EventArgs e)
        {
            // Skips work during construction, loading and batched resets.
            if (!m_bLoaded) return;

            // The rate columns exist only in the queries that run when chkStockQty is ticked, so
            // they are shown exactly then.
            colSlRate.Visible = chkStockQty.Checked;
            colJeRate.Visible = chkStockQty.Checked;

            // Each clause begins with " AND " so it can be appended after the literal "WHERE 1 =
            // 1" in every query.
            string szFilter = "";
            if (cboDateRange.Text != "全部")
            {
                szFilter += string.Format(" AND a.dDate {0}", DevDateEdit.FormatBetweenDate3(dateBegin, dateEnd));
            }

            // Both boxes ticked adds no condition, so sales and returns are counted together. The
            // check box handlers prevent both being unticked.
            if (chkSellBill.Checked && !chkReturnBill.Checked)
            {
                szFilter += string.Format(" AND a.bReturn = {0}", 0L);
            }
            else if (!chkSellBill.Checked && chkReturnBill.Checked)
            {
                szFilter += string.Format(" AND a.bReturn = {0}", 1L);
            }

            string szSql = "";
            // The quantity-mode handlers keep at least one of chkSellQty and chkStockQty ticked,
            // so one of these three shapes is chosen.
            if (chkSellQty.Checked && chkStockQty.Checked)
            {
                // The filter is substituted three times, so the subqueries that compute the rate
                // denominators cover the same rows as the main query. Example: a category with
                // quantity 25 out of a filtered total of 200 gives sSlRate = 12.5.
                szSql = string.Format("SELECT b.sPartName, SUM(a.nSl) AS sSl, SUM(a.nJe) AS sJe, SUM(a.nJxJe) AS sJxJe, COUNT(DISTINCT a.sBillNo) AS sNum, SUM(a.nYj * a.nSl) AS sCostJe, SUM(a.nJe - a.nJxJe) AS sLl, ROUND(SUM(a.nSl) * 100.0 / (SELECT SUM(a.nSl) FROM PosBillItem a WHERE 1 = 1{0}), 2) AS sSlRate, ROUND(SUM(a.nJe) * 100.0 / (SELECT SUM(a.nJe) FROM PosBillItem a WHERE 1 = 1{0}), 2) AS sJeRate FROM PosBillItem a LEFT JOIN GoodsPart b ON a.sPartId = b.sPartId WHERE 1 = 1{0} GROUP BY b.sPartName", szFilter);
            }
            else if (chkSellQty.Checked)
            {
                // Only this shape returns sPartId, because it groups by id as well as name;
                // btnDetail_Click relies on that column when stock mode is off.
                szSql = string.Format("SELECT b.sPartId, b.sPartName, SUM(a.nSl) AS sSl, SUM(a.nJe) AS sJe, SUM(a.nJxJe) AS sJxJe, COUNT(DISTINCT a.sBillNo) AS sNum, SUM(a.nYj * a.nSl) AS sCostJe, SUM(a.nJe - a.nJxJe) AS sLl FROM PosBillItem a LEFT JOIN GoodsPart b ON a.sPartId = b.sPartId WHERE 1 = 1{0} GROUP BY b.sPartId, b.sPartName", szFilter);
            }
            else if (chkStockQty.Checked)
            {
                szSql = string.Format("SELECT b.sPartName, SUM(a.nSl) AS sSl, SUM(a.nJe) AS sJe, ROUND(SUM(a.nSl) * 100.0 / (SELECT SUM(a.nSl) FROM PosBillItem a WHERE 1 = 1{0}), 2) AS sSlRate, ROUND(SUM(a.nJe) * 100.0 / (SELECT SUM(a.nJe) FROM PosBillItem a WHERE 1 = 1{0}), 2) AS sJeRate FROM PosBillItem a LEFT JOIN GoodsPart b ON a.sPartId = b.sPartId WHERE 1 = 1{0} GROUP BY b.sPartName", szFilter);
            }

            DataTable dt = DataMgr.Instance.ExecuteForTable(szSql);
            // A new DataTable brings a fresh DefaultView with no row filter, so Filter must be
            // reapplied after every reload.
            gridControl1.DataSource = dt;

            Filter();
        }

        #region Filter 自定义查询
        /// <summary>
        /// Filters the already loaded rows without re-querying; called after each reload and
        /// whenever the category or keyword editor changes.
        /// </summary>
        protected void Filter()
        {
            if (!m_bLoaded) return;

            string strSQL = "";
            if (cboCategory.Text.Trim() != "")
            {
                // Doubling single quotes keeps a name containing an apostrophe a valid DataView
                // string literal.
                strSQL += string.Format(" AND sPartName = '{0}'", cboCategory.Text.Trim().Replace("'", "''"));
            }
            // The keyword only narrows results in stock mode; otherwise it is ignored.
            if (chkStockQty.Checked
                && txtKeyword.EditValue != null
                && txtKeyword.Text.Trim() != "")
            {
                strSQL += string.Format(" AND sPartName LIKE '%{0}%'", txtKeyword.Text.Trim().Replace("'", "''"));
            }

            if (strSQL.Length > 0)
            {
                // Drops the leading " AND ". Example: " AND sPartName = 'A' AND sPartName LIKE
                // '%b%'" becomes "sPartName = 'A' AND sPartName LIKE '%b%'". An empty string
                // clears the filter.
                strSQL = strSQL.Remove(0, " AND ".Length);
            }

            try
            {
                (gridControl1.DataSource as DataTable).DefaultView.RowFilter = strSQL;
            }
            catch (Exception er)
            {
                // Any failure while applying the filter is reported together with the filter text
                // instead of propagating.
                ZalneNex.PublicFunc.ShowExceptionErr(er, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSQL });
            }
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            Filter();
        }
        #endregion

        private void cboDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves and clears the flag, so setting both dates, which fires EditValueChanged
            // twice, does not run two queries. The saved value is restored before the single
            // refresh at the end; during construction it stays false.
            bool bLoaded = m_bLoaded;
            if (bLoaded)
            {
                m_bLoaded = false;
            }

            string szRange = cboDateRange.Text;
            if (szRange != null)
            {
                switch (szRange)
                {
                    case "今天":
                        dateBegin.EditValue = dateEnd.EditValue = DateTime.Now;
                        break;
                    case "近30天":
                        dateBegin.EditValue = DateTime.Now.AddDays(-30);
                        dateEnd.EditValue = DateTime.Now;
                        break;
                    case "本月":
                        // Re-parsing the "yyyy-MM-01" text gives midnight on the first of the
                        // month. The end date is one month later minus a day, so a 31-day month
                        // ends on day 31.
                        dateBegin.EditValue = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01"));
                        dateEnd.EditValue = ((DateTime)dateBegin.EditValue).AddMonths(1).AddDays(-1);
                        break;
                    case "上月":
                        dateBegin.EditValue = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                        dateEnd.EditValue = ((DateTime)dateBegin.EditValue).AddMonths(1).AddDays(-1);
                        break;
                    case "本季":
                        {
                            // Maps the current month to the first month of its quarter. Example:
                            // month 8 gives (7 / 3) * 3 + 1 = 7, and the end date is three months
                            // on minus a day.
                            int nMonth = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                            dateBegin.EditValue = DateTime.Parse(DateTime.Now.ToString("yyyy-#-01").Replace("#", nMonth.ToString()));
                            dateEnd.EditValue = ((DateTime)dateBegin.EditValue).AddMonths(3).AddDays(-1);
                        }
                        break;
                    case "本年":
                        dateBegin.EditValue = DateTime.Parse(DateTime.Now.ToString("yyyy-01-01"));
                        dateEnd.EditValue = ((DateTime)dateBegin.EditValue).AddYears(1).AddDays(-1);
                        break;
                    // The dates are left as they were, but they are disabled below and
                    // RefreshTheData adds no date clause.
                    case "全部":
                        break;
                }
            }

            dateBegin.Enabled = cboDateRange.Text != "全部";
            dateEnd.Enabled = cboDateRange.Text != "全部";

            if (bLoaded)
            {
                m_bLoaded = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the flag so the check box and combo changes below do not each query. The
            // range handler sees the flag false and leaves it false, so exactly one refresh runs
            // afterwards.
            m_bLoaded = false;
            chkReturnBill.Checked = true;
            chkSellBill.Checked = true;
            cboDateRange.SelectedItem = "今天";
            cboCategory.Text = "";
            txtKeyword.EditValue = null;
            m_bLoaded = true;

            RefreshTheData(null, EventArgs.Empty);
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (!DataUser.HasPowerWithMsg(PowerType.商品销售_明细)) return;

            DataRow row = gridView1.GetFocusedDataRow();
            if (row == null) return;

            string szPartId = "";
            string szPartName = "";
            // Whenever stock mode is on, the query groups by name only and has no sPartId column,
            // so the name is passed instead of the id.
            if (chkStockQty.Checked)
            {
                szPartName = row["sPartName"].ToString();
            }
            else
            {
                szPartId = row["sPartId"].ToString();
            }

            DateTime dtBegin = ((DateTime)dateBegin.EditValue).Date;
            // Widens the end to the last second of its day. Example: an end date of day D at any
            // time becomes D 23:59:59.
            DateTime dtEnd = ((DateTime)dateEnd.EditValue).Date.AddDays(1).AddSeconds(-1);
            if (cboDateRange.Text == "全部")
            {
                // Only the start is unbounded for the all-dates option; the end still comes from
                // dateEnd as last set.
                dtBegin = DateTime.MinValue;
            }

            dlgPosDetail.ShowDetail_Category(dtBegin, dtEnd, szPartId, szPartName);
        }

        private void btnCashier_Click(object sender, EventArgs e)
        {
            Main.Instance.收银台();
        }

        #region 打印  与 导出
        public void Print(bool bPreview)
        {
            ThisPublic.Print(gridControl1, this.Text);
        }

        public void Export()
        {
            ThisPublic.Export(gridControl1, this.Text);
        }

        /// <summary>
        /// Hooks each context menu item to the same handler as its button. It is called once from
        /// Load; calling it again would subscribe the handlers twice.
        /// </summary>
        public void InitPopMenu()
        {
            menuCashier.Click += new EventHandler(btnCashier_Click);
            menuDetail.Click += new EventHandler(btnDetail_Click);
            menuHelp.Click += new EventHandler(btnHelp_Click);
            menuPrint.Click += new EventHandler(btnPrint_Click);
            menuExport.Click += new EventHandler(btnExport_Click);
            menuCopy.Click += new EventHandler(menuCopy_Click);
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            ThisPublic.Copy(gridView1);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print(true);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpManager.Instance.ShowHelp(this, HelpType.销售分类统计);
        }
        #endregion

        #region TextChanged CheckEdit1 相关事件（一般用于响应用户操作）
        /// <summary>
        /// If unticking this box leaves both bill types off, the other box is re-ticked. Its own
        /// handler then runs the refresh, so the query still runs only once.
        /// </summary>
        private void chkSellBill_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkReturnBill.Checked
                || chkSellBill.Checked)
            {
                RefreshTheData(null,EventArgs.Empty);
                return;
            }

            chkReturnBill.Checked = true;
        }

        private void chkReturnBill_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkReturnBill.Checked
                || chkSellBill.Checked)
            {
                RefreshTheData(null,EventArgs.Empty);
                return;
            }

            chkSellBill.Checked = true;
        }

        /// <summary>
        /// Same rule for the quantity modes: re-ticking the other box triggers its handler, which
        /// performs the single refresh.
        /// </summary>
        private void chkSellQty_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSellQty.Checked
                || chkStockQty.Checked)
            {
                RefreshTheData(null, EventArgs.Empty);
                return;
            }

            chkStockQty.Checked = true;
        }

        private void chkStockQty_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSellQty.Checked
                || chkStockQty.Checked)
            {
                RefreshTheData(null, EventArgs.Empty);
                return;
            }

            chkSellQty.Checked = true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu, so disposing it releases the menu as
            // well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 界面初始化（自动生成代码）
        /// <summary>
        /// Builds the grid, columns, footer summaries and filter panel, and wires the category and
        /// keyword editors to Filter_Changed and the buttons and check boxes to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCashier = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPartName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSlRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJeRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxJe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostJe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cboCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.txtKeyword = new DevExpress.XtraEditors.TextEdit();
            this.lblKeyword = new DevExpress.XtraEditors.LabelControl();
            this.chkStockQty = new DevExpress.XtraEditors.CheckEdit();
            this.chkSellQty = new DevExpress.XtraEditors.CheckEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.chkReturnBill = new DevExpress.XtraEditors.CheckEdit();
            this.chkSellBill = new DevExpress.XtraEditors.CheckEdit();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnCashier = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.cboDateRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStockQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSellQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReturnBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSellBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(984, 387);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCashier,
            this.menuDetail,
            this.toolStripSeparator1,
            this.menuCopy,
            this.menuPrint,
            this.menuExport,
            this.toolStripSeparator2,
            this.menuHelp});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 148);
            // 
            // menuCashier
            // 
            this.menuCashier.Name = "menuCashier";
            this.menuCashier.Size = new System.Drawing.Size(160, 22);
            this.menuCashier.Text = "查看样式(&Q)";
            // 
            // menuDetail
            // 
            this.menuDetail.Name = "menuDetail";
            this.menuDetail.Size = new System.Drawing.Size(160, 22);
            this.menuDetail.Text = "复制(&C)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // menuCopy
            // 
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.menuCopy.Size = new System.Drawing.Size(160, 22);
            this.menuCopy.Text = "打印(&P)";
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(160, 22);
            this.menuPrint.Text = "打印预览(&V)";
            // 
            // menuExport
            // 
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(160, 22);
            this.menuExport.Text = "导出到(&D)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // menuHelp
            // 
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(160, 22);
            this.menuHelp.Text = "功能帮助(&H)";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartName,
            this.colSlRate,
            this.colJeRate,
            this.colJe,
            this.colSl,
            this.colJxJe,
            this.colNum,
            this.colCostJe,
            this.colLl});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colPartName
            // 
            this.colPartName.Caption = "类别";
            this.colPartName.FieldName = "sPartName";
            this.colPartName.Name = "colPartName";
            this.colPartName.SummaryItem.DisplayFormat = "{0:合计}";
            this.colPartName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colPartName.Visible = true;
            this.colPartName.VisibleIndex = 0;
            this.colPartName.Width = 120;
            // 
            // colSlRate
            // 
            this.colSlRate.Caption = "数量分布";
            this.colSlRate.FieldName = "sSlRate";
            this.colSlRate.Name = "colSlRate";
            this.colSlRate.Visible = true;
            this.colSlRate.VisibleIndex = 1;
            this.colSlRate.Width = 100;
            // 
            // colJeRate
            // 
            this.colJeRate.Caption = "金额分布";
            this.colJeRate.FieldName = "sJeRate";
            this.colJeRate.Name = "colJeRate";
            this.colJeRate.Visible = true;
            this.colJeRate.VisibleIndex = 2;
            this.colJeRate.Width = 100;
            // 
            // colJe
            // 
            this.colJe.AppearanceCell.Options.UseTextOptions = true;
            this.colJe.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colJe.AppearanceHeader.Options.UseTextOptions = true;
            this.colJe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colJe.Caption = "金额";
            this.colJe.DisplayFormat.FormatString = "0.00";
            this.colJe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colJe.FieldName = "sJe";
            this.colJe.Name = "colJe";
            this.colJe.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colJe.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colJe.Visible = true;
            this.colJe.VisibleIndex = 3;
            this.colJe.Width = 100;
            // 
            // colSl
            // 
            this.colSl.AppearanceCell.Options.UseTextOptions = true;
            this.colSl.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSl.AppearanceHeader.Options.UseTextOptions = true;
            this.colSl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSl.Caption = "数量";
            this.colSl.DisplayFormat.FormatString = "0.##";
            this.colSl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSl.FieldName = "sSl";
            this.colSl.Name = "colSl";
            this.colSl.SummaryItem.DisplayFormat = "{0:D}";
            this.colSl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSl.Visible = true;
            this.colSl.VisibleIndex = 4;
            this.colSl.Width = 100;
            // 
            // colJxJe
            // 
            this.colJxJe.AppearanceCell.Options.UseTextOptions = true;
            this.colJxJe.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colJxJe.AppearanceHeader.Options.UseTextOptions = true;
            this.colJxJe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colJxJe.Caption = "进项金额";
            this.colJxJe.DisplayFormat.FormatString = "0.00";
            this.colJxJe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colJxJe.FieldName = "sJxJe";
            this.colJxJe.Name = "colJxJe";
            this.colJxJe.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colJxJe.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colJxJe.Visible = true;
            this.colJxJe.VisibleIndex = 5;
            this.colJxJe.Width = 120;
            // 
            // colNum
            // 
            this.colNum.AppearanceCell.Options.UseTextOptions = true;
            this.colNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colNum.Caption = "单据数";
            this.colNum.DisplayFormat.FormatString = "0";
            this.colNum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNum.FieldName = "sNum";
            this.colNum.Name = "colNum";
            this.colNum.SummaryItem.DisplayFormat = "{0:D}";
            this.colNum.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNum.Visible = true;
            this.colNum.VisibleIndex = 6;
            this.colNum.Width = 100;
            // 
            // colCostJe
            // 
            this.colCostJe.AppearanceCell.Options.UseTextOptions = true;
            this.colCostJe.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCostJe.AppearanceHeader.Options.UseTextOptions = true;
            this.colCostJe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCostJe.Caption = "原价金额";
            this.colCostJe.DisplayFormat.FormatString = "0.00";
            this.colCostJe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostJe.FieldName = "sCostJe";
            this.colCostJe.Name = "colCostJe";
            this.colCostJe.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colCostJe.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCostJe.Visible = true;
            this.colCostJe.VisibleIndex = 7;
            this.colCostJe.Width = 100;
            // 
            // colLl
            // 
            this.colLl.AppearanceCell.Options.UseTextOptions = true;
            this.colLl.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLl.AppearanceHeader.Options.UseTextOptions = true;
            this.colLl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLl.Caption = "利润";
            this.colLl.DisplayFormat.FormatString = "0.00";
            this.colLl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLl.FieldName = "sLl";
            this.colLl.Name = "colLl";
            this.colLl.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colLl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colLl.Visible = true;
            this.colLl.VisibleIndex = 8;
            this.colLl.Width = 100;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cboCategory);
            this.groupControl1.Controls.Add(this.lblCategory);
            this.groupControl1.Controls.Add(this.txtKeyword);
            this.groupControl1.Controls.Add(this.lblKeyword);
            this.groupControl1.Controls.Add(this.chkStockQty);
            this.groupControl1.Controls.Add(this.chkSellQty);
            this.groupControl1.Controls.Add(this.lblType);
            this.groupControl1.Controls.Add(this.chkReturnBill);
            this.groupControl1.Controls.Add(this.chkSellBill);
            this.groupControl1.Controls.Add(this.btnExport);
            this.groupControl1.Controls.Add(this.btnPrint);
            this.groupControl1.Controls.Add(this.btnHelp);
            this.groupControl1.Controls.Add(this.btnDetail);
            this.groupControl1.Controls.Add(this.btnCashier);
            this.groupControl1.Controls.Add(this.btnReset);
            this.groupControl1.Controls.Add(this.cboDateRange);
            this.groupControl1.Controls.Add(this.dateEnd);
            this.groupControl1.Controls.Add(this.dateBegin);
            this.groupControl1.Controls.Add(this.lblTo);
            this.groupControl1.Controls.Add(this.lblDate);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 387);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(984, 85);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "查询条件";
            // 
            // cboCategory
            // 
            this.cboCategory.EnterMoveNextControl = true;
            this.cboCategory.Location = new System.Drawing.Point(406, 29);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCategory.Properties.DropDownRows = 20;
            this.cboCategory.Size = new System.Drawing.Size(105, 21);
            toolTipItem1.Text = "选择商品类别进行筛选";
            superToolTip1.Items.Add(toolTipItem1);
            this.cboCategory.SuperTip = superToolTip1;
            this.cboCategory.TabIndex = 24;
            this.cboCategory.EditValueChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(364, 32);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(36, 14);
            this.lblCategory.TabIndex = 23;
            this.lblCategory.Text = "类别:";
            // 
            // txtKeyword
            // 
            this.txtKeyword.EnterMoveNextControl = true;
            this.txtKeyword.Location = new System.Drawing.Point(406, 55);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Properties.NullText = "输入关键字";
            this.txtKeyword.Size = new System.Drawing.Size(105, 21);
            toolTipItem2.Text = "输入关键字进行筛选";
            superToolTip2.Items.Add(toolTipItem2);
            this.txtKeyword.SuperTip = superToolTip2;
            this.txtKeyword.TabIndex = 26;
            this.txtKeyword.EditValueChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lblKeyword
            // 
            this.lblKeyword.Location = new System.Drawing.Point(364, 58);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(36, 14);
            this.lblKeyword.TabIndex = 25;
            this.lblKeyword.Text = "关键字";
            // 
            // chkStockQty
            // 
            this.chkStockQty.Location = new System.Drawing.Point(126, 30);
            this.chkStockQty.Name = "chkStockQty";
            this.chkStockQty.Properties.Caption = "库存量";
            this.chkStockQty.Size = new System.Drawing.Size(54, 19);
            this.chkStockQty.TabIndex = 22;
            this.chkStockQty.CheckedChanged += new System.EventHandler(this.chkStockQty_CheckedChanged);
            // 
            // chkSellQty
            // 
            this.chkSellQty.EditValue = true;
            this.chkSellQty.Location = new System.Drawing.Point(66, 30);
            this.chkSellQty.Name = "chkSellQty";
            this.chkSellQty.Properties.Caption = "销售量";
            this.chkSellQty.Size = new System.Drawing.Size(54, 19);
            this.chkSellQty.TabIndex = 22;
            this.chkSellQty.CheckedChanged += new System.EventHandler(this.chkSellQty_CheckedChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(24, 33);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(36, 14);
            this.lblType.TabIndex = 21;
            this.lblType.Text = "起始日";
            // 
            // chkReturnBill
            // 
            this.chkReturnBill.EditValue = true;
            this.chkReturnBill.Location = new System.Drawing.Point(288, 30);
            this.chkReturnBill.Name = "chkReturnBill";
            this.chkReturnBill.Properties.Caption = "退货单";
            this.chkReturnBill.Size = new System.Drawing.Size(66, 19);
            toolTipItem3.Text = "统计退货单";
            superToolTip3.Items.Add(toolTipItem3);
            this.chkReturnBill.SuperTip = superToolTip3;
            this.chkReturnBill.TabIndex = 20;
            this.chkReturnBill.CheckedChanged += new System.EventHandler(this.chkReturnBill_CheckedChanged);
            // 
            // chkSellBill
            // 
            this.chkSellBill.EditValue = true;
            this.chkSellBill.Location = new System.Drawing.Point(216, 30);
            this.chkSellBill.Name = "chkSellBill";
            this.chkSellBill.Properties.Caption = "销售量=0";
            this.chkSellBill.Size = new System.Drawing.Size(66, 19);
            toolTipItem4.Text = "统计销售单";
            superToolTip4.Items.Add(toolTipItem4);
            this.chkSellBill.SuperTip = superToolTip4;
            this.chkSellBill.TabIndex = 19;
            this.chkSellBill.TabStop = false;
            this.chkSellBill.CheckedChanged += new System.EventHandler(this.chkSellBill_CheckedChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(768, 58);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            toolTipItem5.Text = "导出当前列表";
            superToolTip5.Items.Add(toolTipItem5);
            this.btnExport.SuperTip = superToolTip5;
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "导出(&F)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(769, 29);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            toolTipItem6.Text = "打印当前列表";
            superToolTip6.Items.Add(toolTipItem6);
            this.btnPrint.SuperTip = superToolTip6;
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::obriTro.Properties.Resources.help_example16;
            this.btnHelp.Location = new System.Drawing.Point(656, 58);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(96, 23);
            toolTipItem7.Text = "查看功能帮助";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnHelp.SuperTip = superToolTip7;
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "今日";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(525, 29);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(114, 23);
            toolTipItem8.Text = "查看所选类别的销售明细";
            superToolTip8.Items.Add(toolTipItem8);
            this.btnDetail.SuperTip = superToolTip8;
            this.btnDetail.TabIndex = 15;
            this.btnDetail.Text = "查看(&V)";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnCashier
            // 
            this.btnCashier.Location = new System.Drawing.Point(656, 29);
            this.btnCashier.Name = "btnCashier";
            this.btnCashier.Size = new System.Drawing.Size(96, 23);
            toolTipItem9.Text = "打开收银台";
            superToolTip9.Items.Add(toolTipItem9);
            this.btnCashier.SuperTip = superToolTip9;
            this.btnCashier.TabIndex = 14;
            this.btnCashier.Text = "查询(&Q)";
            this.btnCashier.Click += new System.EventHandler(this.btnCashier_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(525, 58);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(115, 23);
            toolTipItem10.Text = "恢复默认查询条件";
            superToolTip10.Items.Add(toolTipItem10);
            this.btnReset.SuperTip = superToolTip10;
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "设置(&T)";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cboDateRange
            // 
            this.cboDateRange.EnterMoveNextControl = true;
            this.cboDateRange.Location = new System.Drawing.Point(290, 55);
            this.cboDateRange.Name = "cboDateRange";
            this.cboDateRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDateRange.Size = new System.Drawing.Size(63, 21);
            superToolTip11.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem11.Text = "选择日期范围";
            superToolTip11.Items.Add(toolTipItem11);
            this.cboDateRange.SuperTip = superToolTip11;
            this.cboDateRange.TabIndex = 10;
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = null;
            this.dateEnd.EnterMoveNextControl = true;
            this.dateEnd.Location = new System.Drawing.Point(195, 55);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Size = new System.Drawing.Size(89, 21);
            superToolTip12.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem12.Text = "结束日期";
            superToolTip12.Items.Add(toolTipItem12);
            this.dateEnd.SuperTip = superToolTip12;
            this.dateEnd.TabIndex = 9;
            // 
            // dateBegin
            // 
            this.dateBegin.EditValue = null;
            this.dateBegin.EnterMoveNextControl = true;
            this.dateBegin.Location = new System.Drawing.Point(65, 55);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBegin.Size = new System.Drawing.Size(89, 21);
            superToolTip13.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem13.Text = "开始日期";
            superToolTip13.Items.Add(toolTipItem13);
            this.dateBegin.SuperTip = superToolTip13;
            this.dateBegin.TabIndex = 7;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(160, 58);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 14);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "天数";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(24, 58);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(36, 14);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "至日期";
            // 
            // dlgPosCategoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 472);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "dlgPosCategoryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dlgPosCategoryList";
            this.Load += new System.EventHandler(this.dlgPosCategoryList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStockQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSellQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReturnBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSellBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).EndInit();
            this.ResumeLayout(false);
        } 
        #endregion

        #region 自增变量
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its DataSource is replaced with a new DataTable on each RefreshTheData call; Filter
        /// casts it back to DataTable.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSl;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colJe;
        private DevExpress.XtraGrid.Columns.GridColumn colNum;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.ComboBoxEdit cboDateRange;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateBegin;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnDetail;
        private DevExpress.XtraEditors.SimpleButton btnCashier;
        private DevExpress.XtraGrid.Columns.GridColumn colCostJe;
        private DevExpress.XtraGrid.Columns.GridColumn colLl;
        private DevExpress.XtraGrid.Columns.GridColumn colPartName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuCashier;
        private System.Windows.Forms.ToolStripMenuItem menuDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuPrint;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colJxJe;
        private DevExpress.XtraEditors.CheckEdit chkReturnBill;
        private DevExpress.XtraEditors.CheckEdit chkSellBill;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.CheckEdit chkStockQty;
        private DevExpress.XtraEditors.CheckEdit chkSellQty;
        private DevExpress.XtraEditors.ComboBoxEdit cboCategory;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.TextEdit txtKeyword;
        private DevExpress.XtraEditors.LabelControl lblKeyword;
        /// <summary>
        /// Shown or hidden in RefreshTheData together with colJeRate, according to chkStockQty.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSlRate;
        private DevExpress.XtraGrid.Columns.GridColumn colJeRate;
        #endregion
    }
}
