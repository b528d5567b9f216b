/*
 * Holds one goods item's catalogue, price and stock fields, plus the report-grid column titles and
 * the SQL expressions for the goods columns among them. The constructor leaves every string field
 * empty rather than null, so subclasses such as GoodsInInfo start from the same defaults.
 */
using System;
using System.Runtime.CompilerServices;

namespace obriTro.Data.Model
{
    public class GoodsInfo
    {
        // Column names of the stock-out report grid (Report/dlgGoodsOutDetail): the names its SQL
        // gives the columns (编号, 名称, 型号, 单位, 单价, 数量, 金额, 成本) or the OUTS/GOODS column.
        public const string NumberTitle = "编号";
        public const string NameTitle = "名称";
        public const string NameExTitle = "型号";
        public const string UnitTitle = "单位";
        public const string NumberTitleID = "物品ID";
        public const string OutDateTitle = "OUTS_DATE";
        public const string ClientNameTitle = "OUTS_CLIENTNAME";
        public const string OutNumberTitle = "数量";
        public const string OutCountTitle = "金额";
        public const string SellPriceOneTitle = "单价";
        /// <summary>
        /// OutCountTitle and SellPriceTitle share the text 金额, and BuyPriceOneTitle and
        /// BuyPriceTitle share 成本, so each pair names one grid column.
        /// </summary>
        public const string SellPriceTitle = "金额";
        public const string BuyPriceOneTitle = "成本";
        public const string BuyPriceTitle = "成本";
        public const string ManagerTypeTitle = "GOODS_MANAGETYPE";
        // Table of the goods columns, and the SQL expression of each goods column of the grid.
        public const string GoodsTitlePrefix = "GOODS";
        /// <summary>
        /// Only NumberTitle, NameTitle, NameExTitle and UnitTitle are keys; indexing with any other
        /// title throws KeyNotFoundException, so use TryGetValue or ContainsKey when the title may
        /// be another column.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<string, string> GoodsTitleFieldName =
            new System.Collections.Generic.Dictionary<string, string>
            {
                { NumberTitle, "GOODS.GOODS_POSITION" }, { NameTitle, "GOODS.GOODS_NAME" },
                { NameExTitle, "GOODS.GOODS_MODEL" }, { UnitTitle, "GOODS.GOODS_UNIT" },
            };

        public long GoodsID;
        public string 编号;
        public string 品名;
        public string 简拼;
        public string 货号;
        public string 单位;
        public string 规格;
        public string 类别;
        public string 供应商;
        public string 品牌;
        public string 备注;
        public double 进价;
        public double 库存均价;
        public double 零售价;
        public double 折扣率;
        public double 会员价;
        public long 使用保质期;
        public DateTime 生产日期;
        public long 保质期;
        public DateTime 到期日期;
        public string 生产批号;
        public double 库存报警;
        public long 参与积分;
        public double 积分价格;
        public double 库存数量;
        public double 库存金额;
        public long 参与打折;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GoodsInfo()
        {
            编号 = "";
            品名 = "";
            简拼 = "";
            货号 = "";
            单位 = "";
            规格 = "";
            类别 = "";
            供应商 = "";
            品牌 = "";
            备注 = "";
            // Both dates start at the moment of construction rather than at DateTime.MinValue.
            生产日期 = DateTime.Now;
            到期日期 = DateTime.Now;
            生产批号 = "";
            // 参与打折 is the only numeric field given a non-zero default; every other number stays 0.
            参与打折 = 1;
        }
    }
}
