/*
 * Formats sales receipts and shift settlement slips as plain monospaced text. A TicketBuilder
 * instance holds the header and footer lines, the goods table and the money and member fields.
 * Callers fill these and then call Ticket, which appends the title, flow number and date, goods
 * list, money lines, optional member lines and footer in a fixed order, separated by ruled lines.
 * Widths are measured in bytes under Encoding.Default against TicketWidth: BuildCollString handles
 * fixed-ratio columns and BuildTitleCollString handles whole lines that may wrap once.
 * GetTicketPOS and GetTicketSettlement load saved records through Data.DataCRUD and return an
 * empty string when Main.Instance.CanUse is false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data;

using ZalneNex;
namespace obriTro.POS.Print
{
    public class TicketBuilder
    {
        char m_chSignLight;
        char m_chSignWeight;
        /// <summary>
        /// Line width in byte columns; every column share, ruled line and wrap point is computed
        /// from it, so set it before building any text.
        /// </summary>
        int m_nTicketWidth;

        /// <summary>
        /// Header and footer lines, each printed centered on its own line; the Init methods only
        /// append, so calling them more than once repeats the lines.
        /// </summary>
        public List<string> m_listTitle = new List<string>();
        public List<string> m_listFooter = new List<string>();

        public string m_strFlowNo;
        public DateTime m_dtPos = DateTime.Now;
        /// <summary>
        /// Goods rows read by GetGoodsList; rows need the columns 编码, 条码, 名称, 单价, 数量 and 金额, with
        /// the last three stored as Double.
        /// </summary>
        public DataTable dtGoodsList = null;
        public double m_dcGoodsCount;
        /// <summary>
        /// Printed on the totals row under the goods list; GetTicketPOS fills it with the amount
        /// after discount.
        /// </summary>
        public double m_dcGoodsMoney;
        public double m_dcDiscountMoney;
        public double m_dcInfactMoney;
        public double m_dcGetMoney;
        public double m_dcPayMoney;

        /// <summary>
        /// Member lines print only when this differs from the empty string.
        /// </summary>
        public string m_strMemberNo = "";
        public double m_dbCurrentPoint;
        public double m_dbTotalPoint;

        /// <summary>
        /// 轻线的线型
        /// </summary>
        public char SignLight
        {
            get { return m_chSignLight; }
            set { m_chSignLight = value; }
        }
        /// <summary>
        /// 重线的线型
        /// </summary>
        public char SignWeight
        {
            get { return m_chSignWeight; }
            set { m_chSignWeight = value; }
        }
        /// <summary>
        /// 票据的宽度 一般为40
        /// </summary>
        public int TicketWidth
        {
            get { return m_nTicketWidth; }
            set { m_nTicketWidth = value; }
        }

        public TicketBuilder()
        {
            m_dtPos = DateTime.Now;
            m_strMemberNo = "";
            // Column shares for name, price, quantity and amount; at width 40 they give 14, 8, 8
            // and 10 columns, which add up to the full line.
            m_nCollWidth = new decimal[4] { 0.35m, 0.20m, 0.20m, 0.25m };

            SignLight = '-';
            SignWeight = '=';
            TicketWidth = 40;
        }
        /// <summary>
        /// 通过配置文件初始化 票据头部与尾部
        /// </summary>
        public void InitHeaderAndFooter()
        {
            // When this flag is set, fixed lines replace the configured header and footer and the
            // method returns before reading them.
            if (Data.SysCfg.FreeVersion)
            {
                m_listTitle.Add("");
                m_listTitle.Add("此票据为专业版数据");
                m_listTitle.Add("");
                m_listFooter.Add("此票据为专业版数据");
                m_listFooter.Add("咨询QQ 10000000");
                m_listFooter.Add("www.vendor.example");
                return;
            }
            //小票抬头
            string[] strTitle = Data.SysCfg.m_strBill_Header.Split(new string[] { "|" }, StringSplitOptions.None);
            // Header text is one string with | between lines; StringSplitOptions.None keeps empty
            // pieces, so "A||B" gives a blank line between A and B.
            foreach (string strItem in strTitle)
            {
                m_listTitle.Add(strItem);
            }
            //小票尾部
            string[] strFooter = Data.SysCfg.m_strBill_Footer.Split(new string[] { "|" }, StringSplitOptions.None);
            foreach (string strItem in strFooter)
            {
                m_listFooter.Add(strItem);
            }
        }
        /// <summary>
        /// 由手动设定的头部与尾部初始化 小票抬头
        /// </summary>
        /// <param name="strHeader"></param>
        /// <param name="strFooter"></param>
        public void InitHeaderAndFooterManual(string strHeader, string strFooter)
        {
            // Same splitting as InitHeaderAndFooter but taken from the arguments; a null argument
            // throws on Split.
            string[] strTitle = strHeader.Split(new string[] { "|" }, StringSplitOptions.None);
            foreach (string strItem in strTitle)
            {
                m_listTitle.Add(strItem);
            }
            string[] strTmp = strFooter.Split(new string[] { "|" }, StringSplitOptions.None);
            foreach (string strItem in strTmp)
            {
                m_listFooter.Add(strItem);
            }
        }

        /// <summary>
        /// 生成一段表格
        /// </summary>
        /// <param name="strTmp">内容</param>
        /// <param name="nCol">宽度</param>
        /// <param name="nCollWidth">各列宽度大小</param>
        /// <param name="bRight">是否右对齐</param>
        /// <returns></returns>
        string BuildCollString(string strTmp, int nCol, decimal nCollWidth, bool bRight)
        {
            StringBuilder bufLine = new StringBuilder();
            // Column size is the share of the line width rounded by Convert.ToInt32; at width 32
            // the shares 0.35, 0.20, 0.20 and 0.25 give 11, 6, 6 and 8, so the row ends one column
            // short.
            int nLen = Convert.ToInt32(m_nTicketWidth * nCollWidth);
            // A zero share yields an empty string instead of the text.
            if (nLen == 0)
            {
                return bufLine.ToString();
            }
            Encoding unicodeEcode = Encoding.Default;
            // Length is counted in bytes, not characters, so under a code page that stores a
            // Chinese character in two bytes such a character fills two columns.
            int nLineLen = unicodeEcode.GetByteCount(strTmp);
            //补足长度
            for (int i = 0; i < nLen - nLineLen; i++)
            {
                // Pads with nLen minus the byte length; text longer than the column gets no
                // padding and is returned whole, pushing later columns to the right.
                bufLine.Append(" ");
            }
            // Right alignment puts the padding before the text, so "9.50" in an 8-column cell
            // becomes four spaces followed by 9.50; otherwise the text is inserted at the front
            // and the spaces trail.
            if (bRight)
            {
                //右端对齐则在左边补足长度
                bufLine.Append(strTmp);
            }
            else
            {
                bufLine.Insert(0, strTmp);
            }
            return bufLine.ToString();
        }

        /// <summary>
        /// 获取一个由指定字符组成的一段指定长度的字符串(带换行)
        /// </summary>
        /// <param name="nCount">指定的长度</param>
        /// <param name="strTmp">指定的字符</param>
        /// <returns></returns>
        string ArsString(int nCount, char strTmp)
        {
            StringBuilder builder = new StringBuilder();
            // Repeats the sign nCount times and ends with CRLF; TicketSettlement trims that CRLF
            // off again before reusing the rule.
            for (int i = 0; i < nCount; i++)
            {
                builder.Append(strTmp);
            }
            builder.Append("\r\n");
            return builder.ToString();
        }
        /// <summary>
        /// 生成一段轻线
        /// </summary>
        /// <returns></returns>
        public string CreateLineLight()
        {
            return ArsString(m_nTicketWidth, SignLight);
        }
        /// <summary>
        /// 生成一段重线
        /// </summary>
        /// <returns></returns>
        public string CreateLineWeight()
        {
            return ArsString(m_nTicketWidth, SignWeight);
        }
        /// <summary>
        /// 生成一行文字, 超出宽度时分成两行
        /// </summary>
        /// <param name="strTmp">文字内容</param>
        /// <param name="nCol">票据的宽度</param>
        /// <param name="bEvenCell">是否居中</param>
        /// <returns></returns>
        string BuildTitleCollString(string strTmp, int nCol, bool bEvenCell)
        {
            StringBuilder bufLine = new StringBuilder();
            Encoding unicodeEcode = Encoding.Default;
            int nLen = unicodeEcode.GetByteCount(strTmp);
            // Text wider than nCol is split once into two lines and is never centered.
            if (nLen > nCol)
            {
                // Tries cut points from nCol/2 characters upward and takes the first whose prefix
                // is nCol or nCol+1 bytes, the extra byte allowing for a two-byte character across
                // the boundary. For 45 ASCII characters at width 40 the cut lands at 40, leaving 5
                // on the second line.
                for (int i = 0; i <= nCol / 2; i++)
                {
                    int nCut = nCol / 2 + i;
                    int nCutLen = unicodeEcode.GetByteCount(strTmp.Substring(0, nCut));
                    //中文被断分割
                    if (nCutLen == nCol || nCutLen - 1 == nCol)
                    {
                        bufLine.Append(strTmp.Substring(0, nCut));
                        bufLine.Append("\r\n");
                        // The remainder is not wrapped again, so text over twice the width prints
                        // an overlong second line.
                        bufLine.Append(strTmp.Substring(nCut, strTmp.Length - nCut));
                        bufLine.Append("\r\n");
                        break;
                    }
                }
                // If no cut point matched, bufLine is still empty and the text yields nothing.
                return bufLine.ToString();
            }
            if (bEvenCell)
            {
                // Centering pads (nCol - nLen) / 2 spaces on the left only; a 10-byte title at
                // width 40 gets 15 spaces, and the integer division drops any odd space.
                for (int i = 0; i < (nCol - nLen) / 2; i++)
                {
                    bufLine.Append(" ");
                }
            }
            bufLine.Append(strTmp);
            bufLine.Append("\r\n");
            return bufLine.ToString();
        }
        /// <summary>
        /// 生成一段商品明细
        /// </summary>
        /// <returns></returns>
        string GetGoodsList()
        {
            StringBuilder bufText = new StringBuilder();
            string strOut = "";
            // No table, no columns or no rows all yield an empty goods section, including its
            // header row and rules.
            if (dtGoodsList == null)
                return bufText.ToString();
            if (dtGoodsList.Columns.Count <= 0)
                return bufText.ToString();
            if (dtGoodsList.Rows.Count <= 0)
                return bufText.ToString();

            // The header row uses the same column shares as the rows below so that labels line up
            // with the values.
            bufText.Append(BuildCollString("名称", TicketWidth, m_nCollWidth[0], false));
            bufText.Append(BuildCollString("单价", TicketWidth, m_nCollWidth[1], true));
            bufText.Append(BuildCollString("数量", TicketWidth, m_nCollWidth[2], true));
            bufText.Append(BuildCollString("金额", TicketWidth, m_nCollWidth[3], true));
            bufText.Append("\r\n");

            // "——————————————
            bufText.Append(CreateLineLight());

            for (int i = 0; i < dtGoodsList.Rows.Count; i++)
            {
                DataRow dr = dtGoodsList.Rows[i];

                // Each goods entry takes two lines: code and barcode as a plain line that may
                // wrap, then name, price, quantity and amount in columns.
                strOut = String.Format("{0} {1}", dr["编码"].ToString(), dr["条码"].ToString());
                bufText.Append(BuildTitleCollString(strOut, TicketWidth, false));

                bufText.Append(BuildCollString(dr["名称"].ToString(), TicketWidth, m_nCollWidth[0], false));

                // The (double) cast unboxes, so a value stored as any other type, or DBNull,
                // throws InvalidCastException.
                double dbPrice = (double)dr["单价"];
                bufText.Append(BuildCollString(dbPrice.ToString("F2"), TicketWidth, m_nCollWidth[1], true));

                bufText.Append(BuildCollString(((double)dr["数量"]).ToString("F2"), TicketWidth, m_nCollWidth[2], true));

                bufText.Append(BuildCollString(((double)dr["金额"]).ToString("F2"), TicketWidth, m_nCollWidth[3], true));
                bufText.Append("\r\n");
            }
            // "——————————————
            bufText.Append(CreateLineLight());
            // The label spans the name and price columns, 0.55 of the width, so count and money
            // fall under the quantity and amount columns.
            bufText.Append(BuildCollString("共计:", TicketWidth, m_nCollWidth[0] + m_nCollWidth[1], false));
            bufText.Append(BuildCollString(m_dcGoodsCount.ToString("F2"), TicketWidth, m_nCollWidth[2], true));
            bufText.Append(BuildCollString(m_dcGoodsMoney.ToString("F2"), TicketWidth, m_nCollWidth[3], true));
            bufText.Append("\r\n");
            return bufText.ToString();
        }
        /// <summary>
        /// 生成流水号与日期
        /// </summary>
        /// <returns></returns>
        string GetFlowInfo()
        {
            StringBuilder bufText = new StringBuilder();
            // InvariantInfo keeps the date text the same whatever the machine's culture.
            string strDate = m_dtPos.ToString("yyyy-MM-dd HH:mm", DateTimeFormatInfo.InvariantInfo);
            // Flow number and date split the line in half, 20 columns each at width 40.
            bufText.Append(BuildCollString("流水号:" + m_strFlowNo, TicketWidth, 0.50m, false));
            bufText.Append(BuildCollString(strDate, TicketWidth, 0.50m, true));
            bufText.Append("\r\n");
            return bufText.ToString();
        }
        /// <summary>
        /// 生成收款信息
        /// </summary>
        /// <returns></returns>
        string GetMoneyInfo()
        {
            StringBuilder bufText = new StringBuilder();
            // Money lines use four equal quarters instead of m_nCollWidth, pairing a label with
            // its value twice per line.
            decimal[] nCollWidth = new decimal[4] { 0.25m, 0.25m, 0.25m, 0.25m };

            bufText.Append(BuildCollString("折扣:", TicketWidth, nCollWidth[0], false));
            bufText.Append(BuildCollString(m_dcDiscountMoney.ToString("F2"), TicketWidth, nCollWidth[1], true));
            bufText.Append(BuildCollString("实收金额:", TicketWidth, nCollWidth[2], true));
            bufText.Append(BuildCollString(m_dcInfactMoney.ToString("F2"), TicketWidth, nCollWidth[3], true));
            bufText.Append("\r\n");

            bufText.Append(BuildCollString("收现:", TicketWidth, nCollWidth[0], false));
            bufText.Append(BuildCollString(m_dcGetMoney.ToString("F2"), TicketWidth, nCollWidth[1], true));
            bufText.Append(BuildCollString("找零:", TicketWidth, nCollWidth[2], true));
            bufText.Append(BuildCollString(m_dcPayMoney.ToString("F2"), TicketWidth, nCollWidth[3], true));
            bufText.Append("\r\n");
            return bufText.ToString();
        }
        /// <summary>
        /// 生成会员积分信息
        /// </summary>
        /// <returns></returns>
        string GetMemberInfo()
        {
            StringBuilder bufText = new StringBuilder();
            if (m_strMemberNo != "")
            {
                // "——————————————
                bufText.Append(CreateLineLight());
                string strOut = String.Format("会员卡号:{0}", m_strMemberNo);
                bufText.Append(BuildTitleCollString(strOut, TicketWidth, false));
                // m_dbCurrentPoint is printed as the earlier points and m_dbTotalPoint as the
                // current points.
                strOut = String.Format("会员以往积分:{0}", m_dbCurrentPoint.ToString("F2"));
                bufText.Append(BuildTitleCollString(strOut, TicketWidth, false));
                strOut = String.Format("会员当前积分:{0}", m_dbTotalPoint.ToString("F2"));
                bufText.Append(BuildTitleCollString(strOut, TicketWidth, false));
            }
            return bufText.ToString();
        }
        /// <summary>
        /// 生成一段标题
        /// </summary>
        /// <returns></returns>
        public string GetTitle()
        {
            StringBuilder bufText = new StringBuilder();
            foreach (string strTmp in m_listTitle)
            {
                // Each header line is centered, or split in two if it is wider than the ticket.
                bufText.Append(BuildTitleCollString(strTmp, TicketWidth, true));
            }
            return bufText.ToString();
        }
        /// <summary>
        /// 生成一段票尾
        /// </summary>
        /// <returns></returns>
        public string GetFooter()
        {
            StringBuilder bufText = new StringBuilder();
            foreach (string strTmp in m_listFooter)
            {
                bufText.Append(BuildTitleCollString(strTmp, TicketWidth, true));
            }
            //预留额外打印行数
            for (int i = 0; i < Data.SysCfg.m_nPrintAdditionalLines; i++)
                bufText.AppendLine();
            return bufText.ToString();
        }
        // 宽度比例  名称 : 单价 : 数量 : 金额
        public decimal[] m_nCollWidth;

        /// <summary>
        /// 生成小票
        /// </summary>
        /// <returns></returns>
        public string Ticket()
        {
            StringBuilder bufText = new StringBuilder();
            // Sections are appended in print order, each ending in CRLF; empty sections such as a
            // missing goods table or no member number drop out without leaving blank lines.
            bufText.Append(GetTitle());
            bufText.Append(GetFlowInfo());

            // "——————————————
            bufText.Append(CreateLineWeight());

            bufText.Append(GetGoodsList());
            bufText.Append(GetMoneyInfo());
            bufText.Append(GetMemberInfo());

            // "——————————————
            bufText.Append(CreateLineWeight());

            bufText.Append(GetFooter());

            return bufText.ToString();
        }
        /// <summary>
        /// 将 数据库中的POS流水记录 转换成小票模版类
        /// </summary>
        /// <param name="strFlowNo">POS流水号</param>
        /// <returns></returns>
        public static string GetTicketPOS(string strFlowNo)
        {
            // Either check failing returns an empty string rather than null.
            if (!Data.SysCfg.m_bUsePrinter)
            {
                return "";
            }
            if (!Main.Instance.CanUse())
            {
                return "";
            }
            Data.Model.PosInfo posInfo = Data.DataCRUD.GetPosInfo(strFlowNo);
            TicketBuilder t = new TicketBuilder();
            // Header and footer come from configuration here, unlike the test method, which takes
            // them as arguments.
            t.InitHeaderAndFooter();
            t.dtGoodsList = posInfo.DataPosDetail;
            t.m_strFlowNo = strFlowNo;
            t.m_dtPos = posInfo.日期;
            t.m_dcGoodsCount = posInfo.数量;
            // Money fields derive from the saved sale: with 金额 100, 折扣额 10, 抹零 0.5 and 实收 100, the
            // ticket shows 90 on the totals row, discount 10, amount received 89.5 and change
            // 10.5.
            t.m_dcGoodsMoney = posInfo.金额 - posInfo.折扣额;
            t.m_dcDiscountMoney = posInfo.折扣额;
            t.m_dcInfactMoney = posInfo.金额 - posInfo.折扣额 - posInfo.抹零;
            t.m_dcGetMoney = posInfo.实收;
            t.m_dcPayMoney = posInfo.实收 - (posInfo.金额 - posInfo.折扣额 - posInfo.抹零);

            // --- 会员积分 ---
            if (Data.SysCfg.m_bPrintMemberPoint)
            {
                // The card number and the member's points come from the member's records, as
                // TicketBuilderPOS reads them; the earlier points value is copied from the sale.
                Data.DataCRUD.GetMemberPoint(strFlowNo, ref t.m_strMemberNo, ref t.m_dbTotalPoint, ref posInfo.本次余额);
                t.m_dbCurrentPoint = posInfo.积分;
            }
            return t.Ticket();
        }
        /// <summary>
        /// 测试方法,用于测试系统小票打印
        /// </summary>
        /// <returns></returns>
        public static string GetTicketPOSTest(string strHeader, string strFooter, bool printMember)
        {
            // Builds a goods table with the column names and types that GetGoodsList reads; 备注 is
            // added but not printed.
            DataTable dtData = new DataTable();
            dtData.Columns.Add("编码", typeof(System.String));
            dtData.Columns.Add("条码", typeof(System.String));
            dtData.Columns.Add("名称", typeof(System.String));
            dtData.Columns.Add("单价", typeof(System.Double));
            dtData.Columns.Add("数量", typeof(System.Double));
            dtData.Columns.Add("金额", typeof(System.Double));
            dtData.Columns.Add("备注", typeof(System.String));

            DataRow newRow = dtData.NewRow();
            int i = 0;
            newRow[i++] = "001";
            newRow[i++] = "001";
            newRow[i++] = "sample一段文字的测试很长";
            newRow[i++] = 3.56;
            // The DataTable converts the int 12 to Double for this column, which the (double) cast
            // in GetGoodsList relies on.
            newRow[i++] = 12;
            newRow[i++] = 42.74;
            newRow[i++] = "测试";
            dtData.Rows.Add(newRow);

            newRow = dtData.NewRow();
            i = 0;
            newRow[i++] = "002";
            newRow[i++] = "002";
            newRow[i++] = "第二段商品数量";
            newRow[i++] = 4.5;
            newRow[i++] = 35;
            newRow[i++] = 157.5;
            newRow[i++] = "测试";
            dtData.Rows.Add(newRow);

            TicketBuilder m_oTicketBuilder = new TicketBuilder();
            m_oTicketBuilder.InitHeaderAndFooterManual(strHeader, strFooter);
            m_oTicketBuilder.dtGoodsList = dtData;
            m_oTicketBuilder.m_strFlowNo = "201307190000001";
            m_oTicketBuilder.m_dtPos = DateTime.Now;
            // Totals are fixed values that match the two rows: 12 + 35 = 47 and 42.74 + 157.5 =
            // 200.24; less the 40.24 discount this gives 160, and 200 paid gives 40 change.
            m_oTicketBuilder.m_dcGoodsCount = 47;
            m_oTicketBuilder.m_dcGoodsMoney = 200.24;
            m_oTicketBuilder.m_dcDiscountMoney = 40.24;
            m_oTicketBuilder.m_dcInfactMoney = 160;
            m_oTicketBuilder.m_dcGetMoney = 200;
            m_oTicketBuilder.m_dcPayMoney = 40;

            // Member lines appear only when printMember is set, because m_strMemberNo otherwise
            // stays empty.
            if (printMember)
            {
                // --- 以下是会员积分代码 ---
                m_oTicketBuilder.m_dbCurrentPoint = 56.39;
                m_oTicketBuilder.m_dbTotalPoint = 296.67;
                m_oTicketBuilder.m_strMemberNo = "4400167913";
            }
            return m_oTicketBuilder.Ticket();
        }

        /// <summary>
        /// 生成日结票据
        /// </summary>
        /// <param name="nID">日结算记录ID号</param>
        /// <returns></returns>
        public string TicketSettlement(long nID)
        {
            // Width comes from configuration here and replaces the default 40 for every line and
            // rule below.
            TicketWidth = Data.SysCfg.m_nPrintLenCharCount;
            Data.Model.SettlementInfo ssi = Data.DataCRUD.GetSettlementInfo(nID);

            StringBuilder bufText = new StringBuilder();
            // The title block is a centered blank line, the localized title, and another blank
            // line.
            bufText.Append(BuildTitleCollString("", TicketWidth, true));
            bufText.Append(BuildTitleCollString(LangManage.Instance.FindValue("value_4.24"), TicketWidth, true));
            bufText.Append(BuildTitleCollString("", TicketWidth, true));

            List<string> row = new List<string>();

            // Labels are looked up by key through LangManage, and the value is appended after
            // them.
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.58") + "{0}", ssi.收银员));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.25") + "{0}", ssi.上班时间.ToString("yyyy-MM-dd HH:mm:ss")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.33") + "{0}", ssi.下班时间.ToString("yyyy-MM-dd HH:mm:ss")));

            TimeSpan tsWork = ssi.下班时间.Subtract(ssi.上班时间);
            // Hours use (long)TotalHours so shifts over a day keep counting, while minutes and
            // seconds are not zero-padded: 26 hours 5 minutes 3 seconds prints as 26:5:3.
            string strWork = String.Format("{0}:{1}:{2}", (long)tsWork.TotalHours, tsWork.Minutes, tsWork.Seconds);
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.26") + "{0}", strWork));

            // Rules lose their CRLF here because BuildTitleCollString adds its own; at exactly
            // TicketWidth bytes they are never split.
            row.Add(CreateLineWeight().Trim("\r\n".ToCharArray()));

            // --- 入库 ---
            row.Add(LangManage.Instance.FindValue("value_4.42"));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.43") + "{0}", ssi.入库_商品数量.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.44") + "{0}", ssi.入库_商品金额.ToString("F2")));

            row.Add(CreateLineLight().Trim("\r\n".ToCharArray()));

            // --- 出库 ---
            row.Add(LangManage.Instance.FindValue("value_4.45"));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.46") + "{0}", ssi.出库_商品数量.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.47") + "{0}", ssi.出库_商品金额.ToString("F2")));

            row.Add(CreateLineLight().Trim("\r\n".ToCharArray()));

            // --- 销售 ---
            row.Add(LangManage.Instance.FindValue("value_4.34"));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.35") + "{0}", ssi.销售_商品数量.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.36") + "{0}", ssi.销售_零售金额.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.37") + "{0}", ssi.销售_折扣金额.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.38") + "{0}", ssi.销售_实收金额.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.53") + "{0}", ssi.销售_小票数量.ToString()));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.49") + "{0}", ssi.销售_会员积分.ToString("F2")));

            row.Add(CreateLineLight().Trim("\r\n".ToCharArray()));

            // --- 退货 ---
            row.Add(LangManage.Instance.FindValue("value_4.39"));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.40") + "{0}", ssi.退货_商品数量.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.41") + "{0}", ssi.退货_实退金额.ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.29") + "{0}", ssi.退货_小票数量.ToString()));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.51") + "{0}", ssi.退货_会员积分.ToString("F2")));

            row.Add(CreateLineLight().Trim("\r\n".ToCharArray()));

            // --- 合计 ---
            row.Add(LangManage.Instance.FindValue("value_4.28"));
            // Net figures subtract returns from sales for quantity, money and points, while the
            // ticket count adds the two counts.
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.27") + "{0}", (ssi.销售_商品数量 - ssi.退货_商品数量).ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.57") + "{0}", (ssi.销售_实收金额 - ssi.退货_实退金额).ToString("F2")));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.52") + "{0}", (ssi.销售_小票数量 + ssi.退货_小票数量).ToString()));
            row.Add(String.Format(LangManage.Instance.FindValue("value_4.50") + "{0}", (ssi.销售_会员积分 - ssi.退货_会员积分).ToString("F2")));

            row.Add(CreateLineWeight().Trim("\r\n".ToCharArray()));

            row.Add(LangManage.Instance.FindValue("value_4.59") + " " + ssi.时间.ToString("yyyy-MM-dd HH:mm:ss"));

            // Body lines are left-aligned, and any line longer than the width wraps once.
            foreach (string str in row)
            {
                bufText.Append(BuildTitleCollString(str, TicketWidth, false));
            }
            return bufText.ToString();
        }
        public static string GetTicketSettlement(long nID)
        {
            // Unlike GetTicketPOS, this does not check m_bUsePrinter; only CanUse can make it
            // return an empty string.
            if (!Main.Instance.CanUse())
                return "";

            // A fresh builder is used, so no header or footer lines are set and TicketSettlement
            // prints none.
            TicketBuilder obj = new TicketBuilder();
            return obj.TicketSettlement(nID);
        }
    }
}
