/*
 * Shows sales records from the POS tables in a grid, fetched by date range from the database and
 * then narrowed in memory. The constructor fills the date pickers and range combo and hooks the
 * load event. The load handler sets up the grid and the filter combos, and removes columns by
 * permission and configuration. It then sets isLoaded and runs RefreshTheData. RefreshTheData runs
 * the SQL, binds the resulting table and calls Filter, which sets a RowFilter on that table's
 * DefaultView. Both methods return early until isLoaded is true, so events raised during setup do
 * nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalneNex;
using ZalneNex.Interface;
using obriTro.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ZalneNex.Utility;
using obriTro.POS.Print;

namespace obriTro.Report
{
    /// <summary>
    /// 利润统计
    /// </summary>
    public partial class dlgPosList : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        #region 构造函数

        /// <summary>
        /// 构造方法
        /// </summary>
        public dlgPosList()
        {
            InitializeComponent();

            // InitQueryControls runs in the constructor, before this load handler, so control
            // events it triggers still see isLoaded as false.
            AddLoadHandler(this, new EventHandler(Event_frm_Load));
            InitQueryControls();
        }
        #endregion

        #region 窗体加载时

        /// <summary>
        /// 窗体加载时
        /// </summary>
        private void Event_frm_Load(object sender, EventArgs e)
        {
            InitGrid(gridView);
            // The quantity column is passed in a one-element array so the shared goods-count
            // display pattern is applied to it.
            DevExpress.XtraGrid.Columns.GridColumn[] columnCountGoods = new DevExpress.XtraGrid.Columns.GridColumn[1];
            columnCountGoods[0] = colQuantity;
            ThisPublic.InitGoodsCountPattern(columnCountGoods);
            gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(Event_tv_CustomDrawCell);

            //销售员工还是经手员工
            InitSellersCombo(cboSeller);
            InitPayTypeCombo(cboPayType);
            InitOperatorCombo(cboOperator);
            InitPopMenu();

            // Without the view-profit permission, the profit column is removed from the view
            // entirely rather than hidden.
            if (HasPower(PowerType.其他功能_查看利润) == false)
            {
                gridView.Columns.Remove(colProfit);
            }

            LangManage lang = (LangManage)GetLangManage();
            // The tax and after-tax columns stay only when language settings are in use and a tax
            // type other than 无 is set.
            if (lang.m_bUseLang == false || lang.m_taxType == TaxType.无)
            {
                gridView.Columns.Remove(colTax);
                gridView.Columns.Remove(colAfterTax);
            }

            if (obriTro.Data.SysCfg.m_bUseUnionPay == false)
            {
                gridView.Columns.Remove(colBankCard);
                gridView.Columns.Remove(colVoucher);
                gridView.Columns.Remove(colStoredCard);
            }
            // This runs after the removals above, so the saved column configuration and popup menu
            // see only the columns still in the view.
            InitGridColumnConfig(GetColumnConfig(), gridView, popupMenu, this.Name);

            // isLoaded must be set before the call below, or RefreshTheData would return at once
            // and the grid would stay empty.
            isLoaded = true;
            //--------模拟触发事件--------
            RefreshTheData(null, EventArgs.Empty);
            LoadHelpAndFocus();
        }

        #endregion

        #region 单元格自定义绘制时发生

        /// <summary>
        /// 单元格自定义绘制时发生
        /// </summary>
        private void Event_tv_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row != null)
            {
                // A voided row gets red text and skips the background check, so it is never
                // highlighted even when 付款成功 is 1. The (long) casts need Int64 columns; any other
                // type throws when the cell is drawn.
                if ((long)row[ConstTableInfo.POS主.作废] == 1)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                else if ((long)row[ConstTableInfo.POS主.付款成功] == 1)//反单
                {
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
                }
            }
        }
        #endregion

        #region 查询的主入口

        /// <summary>
        /// 查询的主入口
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            if (isLoaded == false) return;

            DataTable dt;
            // The date clause and the payment-type text are appended straight onto this text with
            // no separator added here.
            string sqlTheSelectText = QuerySql销售毛利统计("");

            // Choosing "Range1" drops the date condition, so every record the base query returns
            // is loaded.
            if (cboDateRange.Text != "Range1")
            {
                sqlTheSelectText += ConstTableInfo.POS主.发生时间 + " between " + GetDateBetween(dteBegin, dteEnd);
            }
            sqlTheSelectText += 付款方式集合(PosType.销售.ToString(), "流水号");

            dt = (DataTable)ExecuteForTable(GetDataMgr(), sqlTheSelectText);
            // Each refresh binds a new table, so Filter has to run again to put the current
            // criteria on the new DefaultView.
            gridControl.DataSource = dt;
            Filter();
        }
        #endregion

        #region Filter,过滤数据
        /// <summary>
        /// Filter,过滤数据
        /// </summary>
        protected void Filter()
        {
            if (isLoaded == false) return;

            string filt = "";

            // An empty value from ConvertTextValues means that criterion is not used and adds no
            // condition.
            if (ConvertTextValues(cboSeller.Text) != "")
            {
                filt += And + ConstTableInfo.POS主.往来客户 + " = " + ConvertTextValues(cboSeller.Text);
            }
            if (ConvertTextValues(cboOperator.Text) != "")
            {
                filt += And + ConstTableInfo.POS主.操作员名称 + " = " + ConvertTextValues(cboOperator.Text);
            }
            if (ConvertTextValues(cboPayType.Text) != "")
            {
                filt += And + ConstTableInfo.POS主.考核小组_班次 + " = " + ConvertTextValues(cboPayType.Text);
            }
            if (ConvertTextValues(txtGoodsNo.Text) != "")
            {
                filt += And + "商品编号" + " like " + ConvertLike(txtGoodsNo.Text);
            }

            // Only one box checked gives a condition: the first alone keeps 付款成功 = 0 and the
            // second alone keeps 付款成功 = 1. When both or neither are checked, no condition is
            // added.
            if (LcheckEdit.Checked == true && LcheckEdit_DealbyMemo.Checked == false)
            {
                filt += And + ConstTableInfo.POS主.付款成功 + " = " + 0L;
            }
            else if (LcheckEdit.Checked == false && LcheckEdit_DealbyMemo.Checked == true)
            {
                filt += And + ConstTableInfo.POS主.付款成功 + " = " + 1L;
            }

            // The barcode box also matches against 商品编号, so when both boxes have text a row must
            // match both patterns.
            if (ConvertTextValues(txtBarcode.Text) != "")
            {
                filt += And + "商品编号" + " like " + ConvertLike(txtBarcode.Text);
            }

            // Each condition starts with And, so the first one is stripped here; an empty
            // filter shows every row.
            if (filt.Length > 0)
            {
                filt = filt.Remove(0, And.Length);
            }

            try
            {
                // A missing data source or a bad filter expression throws; the error is shown
                // together with the filter text.
                DataTable dt = (gridControl.DataSource as DataTable);
                dt.DefaultView.RowFilter = filt;
            }
            catch (Exception ex)
            {
                ShowExceptionErr(ex, GetCurrentMethod(), new string[] { filt });
            }
        }

        #endregion 过滤数据。

        #region 初始化查询区

        /// <summary>
        /// 初始化查询区
        /// </summary>
        private void InitQueryControls()
        {
            InitDateTime(dteBegin);
            InitDateTime(dteEnd);
            // The dates are set before the change handlers are attached, so these first values do
            // not start a query.
            dteBegin.EditValue = DateTime.Now;
            dteEnd.EditValue = DateTime.Now;
            dteBegin.EditValueChanged += new EventHandler(RefreshTheData);
            dteEnd.EditValueChanged += new EventHandler(RefreshTheData);

            cboDateRange.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboDateRange.Properties.Items.Add("Range1");
            cboDateRange.Properties.Items.Add("Range2");
            cboDateRange.Properties.Items.Add("Range3");
            cboDateRange.Properties.Items.Add("Range4");
            cboDateRange.Properties.Items.Add("Range5");
            cboDateRange.Properties.Items.Add("Range6");
            cboDateRange.Properties.Items.Add("Range7");
            cboDateRange.SelectedIndexChanged += new EventHandler(DateRange_SelectedIndexChanged);
            // The index is set after the handler is attached, so DateRange_SelectedIndexChanged
            // runs at once during construction.
            cboDateRange.SelectedIndex = 1;
        }
        #endregion

        #region 设置查询时间

        /// <summary>
        /// 设置查询时间
        /// </summary>
        private void SetQueryDate(DateTime begin, DateTime end)
        {
            // DateTime.MinValue as the start selects index 6, the last item "Range7", and leaves
            // both date pickers unchanged.
            if (begin == DateTime.MinValue)
            {
                cboDateRange.SelectedIndex = 6;
                return;
            }
            // Each assignment raises EditValueChanged, so changing both dates can run
            // RefreshTheData twice.
            dteBegin.EditValue = begin;
            dteEnd.EditValue = end;
        }
        #endregion

        #region 加载帮助并设置焦点

        /// <summary>
        /// 加载帮助并设置焦点
        /// </summary>
        private void LoadHelpAndFocus()
        {
            //查看帮助
            AddHelp(GetHelpManager(), this, HelpType.销售统计);
            //焦点
            cboDateRange.Focus();
        }
        #endregion
    }
}
