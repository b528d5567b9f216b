/*
 * Payment handling for the sale form: it refreshes the amount labels and the customer display,
 * applies a whole-sale discount, picks how the sale is paid and saves it. A checkout starts in
 * btnOK_Click or UnionPayIndependent. Both call ResetPayment, which checks the sale grid has rows
 * and zeroes the payment fields. The fields are m_ptType, m_dbCash, m_dbCoupon, m_dbBank,
 * m_dbStore and m_dbReturn. ResolvePayType, ShowUnionPay or PrepareCashPay then settle the
 * payment, and only on success does SavePos write the sale inside a transaction, print and reset
 * the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;

using log4net;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.POS.Print;
namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        #region RefreshAmounts 统计金额

        /// <summary>
        /// 统计金额
        /// </summary>
        /// <param name="recalc">统计与否</param>
        void RefreshAmounts(bool recalc)
        {
            // Each label is filled from a member total through a format string fetched by number
            // from cup.
            lblQuantity.Text = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255908), m_dbQuantity);
            lblTotal.Text = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255928), m_dbTotalBeforeDiscount);
            lblDiscount.Text = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255946), m_dbDiscount);

            // The tax line is shown for every tax type except 无.
            if (m_posTaxType != TaxType.无)
            {
                lblTax.Visible = true;
                lblTax.Text = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255966), m_dbTaxMoney);
            }
            else
            {
                lblTax.Visible = false;
            }

            edtShouldPay.Text = m_dbShouldPay.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255986));

            // Received money and change are only rewritten when the box has text. If the text does
            // not parse, the method returns here, so UpdateMemberInfo and the customer display are
            // not refreshed.
            if (edtReceivedMoney.Text.Trim() != "")
            {
                double cash = 0;
                if (!double.TryParse(edtReceivedMoney.Text.Trim(), out cash))
                    return;

                edtReceivedMoney.Text = cash.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255998));
                // Change can come out negative, e.g. cash 50 against should-pay 62.5 shows -12.5.
                edtChange.Text = (cash - m_dbShouldPay).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256010));
            }

            UpdateMemberInfo();
            ShowSelectedItemOnDisplay();
        }

        #endregion

        #region ShowSelectedItemOnDisplay 客显

        /// <summary>
        /// 在客显上显示选中商品的单价和合计
        /// </summary>
        void ShowSelectedItemOnDisplay()
        {
            // Only the first selected row is sent, and nothing is sent when no row is selected.
            int[] rows = gridViewSale.GetSelectedRows();
            if (rows.Length == 0)
                return;

            System.Data.DataRow row = gridViewSale.GetDataRow(rows[0]);
            double price = 0;
            // A null row sends a price of 0 together with the should-pay total.
            if (row != null)
                price = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256022)];

            DisplayHandler.SendData(DisplayHandler.DisplayCommand.单价, new object[] { price, m_dbShouldPay });
        }

        #endregion

        #region btnDiscount_Click 减免金额

        /// <summary>
        /// 优惠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDiscount_Click(object sender, System.EventArgs e)
        {
            // Guards the rate calculation below against dividing by zero.
            if (m_dbTotalBeforeDiscount == 0.0)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256032));
                return;
            }

            if (!HasPowerWithMsg(PowerType.商品销售_销售打折))
                return;

            // The rate is the percentage still charged after the current discount, e.g. total 200
            // with discount 30 gives 170 / 200 * 100 = 85.
            double rate = RoundValue((m_dbTotalBeforeDiscount - m_dbDiscount) / m_dbTotalBeforeDiscount * 100);
            // When ShowDisaccount returns false, no discounts are recalculated.
            if (!ShowDisaccount(m_dbTotalBeforeDiscount, rate, false))
                return;

            RecalculateAllDiscounts();
            FocusControl(edtReceivedMoney);
            SelectAllText(edtReceivedMoney);
        }

        #endregion

        #region SavePos 确认收款

        /// <summary>
        /// 确认收款
        /// </summary>
        void SavePos()
        {
            FreezeMain(GetMainInstance());

            PosInfo pos = mGetPosInfo();
            // The cash box is opened before the transaction starts, so it opens even when the save
            // then fails.
            OpenCashBox();
            BeginTransaction(GetDataMgr());

            // If either save step fails, the same call to GetDataMgr() is passed to RollbackTransaction.
            // A message is shown and focus returns to tedtBarcode. Printing and the display update do not
            // run.
            if (!SavePosInfo(pos) || !SaveSeller(cboSeller.Text.Trim()))
            {
                RollbackTransaction(GetDataMgr());
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256054));
                SelectControl(tedtBarcode);
                return;
            }

            // Commit happens only after both SavePosInfo and SaveSeller succeed.
            CommitTransaction(GetDataMgr());

            DisplayHandler.SendData(DisplayHandler.DisplayCommand.找零, new object[] { pos.实收, pos.找零 });

            // The flow number is kept after the commit, before printing and before the form is
            // reset.
            m_sLastFlowNo = pos.流水号;

            // Receipts print automatically unless the manual-print setting is on.
            if (!obriTro.Data.SysCfg.m_bManualPrint)
                this.Print();

            // A pending sale with a stored flow number is deleted only after this sale has been
            // committed.
            if (!IsNullOrEmpty(m_sPendingFlowNo))
                DeletePosInfoReset(m_sPendingFlowNo);

            PlayOkSound();

            if (obriTro.Data.SysCfg.m_bShowPosOK)
                ShowPosOK(pos.实收, pos.找零);

            Reset();
            SelectControl(tedtBarcode);
        }

        #endregion

        #region btnOK_Click 确认

        void btnOK_Click(object sender, System.EventArgs e)
        {
            // With union pay off, PrepareCashPay calls ResetPayment a second time before the cash
            // check.
            if (!ResetPayment())
                return;

            if (obriTro.Data.SysCfg.m_bUseUnionPay)
            {
                if (ResolvePayType())
                    SavePos();
            }
            else if (PrepareCashPay())
            {
                SavePos();
            }
        }

        #endregion

        #region UnionPayIndependent 银联独立刷卡

        /// <summary>
        /// 银联独立刷卡
        /// </summary>
        public void UnionPayIndependent()
        {
            // Opens the union pay dialog directly, without the cash and balance checks in
            // ResolvePayType.
            if (!obriTro.Data.SysCfg.m_bUseUnionPay)
                return;

            if (!ResetPayment())
                return;

            double balance = 0;
            // Without a member the stored-value balance is 0, so only cash or the dialog can cover
            // the amount.
            if (m_member != null)
                balance = m_member.账户余额;

            if (ShowUnionPay(m_dbShouldPay, balance))
                SavePos();
        }

        #endregion

        #region ResolvePayType 付款方式

        /// <summary>
        /// 付款方式
        /// </summary>
        /// <returns></returns>
        bool ResolvePayType()
        {
            double balance = 0;
            if (m_member != null)
                balance = m_member.账户余额;

            double cash = ParseDouble(edtReceivedMoney.Text.Trim());
            // cash ends up as the TryParse result, which is 0 when the text does not parse.
            double.TryParse(edtReceivedMoney.Text.Trim(), out cash);

            // Cash alone covers the bill, e.g. should-pay 80 and cash 100 give change 20.
            if (cash >= m_dbShouldPay)
            {
                m_dbCash = cash;
                m_dbReturn = m_dbCash - m_dbShouldPay;
                m_ptType = PayType.现金;
                return true;
            }

            // Cash plus member balance covers the bill, and the rest is taken from stored value.
            // Should-pay 80, cash 30 and balance 60 give a store of 50 and 联合结账. With cash 0 the
            // type is 储值卡.
            if (cash + balance >= m_dbShouldPay)
            {
                m_dbCash = cash;
                m_dbStore = m_dbShouldPay - m_dbCash;

                if (m_dbStore > 0 && m_dbCash > 0)
                    m_ptType = PayType.联合结账;
                else if (m_dbStore > 0)
                    m_ptType = PayType.储值卡;
                else
                    m_ptType = PayType.现金;

                return true;
            }

            // Neither cash nor cash plus balance is enough, so the cashier settles the sale in the
            // union pay dialog.
            return ShowUnionPay(m_dbShouldPay, balance);
        }

        #endregion

        #region ShowUnionPay 联合结账

        /// <summary>
        /// 联合结账
        /// </summary>
        /// <param name="shoudPay"></param>
        /// <param name="dbBalance"></param>
        bool ShowUnionPay(double shoudPay, double dbBalance)
        {
            dlgUnionPay dlg = new dlgUnionPay();
            dlg.m_dbShoudPay = shoudPay;
            dlg.m_dbBalance = dbBalance;

            // On cancel the payment fields keep the values ResetPayment gave them, and the caller
            // does not save.
            bool ok = dlg.ShowDialog() == DialogResult.OK;
            if (!ok)
                return ok;

            // The dialog's split is copied into the form fields that are set before SavePos runs.
            m_ptType = dlg.m_ptType;
            m_dbCash = dlg.m_dbCash;
            m_dbCoupon = dlg.m_dbCoupon;
            m_dbBank = dlg.m_dbBank;
            m_dbStore = dlg.m_dbStore;
            m_dbReturn = dlg.m_dbReturn;
            return ok;
        }

        #endregion

        #region PrepareCashPay 自动找零

        /// <summary>
        /// 自动找零
        /// </summary>
        /// <returns></returns>
        bool PrepareCashPay()
        {
            if (!ResetPayment())
                return false;

            double cash = 0;
            // With auto pay, an empty or zero received amount is replaced by the should-pay
            // amount, so the cash check sees exact payment.
            if (obriTro.Data.SysCfg.m_bAutoPay)
            {
                double.TryParse(edtReceivedMoney.Text.Trim(), out cash);
                if (cash == 0)
                    edtReceivedMoney.Text = m_dbShouldPay.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256078));
            }

            // Whether the sale is saved rests on mCashCheck's result.
            return mCashCheck();
        }

        #endregion

        #region ResetPayment 重置付款

        /// <summary>
        /// 检查是否有商品并重置付款金额
        /// </summary>
        /// <returns></returns>
        bool ResetPayment()
        {
            // The sale grid's data source is read as a DataTable so its row count can be checked.
            System.Data.DataTable table = gridSale.DataSource as System.Data.DataTable;

            // An empty sale shows an error on the barcode box and leaves the payment fields
            // untouched.
            if (table.Rows.Count == 0)
            {
                ShowTextEditError(tedtBarcode, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256090));
                return false;
            }

            // Every checkout starts as plain cash with all amounts at zero.
            m_ptType = PayType.现金;
            m_dbCash = 0;
            m_dbCoupon = 0;
            m_dbBank = 0;
            m_dbStore = 0;
            m_dbReturn = 0;
            return true;
        }

        #endregion

    }
}
