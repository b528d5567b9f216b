#region
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ZalneNex;
using ZalneNex.Control;
using ZalneNex.Loger;
using ZalneNex.Menu;
using ZalneNex.Unit;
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
        private void QueryBasicData(object sender, EventArgs args)
        {
            if (m_bIsEdit)
                return;

            // The same flag shuts off the lookup while the date fields are being synced.
            if (!gUchvdKBX)
                return;

            string sQuery = vmeJDI421.Text.Trim();
            // The stored goods ID is cleared before the lookup, so a code that matches nothing
            // leaves no item linked.
            wy(wj, null);
            if (sQuery == "")
                return;

            // If the code is not found directly, a POS-style query text may be turned into a goods
            // ID and looked up once more.
            GoodsInfo info = (GoodsInfo)xg(sQuery);
            if (info == null && SysCfg.m_bPosQueryGoods && frmMain.IsGoodsQueryText(sQuery))
            {
                sQuery = frmMain.QueryGoodsId(sQuery);
                if (sQuery != "")
                    info = (GoodsInfo)xg(sQuery);
            }

            W5ZQOurqi(info == null);

            if (info != null)
            {
                wj.Text = info.品名;
                wy(wj, info.GoodsID);
                vmeJDI421.Text = info.编号;
                v2EtScMXE.Text = info.货号;
                ISR3WmRMs.Text = info.单位;
                BipT829fW.Text = info.规格;
                xUWqkEMXL.Text = info.类别;
                wz(EPy89mNwx, (decimal)(double)info.进价);
                wz(ateDyEMgy, (decimal)(double)info.零售价);
                wz(wq, (decimal)(double)info.会员价);
                wy(l3Jw5BIvo, info.库存数量);
                Rrgaddx2n.Text = info.供应商;
                CrGbAMi77o.Text = info.品牌;
                l89bbgbBRT.Checked = info.使用保质期 > 0;
                KfKbv0wPPe.EditValue = info.生产日期;
                wz(AnQb1KIkUR, info.保质期);
                wu.EditValue = info.到期日期;
                B6PbkV8kwo.Text = info.生产批号;
                wz(wv, (decimal)(double)info.库存报警);
                Bonbg5k6ku.Checked = info.参与积分 > 0;
                wz(PJBbKBIJ11, (decimal)(double)info.积分价格);
                L8DblwlM40.Checked = info.参与打折 > 0;
                XNy7kSE8n.Text = info.备注;
            }
            else
            {
                if (SysCfg.m_bClearWhenGoodsIn)
                {
                    wj.Text = "";
                    v2EtScMXE.Text = "";
                    ISR3WmRMs.Text = "";
                    BipT829fW.Text = "";
                    xUWqkEMXL.Text = "";
                    wz(EPy89mNwx, 0m);
                    wz(ateDyEMgy, 0m);
                    wz(wq, 0m);
                    wz(UuBOVaSTv, 0m);
                    Rrgaddx2n.Text = "";
                    CrGbAMi77o.Text = "";
                    l89bbgbBRT.Checked = false;
                    KfKbv0wPPe.EditValue = DateTime.Now;
                    wz(AnQb1KIkUR, 0m);
                    wu.EditValue = DateTime.Now;
                    B6PbkV8kwo.Text = "";
                    wz(wv, 0m);
                    Bonbg5k6ku.Checked = false;
                    wz(PJBbKBIJ11, 1m);
                    L8DblwlM40.Checked = true;
                    XNy7kSE8n.Text = "";
                }

                // Base stock goes to zero even when the form is not cleared, so the projected
                // stock shows only the quantity entered.
                wy(l3Jw5BIvo, 0d);
            }

            RecalcCount();
        }

        private void RetailPrice_EditValueChanged(object sender, EventArgs e)
        {
            // Only a change the user types into retail price copies it to member price; values set
            // in code leave member price alone.
            if (!ateDyEMgy.Focused)
                return;

            wz(wq, ateDyEMgy.Value);
            // The difference is cost price minus retail price.
            oA1LlRPSo.Text = string.Format("{0}", EPy89mNwx.Value - ateDyEMgy.Value);
        }

        private void CostPrice_EditValueChanged(object sender, EventArgs e)
        {
            oA1LlRPSo.Text = string.Format("{0}", EPy89mNwx.Value - ateDyEMgy.Value);
        }

        public void RecalcCount()
        {
            double cnt = 0;
            if (l3Jw5BIvo.Tag is double)
                cnt = (double)l3Jw5BIvo.Tag;

            // Projected stock is the stored base stock plus the quantity entered, e.g. 12 plus 3
            // shows "15.000"; a Tag that is not a double counts as 0.
            l3Jw5BIvo.Text = (cnt + (double)UuBOVaSTv.Value).ToString("N3");
        }

        private void Count_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!xh(UuBOVaSTv, 3))
                return;

            RecalcCount();
        }


        private void IntegralCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            PJBbKBIJ11.Properties.ReadOnly = !Bonbg5k6ku.Checked;
        }


        private void UseQuality_CheckedChanged(object sender, System.EventArgs e)
        {
            ResetDateControl();
        }

        private void ResetDateControl()
        {
            KfKbv0wPPe.Properties.ReadOnly = !l89bbgbBRT.Checked;
            AnQb1KIkUR.Properties.ReadOnly = !l89bbgbBRT.Checked;
            wu.Properties.ReadOnly = !l89bbgbBRT.Checked;
        }

        private void Quality_EditValueChanged(object sender, EventArgs e)
        {
            if (AnQb1KIkUR.Value < 0m)
                wz(AnQb1KIkUR, 0m);
        }

        private void Date_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!gUchvdKBX)
                return;

            // The flag is cleared while one date field is written from the other, so the change
            // event this raises returns at once instead of recalculating back and forth.
            gUchvdKBX = false;

            if (sender == KfKbv0wPPe || sender == AnQb1KIkUR)
            {
                // Expiry is production date plus shelf-life days, with the time of day dropped,
                // e.g. production 2 Mar plus 10 days gives 12 Mar.
                wu.EditValue = ((DateTime)KfKbv0wPPe.EditValue).Date.AddDays((double)AnQb1KIkUR.Value);
            }
            //根据到期日期计算保质期
            else if (sender == wu)
            {
                // Shelf life is the whole-day gap from production date to expiry date, cut to a
                // whole number; an expiry date before the production date gives a negative value,
                // which the shelf-life handler then sets to 0.
                wz(AnQb1KIkUR, (long)((DateTime)wu.EditValue).Date.Subtract(((DateTime)KfKbv0wPPe.EditValue).Date).TotalDays);
            }

            gUchvdKBX = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && chEsJ51FN != null)
                chEsJ51FN.Dispose();

            base.Dispose(disposing);
        }
    } //end of class
}
