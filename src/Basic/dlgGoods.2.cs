using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Data;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.Temp;

namespace obriTro.Basic
{
    public partial class dlgGoods : dlgBaseAddEdit
    {
        private void InitInput()
        {
            TDThoFkYQ.Text = "";
            glPNa0ISp.Text = "";
            owQSkpqg4.Text = "";
            ajv.Value = 0;
            T8L6L1aB4.Value = 0;
        }

        protected override bool Add()
        {
            Data.Model.GoodsInfo xInfo = GetInfo();
            // The goods row and its supplier are written in one transaction, so a failure in
            // either one rolls both back.
            Db.I.BeginTransaction();
            if (D_Goods.Save(xInfo, xInfo.编号) && D_Supplier.Save(xInfo.供应商) != 0)
            {
                Db.I.Commit();
                InitInput();
                RefreshData(D_Goods.Table);
                ShowInfo("");
                TDThoFkYQ.Focus();
                return true;
            }
            Db.I.Rollback();
            ShowError("保存失败！");
            return false;
        }

        protected override bool Edit()
        {
            Data.Model.GoodsInfo xInfo = GetInfo();
            Db.I.BeginTransaction();
            // The row is saved under the code it was loaded with, so a changed code still finds
            // the stored row.
            if (D_Goods.Save(xInfo, VtpJdRNmt.编号) && D_Supplier.Save(xInfo.供应商) != 0)
            {
                Db.I.Commit();
                RefreshData(D_Goods.Table);
                ShowInfo("");
                DialogResult = DialogResult.OK;
                return true;
            }
            Db.I.Rollback();
            ShowError("保存失败！");
            return false;
        }

        protected bool CheckInput()
        {
            if (CheckInput(TDThoFkYQ, "商品编号不能为空！")) { return false; }
            if (CheckInput(glPNa0ISp, "商品名称不能为空！")) { return false; }
            // When points pricing is on, a zero points price is refused.
            if (OK(VniTlwMqp) && nElAPx5vY.Value == 0)
            {
                ShowError(nElAPx5vY, ""); return false;
            }
            string photoNO = (string)Validate(TDThoFkYQ.Text);
            // The duplicate check runs only when the code differs from the one being edited.
            if (photoNO != VtpJdRNmt.编号 && D_Goods.I.Exists(photoNO, VtpJdRNmt.编号))
            {
                ShowError(TDThoFkYQ, "编号已存在！"); return false;
            }
            return true;
        }

        protected Data.Model.GoodsInfo GetInfo()
        {
            Data.Model.GoodsInfo xInfo = new Data.Model.GoodsInfo();
            xInfo.GoodsID = VtpJdRNmt.GoodsID;
            xInfo.编号 = (string)Validate(TDThoFkYQ.Text);
            xInfo.货号 = (string)Validate(owQSkpqg4.Text);
            xInfo.品名 = (string)Validate(glPNa0ISp.Text);
            xInfo.类别 = (string)Validate(h1MGEWt7d.Text);
            xInfo.单位 = (string)Validate(F2SxiR2T2.Text);
            xInfo.规格 = (string)Validate(Qxy07FXhw.Text);
            xInfo.品牌 = (string)Validate(akb.Text);
            xInfo.简拼 = (string)Validate(glPNa0ISp.Text.GetPinYinShortCode());
            xInfo.生产批号 = (string)Validate(ohiCwZ5ye.Text);
            xInfo.保质期 = (int)jFeb2okeOn.Value;

            xInfo.使用保质期 = OK(ajz) ? 1 : 0;
            xInfo.生产日期 = (DateTime)WqVb1o1QCm.EditValue;
            xInfo.到期日期 = (DateTime)kThbvIZVJ9.EditValue;

            xInfo.供应商 = (string)Validate(ldYbqTtBAN.Text);
            // Purchase price is kept to two places, with halves rounded away from zero, e.g. 1.005
            // becomes 1.01.
            xInfo.进价 = (double)Math.Round(ajv.Value, 2, MidpointRounding.AwayFromZero);
            xInfo.零售价 = (double)T8L6L1aB4.Value;
            xInfo.会员价 = (double)xNqMud2SU.Value;

            xInfo.参与打折 = OK(FSXBUERwA) ? 1 : 0;

            // Stock alarm level is kept to three decimal places.
            xInfo.库存报警 = (double)Math.Round(wiOdDN9Ou.Value, 3);

            xInfo.参与积分 = OK(VniTlwMqp) ? 1 : 0;
            // The points price is stored as a whole number.
            xInfo.积分价格 = (double)Math.Round(nElAPx5vY.Value);
            xInfo.备注 = (string)Validate(akc.Text);
            return xInfo;
        }

        private void Edit_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void cbxPriceType_CheckedChanged(object sender, EventArgs e)
        {
            nElAPx5vY.Properties.ReadOnly = !OK(VniTlwMqp);
        }

        private void edtCost_EditValueChanged(object sender, EventArgs e)
        {
            // The retail price is kept to whole units. If it already is whole, the member price
            // follows it; otherwise the rounded value is written back, which raises another change
            // on that editor.
            decimal price = Math.Round(T8L6L1aB4.Value);
            if (price == T8L6L1aB4.Value)
            {
                xNqMud2SU.Value = price;
            }
            else
            {
                // After this write the member price is only copied when a later pass finds the
                // value whole.
                T8L6L1aB4.Value = price;
            }

            Pyd33ukVK.Text = string.Format("{0}", Val(ajv.Value, T8L6L1aB4.Value));
        }

        private void edtPrice_EditValueChanged(object sender, EventArgs e)
        {
            Pyd33ukVK.Text = string.Format("{0}", Val(ajv.Value, T8L6L1aB4.Value));
        }

        private void cbxUseExpire_CheckedChanged(object sender, EventArgs e)
        {
            SetExpireReadOnly();
        }

        private void SetExpireReadOnly()
        {
            WqVb1o1QCm.Properties.ReadOnly = !OK(ajz);
            jFeb2okeOn.Properties.ReadOnly = !OK(ajz);
            kThbvIZVJ9.Properties.ReadOnly = !OK(ajz);
        }

        private void dtpProductDate_ValueChanged(object sender, EventArgs e)
        {
            // Shelf-life days are never let below zero.
            if (jFeb2okeOn.Value < 0)
            {
                jFeb2okeOn.Value = 0;
            }
        }

        /// <summary>
        /// Keeps the shelf-life fields in step: a change to production date or shelf-life days
        /// recomputes the expiry date, and a change to expiry recomputes the days. The CkYHDvTkE
        /// flag is cleared while doing so, so the programmatic write does not re-enter this handler
        /// and bounce back. It is set back only after the branch runs.
        /// </summary>
        private void Dt_EditValueChanged(object sender, EventArgs e)
        {
            if (!CkYHDvTkE)
            {
                return;
            }
            CkYHDvTkE = false;
            if (sender == WqVb1o1QCm)
            {
                // Expiry is the production date (time of day dropped) plus the shelf-life days,
                // e.g. 1 March plus 30 gives 31 March.
                kThbvIZVJ9.EditValue = ((DateTime)WqVb1o1QCm.EditValue).Date.AddDays((double)jFeb2okeOn.Value);
            }
            else if (sender == jFeb2okeOn)
            {
                kThbvIZVJ9.EditValue = ((DateTime)WqVb1o1QCm.EditValue).Date.AddDays((double)jFeb2okeOn.Value);
            }
            else if (sender == kThbvIZVJ9)
            {
                // Days are counted between dates with the time of day dropped, so production 1
                // March and expiry 31 March give 30.
                jFeb2okeOn.Value = (long)((DateTime)kThbvIZVJ9.EditValue).Date.Subtract(((DateTime)WqVb1o1QCm.EditValue).Date).TotalDays;
            }
            CkYHDvTkE = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && j3CWr4kyH != null)
            {
                j3CWr4kyH.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
