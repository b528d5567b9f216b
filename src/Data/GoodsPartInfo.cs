namespace obriTro.Data
{
    /// <summary>
    /// 商品附属信息
    /// </summary>
    public enum GoodsPartInfo
    {
        /// <summary>
        /// 规格 is 0 and is the default; the others follow from 1 to 4.
        /// </summary>
        规格 = 0,
        类别,
        供应商,
        单位,
        品牌,
    }
}
