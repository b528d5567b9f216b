/*
 * Goods attribute selectors with sequential values from 0; 库存 follows 品牌 as 5.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 商品附属信息
    /// </summary>
    public enum GoodsPartInfo
    {
        规格 = 0,
        类别,
        供应商,
        单位,
        品牌,
        //商品资料的其他列（报表的筛选/分组用）
        库存,
        名称,
        条码,
        代码,
        品名,
        备注,
        告警,
        商品编号,
        货号,
        全名,
        拼音简码,
        ID,
        Place,
        /// <summary>
        /// Alias of 单位: both names equal 3 and compare as the same value.
        /// </summary>
        Unit = 单位,
    }
}
