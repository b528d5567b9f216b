/*
 * Supplies the fixed Chinese prompt texts for the goods search box and for the status-bar record
 * count.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 查询窗口的提示文字
    /// </summary>
    public static class InitHelpText
    {
        public static string InitGoodsCheckText()
        {
            return "输入商品编号或名称的一部分，只显示相符的商品";
        }

        /// <summary>
        /// 状态栏上的记录数格式（{0} 为记录数）
        /// </summary>
        public static string InitShowDataServerMsg(bool bFiltered)
        {
            // A true bFiltered picks the filtered wording; for example, a count of 5 formats to
            // the filtered sentence with 5 in place of {0}.
            return bFiltered ? "按条件查询，共 {0} 条记录" : "共 {0} 条记录";
        }
    }
}
