using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZalneNex.Win;
using ZalneNex.Temp;
using ZalneNex.Data.DDD;
using obriTro.Temp;
using ZalneNex.Basic;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Basic
{
    //窗口：商品入库
    public partial class dlgGoodsIn : dlgBaseAddEdit
    {
        /// <summary>
        /// Sets every item-detail editor to read-only or editable together. When
        /// SysCfg.m_bEditGoodsWhenGoodsIn is set, the method changes nothing and the fields keep
        /// their current state.
        /// </summary>
        private void SetEditable(bool editable)// 控件只读属性设置
        {
            if (SysCfg.m_bEditGoodsWhenGoodsIn)
                return;
            #region
            this.L8DblwlM40.Properties.ReadOnly = !editable;//参与打折
            this.Bonbg5k6ku.Properties.ReadOnly = !editable;//参与积分
            this.l89bbgbBRT.Properties.ReadOnly = !editable;//使用保质期
            this.xUWqkEMXL.Properties.ReadOnly = !editable;//类别
            this.Rrgaddx2n.Properties.ReadOnly = !editable;//供应商
            this.KfKbv0wPPe.Properties.ReadOnly = !editable;//生产日期
            this.wu.Properties.ReadOnly = !editable;//到期日期
            this.wj.Properties.ReadOnly = !editable;//品名
            this.CrGbAMi77o.Properties.ReadOnly = !editable;//品牌
            this.v2EtScMXE.Properties.ReadOnly = !editable;//货号
            this.ISR3WmRMs.Properties.ReadOnly = !editable;//单位
            this.BipT829fW.Properties.ReadOnly = !editable;//规格
            this.PJBbKBIJ11.Properties.ReadOnly = !editable;//积分价格
            this.AnQb1KIkUR.Properties.ReadOnly = !editable;//保质期
            this.wv.Properties.ReadOnly = !editable;//库存报警
            this.B6PbkV8kwo.Properties.ReadOnly = !editable;//生产批号
            #endregion
        }

        private void btnSave_Click(object sender, EventArgs e)// 保存按钮点击事件函数
        {
            if (!this.CheckInput())
                return;
            this.Exec();
        }

        private void ClearCode()// 进货成功后清空编号
        {
            this.vmeJDI421.Text = "";
        }
        
        protected override bool Add()// 操作：添加
        {
            #region
            GoodsInInfo info = this.GetInfo();

            DbHelper.Instance.BeginTransaction();
            // Save and the supplier lookup run inside one transaction. If the save fails or the
            // supplier name gives ID 0, the save is rolled back, so no goods-in record is kept
            // without a known supplier.
            if (!SqlGoodsInTable.Save(info) || SqlSupplierTable.GetIDByName(info.供应商) == 0)
            {
                DbHelper.Instance.Rollback();
                UiUtil.ShowError(Lang.cup(71250));
                return false;// 操作不成功 返回false
            }
            DbHelper.Instance.Commit();
            // The cache is reloaded only after Commit, so it reads the committed rows and never
            // data that is later rolled back.
            DataCache.Instance.Reload();

            UiUtil.ShowTip(Lang.cup(71236));
            // Only the code is cleared and then focused. The other fields keep their values, so
            // the next item can be booked with just a new code.
            this.ClearCode();
            this.vmeJDI421.Focus();
            return true;//操作成功 返回true
            #endregion
        }

        protected override bool Edit()// 操作：修改
        {
            #region
            GoodsInInfo info = this.GetInfo();

            DbHelper.Instance.BeginTransaction();
            // This uses the same rule as Add: the change is committed only if the save succeeds
            // and the supplier resolves to a nonzero ID.
            if (SqlGoodsInTable.Save(info) && SqlSupplierTable.GetIDByName(info.供应商) != 0)
            {
                DbHelper.Instance.Commit();
                UiUtil.ShowTip(Lang.cup(71272));
                // DialogResult OK closes the modal edit dialog. Add sets no DialogResult, so the
                // dialog stays open for more entries.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;// 操作成功 给修改窗口返回确认值
                DataCache.Instance.Reload();
                return true;
            }
            DbHelper.Instance.Rollback();
            UiUtil.ShowError(Lang.cup(71286));
            #endregion
            return false;
        }

        protected bool CheckInput()
        {
            if (UiUtil.CheckTextEditEmpty(vmeJDI421, Lang.cup(71308)))// 编号控件内容不能为空
                return false;
            if (UiUtil.CheckTextEditEmpty(wj, Lang.cup(71336)))// 品名控件内容不能为空
                return false;

            if (Bonbg5k6ku.Checked)// 参与积分控件被选中
            {
                // The points price is checked only when points take part. Otherwise a zero points
                // price is accepted.
                if (PJBbKBIJ11.Value == 0)// 积分价格控件不允许为0
                {
                    PJBbKBIJ11.ErrorText = Lang.cup(71356);
                    return false;
                }
            }

            // Only the upper limit is checked here. A quantity of zero passes.
            if (UuBOVaSTv.Value > DataConst.MAX_COUNT)//数量超过系统限制
            {
                UuBOVaSTv.ErrorText = Lang.cup(71380);
                return false;
            }

            return true;
        }

        protected GoodsInInfo GetInfo()
        {
            GoodsInInfo info;
            #region
            info = new GoodsInInfo();
                        
            info.日期 = wHbYMbXRr.DateTime;
            info.GoodsID = SqlGoodsTable.GetIDByName(this.wj.Text, 0);
            info.品名 = this.wj.Text;
            info.品牌 = this.CrGbAMi77o.Text;
            info.货号 = this.v2EtScMXE.Text;
            info.编号 = this.vmeJDI421.Text;
            info.单位 = this.ISR3WmRMs.Text;
            info.规格 = this.BipT829fW.Text;
            info.类别 = this.xUWqkEMXL.Text;
            info.数量 = Convert.ToDouble(this.UuBOVaSTv.Value);

            info.零售价 = Convert.ToDouble(this.ateDyEMgy.Value);

            info.会员价 = Convert.ToDouble(this.wq.Value);
            info.积分价格 = Convert.ToDouble(this.PJBbKBIJ11.Value);
            // The purchase price is rounded to 2 places before the amount is computed, so the
            // amount uses the stored price. For example, 1.005 becomes 1.01, and with quantity 3
            // the amount is 3.03.
            info.进价 = Math.Round(Convert.ToDouble(this.EPy89mNwx.Value), 2, MidpointRounding.AwayFromZero); ;
            info.金额 = Math.Round(info.进价 * info.数量, 2, MidpointRounding.AwayFromZero); ;
            info.供应商 = this.Rrgaddx2n.Text;
        
            info.生产批号 = this.B6PbkV8kwo.Text;
            info.生产日期 = this.KfKbv0wPPe.DateTime;   
            info.保质期 = Convert.ToInt32(this.AnQb1KIkUR.Value);
            info.到期日期 = this.wu.DateTime;

            info.参与打折 = this.L8DblwlM40.Checked ? 1 : 0;
            info.参与积分 = this.Bonbg5k6ku.Checked ? 1 : 0;
            info.使用保质期 = this.l89bbgbBRT.Checked ? 1 : 0;

            info.库存报警 = Convert.ToDouble(this.wv.Value);

            info.备注 = this.XNy7kSE8n.Text;
            // The short pinyin is taken from the item name so it always matches the name being
            // saved.
            info.简拼 = PinYinUtil.GetShortPinYin(this.wj.Text);
            info.ID = this.m_nEditID;
            #endregion
            return info;
        }
    }
}
