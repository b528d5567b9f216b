namespace obriTro.Data
{
    /// <summary>
    /// 小数位数
    /// </summary>
    public enum DecimalCountType
    {
        /// <summary>
        /// Each value equals its number of decimal places, e.g. (int)二位 is 2.
        /// </summary>
        零位 = 0,
        一位,
        二位,
    }
}
