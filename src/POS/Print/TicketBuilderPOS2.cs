/*
 * Builds the text of a POS ticket body: a row of three localized labels padded to the column
 * widths, a light separator, and then for each detail row a full-width number and price-name field
 * followed by its price, rabat and quantity columns. The body ends with another separator and the
 * totals. The top, bottom and member sections are handed to the base builder unchanged.
 */
using System;
using System.Text;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS2 : TicketBuilderPOS
    {
        protected const string LF = "\n";

        public TicketBuilderPOS2(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        public TicketBuilderPOS2()
        {
        }
        protected override string GetContent()
        {
            StringBuilder sb = new StringBuilder();
            string tempStr = "";
            sb.Append(AddBlankChar(LangManage.Instance.FindValue("<22><>"), m_nColCharWidth[0], true));
            sb.Append(AddBlankChar(LangManage.Instance.FindValue("<EFBFBD>ۿ<EFBFBD>"), m_nColCharWidth[1], true));
            sb.Append(AddBlankChar((LangManage.Instance.FindValue("ͻ<>")), m_nColCharWidth[2], true));
            sb.Append(LF);
            sb.Append(CreateLineLight());
            for (int i = 0; i < m_info.DataPosDetail.Rows.Count; i++)
            {
                // A Number of 7 with a PriceName of Small gives "7,(Small)".
                tempStr = string.Format("{0},({1})", m_info.DataPosDetail.Rows[i]["Number"].ToString(), m_info.DataPosDetail.Rows[i]["PriceName"].ToString());
                sb.Append(SetArgPosition(tempStr, TicketWidth, false));
                sb.Append(AddBlankChar(Convert.ToDouble(m_info.DataPosDetail.Rows[i]["Price"]).ToString("0.00"), m_nColCharWidth[0], true));
                sb.Append(AddBlankChar(Convert.ToDouble(m_info.DataPosDetail.Rows[i]["Rabat"]).ToString("0.00"), m_nColCharWidth[1], true));
                sb.Append(AddBlankChar((Convert.ToDouble(m_info.DataPosDetail.Rows[i]["Qty"])).ToString("0.000"), m_nColCharWidth[2], true));
                sb.Append(LF);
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
            return base.GetBottom();
        }
        protected override string GetMember()
        {
            return base.GetMember();
        }
    }
}
