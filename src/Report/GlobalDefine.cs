using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// Names and settings shared by the goods browser (dlgGoodsView).
    /// </summary>
    internal static class GlobalDefine
    {
        /// <summary>
        /// The grid column that holds each goods part.
        /// </summary>
        public static readonly Dictionary<GoodsPartInfo, string> GoodPart = new Dictionary<GoodsPartInfo, string>
        {
            { GoodsPartInfo.规格, "规格" },
            { GoodsPartInfo.类别, "类别" },
            { GoodsPartInfo.供应商, "供应商" },
            { GoodsPartInfo.单位, "单位" },
            { GoodsPartInfo.品牌, "品牌" },
            { GoodsPartInfo.代码, "GOODS_No" },
            { GoodsPartInfo.品名, "品名" },
            { GoodsPartInfo.备注, "备注" },
            { GoodsPartInfo.库存, "GOODS_COUNT_STOXK" },
            { GoodsPartInfo.告警, "库存报警" },
        };

        public const string ERR_BADFILTER = "筛选条件有误";

        /// <summary>
        /// The special goods codes, quoted for an IN (...) list.
        /// </summary>
        public static string g_stringBadCode
        {
            get { return ThisPublic.GetSpecialGoods(); }
        }

        public static Color m_color商品预警 = Color.Yellow;

        /// <summary>
        /// Keeps the grid's column layout, with its settings on the grid menu.
        /// </summary>
        public static class GridViewSaver
        {
            public static void Init(BaseView view, ContextMenuStrip menu, string strKey)
            {
                ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(view, menu, strKey);
            }
        }
    }
}
