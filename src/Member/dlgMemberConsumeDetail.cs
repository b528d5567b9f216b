/*
 * A form that lists member consumption rows. RefreshTheData builds a SQL query from constants,
 * adds a date-range clause unless the no-filter period is selected, and loads the result into the
 * grid. Filter then narrows that table on the client through DataView.RowFilter, using the text
 * inputs and checkboxes. The bInitial flag makes refresh, filter and profit-summary code return
 * early until Load has finished, so events raised while the constructor sets up controls never run
 * a query. The cost and profit-rate columns stay only for users with the view-profit permission.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.Data;
using DevExpress.XtraGrid; 
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using ZalneNex;
using ZalneNex.Utility;
using ZalneNex.Interface;
using ZalneNex.Dev;

using obriTro.Data;
using DevExpress.XtraCharts;
using System.Data.SQLite;
using System.Collections.Generic;

namespace obriTro.Member
{
    /// <summary>
    /// 会员消费明细
    /// </summary>
    public partial class dlgMemberConsumeDetail : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        public static void ShowDetail(string strMemberNo)
        {
            dlgMemberConsumeDetail dlg = new dlgMemberConsumeDetail();
            dlg.txtMemberNo.Text = strMemberNo;
            // Passing MinValue makes SetDateRange select combo index 6 instead of writing explicit
            // dates.
            dlg.SetDateRange(DateTime.MinValue, DateTime.MinValue);
            obriTro.Main.Instance.ShowMdiChild(dlg);
        }

        public dlgMemberConsumeDetail()
        {
            InitializeComponent();
            this.InitUI();
        }

        private void dlgMemberConsumeDetail_Load(object sender, System.EventArgs e)
        { 
            DevFunc.InitGrid(gridView);

            //init goods pattern
            Data.ThisPublic.InitGoodsCountPattern(new GridColumn[] { colCount });

            gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(GridView_CustomDrawCell);
            Data.ThisPublic.InitGoodsPartInfo(cboGoodsType, GoodsPartInfo.类别);

            InitPopMenu();
            InitHelp();

            // A custom summary is hooked only when profit columns are kept, because the
            // calculation reads colCost's summary.
            if (DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                colProfitRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;

                //用于汇总计算
                gridView.CustomSummaryCalculate += new CustomSummaryEventHandler(GridView1_CustomSummaryCalculate); 

                if (Data.SysCfg.m_nProfitRateType == 1)
                {
                    colProfitRate.Caption = DxConstant.ProfitRateCaption;
                }
            }
            else
            {
                // Without the permission both profit-related columns are removed, and
                // GridView1_CustomSummaryCalculate is never subscribed.
                gridView.Columns.Remove(colCost);
                gridView.Columns.Remove(colProfitRate);
            }

            DevColumnConfig.Instance.InitGridColumnConfig(gridView, contextMenu, this.Name);

            // Set the flag before refreshing, because any refresh raised earlier by control
            // changes returned without loading data.
            bInitial = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, HelpType.会员消费明细);
            HelpManager.Instance.AddClick(btnHelp, HelpType.会员消费明细);
            HelpManager.Instance.AddClick(mnuHelp, HelpType.会员消费明细);
            cboDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// Computes the profit rate as (sales minus cost) divided by sales. For example, sales of
        /// 200 and cost of 150 give 0.25 before formatting. Zero sales yields 0, so there is no
        /// division by zero.
        /// </summary>
        private void GridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (!bInitial)
                return;

            GridColumnSummaryItem element = e.Item as GridColumnSummaryItem;

            // Only the two profit-rate field names get a computed total. Other custom summaries
            // are left as they are.
            if (element.FieldName != DxConstant.ProfitRateFieldName && element.FieldName != DxConstant.ProfitRateAltFieldName)
                return;

            decimal saleTotal = (decimal)colMoney.SummaryItem.SummaryValue;
            decimal costTotal = (decimal)colCost.SummaryItem.SummaryValue;
            decimal rate = saleTotal == 0 ? 0 : (saleTotal - costTotal) / saleTotal;

            e.TotalValue = rate.ToString(DxConstant.ProfitRateFormat) + DxConstant.ProfitRateSuffix;
            e.TotalValueReady = true;
        }

        public void RefreshTheData(object sender, System.EventArgs e)
        {
            if (!bInitial)
                return;

            // String.Format with no arguments only unescapes doubled braces in the constant. Any
            // numbered placeholder in it would throw.
            string strSql = String.Format(DxConstant.ConsumeDetailSql, new object[0]);

            // The date clause goes between the base query and the tail, so the tail must be
            // appended after it.
            if (cboDateRange.Text != DxConstant.PeriodNoDateFilter)
            {
                strSql += String.Format(DxConstant.SaleDateRangeFormat, DevDateEdit.FormatBetweenDate(dteBegin, dteEnd));
            }

            strSql += DxConstant.ConsumeDetailSqlTail;

            DataTable tb = obriTro.Data.DataMgr.Instance.ExecuteForTable(strSql);

            // The new table replaces the old source, so the row filter is applied again to the new
            // table's DefaultView.
            gridControl.DataSource = tb;
            Filter();
        }

        protected void Filter()
        {
            if (!bInitial)
                return;

            string strFiter = ""; 

            if (cboGoodsType.Text.Trim() != "")
            {
                strFiter += String.Format(DxConstant.FilterGoodsTypeFormat, EscapeFilterValue(cboGoodsType.Text.Trim()));
            }

            if (txtMemberNo.Text.Trim() != "")
            {
                strFiter += String.Format(DxConstant.FilterMemberNoFormat, EscapeFilterValue(txtMemberNo.Text.Trim()));
            }

            // Both a non-null EditValue and non-blank text are required before a clause is added.
            if (txtGoods.EditValue != null && txtGoods.Text.Trim() != "")
            {
                strFiter += String.Format(DxConstant.FilterGoodsFormat, EscapeFilterValue(txtGoods.Text.Trim()));
            }

            if (txtGoodsName.EditValue != null && txtGoodsName.Text.Trim() != "")
            {
                strFiter += String.Format(DxConstant.FilterGoodsNameFormat, EscapeFilterValue(txtGoodsName.Text.Trim()));
            }

            // A flag clause is added only when exactly one of the two boxes is checked. Both
            // checked or both unchecked shows all rows.
            if (chkNormal.Checked && !chkReturn.Checked)
            {
                strFiter += String.Format(DxConstant.FilterFlagOffFormat, 0L);
            }
            else if (!chkNormal.Checked && chkReturn.Checked)
            {
                strFiter += String.Format(DxConstant.FilterFlagOnFormat, 1L);
            }

            if (strFiter.Length > 0)
            {
                // Each clause format is expected to begin with FilterJoin. Removing the first
                // prefix turns "J a J b" into "a J b".
                strFiter = strFiter.Remove(0, DxConstant.FilterJoin.Length);
            }

            // An invalid filter expression is reported together with its text instead of
            // propagating out of the event handler.
            try
            {
                (gridControl.DataSource as DataTable).DefaultView.RowFilter = strFiter;
            }
            catch (Exception ex)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), strFiter);
            } 
        }

        /// <summary>
        /// Doubles single quotes so a value such as O'Neil becomes O''Neil inside a quoted DataView
        /// literal.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value.Replace("'", "''");
        }

        private void InitUI()
        {
            dteBegin.EditValue = DateTime.Now;
            dteEnd.EditValue = DateTime.Now;

            // Date edits are set to now before these handlers are attached, so that first
            // assignment raises no refresh.
            dteBegin.EditValueChanged += RefreshTheData;
            dteEnd.EditValueChanged += RefreshTheData;

            cboDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption0);
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption1);
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption2);
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption3);
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption4);
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption5);
            cboDateRange.Properties.Items.Add(DxConstant.PeriodOption6);

            // The handler is attached before SelectedIndex is set, so it runs during construction.
            // Any refresh it causes returns early while bInitial is false.
            cboDateRange.SelectedIndexChanged += DateRange_Changed;
            cboDateRange.SelectedIndex = 1;
        }

        /// <summary>
        /// A start of MinValue means no explicit range. The combo is switched to option 6 and dtEnd
        /// is ignored.
        /// </summary>
        private void SetDateRange(DateTime dtStart, DateTime dtEnd)
        {
            if (dtStart == System.DateTime.MinValue)
            {
                cboDateRange.SelectedIndex = 6;
            }
            else
            {
                dteBegin.EditValue = dtStart;
                dteEnd.EditValue = dtEnd;
            }
        }
    }
}
