namespace obriTro.Report
{
    /// <summary>
    /// 商品销售统计: the recorded sales of a period per goods.
    /// </summary>
    public class dlgGoodsSaleStat : SaleStatForm
    {
        public dlgGoodsSaleStat() : base("商品销售统计", ZalneNex.Utility.HelpType.商品销售统计)
        {
            Name = "dlgGoodsSaleStat";
        }

        protected override string QuerySql
        {
            get
            {
                // Profit subtracts purchase price times quantity for each detail line. The left
                // join keeps sales whose goods row is missing, with empty goods columns.
                return @"select g.编号, g.品名, g.规格, g.单位, g.类别, sum(d.数量) as 数量, sum(d.小计) as 金额,
 sum(d.小计 - d.进价 * d.数量) as 利润, count(distinct d.流水号) as 单数
 from POSDETAIL d join POSINFO p on p.流水号 = d.流水号 left join GoodsInfo g on g._Rowid_ = d.商品ID
 where p.日期 between @begin and @end group by d.商品ID order by sum(d.小计) desc";
            }
        }
    }
}
