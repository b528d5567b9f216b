/*
 * Entry points for help and goods lookup: help goes through the HelpManager singleton, and a goods
 * query opens dlgGoodsQuery with the typed text.
 */
using System.Windows.Forms;
using obriTro.POS;

namespace ZalneNex.Utility
{
    /// <summary>
    /// 主窗体的公共入口：帮助（转到 HelpManager）和商品查询（转到 dlgGoodsQuery）
    /// </summary>
    public static class frmMain
    {
        public static void OpenHelp(string strStartupPath, Form owner, HelpType htType)
        {
            HelpManager.Instance.ShowHelp(owner, htType);
        }

        /// <summary>
        /// 未找到编号时，非空的输入作为商品查询的条件
        /// </summary>
        public static bool IsGoodsQueryText(string strText)
        {
            // Text made only of spaces counts as empty, so "  " gives false.
            return strText != null && strText.Trim().Length > 0;
        }

        /// <summary>
        /// 按输入的文字查询商品，返回选中商品的编号（取消时为空串）
        /// </summary>
        public static string QueryGoodsId(string strText)
        {
            return dlgGoodsQuery.Show(strText);
        }
    }
}
