/*
 * Builds the item body of a POS ticket from the sale's detail table: a header row of localized
 * captions, then one line per detail row, each cell padded to the matching m_nColCharWidth entry,
 * framed by light separator lines and ending with the total. The top and member sections come from
 * the base builder unchanged, and the bottom uses the base's second bottom layout.
 */
using System.Data;
using System.Text;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS12:TicketBuilderPOS
    {
        public TicketBuilderPOS12(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        /// <summary>
        /// GetContent reads m_info.DataPosDetail, so m_info must be available before content is
        /// built when this constructor is used.
        /// </summary>
        public TicketBuilderPOS12()
        { }
        protected override string GetContent()
        {
            StringBuilder sb;
            int i;
            string sTotalValue;
            DataRowCollection rows = m_info.DataPosDetail.Rows;

            sb = new StringBuilder();
            // Caption widths come from the same m_nColCharWidth entries used for the data cells
            // below, so headers and values line up by column.
            sb.Append(AddBlankChar((string)LangManage.Instance.FindValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184428)), m_nColCharWidth[0], false));
            sb.Append(AddBlankChar((string)LangManage.Instance.FindValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184436)), m_nColCharWidth[1], 0));
            sb.Append(AddBlankChar((string)LangManage.Instance.FindValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184444)), m_nColCharWidth[2], 0));
            sb.Append(AddBlankChar((string)LangManage.Instance.FindValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184452)), m_nColCharWidth[3], true));
            sb.Append(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184460));
            sb.Append(CreateLineLight());

            // An empty detail table still yields the header, both separators and the total.
            for (i = 0; i < rows.Count; i++)
            {
                sTotalValue = AddBlankChar(rows[i][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184468)].ToString(), m_nColCharWidth[0], false);
                // The cell is unboxed to double, so a value of another type or DBNull throws
                // InvalidCastException here.
                sTotalValue += AddBlankChar(((double)rows[i][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184476)]).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184486)), m_nColCharWidth[1], 0);
                sTotalValue += AddBlankChar(((double)rows[i][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184498)]).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184506)), m_nColCharWidth[2], 0);
                sTotalValue += AddBlankChar(((double)rows[i][PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184520)]).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184528)), m_nColCharWidth[3], true);
                // The four padded cells are joined first, then the whole line goes through
                // SplitOneLine.
                sTotalValue = SplitOneLine(sTotalValue);
                sb.Append(sTotalValue);
                sb.Append(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(184540));
            }

            sb.Append(CreateLineLight());
            sb.Append(GetTotal());
            return sb.ToString();
        }

        protected override string GetTop()
        {
            return base.GetTop();
        }

        protected override string GetBottom()
        {
            return base.GetBottom2();
        }

        protected override string GetMember()
        {
            return base.GetMember();
        }
    }
}
