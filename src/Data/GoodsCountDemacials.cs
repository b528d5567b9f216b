/*
 * Decimal places for goods quantities; gcd_Auto is 0, so gcd_N has value N+1.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 商品数量小数位数
    /// </summary>
    public enum GoodsCountDemacials
    {
        gcd_Auto = 0,
        gcd_0,
        gcd_1,
        gcd_2,
        gcd_3,
    }
}
