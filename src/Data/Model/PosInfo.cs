/*
 * Carries one sale or return document: totals, tax, payment split, member data and the detail rows
 * in DataPosDetail. Several properties give decimal or enum views over stored double and long
 * fields, so reading or writing through either name changes the same value.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace obriTro.Data.Model
{
    public class PosInfo
    {
        public long ID;
        public DateTime 日期;
        public string 流水号;
        public string 收银员;
        public double 数量;
        public double 金额;
        public double 折扣额;
        public double 商品额;
        public long 税类型ID;
        public double 税率;
        public double 税额;
        public double 税后额;
        public double 抹零;
        public double 应收;
        public double 实收;
        public double 找零;
        public double 利润;
        public long 类型ID;
        public long 会员ID;
        public double 积分;
        public string 结账方式;
        public PayType 付款方式;
        public double 现金;
        public double 储值卡;
        public double 银行卡;
        public double 代金券;
        public string 导购员;
        public string 备注;
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns the detail table.
        /// </summary>
        public DataTable DataPosDetail;
        public double 累计积分;
        public string 会员卡号;
        public double 本次余额;
        //退货单上会员的性别（只显示）
        public string 互动性别 = "";
        //积分抵用的金额
        public decimal 消费积分抵用金额;
        //只删除原单，不做退货
        public bool 仅删除;

        //汇总金额即单据金额
        public decimal 汇总金额
        {
            // The double-to-decimal cast throws OverflowException if 金额 is NaN, infinite or beyond
            // decimal's range; the setter converts back to double and can drop decimal digits.
            get { return (decimal)金额; }
            set { 金额 = (double)value; }
        }

        //退货备注即单据备注
        public string 退货备注
        {
            get { return 备注; }
            set { 备注 = value; }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public PosInfo()
        {
            流水号 = "";
            收银员 = "";
            日期 = DateTime.Now;
            结账方式 = "";
            导购员 = "";
            备注 = "";
            // Every string field is set to empty here except 互动性别, which is initialised where it
            // is declared.
            会员卡号 = "";
        }
        /// <summary>
        /// 税类型对象，控制读取和赋值操作完全相同
        /// </summary>
        public TaxType 税类型
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The getter and setter only cast between the stored ID and TaxType, so 税类型ID and
                // this property always show the same value.
                return (TaxType)this.税类型ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.税类型ID = (long)value;
            }
        }
        /// <summary>
        /// 销售类型对象，控制读取和赋值操作完全相同
        /// </summary>
        public PosType 类型
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (PosType)this.类型ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.类型ID = (long)value;
            }
        }
    }
}
