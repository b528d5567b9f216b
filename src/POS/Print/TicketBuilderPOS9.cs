/*
 * Builds the text of a sales ticket for a 9.5 cm wide POS printer by filling in two hooks of
 * TicketBuilderPOS. GetContent writes a four-column header, then two parts for each item row of
 * the PosInfo detail table, then a separator and the totals; GetBottom reuses the base class's
 * GetBottom2.
 */
using System.Linq;
using System.Text;
using obriTro.Data.Model;

namespace obriTro.POS.Print
{
    /// <summary>
    /// POS机打印 9.5厘米宽
    /// </summary>
    public class TicketBuilderPOS9 : TicketBuilderPOS
    {
        public TicketBuilderPOS9(PosInfo info)
            : base(info)
        {

        }

        public TicketBuilderPOS9()
            : base() { }

        protected override string GetContent()
        {
            StringBuilder res = new StringBuilder();

            #region 构造表头
            // The header uses the same width and third argument for each column as the item rows
            // below.
            res.Append(AddBlankChar(LangManage.Instance.FindValue("序"), m_nColCharWidth[0], false));
            res.Append(AddBlankChar(LangManage.Instance.FindValue("单价"), m_nColCharWidth[1], true));
            res.Append(AddBlankChar(LangManage.Instance.FindValue("数量"), m_nColCharWidth[2], 0));
            res.Append(AddBlankChar(LangManage.Instance.FindValue("金额"), m_nColCharWidth[3], true));
            res.Append("\r\n");
            res.Append(CreateLineLight());
            #endregion

            #region 表
            // With no detail rows the ticket holds only the header, separators and totals.
            for (int i = 0; i < m_info.DataPosDetail.Rows.Count; i++)
            {
                // The name, brand and spec are joined by bare carriage returns into one text set
                // across the full ticket width. The brand and size labels are fixed text and are
                // not passed through LangManage.
                string Strunit=string.Format("{0}\r品牌:{1}\r大小:{2}",m_info.DataPosDetail.Rows[i]["pname"].ToString(), m_info.DataPosDetail.Rows[i]["brand"].ToString(),m_info.DataPosDetail.Rows[i]["PSpec"].ToString());
                res.Append(SetArgPosition(Strunit,TicketWidth,false));
                res.Append(AddBlankChar(m_info.DataPosDetail.Rows[i]["code"].ToString(),m_nColCharWidth[0],false));     
                // An explicit (double) cast unboxes the value, so price, qty and amount must be
                // stored as double or the cast throws.
                res.Append(AddBlankChar(((double)m_info.DataPosDetail.Rows[i]["price"]).ToString(MainModel.DotFormatStrForPrice), m_nColCharWidth[1], true));
                res.Append(AddBlankChar(((double)m_info.DataPosDetail.Rows[i]["qty"]).ToString(MainModel.DotFormatStrForQty), m_nColCharWidth[2], 0));
                res.Append(AddBlankChar(((double)m_info.DataPosDetail.Rows[i]["amount"]).ToString(MainModel.DotFormatStrForPrice), m_nColCharWidth[3], true));
                res.Append("\r\n");
            }
            #endregion

            #region 表脚
            res.Append(CreateLineLight());
            res.Append(GetTotal());
            #endregion

            return res.ToString();
        }

        /// <summary>
        /// 构造POS表底
        /// </summary>
        /// <returns></returns>
        protected override string GetBottom()
        {
            return base.GetBottom2();
        }
    }
}
