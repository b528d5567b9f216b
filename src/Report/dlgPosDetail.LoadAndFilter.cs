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
            dlgPosDetail frm = new dlgPosDetail();
            frm.oNq0Rx3Vp.Text = strFlowNo;
            // MinValue is passed for both dates when showing by flow number. How SetQueryDate
            // treats this case is decided there.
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
            frm.YVqZyFiYW.Text = strGoodsNo;
            frm.SetDateRange(dt1, dt2);
            frm.ShowDialog();
        }

        public static void ShowDetail_Category(DateTime dt1, DateTime dt2, string strType, string strNo)
        {
            dlgPosDetail frm = new dlgPosDetail();
            frm.TyhbVPHkq9.Text = strType;
            frm.YVqZyFiYW.Text = strNo;
            frm.SetDateRange(dt1, dt2);
            frm.ShowDialog();
        }

        public dlgPosDetail()
        {
            InitializeComponent();

            InitControls();
        }

        private void dlgPosDetail_Load(object sender, EventArgs e)
        {
            DevFunc.InitGrid(this.DHi3i2s88);

            var fv = new[] { this.VcyQTEICF };
            ThisPublic.InitGoodsCountPattern(fv);

            this.DHi3i2s88.CustomDrawCell += new RowCellCustomDrawEventHandler(this.dataView_CustomDrawCell);

            ThisPublic.InitComboPayType(this.ceMh8IDxI);
            ThisPublic.InitGoodsPartInfo(this.TyhbVPHkq9, GoodsPartInfo.类别);
            ThisPublic.InitGoodsPartInfo(this.XwTbg8Yiqq, GoodsPartInfo.供应商);
            ThisPublic.InitOperatorComboInfo(this.vKZb3XMikC);

            InitPopMenu();

            InitHelp();

            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                // The cost column is removed entirely rather than hidden, so the user cannot show
                // it again from the grid's column menu.
                this.DHi3i2s88.Columns.Remove(this.bka);
            }

            if (DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                this.bke.SummaryItem.SummaryType = SummaryItemType.Custom;
                this.DHi3i2s88.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
                if (SysCfg.m_nProfitRateType == 1)
                    this.bke.Caption = "毛利率";
            }
            else
            {
                // Without the profit permission, both the cost column and the margin column are
                // dropped, and no custom summary handler is attached.
                this.DHi3i2s88.Columns.Remove(this.bkb);
                this.DHi3i2s88.Columns.Remove(this.bke);
            }

            DevColumnConfig.Instance.InitGridColumnConfig(this.DHi3i2s88, this.iXhfniU76, this.Name);

            // The flag must be set before the first refresh, since RefreshTheData and Filter both
            // return early without it. InitControls sets the date values and SelectedIndex in the
            // constructor, which would otherwise query too early.
            thOb7Y7R0P = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void gridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // Summaries can fire while the form is still loading. The flag is only set at the end
            // of Load, after the columns and the summary type are configured.
            if (thOb7Y7R0P == false)
                return;

            GridColumnSummaryItem item = e.Item as GridColumnSummaryItem;
            // Only the margin footers on colf6 and colf21 are computed here. Any other custom
            // summary is returned unset.
            if (item.FieldName != "colf6" && item.FieldName != "colf21")
            {
                return;
            }
            decimal d1, d2;
            // Both summary values are cast straight to decimal, so the sales column and the cost
            // column must keep decimal summaries. This method is only subscribed when the profit
            // permission is held, and in that case the cost column is not removed.
            d1 = (decimal)this.VOCJ6hBN5.SummaryItem.SummaryValue;
            d2 = (decimal)this.bkb.SummaryItem.SummaryValue;

            // Worked example: sales total 200.00 and cost total 150.00 give (200 - 150) / 200 =
            // 0.25, shown as "25.00%". A zero sales total gives 0% rather than a division by zero.
            // The total is set as a formatted string, not a number.
            e.TotalValue = (d1 == 0 ? 0m : (d1 - d2) / d1).ToString("p2");
            e.TotalValueReady = true;
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.销售明细);
        }

        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!thOb7Y7R0P)
            {
                return;
            }

            // Lines whose f7 is zero are always excluded. When "全部" is chosen, no date condition
            // is added and the whole view is read.
            string sSql = "select a.* from v_kpxsview1 a where a.f7<>0";
            if (this.i49b2hmnLI.Text != "全部")
            {
                sSql = sSql + string.Format(" and a.f13 {0}", DevDateEdit.FormatBetweenDateTime(this.pFGbMDKrK9, this.bki));
            }
            sSql = sSql + " order by a.f13";

            DataTable dt = DataMgr.Instance.ExecuteForTable(sSql);

            // Filtering happens on the DataTable's DefaultView, client side, so changing a filter
            // field does not need a new query.
            qJ7oRXsLj.DataSource = dt;

            Filter();
        }

        protected void Filter()
        {
            if (!thOb7Y7R0P)
            {
                return;
            }
            string expression = GetFilterExpression();
            try
            {
                (qJ7oRXsLj.DataSource as DataTable).DefaultView.RowFilter = expression;
            }
            catch (Exception ex)
            {
                // A malformed filter expression, for example non-numeric text in the colf20
                // filter, is passed to the shared exception handler instead of crashing the form.
                ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), expression);
            }
        }

        private string GetFilterExpression()
        {
            string expression = "";
            if (this.ceMh8IDxI.Text.Trim() != "")
            {
                expression += string.Format(" and colf2 = '{0}'", EscapeFilterValue(this.ceMh8IDxI.Text.Trim()));
            }
            if (this.vKZb3XMikC.Text.Trim() != "")
            {
                expression += string.Format(" and colf20 = '{0}'", EscapeFilterValue(this.vKZb3XMikC.Text.Trim()));
            }
            if (this.TyhbVPHkq9.Text.Trim() != "")
            {
                expression += string.Format(" and colf12 = '{0}'", EscapeFilterValue(this.TyhbVPHkq9.Text.Trim()));
            }
            if (this.XwTbg8Yiqq.Text.Trim() != "")
            {
                expression += string.Format(" and colf50 = '{0}'", EscapeFilterValue(this.XwTbg8Yiqq.Text.Trim()));
            }
            if (this.oNq0Rx3Vp.Text.Trim() != "")
            {
                expression += string.Format(" and colf1 = '{0}'", EscapeFilterValue(this.oNq0Rx3Vp.Text.Trim()));
            }
            if (this.YVqZyFiYW.Text.Trim() != "")
            {
                expression += string.Format(" and colf3 = '{0}'", EscapeFilterValue(this.YVqZyFiYW.Text.Trim()));
            }
            if (this.TsObcIN2Do.Text.Trim() != "")
            {
                expression += string.Format(" and colf29 = '{0}'", EscapeFilterValue(this.TsObcIN2Do.Text.Trim()));
            }
            // EditValue is checked as well as Text, so a value that only shows as text without a
            // selection does not filter.
            if (this.IrkY2xMfG.EditValue != null && this.IrkY2xMfG.Text.Trim() != "")
            {
                expression += string.Format(" and colf4 = '{0}'", EscapeFilterValue(this.IrkY2xMfG.Text.Trim()));
            }
            // When both status boxes are checked, or neither is, no status filter is applied.
            if (this.bkd.Checked && !this.jQKbv0jMfB.Checked)
            {
                expression += " and colf26 = 0";
            }
            else if (!this.bkd.Checked && this.jQKbv0jMfB.Checked)
            {
                expression += " and colf26 = 1";
            }
            if (this.bkj.Text.Trim() != "")
            {
                expression += string.Format(" and colf17 = '{0}'", EscapeFilterValue(this.bkj.Text.Trim()));
            }

            if (expression.Length > 0)
            {
                // Every clause is built with a leading " and ". Removing that prefix once turns
                // the result into a valid expression. An empty result clears the filter.
                expression = expression.Remove(0, " and ".Length);
            }
            return expression;
        }

        private static string EscapeFilterValue(string value)
        {
            // Single quotes are doubled because values sit inside quoted literals in the RowFilter
            // expression.
            return value == null ? value : value.Replace("'", "''");
        }

        private void InitControls()
        {
            DevDateEdit.InitDateTime(this.pFGbMDKrK9);
            DevDateEdit.InitDateTime(this.bki);
            this.pFGbMDKrK9.EditValue = DateTime.Today;
            this.bki.EditValue = DateTime.Today;
            // Any change to either date re-runs the query, but only after loading has finished.
            this.pFGbMDKrK9.EditValueChanged += new EventHandler(this.RefreshTheData);
            this.bki.EditValueChanged += new EventHandler(this.RefreshTheData);

            this.i49b2hmnLI.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.i49b2hmnLI.Properties.Items.Add("今日");
            this.i49b2hmnLI.Properties.Items.Add("昨日");
            this.i49b2hmnLI.Properties.Items.Add("本周");
            this.i49b2hmnLI.Properties.Items.Add("本月");
            this.i49b2hmnLI.Properties.Items.Add("本季");
            this.i49b2hmnLI.Properties.Items.Add("本年");
            this.i49b2hmnLI.Properties.Items.Add("全部");
            this.i49b2hmnLI.SelectedIndexChanged += new EventHandler(this.cbxDate_SelectedIndexChanged);
            // Setting the index fires DateRange_SelectedIndexChanged. Because this runs in the
            // constructor, refreshes are still blocked by the flag that Load sets later.
            this.i49b2hmnLI.SelectedIndex = 0;
        }
    }
}
