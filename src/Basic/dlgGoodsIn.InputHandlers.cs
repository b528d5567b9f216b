/*
 * Event handlers for the goods-in dialog. They look up a goods code typed into txtNo, then fill or
 * clear the form from the result, and keep the profit, stock total, read-only states and the
 * production-date / shelf-life / expiry trio consistent. Two controls carry state in their Tag:
 * txtName holds the found goods ID, and lblStock holds the existing stock as a double, which
 * RecalcCount adds to the entered count. The m_bLoaded flag blocks the handlers until loading ends
 * and also serves as a re-entry guard for the date calculation.
 */
#region
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using ZalneNex;
using obriTro.Data;
using obriTro.Data.Model;
#endregion

namespace obriTro.Basic
{
    ///<summary>
    ///入货
    ///</summary>
    public partial class dlgGoodsIn : Temp.dlgBaseAddEdit
    {
        /// <summary>
        /// Runs only in add mode after loading. It resolves the code directly first, and only if
        /// that fails, config allows it and the text qualifies does it map the text to a goods ID
        /// through frmMain and try again.
        /// </summary>
        private void QueryBasicData(object sender, EventArgs args)
        {
            if (m_bIsEdit)
                return;

            if (!m_bLoaded)
                return;

            string sQuery = txtNo.Text.Trim();
            // Cleared before the empty-text return so a previous match's ID never survives an
            // emptied code box.
            SetTag(txtName, null);
            if (sQuery == "")
                return;

            GoodsInfo info = (GoodsInfo)DataCRUD.GetGoodsInfo(sQuery);
            if (info == null && SysCfg.m_bPosQueryGoods && ZalneNex.Utility.frmMain.IsGoodsQueryText(sQuery))
            {
                sQuery = ZalneNex.Utility.frmMain.QueryGoodsId(sQuery);
                if (sQuery != "")
                    info = (GoodsInfo)DataCRUD.GetGoodsInfo(sQuery);
            }

            // Receives true when no goods were found, i.e. the code is new.
            SetEditable(info == null);

            if (info != null)
            {
                txtName.Text = info.品名;
                SetTag(txtName, info.GoodsID);
                txtNo.Text = info.编号;
                txtItemNo.Text = info.货号;
                cboUnit.Text = info.单位;
                cboSpec.Text = info.规格;
                cboCategory.Text = info.类别;
                // The stored price is converted through double before reaching the decimal editor.
                SetValue(txtPurchasePrice, (decimal)(double)info.进价);
                SetValue(txtRetailPrice, (decimal)(double)info.零售价);
                SetValue(txtMemberPrice, (decimal)(double)info.会员价);
                // Existing stock is kept in the tag for RecalcCount rather than shown directly.
                SetTag(lblStock, info.库存数量);
                cboSupplier.Text = info.供应商;
                cboBrand.Text = info.品牌;
                // Integer flags count as checked when greater than zero.
                chkUseShelfLife.Checked = info.使用保质期 > 0;
                dtProduceDate.EditValue = info.生产日期;
                SetValue(txtShelfLife, info.保质期);
                dtExpiryDate.EditValue = info.到期日期;
                txtBatchNo.Text = info.生产批号;
                SetValue(txtStockAlarm, (decimal)(double)info.库存报警);
                chkPoints.Checked = info.参与积分 > 0;
                SetValue(txtPointsPrice, (decimal)(double)info.积分价格);
                chkDiscount.Checked = info.参与打折 > 0;
                txtRemark.Text = info.备注;
            }
            else
            {
                if (SysCfg.m_bClearWhenGoodsIn)
                {
                    txtName.Text = "";
                    txtItemNo.Text = "";
                    cboUnit.Text = "";
                    cboSpec.Text = "";
                    cboCategory.Text = "";
                    SetValue(txtPurchasePrice, 0m);
                    SetValue(txtRetailPrice, 0m);
                    SetValue(txtMemberPrice, 0m);
                    SetValue(txtCount, 0m);
                    cboSupplier.Text = "";
                    cboBrand.Text = "";
                    chkUseShelfLife.Checked = false;
                    dtProduceDate.EditValue = DateTime.Now;
                    SetValue(txtShelfLife, 0m);
                    dtExpiryDate.EditValue = DateTime.Now;
                    txtBatchNo.Text = "";
                    SetValue(txtStockAlarm, 0m);
                    chkPoints.Checked = false;
                    SetValue(txtPointsPrice, 1m);
                    chkDiscount.Checked = true;
                    txtRemark.Text = "";
                }

                // Stored as a double, because RecalcCount only reads a double tag; new goods start
                // from zero stock.
                SetTag(lblStock, 0d);
            }

            // Refreshes the shown total for whichever branch ran.
            RecalcCount();
        }

        private void RetailPrice_EditValueChanged(object sender, EventArgs e)
        {
            // Profit is retail minus purchase, e.g. 12.50 − 10.00 shows 2.50.
            txtProfit.Text = string.Format("{0}", txtRetailPrice.Value - txtPurchasePrice.Value);

            // Only a user edit in the retail box copies into member price, so the member price
            // filled by QueryBasicData is not overwritten.
            if (!txtRetailPrice.Focused)
                return;

            SetValue(txtMemberPrice, txtRetailPrice.Value);
        }

        private void CostPrice_EditValueChanged(object sender, EventArgs e)
        {
            txtProfit.Text = string.Format("{0}", txtRetailPrice.Value - txtPurchasePrice.Value);
        }

        /// <summary>
        /// Shows existing stock plus this entry's count with three decimals, e.g. tag 5.0 and count
        /// 2.5 give "7.500"; a missing or non-double tag counts as 0.
        /// </summary>
        public void RecalcCount()
        {
            double cnt = 0;
            if (lblStock.Tag is double)
                cnt = (double)lblStock.Tag;

            lblStock.Text = (cnt + (double)txtCount.Value).ToString("N3");
        }

        private void Count_EditValueChanged(object sender, System.EventArgs e)
        {
            // When rounding changed the value, recalculation is skipped here; the rounded value's
            // own change notification brings control back through this handler.
            if (!RoundValue(txtCount, 3))
                return;

            RecalcCount();
        }


        private void IntegralCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // The points price can only be edited while points participation is checked.
            txtPointsPrice.Properties.ReadOnly = !chkPoints.Checked;
        }


        private void UseQuality_CheckedChanged(object sender, System.EventArgs e)
        {
            ResetDateControl();
        }

        private void ResetDateControl()
        {
            // All three shelf-life fields share one read-only state driven by the checkbox.
            dtProduceDate.Properties.ReadOnly = !chkUseShelfLife.Checked;
            txtShelfLife.Properties.ReadOnly = !chkUseShelfLife.Checked;
            dtExpiryDate.Properties.ReadOnly = !chkUseShelfLife.Checked;
        }

        private void Quality_EditValueChanged(object sender, EventArgs e)
        {
            // Negative shelf life is reset to zero.
            if (txtShelfLife.Value < 0m)
                SetValue(txtShelfLife, 0m);
        }

        private void Date_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!m_bLoaded)
                return;

            // Cleared so the assignments below, which raise this handler again, return at once
            // instead of recalculating back and forth.
            m_bLoaded = false;

            // An emptied date leaves the other field as it is.
            if ((sender == dtProduceDate || sender == txtShelfLife) && dtProduceDate.EditValue is DateTime)
            {
                // Expiry is the production day plus the shelf-life days, e.g. shelf life 30 puts
                // expiry 30 days after production; the time of day is dropped.
                dtExpiryDate.EditValue = ((DateTime)dtProduceDate.EditValue).Date.AddDays((double)txtShelfLife.Value);
            }
            //根据到期日期计算保质期
            else if (sender == dtExpiryDate && dtExpiryDate.EditValue is DateTime && dtProduceDate.EditValue is DateTime)
            {
                // Shelf life becomes the whole-day gap from production to expiry, and is negative
                // if expiry is earlier.
                SetValue(txtShelfLife, (long)((DateTime)dtExpiryDate.EditValue).Date.Subtract(((DateTime)dtProduceDate.EditValue).Date).TotalDays);
            }

            m_bLoaded = true;
        }

        private static void SetTag(Control ctl, object value)
        {
            ctl.Tag = value;
        }

        private static void SetValue(CalcEdit edit, decimal value)
        {
            edit.Value = value;
        }

        /// <summary>
        /// Rounds the editor to the given decimals; false when the value had to be changed.
        /// </summary>
        private static bool RoundValue(CalcEdit edit, int nDecimals)
        {
            // Math.Round defaults to round-half-to-even, so 2.0005 at three decimals becomes 2.000
            // and false is returned.
            decimal value = Math.Round(edit.Value, nDecimals);
            if (value == edit.Value)
                return true;
            edit.Value = value;
            return false;
        }

        /// <summary>
        /// Shows the message and returns true when the editor is empty.
        /// </summary>
        private static bool CheckTextEditEmpty(BaseEdit edit, string strMsg)
        {
            // Whitespace-only text counts as empty; the message is shown and focus moves to the
            // editor.
            if (edit.Text.Trim() != "")
                return false;
            ZalneNex.Dev.PublicFunc.MsgError(strMsg);
            edit.Focus();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    } //end of class
}
