/*
 * Lists, for each shopping guide, the receipt count and the summed quantity, amount, discount,
 * received amount and profit for a period.
 */
namespace obriTro.Report
{
    /// <summary>
    /// 导购销售统计: the recorded sales of a period per shopping guide.
    /// </summary>
    public class dlgSellerSaleStat : SaleStatForm
    {
        public dlgSellerSaleStat() : base("导购销售统计", ZalneNex.Utility.HelpType.导购销售统计)
        {
            Name = "dlgSellerSaleStat";
        }

        protected override string QuerySql
        {
            get
            {
                // Null and empty guides fall into one group, and @begin and @end must be bound
                // before the query runs.
                return @"select ifnull(导购员, '') as 导购员, count(*) as 单数, sum(数量) as 数量, sum(金额) as 金额, sum(折扣额) as 折扣额,
 sum(实收) as 实收, sum(利润) as 利润 from POSINFO where 日期 between @begin and @end group by ifnull(导购员, '') order by sum(实收) desc";
            }
        }
    }
}
