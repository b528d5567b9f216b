/*
 * Builds a ticket as text. BilderTickt runs a query on the goods history view, filtered by the
 * constructor's condition, then joins the TicketBase title, top, separators, bottom and footer
 * around the item block in a fixed order. GetTop prints the current time and GetBottom the current
 * user's 姓名.
 */
using System;
using System.Text;
using obriTro.Data;
using System.Data;

namespace obriTro.POS.Print
{
    /// <summary>
    /// 出货线票据
    /// </summary>
    public class TicketBuilderOut : TicketBase
    {
        string m_filter;

        public TicketBuilderOut(string strFilter)
        {
            m_filter = strFilter;
        }
        public override string BilderTickt()
        {
            // m_filter is placed as-is after WHERE, so it must be a complete SQL condition. The
            // left join keeps history rows whose unit has no match in com_productunit.
            string sql = string.Format("select * from v_service_order_goods_history left join com_productunit on com_productunitName = v_service_order_goods_history修改后单位 where {0} ", m_filter);
            DataTable dt = DataMgr.Instance.ExecuteForTable(sql);
            StringBuilder sb = new StringBuilder();
            sb.Append(GetTitle());
            sb.Append(GetTop());
            sb.Append(CreateLineWeight());
            sb.Append(分销单主体明细(dt));
            sb.Append(CreateLineWeight());
            sb.Append(GetBottom());
            sb.Append(GetFooter());

            return sb.ToString();
        }

        /// <summary>
        /// 组合头信息
        /// </summary>
        /// <returns></returns>
        protected override string GetTop()
        {
            string top = DateTime.Now.ToString("yyyy-MM-dd HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            return SetArgPosition(top, TicketWidth, false);
        }

        /// <summary>
        /// 组合底部信息
        /// </summary>
        /// <returns></returns>
        protected override string GetBottom()
        {
            string top = "操作人：" + DataUser.CurrentUser.姓名;
            return SetArgPosition(top, TicketWidth, false);
        }

        private string 分销单主体明细(DataTable e)
        {
            StringBuilder sb = new StringBuilder();

            // A null table, or one with no columns or rows, gives an empty block, so the ticket
            // then has separators but no item lines or totals.
            if (e == null || e.Columns.Count <= 0 || e.Rows.Count <= 0)
            {
                return sb.ToString();
            }
            double dSum = 0;
            double dSave = 0;

            // Column 1 holds unit price and column 2 holds the line subtotal.
            sb.Append(AddBlankChar("条码",TicketWidth,m_dcCollWidth[0],false));
            sb.Append(AddBlankChar("单价",TicketWidth,m_dcCollWidth[1],true));
            sb.Append(AddBlankChar("小计",TicketWidth,m_dcCollWidth[2],true));
            sb.Append(AddBlankChar("省钱",TicketWidth,m_dcCollWidth[3],true));
            sb.Append("\r\n");
            sb.Append(CreateLineLight());
            // Each item's first line is the goods name with its quantity in parentheses; a name X
            // with quantity 2 prints as X(2).
            string format = "{0}" + "({1})";
            for (int i = 0; i < e.Rows.Count; ++i)
            {
                string tag = string.Format(format, e.Rows[i]["com_productgoodsName"], e.Rows[i]["v_service_order_goods_history修改后数量"]);

                sb.Append(SetArgPosition(tag, TicketWidth, false));
                sb.Append(AddBlankChar(e.Rows[i]["com_productbarCode"].ToString(), TicketWidth, m_dcCollWidth[0], false));
                // These columns are cast straight to double, so they must hold non-null double
                // values. Each value prints with two decimals, so 3.5 shows as 3.50.
                sb.Append(AddBlankChar(((double)e.Rows[i]["v_service_order_goods_history修改后单位零售价"]).ToString("F2"), TicketWidth, m_dcCollWidth[1], true));
                sb.Append(AddBlankChar(((double)e.Rows[i]["v_service_order_goods_history修改后小计"]).ToString("F2"), TicketWidth, m_dcCollWidth[2], true));
                sb.Append(AddBlankChar(((double)e.Rows[i]["v_service_order_goods_history省"]).ToString("F2"),TicketWidth, m_dcCollWidth[3], true));
                sb.Append("\r\n\r\n");

                // Totals add the unrounded row values and round only when printed, so subtotals
                // 1.234 and 2.234 give a total of 3.47, not 1.23 + 2.23 = 3.46.
                dSum += (double)e.Rows[i]["v_service_order_goods_history修改后小计"];
                dSave += (double)e.Rows[i]["v_service_order_goods_history省"];
            }

            sb.Append(CreateLineLight());
            sb.Append("合计：" + dSum.ToString("F2"));
            sb.Append("\r\n");
            sb.Append("省钱：" + dSave.ToString("F2"));
            sb.Append("\r\n");

            return sb.ToString();
        }  
    }
}
