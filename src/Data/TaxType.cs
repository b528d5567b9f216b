/*
 * Tax modes; aliases 无税 and 不计税 equal 0, 不含税 and 销项税 equal 2.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 税类型
    /// </summary>
    public enum TaxType
    {
        无 = 0,
        价内税,
        价外税,
        无税 = 无,
        不计税 = 无,
        不含税 = 价外税,
        销项税 = 价外税,
    }
}
