/*
 * Adds and edits one goods record in a dialog. The entered values are collected into one object,
 * checked, and written in a single data transaction together with the supplier name, which is
 * committed only when both writes succeed. Editor change handlers keep dependent fields in step:
 * they round the retail price, copy it to the member price, show the profit, and keep production
 * date, shelf-life days and expiry date consistent. Check boxes switch the shelf-life and
 * points-price editors between editable and read-only.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.Temp;

namespace obriTro.Basic
{
    public partial class dlgGoods : dlgBaseAddEdit
    {
        private void InitInput()
        {
            // Only number, name, item number, cost and retail price are cleared after a successful
            // add; every other field keeps its value for the next entry.
            TB_编号.Text = "";
            TB_品名.Text = "";
            TB_货号.Text = "";
            TB_进价.Value = 0;
            nEdit_零售价.Value = 0;
        }

        protected override bool Add()
        {
            Data.Model.GoodsInfo xInfo = GetInfo();
            // The goods save and the supplier save share this transaction. If the goods save
            // fails, the && skips the supplier save and the rollback undoes everything.
            DataMgr.Instance.BeginTrans();
            // For a new record the current number doubles as the old number, since there is no
            // earlier one.
            if (SaveGoods(xInfo, xInfo.编号) && DataCRUD.SaveCustomerInfo(xInfo.供应商) != 0)
            {
                DataMgr.Instance.Commit();
                // The form is cleared and focus goes back to the number field so the next item can
                // be typed at once, and the dialog stays open.
                InitInput();
                Main.Instance.RefreshAllForm();
                ShowInfo("");
                TB_编号.Focus();
                return true;
            }
            DataMgr.Instance.Rollback();
            ShowError("保存失败！");
            return false;
        }

        protected override bool Edit()
        {
            Data.Model.GoodsInfo xInfo = GetInfo();
            DataMgr.Instance.BeginTrans();
            // The number loaded into _info is passed as the old number, so the row can still be
            // found when the user has changed its number.
            if (SaveGoods(xInfo, _info.编号) && DataCRUD.SaveCustomerInfo(xInfo.供应商) != 0)
            {
                DataMgr.Instance.Commit();
                Main.Instance.RefreshAllForm();
                ShowInfo("");
                DialogResult = DialogResult.OK;
                return true;
            }
            DataMgr.Instance.Rollback();
            ShowError("保存失败！");
            return false;
        }

        protected bool CheckInput()
        {
            if (CheckInput(TB_编号, "商品编号不能为空！")) { return false; }
            if (CheckInput(TB_品名, "商品名称不能为空！")) { return false; }
            // Points take part only with a non-zero points price. The error here has an empty
            // message and only focuses the editor.
            if (OK(nCheck参与积分) && nEdit_积分价格.Value == 0)
            {
                ShowError(nEdit_积分价格, ""); return false;
            }
            string photoNO = (string)Validate(TB_编号.Text);
            // The lookup runs only when the number differs from the loaded record's, so an
            // unchanged number on edit is not reported as a duplicate.
            if (photoNO != _info.编号 && DataCRUD.GetGoodsInfo(photoNO) != null)
            {
                ShowError(TB_编号, "编号已存在！"); return false;
            }
            return true;
        }

        protected Data.Model.GoodsInfo GetInfo()
        {
            // A GoodsInInfo is built so that SaveGoods can cast it back when it inserts a new row.
            Data.Model.GoodsInfo xInfo = new Data.Model.GoodsInInfo();
            xInfo.GoodsID = _info.GoodsID;
            xInfo.编号 = (string)Validate(TB_编号.Text);
            xInfo.货号 = (string)Validate(TB_货号.Text);
            xInfo.品名 = (string)Validate(TB_品名.Text);
            xInfo.类别 = (string)Validate(cboPart_类别.Text);
            xInfo.单位 = (string)Validate(cboPart_单位.Text);
            xInfo.规格 = (string)Validate(cboType_规格.Text);
            xInfo.品牌 = (string)Validate(cboPart_品牌.Text);
            xInfo.简拼 = (string)Validate(ZalneNex.Dev.PublicFunc.Get拼音简码(TB_品名.Text));
            xInfo.生产批号 = (string)Validate(TB_生产批号.Text);
            xInfo.保质期 = (int)nEdit_保质期.Value;

            xInfo.使用保质期 = OK(nCheck使用保质期) ? 1 : 0;
            xInfo.生产日期 = (DateTime)dE_生产日期.EditValue;
            xInfo.到期日期 = (DateTime)dE_有效期.EditValue;

            xInfo.供应商 = (string)Validate(cboPart_供应商.Text);
            // Cost is rounded to two places away from zero, so 1.005 becomes 1.01.
            xInfo.进价 = (double)Math.Round(TB_进价.Value, 2, MidpointRounding.AwayFromZero);
            xInfo.零售价 = (double)nEdit_零售价.Value;
            xInfo.会员价 = (double)nEdit_会员价.Value;

            xInfo.参与打折 = OK(nCheck参与打折) ? 1 : 0;

            // Math.Round on a decimal rounds to even by default, so this keeps three places and
            // 2.0005 becomes 2.000.
            xInfo.库存报警 = (double)Math.Round(nEdit_库存下限.Value, 3);

            xInfo.参与积分 = OK(nCheck参与积分) ? 1 : 0;
            // Rounds to a whole number, half to even: 2.5 becomes 2 and 3.5 becomes 4.
            xInfo.积分价格 = (double)Math.Round(nEdit_积分价格.Value);
            xInfo.备注 = (string)Validate(TBMemo_备注.Text);
            return xInfo;
        }

        private void Edit_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void cbxPriceType_CheckedChanged(object sender, EventArgs e)
        {
            nEdit_积分价格.Properties.ReadOnly = !OK(nCheck参与积分);
        }

        private void edtCost_EditValueChanged(object sender, EventArgs e)
        {
            // Retail price is forced to a whole number. 12.6 is written back as 13, while an
            // already whole 12 is copied into the member price.
            decimal price = Math.Round(nEdit_零售价.Value);
            if (price == nEdit_零售价.Value)
            {
                nEdit_会员价.Value = price;
            }
            else
            {
                nEdit_零售价.Value = price;
            }

            // Profit is retail minus cost, so a cost of 8.5 and a retail price of 12 shows 3.5.
            TB_利润.Text = string.Format("{0}", Val(TB_进价.Value, nEdit_零售价.Value));
        }

        private void edtPrice_EditValueChanged(object sender, EventArgs e)
        {
            TB_利润.Text = string.Format("{0}", Val(TB_进价.Value, nEdit_零售价.Value));
        }

        private void cbxUseExpire_CheckedChanged(object sender, EventArgs e)
        {
            SetExpireReadOnly();
        }

        private void SetExpireReadOnly()
        {
            dE_生产日期.Properties.ReadOnly = !OK(nCheck使用保质期);
            nEdit_保质期.Properties.ReadOnly = !OK(nCheck使用保质期);
            dE_有效期.Properties.ReadOnly = !OK(nCheck使用保质期);
        }

        private void dtpProductDate_ValueChanged(object sender, EventArgs e)
        {
            // Negative shelf-life days are clamped to zero.
            if (nEdit_保质期.Value < 0)
            {
                nEdit_保质期.Value = 0;
            }
        }

        /// <summary>
        /// Keeps the shelf-life fields in step: a change to production date or shelf-life days
        /// recomputes the expiry date, and a change to expiry recomputes the days. The m_IsEdit
        /// flag is cleared while doing so, so the programmatic write does not re-enter this handler
        /// and bounce back. It is set back only after the branch runs.
        /// </summary>
        private void Dt_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_IsEdit)
            {
                return;
            }
            m_IsEdit = false;
            if (sender == dE_生产日期)
            {
                // Time of day is dropped before adding, so a production day plus 30 shelf-life
                // days gives an expiry exactly 30 calendar days later.
                dE_有效期.EditValue = ((DateTime)dE_生产日期.EditValue).Date.AddDays((double)nEdit_保质期.Value);
            }
            else if (sender == nEdit_保质期)
            {
                dE_有效期.EditValue = ((DateTime)dE_生产日期.EditValue).Date.AddDays((double)nEdit_保质期.Value);
            }
            else if (sender == dE_有效期)
            {
                // Shelf life becomes the whole-day gap between the two dates. The cast to long
                // truncates, and the result is negative when expiry is before production.
                nEdit_保质期.Value = (long)((DateTime)dE_有效期.EditValue).Date.Subtract(((DateTime)dE_生产日期.EditValue).Date).TotalDays;
            }
            m_IsEdit = true;
        }

        /// <summary>
        /// Saves the goods row: an existing one by its ID, a new one as an insert.
        /// </summary>
        private static bool SaveGoods(Data.Model.GoodsInfo info, string strOldNo)
        {
            if (info.GoodsID > 0)
                return DataCRUD.SaveGoodsInfo(info, strOldNo);
            // A new row counts as saved when the insert returns a value above zero.
            return DataCRUD.SaveGoodsInfoWhenGoodsIn((GoodsInInfo)info) > 0;
        }

        private static bool OK(CheckEdit chk)
        {
            return chk.Checked;
        }

        private static object Validate(string strText)
        {
            // Null becomes an empty string and surrounding spaces are removed. The result is an
            // object, so every caller casts it back to string.
            return (strText ?? "").Trim();
        }

        private static decimal Val(decimal dcCost, decimal dcPrice)
        {
            return dcPrice - dcCost;
        }

        /// <summary>
        /// Shows the message and returns true when the editor is empty.
        /// </summary>
        private bool CheckInput(BaseEdit edit, string strMsg)
        {
            // Text made only of spaces counts as empty. The return value is inverted compared with
            // the parameterless CheckInput: true here means the check failed.
            if (edit.Text.Trim() != "")
                return false;
            ShowError(edit, strMsg);
            return true;
        }

        private void ShowError(string strMsg)
        {
            ZalneNex.Dev.PublicFunc.MsgError(strMsg);
        }

        private void ShowError(Control ctl, string strMsg)
        {
            ShowError(strMsg);
            // After the message, focus moves to the offending editor so the user can correct it
            // directly.
            ctl.Focus();
        }

        private void ShowInfo(string strMsg)
        {
            // Passing an empty string, as Add and Edit do after saving, clears any earlier tip.
            lblTip.Text = strMsg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
