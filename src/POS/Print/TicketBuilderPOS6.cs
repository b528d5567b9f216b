/*
 * Builds the receipt body as plain text: localized column headings, a separator line, then two
 * lines per detail row from m_info.DataPosDetail, another separator and the totals from GetTotal.
 * Column widths come from m_nColCharWidth and padding from the inherited AddBlankChar and
 * SetArgPosition helpers. Top, bottom and member sections are handed to the base class unchanged.
 */
using System.Data;
using System.Text;
using obriTro.POS;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS6 : TicketBuilderPOS
    {
        public TicketBuilderPOS6(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        public TicketBuilderPOS6()
        {
        }
        /// <summary>
        /// 打印主体内容
        /// </summary>
        /// <returns></returns>
        protected override string GetContent()
        {
            StringBuilder tecketPrintString = new StringBuilder();

            //表头
            tecketPrintString.Append(AddBlankChar(LangManage.Instance.FindValue("LangPosCashDesk"), m_nColCharWidth[0], false));
            // The price and cash headings pass true to AddBlankChar, as the price and total cells
            // do in each row, so each heading is padded the same way as its column.
            tecketPrintString.Append(AddBlankChar(LangManage.Instance.FindValue("lang_RetailPos_Price"), m_nColCharWidth[1], true));
            tecketPrintString.Append(AddBlankChar(LangManage.Instance.FindValue("lang_RetailPos_CashNO"), m_nColCharWidth[2], true));
            tecketPrintString.Append("\n");

            //线条
            tecketPrintString.Append(CreateLineLight());

            //行循环
            for (int iItemRowCount = 0; iItemRowCount < m_info.DataPosDetail.Rows.Count; iItemRowCount++)
            {
                DataRow row = m_info.DataPosDetail.Rows[iItemRowCount];
                // For example, GoodsName "Tea" with Num 2 gives "Tea*2", laid out across
                // TicketWidth. The quantity is also printed again in the first column below.
                string strCneter = string.Format("{0}*{1}", row["GoodsName"].ToString(), row["Num"].ToString());
                tecketPrintString.Append(SetArgPosition(strCneter, TicketWidth, false));
                //数量
                tecketPrintString.Append(AddBlankChar(row["Num"].ToString(), m_nColCharWidth[0], false));
                // Price and Total are unboxed straight to double, so these DataTable columns must
                // hold double values or the cast throws. They are shown with two decimals, so 3.5
                // prints as "3.50".
                tecketPrintString.Append(AddBlankChar(((double)row["Price"]).ToString("f2"), m_nColCharWidth[1], true));
                tecketPrintString.Append(AddBlankChar(((double)row["Total"]).ToString("f2"), m_nColCharWidth[2], true));
                //换行
                tecketPrintString.Append("\n");
            }

            //线条
            tecketPrintString.Append(CreateLineLight());
            //清算信息
            tecketPrintString.Append(GetTotal());
            return tecketPrintString.ToString();
        }

        /// <summary>
        /// 实现抽象方法- 打印上体部分
        /// </summary>
        /// <returns></returns>
        protected override string GetTop()
        {
            return base.GetTop();
        }

        /// <summary>
        /// 实现抽象方法  - 打印底部
        /// </summary>
        /// <returns></returns>
        protected override string GetBottom()
        {
            return base.GetBottom();
        }

        /// <summary>
        /// 重写CName - 会员信息
        /// </summary>
        /// <returns></returns>
        protected override string GetMember()
        {
            return base.GetMember();
        }

    }
}
