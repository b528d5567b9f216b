/*
 * Keeps the special-price goods numbers as writable statics, both starting from
 * DataConst.SPECIAL_GOODS_NO.
 */
namespace obriTro.Data
{
    public static class PublicData
    {
        //特价商品指定编号
        public static string g特价商品指定编号 = DataConst.SPECIAL_GOODS_NO;
        //特价商品原编号：原值不明，取指定编号（改名时保持不变）
        public static string g特价商品编号 = DataConst.SPECIAL_GOODS_NO;
    }
}
