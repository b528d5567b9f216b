/*
 * Holds one settlement record for a cashier's shift: stock-in, stock-out, sales and return
 * quantities and amounts, plus member points. The numeric totals start at zero.
 */
using System;

namespace obriTro.Data.Model
{
    /// <summary>
    /// 结算记录
    /// </summary>
    public class SettlementInfo
    {
        public Int64 ID;
        public DateTime 时间;
        public string 收银员;
        public DateTime 上班时间;
        public DateTime 下班时间;
        public string 备注;

        public Double 入库_商品数量;
        public Double 入库_商品金额;
        public Double 出库_商品数量;
        public Double 出库_商品金额;
        public Double 销售_商品数量;
        public Double 销售_小票数量;
        public Double 销售_零售金额;
        public Double 销售_折扣金额;
        public Double 销售_实收金额;
        public Double 销售_会员积分;
        public Double 退货_商品数量;
        public Double 退货_小票数量;
        public Double 退货_实退金额;
        public Double 退货_会员积分;

        /// <summary>
        /// Sets every timestamp to the current local time and the text fields to empty strings, so
        /// a new record has no null fields.
        /// </summary>
        public SettlementInfo()
        {
            时间 = DateTime.Now;
            收银员 = "";
            上班时间 = DateTime.Now;
            下班时间 = DateTime.Now;
            备注 = "";
        }
    }
}
