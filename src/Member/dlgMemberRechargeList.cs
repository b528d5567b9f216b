/*
 * Shows a dialog of member recharge records. A date-limited query loads them, and a client-side
 * row filter built from the search fields then narrows them. The constructor sets up the date
 * editors, whose change events call RefreshTheData. Load fills the combos and only then sets
 * bInitial and runs the first query. Each refresh replaces the grid's DataTable and reapplies
 * Filter to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data;
using ZalneNex;
using obriTro.Data;
using ZalneNex.Interface;
using ZalneNex.Utility;
using ZalneNex.Msg;
using ZalneNex.Sql;

namespace obriTro.Member
{
    public partial class dlgMemberRechargeList : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        #region 显示充值流水对话框
        /// <summary>
        /// Opens a modal list for one card. The card number is set before Load, so the first
        /// refresh already filters on it.
        /// </summary>
        public static void ShowDetail(string strCardNo)
        {
            dlgMemberRechargeList dlg = new dlgMemberRechargeList();
            dlg.txtCardNo.Text = strCardNo;
            // A MinValue start makes SetDateRange select "全部", so the query covers every date.
            dlg.SetDateRange(DateTime.MinValue, DateTime.MaxValue);
            dlg.ShowDialog();
        }
        #endregion

        #region 初始化
        public dlgMemberRechargeList()
        {
            InitializeComponent();
            RunStartup();
            InitDateRange();
        }

        private void dlgMemberRechargeList_Load(object sender, EventArgs e)
        {
            InitGridView(gridView);
            InitMemberTypeCombo(cboMemberType);
            InitOperatorCombo(cboOperator);

            // 金额条件
            this.cboMoneyCompare.Properties.Items.AddRange(new object[] {
            "",
            ">=",
            "<=",
            "="});
            // Index 0 is the empty entry, which Filter treats as no money condition.
            this.cboMoneyCompare.SelectedIndex = 0;

            InitHelp();
            InitPopMenu();
            InitColumnConfig(GetColumnConfig(), gridView, contextMenu, this.Name);

            this.bInitial = true;
            this.RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// 日期范围
        /// </summary>
        private void InitDateRange()
        {
            dteBegin.EditValue = DateTime.Now;
            dteEnd.EditValue = DateTime.Now;
            dteBegin.EditValueChanged += new EventHandler(RefreshTheData);
            dteEnd.EditValueChanged += new EventHandler(RefreshTheData);

            cboDateRange.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboDateRange.Properties.Items.Add("日期范围1");
            cboDateRange.Properties.Items.Add("日期范围2");
            cboDateRange.Properties.Items.Add("日期范围3");
            cboDateRange.Properties.Items.Add("日期范围4");
            cboDateRange.Properties.Items.Add("日期范围5");
            cboDateRange.Properties.Items.Add("日期范围6");
            cboDateRange.Properties.Items.Add("全部");
            cboDateRange.SelectedIndexChanged += new EventHandler(cmbTime_SelectedIndexChanged);
            // Selecting an index fires cmbTime_SelectedIndexChanged here, during construction, before the refresh flag is
            // set.
            cboDateRange.SelectedIndex = 1;
        }
        #endregion

        #region 帮助

        private void InitHelp()
        {
            AddHelp(GetHelpManager(), this, HelpType.会员充值统计);
            AddHelpClick(GetHelpManager(), this.btnHelp, HelpType.会员充值统计);
            AddHelpClick(GetHelpManager(), this.menuHelp, HelpType.会员充值统计);

            AddHelp(GetHelpManager(), cboDateRange, HelpType.会员充值统计);
        }

        #endregion

        #region 刷新数据
        public void RefreshTheData(object sender, EventArgs e)
        {
            // Events fired during construction and before Load reach this line and are ignored
            // until bInitial is set.
            if (!this.bInitial) return;
            string sql = string.Format("HQ_RECHARGE_LIST");
            // With "全部" the date clause is left out and all rows are fetched. Otherwise the two
            // date editors bound the query.
            if (cboDateRange.Text != "全部")
            {
                sql += string.Format(" where {0}", SqlUtil.GetDateBetweenSql(dteBegin, dteEnd));
            }
            sql += " order by " + FIELD_SLIPDATE;
            DataTable dtMain = DataMgr.Instance.ExecuteForTable(sql);
            this.gridControl.DataSource = dtMain;

            // The new table brings a new default view, so the current search fields must be
            // applied again.
            this.Filter();
        }

        /// <summary>
        /// 过滤
        /// </summary>
        protected void Filter()
        {
            if (!this.bInitial) return;
            // Each condition is appended with a leading " and ", and the first one is stripped
            // below. For example, card "123" plus ">=" 100 gives "<card field> like '%123%' and
            // MONEY>=100".
            string strWhere = "";

            // 充值柜员
            if (cboMemberType.Text.Trim() != "")
            {
                // The member-type combo text is matched as a substring of FIELD_USER_NO.
                strWhere += string.Format(" and {0} like '%{1}%'", FIELD_USER_NO, cboMemberType.Text.Trim());
            }

            // 会员卡号
            if (txtCardNo.Text.Trim() != "")
            {
                strWhere += string.Format(" and {0} like '%{1}%'", FIELD_CARD_NO, txtCardNo.Text.Trim());
            }

            // 会员姓名
            if (txtName.EditValue != null && txtName.Text.Trim() != "")
            {
                strWhere += string.Format(" and {0} like '%{1}%'", FIELD_N_CHNAME, txtName.Text.Trim());
            }

            // 充值柜员
            if (cboOperator.Text.Trim() != "")
            {
                // The operator must match FIELD_USERNAME exactly, unlike the substring matches.
                strWhere += string.Format(" and {0}='{1}'", FIELD_USERNAME, cboOperator.Text.Trim());
            }

            if (txtPayType.Text.Trim() != "")
            {
                strWhere += string.Format(" and " + FIELD_SHOP_NO + " like '%{0}%'", txtPayType.Text.Trim());
            }

            // 金额条件
            int index = cboMoneyCompare.SelectedIndex;
            // Index 0 or no selection (-1) adds nothing.
            switch (index)
            {
                case 1:
                    strWhere += string.Format(" and MONEY>={0}", calcMoney.Value);
                    break;
                case 2:
                    strWhere += string.Format(" and MONEY<={0}", calcMoney.Value);
                    break;
                case 3:
                    strWhere += string.Format(" and MONEY={0}", calcMoney.Value);
                    break;
            }

            if (strWhere.Length > 0)
            {
                // Only the leading separator is removed. An empty string leaves the view
                // unfiltered.
                strWhere = strWhere.Remove(0, " and ".Length);
            }

            // A bad filter expression raises here and is reported with the filter text. So does a
            // data source that isn't a DataTable, because the cast gives null.
            try
            {
                (gridControl.DataSource as DataTable).DefaultView.RowFilter = strWhere;
            }
            catch (Exception ex)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strWhere });
            }
        }
        #endregion

        #region 界面事件

        /// <summary>
        /// 时间改变
        /// </summary>
        private void SetDateRange(DateTime dateStart, DateTime dateEnd)
        {
            // Selecting index 6 ("全部") drops the date clause, and the date editors keep their
            // values.
            if (dateStart == DateTime.MinValue)
            {
                cboDateRange.SelectedIndex = 6;
                return;
            }
            // Each changed value fires EditValueChanged, so once bInitial is set this may refresh
            // twice.
            dteBegin.EditValue = dateStart;
            dteEnd.EditValue = dateEnd;
        }
        #endregion
    }
}
