/*
 * Payment methods valued 0 to 4 in declaration order.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 付款方式
    /// </summary>
    public enum PayType
    {
        现金 = 0,
        储值卡,
        银行卡,
        代金券,
        联合结账,
    }
}
