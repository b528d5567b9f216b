/*
 * Maps the outbound-detail column aliases onto GoodsInfo title constants, so the query and its
 * grid use one spelling.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 出库明细列的字段名（物品进销明细查询的列别名）
    /// </summary>
    public static class OutInfo
    {
        /// <summary>
        /// Being const, each value is copied into callers at compile time, so changing a GoodsInfo
        /// title needs the callers rebuilt too.
        /// </summary>
        public const string NumberTitleFieldName = Model.GoodsInfo.NumberTitleID;
        public const string NameTitle = Model.GoodsInfo.NameTitle;
        public const string OutDateTitleFieldName = Model.GoodsInfo.OutDateTitle;
        public const string ClientNameTitleFieldName = Model.GoodsInfo.ClientNameTitle;
        public const string OutPriceTitleFieldName = Model.GoodsInfo.SellPriceOneTitle;
        public const string OutCountTitleFieldName = Model.GoodsInfo.OutNumberTitle;
        public const string RealOutPriceTitleFieldName = Model.GoodsInfo.OutCountTitle;
        /// <summary>
        /// The warehouse column is the literal 备注, not a GoodsInfo constant.
        /// </summary>
        public const string WarehouseTitleFieldName = "备注";
    }
}
