/*
 * Decimal handling modes, valued 0 to 2: round half up, round up, truncate.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 小数处理方式
    /// </summary>
    public enum DecimalHandleType
    {
        四舍五入 = 0,
        进位,
        舍去,
    }
}
