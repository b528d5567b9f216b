/*
 * Lays out the item section of a POS ticket as plain text. It writes a header row of four
 * localized column titles and a light separator. Each detail row then gets a line with its code
 * and name, followed by a fixed-width row of code, total, num and price. A closing separator and
 * the base total finish the section. TicketBuilderPOS4 keeps the base top, bottom and member
 * sections, while TicketBuilderPOS5 reuses everything but draws its bottom from GetBottom2.
 */
using System.Linq;
using System.Text;
using obriTro.Data.Model;
using System.Drawing.Printing;
using System.Reflection;
using obriTro.POS;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS4 : TicketBuilderPOS
    {
        public TicketBuilderPOS4(PosInfo info) : base(info)
        {
        }

        public TicketBuilderPOS4() : base()
        {
        }

        /// <summary>
        /// Header and value cells use the same m_nColCharWidth slots 0 to 3 in the same order, so
        /// each value pads to the width of its title's column.
        /// </summary>
        protected override string GetContent()
        {
            StringBuilder sbContent = new StringBuilder();

            //商品编号
            sbContent.Append(AddBlankChar(LangManage.Instance.FindValue(Language.Goods.Code), m_nColCharWidth[0], true));
            //金额
            sbContent.Append(AddBlankChar(LangManage.Instance.FindValue("金额"), m_nColCharWidth[1], true));
            //数量
            sbContent.Append(AddBlankChar(LangManage.Instance.FindValue(Language.POS.Num), m_nColCharWidth[2], true));
            //单价
            sbContent.Append(AddBlankChar(LangManage.Instance.FindValue(Language.POS.UnitPrice), m_nColCharWidth[3], true));
            sbContent.Append("\r\n");
            sbContent.Append(CreateLineLight());

            for (int i = 0; i < m_info.DataPosDetail.Rows.Count; i++)
            {
                string sGoods = string.Format("{0} {1}", m_info.DataPosDetail.Rows[i]["code"].ToString(), m_info.DataPosDetail.Rows[i]["name"].ToString());
                // The code-and-name text is sized to TicketWidth and written before the
                // four-column row for the same item.
                sbContent.Append(SetArgPosition(sGoods, TicketWidth, false));
                //商品编号
                sbContent.Append(AddBlankChar(m_info.DataPosDetail.Rows[i]["code"].ToString(), m_nColCharWidth[0], true));
                //金额
                sbContent.Append(AddBlankChar(((double)(m_info.DataPosDetail.Rows[i]["total"])).ToString("f2"), m_nColCharWidth[1], true));
                //数量
                sbContent.Append(AddBlankChar(((double)(m_info.DataPosDetail.Rows[i]["num"])).ToString("f2"), m_nColCharWidth[2], true));
                //单价
                sbContent.Append(AddBlankChar(((double)(m_info.DataPosDetail.Rows[i]["price"])).ToString("f2"), m_nColCharWidth[3], true));
                sbContent.Append("\r\n");
            }
            sbContent.Append(CreateLineLight());
            sbContent.Append(GetTotal());
            return sbContent.ToString();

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

    public class TicketBuilderPOS5 : TicketBuilderPOS4
    {
        public TicketBuilderPOS5(PosInfo info) : base(info)
        {

        }
        public TicketBuilderPOS5() : base()
        {

        }

        protected override string GetBottom()
        {
            // The bottom section comes from GetBottom2 instead of GetBottom.
            return base.GetBottom2();
        }
    }
}
