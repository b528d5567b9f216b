/*
 * Shows point-of-sale sales detail rows in a grid and lets the user narrow them by date range and
 * by several combo boxes, text boxes and check boxes. The static ShowDetail entry points preset
 * filter controls before ShowDialog, so the Load handler's first query already uses them.
 * RefreshTheData queries the database for the date range, binds the resulting table and then calls
 * Filter, which applies the remaining criteria to the table's DefaultView without another query.
 * The isLoaded flag keeps refreshes, filtering and custom summaries idle until Load has finished
 * setting up the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalneNex;
using obriTro.Data;
using ZalneNex.Interface;
using DevExpress.XtraBars;
using obriTro;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using ZalneNex.Dev;
using ZalneNex.Utility;
using DevExpress.Utils; 

namespace obriTro.Report
{
    public partial class dlgPosDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, IExport
    {
        /// <summary>
        /// 按流水号
        /// </summary>
        /// <param name="strFlowNo"></param>
        public static void ShowDetail(string strFlowNo)
        {
            // Filter text must be set before ShowDialog, because the Load handler runs inside
            // ShowDialog and performs the first refresh.
            dlgPosDetail frm = new dlgPosDetail();
            frm.txtFlowNo.Text = strFlowNo;
            frm.SetDateRange(DateTime.MinValue, DateTime.MinValue);
            frm.ShowDialog();
        }

        /// <summary>
        /// 按商品编码
        /// </summary>
        /// <param name="strGoodsNo"></param>
        public static void ShowDetail(DateTime dt1, DateTime dt2, string strGoodsNo)
        {
            dlgPosDetail frm = new dlgPosDetail();
            frm.txtGoodsNo.Text = strGoodsNo;
            frm.SetDateRange(dt1, dt2);
            frm.ShowDialog();
        }

        /// <summary>
        /// strType goes into the category combo and strNo into the goods number box, so both become
        /// clauses of the filter expression.
        /// </summary>
        public static void ShowDetail_Category(DateTime dt1, DateTime dt2, string strType, string strNo)
        {
            dlgPosDetail frm = new dlgPosDetail();
            frm.cbxCategory.Text = strType;
            frm.txtGoodsNo.Text = strNo;
            frm.SetDateRange(dt1, dt2);
            frm.ShowDialog();
        }

        public dlgPosDetail()
        {
            InitializeComponent();

            // InitControls assigns the date combo index, which can raise change handlers;
            // RefreshTheData returns early at this point because isLoaded is still false.
            InitControls();
        }

        private void dlgPosDetail_Load(object sender, EventArgs e)
        {
            DevFunc.InitGrid(this.dataView);

            var fv = new[] { this.colQuantity };
            ThisPublic.InitGoodsCountPattern(fv);

            this.dataView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.dataView_CustomDrawCell);

            ThisPublic.InitComboPayType(this.cbxPayType);
            ThisPublic.InitGoodsPartInfo(this.cbxCategory, GoodsPartInfo.类别);
            ThisPublic.InitGoodsPartInfo(this.cbxSupplier, GoodsPartInfo.供应商);
            ThisPublic.InitOperatorComboInfo(this.cbxOperator);

            InitPopMenu();

            InitHelp();

            // Without the cost permission the buy price column is removed from the view rather
            // than hidden.
            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                this.dataView.Columns.Remove(this.colBuyPrice);
            }

            // With the profit permission the profit rate total is computed by the custom summary
            // handler; without it, both the cost and profit rate columns are removed.
            if (DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                this.colProfitRate.SummaryItem.SummaryType = SummaryItemType.Custom;
                this.dataView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
                if (SysCfg.m_nProfitRateType == 1)
                    this.colProfitRate.Caption = "毛利率";
            }
            else
            {
                this.dataView.Columns.Remove(this.colCost);
                this.dataView.Columns.Remove(this.colProfitRate);
            }

            DevColumnConfig.Instance.InitGridColumnConfig(this.dataView, this.popMenu, this.Name);

            // isLoaded is set only after all grid setup, and the refresh that follows is the first
            // one that actually queries.
            isLoaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// Computes the profit rate total from the sales and cost column totals. For example, sales
        /// 200 and cost 150 give (200 - 150) / 200 = 0.25, formatted with "p2" as a percentage with
        /// two decimals; zero sales gives 0 instead of dividing by zero.
        /// </summary>
        private void gridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (isLoaded == false)
                return;

            GridColumnSummaryItem item = e.Item as GridColumnSummaryItem;
            if (item.FieldName != "colf6" && item.FieldName != "colf21")
            {
                return;
            }
            decimal d1, d2;
            // The casts expect both totals to already be decimal values.
            d1 = (decimal)this.colSales.SummaryItem.SummaryValue;
            d2 = (decimal)this.colCost.SummaryItem.SummaryValue;

            e.TotalValue = (d1 == 0 ? 0m : (d1 - d2) / d1).ToString("p2");
            e.TotalValueReady = true;
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.销售明细);
        }

        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }

            // Rows with f7 equal to zero are always excluded; the date clause is added on f13
            // unless the date combo shows "全部", and results are ordered by f13.
            string sSql = "select a.* from v_kpxsview1 a where a.f7<>0";
            if (this.cbxDate.Text != "全部")
            {
                sSql = sSql + string.Format(" and a.f13 {0}", DevDateEdit.FormatBetweenDateTime(this.dteBegin, this.dteEnd));
            }
            sSql = sSql + " order by a.f13";

            DataTable dt = DataMgr.Instance.ExecuteForTable(sSql);

            // The new table replaces the old data source, so Filter has to run again to reapply
            // the current criteria to it.
            dataGrid.DataSource = dt;

            Filter();
        }

        protected void Filter()
        {
            if (!isLoaded)
            {
                return;
            }
            string expression = GetFilterExpression();
            // An expression the DataView cannot parse is reported through ShowExceptionErr, and
            // the error text includes the expression.
            try
            {
                (dataGrid.DataSource as DataTable).DefaultView.RowFilter = expression;
            }
            catch (Exception ex)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), expression);
            }
        }

        private string GetFilterExpression()
        {
            // Each clause starts with " and "; the leading one is removed at the end. For example,
            // pay type Cash and operator 01 build " and colf2 = 'Cash' and colf20 = '01'", which
            // becomes "colf2 = 'Cash' and colf20 = '01'". With no criteria the result is an empty
            // string, which clears the row filter.
            string expression = "";
            if (this.cbxPayType.Text.Trim() != "")
            {
                expression += string.Format(" and colf2 = '{0}'", EscapeFilterValue(this.cbxPayType.Text.Trim()));
            }
            if (this.cbxOperator.Text.Trim() != "")
            {
                expression += string.Format(" and colf20 = '{0}'", EscapeFilterValue(this.cbxOperator.Text.Trim()));
            }
            if (this.cbxCategory.Text.Trim() != "")
            {
                expression += string.Format(" and colf12 = '{0}'", EscapeFilterValue(this.cbxCategory.Text.Trim()));
            }
            if (this.cbxSupplier.Text.Trim() != "")
            {
                expression += string.Format(" and colf50 = '{0}'", EscapeFilterValue(this.cbxSupplier.Text.Trim()));
            }
            if (this.txtFlowNo.Text.Trim() != "")
            {
                expression += string.Format(" and colf1 = '{0}'", EscapeFilterValue(this.txtFlowNo.Text.Trim()));
            }
            if (this.txtGoodsNo.Text.Trim() != "")
            {
                expression += string.Format(" and colf3 = '{0}'", EscapeFilterValue(this.txtGoodsNo.Text.Trim()));
            }
            if (this.txtMember.Text.Trim() != "")
            {
                expression += string.Format(" and colf29 = '{0}'", EscapeFilterValue(this.txtMember.Text.Trim()));
            }
            // The goods name clause requires a non-null EditValue as well as non-blank text.
            if (this.txtGoodsName.EditValue != null && this.txtGoodsName.Text.Trim() != "")
            {
                expression += string.Format(" and colf4 = '{0}'", EscapeFilterValue(this.txtGoodsName.Text.Trim()));
            }
            // Only one checked box adds a clause on colf26; when both boxes are checked or both
            // are clear, no clause is added.
            if (this.chkSale.Checked && !this.chkReturn.Checked)
            {
                expression += " and colf26 = 0";
            }
            else if (!this.chkSale.Checked && this.chkReturn.Checked)
            {
                expression += " and colf26 = 1";
            }
            if (this.txtRemark.Text.Trim() != "")
            {
                expression += string.Format(" and colf17 = '{0}'", EscapeFilterValue(this.txtRemark.Text.Trim()));
            }

            // The length check prevents Remove from failing on an empty string.
            if (expression.Length > 0)
            {
                expression = expression.Remove(0, " and ".Length);
            }
            return expression;
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes keeps a value inside its quoted literal, so O'Neil becomes
            // O''Neil; null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        private void InitControls()
        {
            DevDateEdit.InitDateTime(this.dteBegin);
            DevDateEdit.InitDateTime(this.dteEnd);
            this.dteBegin.EditValue = DateTime.Today;
            this.dteEnd.EditValue = DateTime.Today;
            // The handlers are attached after both dates are set to today, so those first
            // assignments do not trigger a refresh.
            this.dteBegin.EditValueChanged += new EventHandler(this.RefreshTheData);
            this.dteEnd.EditValueChanged += new EventHandler(this.RefreshTheData);

            this.cbxDate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxDate.Properties.Items.Add("今日");
            this.cbxDate.Properties.Items.Add("昨日");
            this.cbxDate.Properties.Items.Add("本周");
            this.cbxDate.Properties.Items.Add("本月");
            this.cbxDate.Properties.Items.Add("本季");
            this.cbxDate.Properties.Items.Add("本年");
            this.cbxDate.Properties.Items.Add("全部");
            this.cbxDate.SelectedIndexChanged += new EventHandler(this.cbxDate_SelectedIndexChanged);
            // The index is set only after all items are added and the handler is attached, so the
            // handler runs for the first entry.
            this.cbxDate.SelectedIndex = 0;
        }
    }
}
