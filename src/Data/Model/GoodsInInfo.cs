/*
 * Goods record extended with an entry ID, a date, a quantity and an amount.
 */
using System;

namespace obriTro.Data.Model
{
    public class GoodsInInfo:GoodsInfo
    {
        public long ID;
        public DateTime 日期;
        public double 数量;
        public double 金额;
    }
}
