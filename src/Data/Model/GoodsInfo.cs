using System;
using System.Runtime.CompilerServices;

namespace obriTro.Data.Model
{
    /// <summary>
    /// Goods record. Strings start empty, both dates start at now, and discount is switched on (1)
    /// by default; other flags and prices start at zero.
    /// </summary>
    public class GoodsInfo
    {
        public long GoodsID;
        public string 编号;
        public string 品名;
        public string 简拼;
        public string 货号;
        public string 单位;
        public string 规格;
        public string 类别;
        public string 供应商;
        public string 品牌;
        public string 备注;
        public double 进价;
        public double 库存均价;
        public double 零售价;
        public double 折扣率;
        public double 会员价;
        public long 使用保质期;
        public DateTime 生产日期;
        public long 保质期;
        public DateTime 到期日期;
        public string 生产批号;
        public double 库存报警;
        public long 参与积分;
        public double 积分价格;
        public double 库存数量;
        public double 库存金额;
        public long 参与打折;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GoodsInfo()
        {
            编号 = "";
            品名 = "";
            简拼 = "";
            货号 = "";
            单位 = "";
            规格 = "";
            类别 = "";
            供应商 = "";
            品牌 = "";
            备注 = "";
            生产日期 = DateTime.Now;
            到期日期 = DateTime.Now;
            生产批号 = "";
            // 1 means the item takes part in discounts. It is the only number given a non-zero
            // start.
            参与打折 = 1;
        }
    }
}
