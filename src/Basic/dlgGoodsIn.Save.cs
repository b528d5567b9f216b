/*
 * Validates the goods-in entry, builds a GoodsInInfo record from the dialog's editors, and saves
 * it with its supplier inside one database transaction. The save button runs CheckInput and then
 * calls Exec. Add and Edit both call GetInfo, save the goods-in row and the supplier, then either
 * commit or roll back, and refresh the open forms only after a commit. Add clears the number field
 * for the next entry, while Edit sets DialogResult to OK. SetEditable switches the product fields
 * between read-only and editable unless a config flag turns that off.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using obriTro.Temp;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Basic
{
    //窗口：商品入库
    public partial class dlgGoodsIn : dlgBaseAddEdit
    {
        private void SetEditable(bool editable)// 控件只读属性设置
        {
            // When SysCfg.m_bEditGoodsWhenGoodsIn is set, the method returns at once, so the
            // editable argument is ignored and every field keeps its current read-only state.
            if (SysCfg.m_bEditGoodsWhenGoodsIn)
                return;
            #region
            this.chkDiscount.Properties.ReadOnly = !editable;//参与打折
            this.chkPoints.Properties.ReadOnly = !editable;//参与积分
            this.chkUseShelfLife.Properties.ReadOnly = !editable;//使用保质期
            this.cboCategory.Properties.ReadOnly = !editable;//类别
            this.cboSupplier.Properties.ReadOnly = !editable;//供应商
            this.dtProduceDate.Properties.ReadOnly = !editable;//生产日期
            this.dtExpiryDate.Properties.ReadOnly = !editable;//到期日期
            this.txtName.Properties.ReadOnly = !editable;//品名
            this.cboBrand.Properties.ReadOnly = !editable;//品牌
            this.txtItemNo.Properties.ReadOnly = !editable;//货号
            this.cboUnit.Properties.ReadOnly = !editable;//单位
            this.cboSpec.Properties.ReadOnly = !editable;//规格
            this.txtPointsPrice.Properties.ReadOnly = !editable;//积分价格
            this.txtShelfLife.Properties.ReadOnly = !editable;//保质期
            this.txtStockAlarm.Properties.ReadOnly = !editable;//库存报警
            this.txtBatchNo.Properties.ReadOnly = !editable;//生产批号
            #endregion
        }

        private void btnSave_Click(object sender, EventArgs e)// 保存按钮点击事件函数
        {
            // Exec runs only after validation passes; otherwise the dialog stays open with the
            // error text on the failing field.
            if (!this.CheckInput())
                return;
            this.Exec();
        }

        private void ClearCode()// 进货成功后清空编号
        {
            this.txtNo.Text = "";
        }
        
        protected override bool Add()// 操作：添加
        {
            #region
            GoodsInInfo info = this.GetInfo();

            DataMgr.Instance.BeginTrans();
            // Both saves must succeed. If SaveGoodsIn returns false, the || short-circuits and
            // SaveCustomerInfo is never called. If SaveCustomerInfo returns 0, the goods-in row is
            // rolled back too, so neither row is kept alone.
            if (!DataCRUD.SaveGoodsIn(info) || DataCRUD.SaveCustomerInfo(info.供应商) == 0)
            {
                DataMgr.Instance.Rollback();
                ZalneNex.Dev.PublicFunc.MsgError(Lang.cup(71250));
                return false;// 操作不成功 返回false
            }
            DataMgr.Instance.Commit();
            // The open lists are reloaded only after Commit, so they read the committed rows and
            // never data that is later rolled back.
            Main.Instance.RefreshAllForm();

            ZalneNex.Dev.PublicFunc.MsgSuccess(Lang.cup(71236));
            // Only the number is cleared, so the next entry starts with the other fields still
            // filled in.
            this.ClearCode();
            this.txtNo.Focus();
            return true;//操作成功 返回true
            #endregion
        }

        protected override bool Edit()// 操作：修改
        {
            #region
            GoodsInInfo info = this.GetInfo();

            DataMgr.Instance.BeginTrans();
            // This is the same success test as in Add, inverted: both saves must succeed before
            // Commit is called.
            if (DataCRUD.SaveGoodsIn(info) && DataCRUD.SaveCustomerInfo(info.供应商) != 0)
            {
                DataMgr.Instance.Commit();
                ZalneNex.Dev.PublicFunc.MsgSuccess(Lang.cup(71272));
                this.DialogResult = System.Windows.Forms.DialogResult.OK;// 操作成功 给修改窗口返回确认值
                Main.Instance.RefreshAllForm();
                return true;
            }
            DataMgr.Instance.Rollback();
            ZalneNex.Dev.PublicFunc.MsgError(Lang.cup(71286));
            #endregion
            return false;
        }

        protected bool CheckInput()
        {
            if (CheckTextEditEmpty(txtNo, Lang.cup(71308)))// 编号控件内容不能为空
                return false;
            if (CheckTextEditEmpty(txtName, Lang.cup(71336)))// 品名控件内容不能为空
                return false;

            if (chkPoints.Checked)// 参与积分控件被选中
            {
                // Only a value of exactly zero is rejected here. Checks stop at the first failure,
                // so each attempt shows at most one error.
                if (txtPointsPrice.Value == 0)// 积分价格控件不允许为0
                {
                    txtPointsPrice.ErrorText = Lang.cup(71356);
                    return false;
                }
            }

            // Only the upper bound is checked, against DataConst.MAX_COUNT.
            if (txtCount.Value > DataConst.MAX_COUNT)//数量超过系统限制
            {
                txtCount.ErrorText = Lang.cup(71380);
                return false;
            }

            return true;
        }

        protected GoodsInInfo GetInfo()
        {
            GoodsInInfo info;
            #region
            info = new GoodsInInfo();
                        
            info.日期 = dtDate.DateTime;
            // The goods ID is read from txtName.Tag only when the Tag holds a long. Any other Tag,
            // including null, gives 0.
            info.GoodsID = this.txtName.Tag is long ? (long)this.txtName.Tag : 0;
            info.品名 = this.txtName.Text;
            info.品牌 = this.cboBrand.Text;
            info.货号 = this.txtItemNo.Text;
            info.编号 = this.txtNo.Text;
            info.单位 = this.cboUnit.Text;
            info.规格 = this.cboSpec.Text;
            info.类别 = this.cboCategory.Text;
            info.数量 = Convert.ToDouble(this.txtCount.Value);

            info.零售价 = Convert.ToDouble(this.txtRetailPrice.Value);

            info.会员价 = Convert.ToDouble(this.txtMemberPrice.Value);
            info.积分价格 = Convert.ToDouble(this.txtPointsPrice.Value);
            // The price is rounded to 2 places first, away from zero, so 0.125 becomes 0.13 rather
            // than 0.12 under banker's rounding.
            info.进价 = Math.Round(Convert.ToDouble(this.txtPurchasePrice.Value), 2, MidpointRounding.AwayFromZero); ;
            // The amount uses the rounded price. For example, 0.13 × 3 gives 0.39, which is
            // rounded again to 2 places.
            info.金额 = Math.Round(info.进价 * info.数量, 2, MidpointRounding.AwayFromZero); ;
            info.供应商 = this.cboSupplier.Text;
        
            info.生产批号 = this.txtBatchNo.Text;
            info.生产日期 = this.dtProduceDate.DateTime;   
            info.保质期 = Convert.ToInt32(this.txtShelfLife.Value);
            info.到期日期 = this.dtExpiryDate.DateTime;

            // Check boxes are stored as the integers 1 or 0, not as bool.
            info.参与打折 = this.chkDiscount.Checked ? 1 : 0;
            info.参与积分 = this.chkPoints.Checked ? 1 : 0;
            info.使用保质期 = this.chkUseShelfLife.Checked ? 1 : 0;

            info.库存报警 = Convert.ToDouble(this.txtStockAlarm.Value);

            info.备注 = this.txtRemark.Text;
            // 简拼 is computed from the current name text, so it always matches 品名 at the time of
            // saving.
            info.简拼 = ZalneNex.Dev.PublicFunc.Get拼音简码(this.txtName.Text);
            // The ID comes from m_nEditID, and SaveGoodsIn receives it in both Add and Edit.
            info.ID = this.m_nEditID;
            #endregion
            return info;
        }
    }
}
