/*
 * Member pricing rules valued 0 to 3: member price, discount, higher, lower.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 会员价格方式
    /// </summary>
    public enum MemberPriceType
    {
        商品会员价 = 0,
        会员折扣价,
        取二者较高价,
        取二者较低价,
    }
}
