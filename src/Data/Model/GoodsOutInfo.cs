/*
 * Extends GoodsInfo with an ID, a date set at creation, and zero-initialised numbers.
 */
using System;

namespace obriTro.Data.Model
{
    public class GoodsOutInfo : GoodsInfo
    {
        public long ID;
        public DateTime 日期 = DateTime.Now;
        public double 出库价 = 0;
        public double 数量 = 0;
        public double 金额 = 0;

    }
}
