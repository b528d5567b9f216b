/*
 * Builds a ticket body that starts with a four-column header. Each detail row then prints as a
 * line holding its code and name, followed by a line of four numeric columns. Light separator
 * lines enclose the rows, and the totals come last. Top and member sections are passed straight to
 * the base class, and the footer uses the base GetBottom2 variant. The layout reads four widths
 * from m_nColCharWidth, so that array needs at least four entries.
 */
using System.Linq;
using System.Text;
using System.Data;


namespace obriTro.POS.Print
{
    public class TicketBuilderPOS8 : TicketBuilderPOS
    {
        
        public TicketBuilderPOS8(obriTro.Data.Model.PosInfo info) : base(info)
        {
        }

        public TicketBuilderPOS8()
            : base()
        {
        }

        protected override string GetContent()
        {
            StringBuilder strTemp = new StringBuilder();
            int i;
            string strItem;
            DataRow dr;

            strTemp.Append(AddBlankChar(LangManage.Instance.FindValue("TicketBuilder143"), m_nColCharWidth[0], false));
            strTemp.Append(AddBlankChar(LangManage.Instance.FindValue("TicketBuilder168"), m_nColCharWidth[1]));
            strTemp.Append(AddBlankChar(LangManage.Instance.FindValue("TicketBuilder161"), m_nColCharWidth[2]));
            strTemp.Append(AddBlankChar(LangManage.Instance.FindValue("TicketBuilder148"), m_nColCharWidth[3]));
            strTemp.Append("\n");
            strTemp.Append(this.CreateLineLight());

            // Rows are printed in table order; with no detail rows, only the header, the two
            // separator lines and the total are written.
            for (i = 0; i < this.m_info.DataPosDetail.Rows.Count; i++)
            {
                dr = this.m_info.DataPosDetail.Rows[i];

                //细节资料
                strItem = string.Format("{0} {1}", dr["scode"].ToString(), dr["snameshow"].ToString());
                strTemp.Append(SetArgPosition(strItem, TicketWidth, false));

                // Each value is unboxed as a double, so these columns must hold doubles; the f2
                // format turns 3 into 3.00.
                strTemp.Append(AddBlankChar(((double)dr["naccount"]).ToString("f2"), m_nColCharWidth[0]));
                strTemp.Append(AddBlankChar(((double)dr["nprice"]).ToString("f2"), m_nColCharWidth[1]));
                strTemp.Append(AddBlankChar(((double)dr["iquantity"]).ToString("f2"), m_nColCharWidth[2]));
                strTemp.Append(AddBlankChar(((double)dr["optlevel"]).ToString("f2"), m_nColCharWidth[3]));
                strTemp.Append("\n");
            }

            strTemp.Append(this.CreateLineLight());
            strTemp.Append(this.GetTotal());

            return strTemp.ToString();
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
