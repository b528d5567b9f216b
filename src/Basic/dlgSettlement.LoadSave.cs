/*
 * Computes, shows and saves a shift handover settlement. Show opens the dialog for a new record,
 * or for a stored one when given a positive ID. On load, a new record gets default times, while a
 * stored one is read through DataCRUD and shown with Stat and Save disabled. For a new record,
 * btnStat_Click checks the password and calls GetInfo, which queries stock-in, stock-out, sales
 * and returns for the chosen span and fills m_settlement. SetInfoToUI then writes the totals to
 * the fields. btnSave_Click needs that m_settlement before it opens a transaction and hands off to
 * DoSubAfterSaveBill.
 */
namespace obriTro.Basic
{
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using ZalneNex.Utility;
    using ZalneNex.Dev;
    using System;
    using System.Data;
    using System.Management;
    using System.Windows.Forms;
    using obriTro.Data;
    using obriTro.Data.Model;
    using obriTro.Temp;

    public partial class dlgSettlement : dlgBaseAddEdit
    {
        /// <summary>
        /// Any nID of zero or below leaves EditID unset, so the dialog starts a new settlement.
        /// ShowDialog blocks until the user closes it.
        /// </summary>
        public static void Show(long nID)
        {
            dlgSettlement settlement = new dlgSettlement();
            if (nID > 0L)
            {
                settlement.EditID = nID;
            }
            settlement.ShowDialog();
        }

        private void dlgSettlement_Load(object sender, EventArgs e)
        {
            DevHelper.InitDateTimeEdit(this.dteStartTime);
            this.InitHelp();
            // A new shift runs from the last settlement up to now. For a stored record both are
            // replaced by the saved shift times.
            this.dteStartTime.DateTime = SysCfg.LastOffDutyTime;
            this.dteEndTime.DateTime = DateTime.Now;
            this.dteEndTime.Focus();
            this.txtCashier.Text = DataUser.CurrentUser.姓名;
            if (this.m_bIsEdit)
            {
                // The stored record becomes m_settlement, so SetInfoToUI shows its saved totals
                // instead of recomputing them.
                this.m_settlement = DataCRUD.GetSettlementInfo(this.m_nEditID);
                this.txtCashier.Text = this.m_settlement.收银员;
                this.dteStartTime.EditValue = this.m_settlement.上班时间;
                this.dteEndTime.EditValue = this.m_settlement.下班时间;
                this.txtRemark.Text = this.m_settlement.备注;
                this.SetInfoToUI();
                // With both buttons off, a stored record can't be recomputed over its own times or
                // inserted a second time.
                this.btnStat.Enabled = false;
                this.btnSave.Enabled = false;
            }
        }

        private void InitHelp()
        {
            HelpManager.Instance.SetHelp(this, HelpType.交班结算);
            // The form and its help button are tied to the same help topic.
            HelpManager.Instance.SetHelpButton(this.btnHelp, HelpType.交班结算);
        }

        private void SetReadOnly(bool bReadOnly)
        {
        }

        /// <summary>
        /// Each call starts a fresh SettlementInfo, so totals from an earlier Stat are dropped.
        /// Four queries run over the same start and end times, and each reads only its first row. A
        /// query that returns no rows leaves its group at whatever a new SettlementInfo holds.
        /// PublicFunc.IsNull's result is unboxed with a cast to double or long, so each column
        /// value must be boxed as exactly that type, or the cast throws InvalidCastException.
        /// </summary>
        protected void GetInfo()
        {
            this.m_settlement = new SettlementInfo();
            string strWhere = "";
            // strWhere stays empty unless settling is limited to the current seller. In that case
            // the user's name is put into it with single quotes doubled, so ab'c becomes ab''c and
            // stays inside the SQL literal. A null name becomes an empty string.
            if (SysCfg.m_bSettleOnlySeller)
            {
                strWhere = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(169712), (DataUser.CurrentUser.姓名 ?? "").Replace("'", "''"));
            }
            // Both editors must hold a date, because unboxing a null EditValue to DateTime throws.
            DateTime time = (DateTime) this.dteStartTime.EditValue;
            DateTime time2 = (DateTime) this.dteEndTime.EditValue;
            // The record is stamped when Stat runs, not when Save runs.
            this.m_settlement.时间 = DateTime.Now;
            this.m_settlement.收银员 = DataUser.CurrentUser.姓名;
            this.m_settlement.上班时间 = time;
            this.m_settlement.下班时间 = time2;
            this.m_settlement.备注 = this.txtRemark.Text.Trim();

            string str2 = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(169744), time.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(169928)), time2.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(169970)));
            DataTable table = DataMgr.Instance.ExecuteForTable(str2);
            if (table.Rows.Count > 0)
            {
                this.m_settlement.入库_商品数量 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170012)], 0.0);
                this.m_settlement.入库_商品金额 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170020)], 0.0);
            }

            str2 = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170028), time.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170214)), time2.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170256)));
            table = DataMgr.Instance.ExecuteForTable(str2);
            if (table.Rows.Count > 0)
            {
                this.m_settlement.出库_商品数量 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170298)], 0.0);
                this.m_settlement.出库_商品金额 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170306)], 0.0);
            }

            // Only the sales and returns queries take strWhere, so the seller filter never narrows
            // the stock-in and stock-out figures.
            str2 = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170314), time.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170660)), time2.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170702)), strWhere);
            table = DataMgr.Instance.ExecuteForTable(str2);
            if (table.Rows.Count > 0)
            {
                // Ticket counts are read as long and every other figure as double, matching the
                // IsNull fallback given for each.
                this.m_settlement.销售_小票数量 = (long) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170744)], 0L);
                this.m_settlement.销售_商品数量 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170756)], 0.0);
                this.m_settlement.销售_零售金额 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170768)], 0.0);
                this.m_settlement.销售_折扣金额 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170780)], 0.0);
                this.m_settlement.销售_会员积分 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170792)], 0.0);
                this.m_settlement.销售_实收金额 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170804)], 0.0);
            }

            str2 = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(170816), time.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171098)), time2.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171140)), strWhere);
            table = DataMgr.Instance.ExecuteForTable(str2);
            if (table.Rows.Count > 0)
            {
                this.m_settlement.退货_小票数量 = (long) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171182)], 0L);
                this.m_settlement.退货_商品数量 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171194)], 0.0);
                this.m_settlement.退货_会员积分 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171206)], 0.0);
                this.m_settlement.退货_实退金额 = (double) PublicFunc.IsNull(table.Rows[0][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171218)], 0.0);
            }
            // Calling SetInfoToUI here makes the fields show the totals just computed.
            this.SetInfoToUI();
        }

        /// <summary>
        /// Reads m_settlement without a null check, so it must run after GetInfo or after the
        /// edit-mode load. The totals row adds ticket counts but subtracts returns from sales for
        /// quantity, points and money. For example, 12 sale tickets and 2 return tickets give 14,
        /// while 500 received minus 80 refunded gives 420.
        /// </summary>
        public void SetInfoToUI()
        {
            this.txtInQty.Text = this.m_settlement.入库_商品数量.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171230));
            this.txtInMoney.Text = this.m_settlement.入库_商品金额.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171244));
            this.txtOutQty.Text = this.m_settlement.出库_商品数量.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171250));
            this.txtOutMoney.Text = this.m_settlement.出库_商品金额.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171264));
            this.txtSaleQty.Text = this.m_settlement.销售_商品数量.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171270));
            this.txtRetailMoney.Text = this.m_settlement.销售_零售金额.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171284));
            this.txtDiscountMoney.Text = this.m_settlement.销售_折扣金额.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171290));
            // Ticket counts are whole numbers, so they use the default ToString with no format.
            this.txtSaleBills.Text = this.m_settlement.销售_小票数量.ToString();
            this.txtSalePoints.Text = this.m_settlement.销售_会员积分.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171296));
            this.txtReceivedMoney.Text = this.m_settlement.销售_实收金额.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171308));
            this.txtReturnQty.Text = this.m_settlement.退货_商品数量.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171314));
            this.txtRefundMoney.Text = this.m_settlement.退货_实退金额.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171328));
            this.txtReturnBills.Text = this.m_settlement.退货_小票数量.ToString();
            this.txtReturnPoints.Text = this.m_settlement.退货_会员积分.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171334));
            this.txtTotalBills.Text = (this.m_settlement.销售_小票数量 + this.m_settlement.退货_小票数量).ToString();
            this.txtTotalQty.Text = (this.m_settlement.销售_商品数量 - this.m_settlement.退货_商品数量).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171346));
            this.txtTotalPoints.Text = (this.m_settlement.销售_会员积分 - this.m_settlement.退货_会员积分).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171360));
            this.txtTotalMoney.Text = (this.m_settlement.销售_实收金额 - this.m_settlement.退货_实退金额).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171372));
        }

        private void btnStat_Click(object sender, EventArgs e)
        {
            string str = this.txtPassword.Text.Trim();
            // The typed password goes through DataUser.EncryptPassword and is compared with the
            // logged-in user's stored 密码. On a mismatch the text box is flagged and no query runs.
            if (DataUser.EncryptPassword(str) != DataUser.CurrentUser.密码)
            {
                DevFunc.TextEditMsgError(this.txtPassword, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171378));
                return;
            }
            // GetInfo both recomputes m_settlement and refreshes the fields, so the message below
            // only appears after both are done.
            this.GetInfo();
            PublicFunc.MsgInformation(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171406));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // For a new record m_settlement is null until Stat has run once, so saving without
            // statistics is refused here.
            if (this.m_settlement == null)
            {
                PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171428));
                return;
            }
            // The remark is read again because the user may edit it after pressing Stat.
            this.m_settlement.备注 = this.txtRemark.Text.Trim();
            // The record insert is committed in DoSubAfterSaveBill, which also prints the
            // settlement, marks the end of the shift and opens the drawer.
            DataMgr.Instance.BeginTrans();
            // On failure the message is shown and both buttons stay enabled, so the user can try
            // again.
            if (!this.DoSubAfterSaveBill(sender, e))
            {
                PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(171454));
                return;
            }
            // Disabling both buttons after a successful save keeps the same settlement from being
            // recomputed or inserted again.
            this.btnStat.Enabled = false;
            this.btnSave.Enabled = false;
        }
    }
}
