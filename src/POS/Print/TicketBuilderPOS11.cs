/*
 * Builds the body of a narrow 36-character receipt from the POS data held by the base builder.
 * GetContent writes a header row padded to three column widths, a separator, and one two-line
 * entry per detail row. It then adds another separator and the totals from GetTotal, while
 * GetBottom reuses the GetBottom2 footer.
 */
using System.Text;
using ZalneNex;

namespace obriTro.POS.Print
{
    /// <summary>
    /// 小票打印（缩小版，36位字符宽度）
    /// </summary>
    public class TicketBuilderPOS11 : TicketBuilderPOS
    {
        public TicketBuilderPOS11(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        /// <summary>
        /// Column widths 18 + 5 + 13 add up to the 36-character line width.
        /// </summary>
        public TicketBuilderPOS11()
        {
            ///每栏的占位符
            m_nColCharWidth = new int[] { 18, 5, 13 };
        }

        /// <summary>
        /// 小票的内容
        /// </summary>
        /// <returns></returns>
        protected override string GetContent()
        {
            StringBuilder sb = new StringBuilder();

            //表格标题行
            sb.Append(AddBlankChar(LangManage.Instance.FindValue(DefApp.Key_Sys_Name), m_nColCharWidth[0], false));
            sb.Append(AddBlankChar(LangManage.Instance.FindValue(DefApp.Key_Sys_Number1), m_nColCharWidth[1], false));
            // Only the subtotal heading passes true to AddBlankChar, unlike the name and quantity
            // headings.
            sb.Append(AddBlankChar(LangManage.Instance.FindValue(DefApp.Key_Sys_SubTotal), m_nColCharWidth[2], true));
            sb.Append("\r\n");

            sb.Append(this.CreateLineLight());

            // Quantity, unit price and amount cells are unboxed as double, so any other stored
            // type, including DBNull, throws InvalidCastException.
            string strTemp;

            //消费明细
            for (int i = 0; i < m_info.DataPosDetail.Rows.Count; i++)
            {
                //表格内容
                strTemp = string.Format("{0}\r\n{1}        {2}        {3}",
                    m_info.DataPosDetail.Rows[i][DefCommon.FLD_NAME],
                    ((double)m_info.DataPosDetail.Rows[i][DefCommon.FLD_ITEM_QTY]).ToString(DefCommon.FORMAT_AMT_STR),
                    ((double)m_info.DataPosDetail.Rows[i][DefCommon.FLD_UNIT_PRC]).ToString(DefCommon.FORMAT_AMT_STR),
                    ((double)m_info.DataPosDetail.Rows[i][DefCommon.FLD_ITEM_AMT]).ToString(DefCommon.FORMAT_AMT_STR));

                // Each entry puts the item name on its own line, then quantity, unit price and
                // amount separated by eight spaces. SplitOneLine reworks this text before it is
                // appended.
                strTemp = SplitOneLine(strTemp);
                sb.Append(strTemp);
                sb.Append("\r\n");
            }

            //分割线
            sb.Append(this.CreateLineLight());

            //合计
            sb.Append(this.GetTotal());

            return sb.ToString();
        }

        protected override string GetBottom()
        {
            // The footer comes from GetBottom2 rather than the base GetBottom.
            return this.GetBottom2();
        }
    }
}
