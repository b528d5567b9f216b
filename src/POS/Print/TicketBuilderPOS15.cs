/*
 * Builds the body of a receipt with four columns: barcode, quantity, amount and total amount. Each
 * column is padded to its width in m_nColCharWidth. The header captions come from LangManage, and
 * every detail row is fitted by SplitOneLine. The top and member sections come from the base
 * class, while the bottom uses the base class's GetBottom2.
 */
using System.Text;
using System.Windows.Forms;

using ZalneNex;
using ZalneNex.Dev.Utility;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS15 : TicketBuilderPOS
    {
        /// <summary>
        /// 创建<c>TicketBuilderPOS15</c>对象
        /// </summary>
        public TicketBuilderPOS15(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        public TicketBuilderPOS15()
        {
            ;
        }

        protected override string GetContent()
        {
            StringBuilder sb;
            string strGoodsInfo;
            sb = new StringBuilder();

            // Each caption is looked up by key and padded to the width at the same index as its
            // data column, so the header lines up with the rows.
            sb.Append(AddBlankChar((string) obriTro
                  .
                  POS
                  .
                  Print
                  .
                  LangManage
                  .
                  Instance
                  .
                  FindValue
                  (
                   
                   "422" 
                  )
                 , m_nColCharWidth[0], false));

            sb.Append(AddBlankChar((string) obriTro
                  .
                  POS
                  .
                  Print
                  .
                  LangManage
                  .
                  Instance
                  .
                  FindValue
                  (
                   
                   "430" 
                  )
                 , m_nColCharWidth[1], false));

            sb.Append(AddBlankChar((string) obriTro
                  .
                  POS
                  .
                  Print
                  .
                  LangManage
                  .
                  Instance
                  .
                  FindValue
                  (
                   
                   "453" 
                  )
                 , m_nColCharWidth[2], 0));

            sb.Append(AddBlankChar((string) obriTro
                  .
                  POS
                  .
                  Print
                  .
                  LangManage
                  .
                  Instance
                  .
                  FindValue
                  (
                   
                   "420" 
                  )
                 , m_nColCharWidth[3], true));

            // A fixed string is appended between the header and the divider line.
            sb.Append("444");
            sb.Append(CreateLineLight());

            // Writes one line per row of DataPosDetail, each ending in CRLF.
            for(int i = 0; i < m_info.DataPosDetail.Rows.Count; i++)
            {
                // Amount and TotalAmount are cast to double, so those columns must hold doubles or
                // the cast throws. The "f2" format gives two decimals, so 3.5 becomes "3.50".
                strGoodsInfo=
              AddBlankChar(m_info.DataPosDetail.Rows[i]["Barcode"].ToString(), m_nColCharWidth[0], false)
              +AddBlankChar(m_info.DataPosDetail.Rows[i]["QtyInt"].ToString(), m_nColCharWidth[1], false)
              +AddBlankChar(((double)m_info.DataPosDetail.Rows[i]["Amount"]).ToString("f2"), m_nColCharWidth[2], 0)
              +AddBlankChar(((double)m_info.DataPosDetail.Rows[i]["TotalAmount"]).ToString("f2"), m_nColCharWidth[3], true);
                // The padded line is passed through SplitOneLine before it is appended.
                strGoodsInfo=SplitOneLine(strGoodsInfo);
                sb.Append(strGoodsInfo);
                sb.Append("\r\n");
            }
            sb.Append(CreateLineLight());

            sb.Append(GetTotal());
            return sb.ToString();
        }

        protected override string GetTop()
        {
            return base.GetTop();
        }

        /// <summary>
        /// Uses the base GetBottom2 in place of the base GetBottom.
        /// </summary>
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
