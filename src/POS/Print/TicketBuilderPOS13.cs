/*
 * Builds the text of a printed ticket by overriding the TicketBuilderPOS section hooks. The
 * content section is a translated header row, a light rule, one row per m_info.DataPosDetail row,
 * another rule and the text from GetTotal. Every column is padded to its width in m_nColCharWidth.
 * The top and member sections come unchanged from the base class, and the bottom section comes
 * from the base GetBottom2.
 */
using System.Text;

namespace obriTro.POS.Print
{
    /// <summary>
    /// 기본 프린터
    /// </summary>
    public class TicketBuilderPOS13 : TicketBuilderPOS
    {

        public TicketBuilderPOS13(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        public TicketBuilderPOS13()
            : base()
        {
        }


        /// <summary>
        /// 컨텐츠
        /// </summary>
        protected override string GetContent()
        {

            System.Text.StringBuilder sb = new StringBuilder();
            
            // The column headers use the same widths and AddBlankChar flags as the data cells
            // below them, so each header lines up with its values.
            sb.Append(AddBlankChar(LangManage.Instance.FindValue("품목"), m_nColCharWidth[0], false));
            sb.Append(AddBlankChar(LangManage.Instance.FindValue("수량"), m_nColCharWidth[1], 0));
            sb.Append(AddBlankChar(LangManage.Instance.FindValue("단가"), m_nColCharWidth[2], true));
            sb.Append("▒▒▒▒▒▒▒▒▒");
            sb.Append(CreateLineLight());

            string sbbb = "";
            for (int ir = 0; ir < m_info.DataPosDetail.Rows.Count; ir++)
            {
                sbbb = AddBlankChar(m_info.DataPosDetail.Rows[ir]["prodname"].ToString(), m_nColCharWidth[0], false);
                // The qty and menuprice values are unboxed as double, so a row holding any other
                // type throws InvalidCastException. menuprice is grouped with no decimals, so
                // 12500 prints as 12,500.
                sbbb = sbbb + AddBlankChar(((double)m_info.DataPosDetail.Rows[ir]["qty"]).ToString(), m_nColCharWidth[1], 0);
                sbbb = sbbb + AddBlankChar(((double)m_info.DataPosDetail.Rows[ir]["menuprice"]).ToString("#,##0"), m_nColCharWidth[2], true);
                sbbb = SplitOneLine(sbbb);

                sb.Append(sbbb);
                sb.Append("\r\n");
            }

            sb.Append(CreateLineLight());
            sb.Append(GetTotal());

            return sb.ToString();
        }



        /// <summary>
        /// 인쇄부
        /// </summary>
        /// <returns></returns>
        protected override string GetTop()
        {
            return base.GetTop();
        }

        /// <summary>
        /// 인쇄부
        /// </summary>
        /// <returns></returns>
        protected override string GetBottom()
        {
            // Uses the base class's GetBottom2 rather than its GetBottom.
            return base.GetBottom2();
        }

        /// <summary>
        /// 인쇄부
        /// </summary>
        /// <returns></returns>
        protected override string GetMember()
        {
            return base.GetMember();
        }

    }
}
