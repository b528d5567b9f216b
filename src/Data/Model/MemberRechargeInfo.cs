/*
 * Holds one member recharge as plain public fields; the text fields start as empty strings, so a
 * new instance has no null text.
 */
using System;

namespace obriTro.Data.Model
{
    /// <summary>
    /// One member recharge record (table 充值记录).
    /// </summary>
    public class MemberRechargeInfo
    {
        public long ID;
        public string 流水号 = "";
        public DateTime 充值日期;
        public long 会员ID;
        public string 支付方式 = "";
        public double 付款金额;
        public double 充值金额;
        public string 操作员 = "";
        public string 备注 = "";
    }
}
