/*
 * Turns one sale's PosInfo into the plain text of a receipt. The header and footer come from
 * configuration, and the top block holds the sale number, the date and optional staff names. Each
 * item line is followed by totals, optional tax, payment amounts and optional member details.
 * GetTicketPOS loads the sale by flow number, GetPrintStyle picks a subclass from the configured
 * style number, and InitHeaderAndFooter runs before BilderTickt. Every content method reads the
 * shared m_info. Text widths are measured as byte counts in Encoding.Default, so a character that
 * takes two bytes there also takes two columns.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZalneNex;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.POS.Print
{
    /// <summary>
    /// 建立pos机小票
    /// </summary>
    public partial class TicketBuilderPOS : TicketBase
    {
        /// <summary>
        /// pos信息
        /// </summary>
        public PosInfo m_info;

        /// <summary>
        /// 建立类
        /// </summary>
        public TicketBuilderPOS()
        {
        }

        /// <summary>
        /// Builds the ticket of one sale.
        /// </summary>
        public TicketBuilderPOS(PosInfo info)
        {
            // Every content method reads m_info, and the parameterless constructor leaves it null,
            // so it must be set before any text is built.
            m_info = info;
        }

        /// <summary>
        /// 初始化多语言
        /// </summary>
        public override void InitLanguage()
        {
        }

        /// <summary>
        /// 初始化头尾
        /// </summary>
        public override void InitHeaderAndFooter()
        {
            // The free and paid header and footer pairs are exclusive; the return keeps the paid
            // pair from replacing the free one.
            if(SysCfg.FreeVersion)
            {
                InitHeaderAndFooterManual(
                    SysCfg.m_strBill_HeaderFree,
                    SysCfg.m_strBill_FooterFree );

                return;
            }

            InitHeaderAndFooterManual(
                SysCfg.m_strBill_Header,
                SysCfg.m_strBill_Footer );
        }

        /// <summary>
        /// 获取明细内容
        /// </summary>
        /// <returns></returns>
        protected override string GetContent()
        {
            // The header row and the item rows read m_nColCharWidth at indexes 0 to 3, so the
            // array needs at least four entries, and the labels share the same widths as the
            // values below them.
            StringBuilder strbContent = new StringBuilder();

            // code tag
            strbContent.Append(AddBlankChar((string)LangManage.Instance.FindValue("条码"), m_nColCharWidth[0], false));
            // price tag
            strbContent.Append(AddBlankChar((string)LangManage.Instance.FindValue("单价"), m_nColCharWidth[1], true));
            // number tag
            strbContent.Append(AddBlankChar((string)LangManage.Instance.FindValue("数量"), m_nColCharWidth[2], false));
            // amount tag
            strbContent.Append(AddBlankChar((string)LangManage.Instance.FindValue("金额"), m_nColCharWidth[3], true));
            strbContent.Append("\n");

            // split line
            strbContent.Append(CreateLineLight());

            // content
            for(int i = 0; i < m_info.DataPosDetail.Rows.Count; i++)
            {
                // Each sale row prints two lines: the code and name across the full ticket width,
                // then barcode, price, quantity and amount in the four columns.
                DataRow r = (DataRow)m_info.DataPosDetail.Rows[i];

                // code and name
                string strName = string.Format("{0} {1}", r["商品编码"].ToString(), r["名称"].ToString());
                // The double casts below need those columns to be typed double; an integer or
                // DBNull value throws InvalidCastException. For example, 3.56 prints as "3.56" and
                // a quantity of 12 as "12.0".
                strbContent.Append(SetArgPosition(strName, TicketWidth, false));

                // code
                strbContent.Append(AddBlankChar(r["条码"].ToString(), m_nColCharWidth[0], false));
                // price
                strbContent.Append(AddBlankChar(((double)r["销售价"]).ToString("f2"), m_nColCharWidth[1], true));
                // number
                strbContent.Append(AddBlankChar(((double)r["数量"]).ToString("f1"), m_nColCharWidth[2], false));
                // amount
                strbContent.Append(AddBlankChar(((double)r["金额"]).ToString("f2"), m_nColCharWidth[3], true));
                strbContent.Append("\n");
            }

            // split line
            strbContent.Append(CreateLineLight());

            // total
            strbContent.Append(GetTotal());

            return strbContent.ToString();
        }

        /// <summary>
        /// 小票合计部分
        /// </summary>
        /// <returns></returns>
        protected virtual string GetTotal()
        {
            // The amount takes the width of the last column and the quantity label fills the rest.
            // For example, with a ticket width of 32 and a last column of 8, the label part gets
            // 24.
            StringBuilder strbContent = new StringBuilder();

            // The amount printed is 金额 minus 折扣额, so the sample sale prints 223 - 22.78 =
            // "200.22". The quantity label "数量：" is appended as is, without a language lookup.
            int nBlankNumWidth = m_nColCharWidth[m_nColCharWidth.Length - 1];

            // total value
            strbContent.Append(AddBlankChar((LangManage.Instance.FindValue("合计：") as string) + "数量：" + m_info.数量.ToString("f1")
                , m_nTicketCharWidth - nBlankNumWidth, false));

            // 金额
            strbContent.Append(AddBlankChar((m_info.金额 - m_info.折扣额).ToString("f2"), nBlankNumWidth, true));
            // The tax block follows the total and is empty when GetTax returns "".
            strbContent.Append("\n");

            // 税额
            strbContent.Append(GetTax());

            return strbContent.ToString();
        }

        /// <summary>
        /// 获取小票头部
        /// </summary>
        /// <returns></returns>
        protected override string GetTop()
        {
            // The sale number and date share one line when their combined byte count is below the
            // ticket width; otherwise the date moves to its own labelled line.
            StringBuilder strbContent = new StringBuilder();

            // split line
            strbContent.Append(CreateLineWeight());

            string strNo = string.Format("{0}{1}", (string)LangManage.Instance.FindValue("单号: "), m_info.流水号);
            // The invariant culture with the "F" pattern gives the same date text whatever the
            // machine's regional settings.
            string strTime = m_info.日期.ToString("F", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            // These byte counts drive both the wrapping test and the padding, so the sale number
            // occupies exactly its own byte length.
            int nNoBytesLen = System.Text.Encoding.Default.GetByteCount(strNo);
            int nTimeBytesLen = System.Text.Encoding.Default.GetByteCount(strTime);

            // number
            strbContent.Append(AddBlankChar(strNo, System.Text.Encoding.Default.GetByteCount(strNo), false));

            // date
            if(m_nTicketCharWidth <= nNoBytesLen + nTimeBytesLen)
            {
                // 一行放不下时单独一行显示日期
                strbContent.Append("\n");
                // The test uses <=, so an exact fit also wraps. For example, a 20-byte number plus
                // a 12-byte time on a 32-wide ticket moves the date to the next line.
                strbContent.Append(AddBlankChar((string)LangManage.Instance.FindValue("日期：") + " " + strTime, m_nTicketCharWidth, false));
            }
            else
            {
                // The date is padded into whatever TicketWidth leaves after the sale number, while
                // the wrapping test above compares against m_nTicketCharWidth.
                strbContent.Append(AddBlankChar(strTime, TicketWidth - nNoBytesLen, true));
            }

            // 导购员收银员信息
            if(SysCfg.m_bPrintSalerName || SysCfg.m_bPrintAssistantName)
            {
                // Both staff strings are built and measured even when only one of them is printed.
                string strCashier = (string)LangManage.Instance.FindValue("收银员：") + " " + m_info.收银员;
                string strSaler = (string)LangManage.Instance.FindValue("导购员：") + " " + m_info.导购员;

                int nCashierBytesLen = System.Text.Encoding.Default.GetByteCount(strCashier);
                int nSalerBytesLen = System.Text.Encoding.Default.GetByteCount(strSaler);

                // With both flags set, the two names go on one line or on two lines. With only
                // m_bPrintSalerName set, the 收银员 line is printed; with only m_bPrintAssistantName
                // set, the 导购员 line is printed.
                if(SysCfg.m_bPrintSalerName && SysCfg.m_bPrintAssistantName)
                {
                    // The same <= rule applies here: an exact fit still splits the names onto two
                    // lines.
                    if(m_nTicketCharWidth <= nCashierBytesLen + nSalerBytesLen)
                    {
                        // 一行放不下时分两行显示
                        strbContent.Append("\n");
                        strbContent.Append(AddBlankChar(strCashier, TicketWidth, false));
                        strbContent.Append("\n");
                        strbContent.Append(AddBlankChar(strSaler, TicketWidth, false));
                    }
                    else
                    {
                        strbContent.Append("\n");
                        // The first name takes its own byte length and the second fills the
                        // remaining width.
                        strbContent.Append(AddBlankChar(strCashier, nCashierBytesLen, false));
                        strbContent.Append(AddBlankChar(strSaler, TicketWidth - nCashierBytesLen, true));
                    }
                }
                else if(SysCfg.m_bPrintSalerName)
                {
                    strbContent.Append("\n");
                    strbContent.Append(AddBlankChar(strCashier, TicketWidth, false));
                }
                else
                {
                    strbContent.Append("\n");
                    strbContent.Append(AddBlankChar(strSaler, TicketWidth, false));
                }
            }

            // The newline closes the last line of the top block, whichever branch wrote it.
            strbContent.Append("\n");

            return strbContent.ToString();
        }

        /// <summary>
        /// 获取小票信息
        /// </summary>
        /// <returns></returns>
        protected override string GetBottom()
        {
            StringBuilder strbContent = new StringBuilder();

            // total value
            int[] nColWidth = new int[3];
            // Splits the ticket into two value cells, with a one-column gap only when the width
            // exceeds 32. At 40 the gap is 1, the left cell (40-1)/2 = 19 and the right 20; at 32
            // the cells are 16 and 16.
            if(m_nTicketCharWidth > 32)
            {
                nColWidth[1] = 1;
            }
            nColWidth[0] = (m_nTicketCharWidth - nColWidth[1]) / 2;
            // The right cell takes the remainder, so the three widths always add up to
            // m_nTicketCharWidth, even on odd widths.
            nColWidth[2] = m_nTicketCharWidth - nColWidth[0] - nColWidth[1];

            // num
            strbContent.Append(GetFixedText("折扣额：", m_info.折扣额 + m_info.抹零, nColWidth[0]));
            // The first cell shows 折扣额 plus 抹零; the sample sale gives 22.78 + 20.22 = 43.00. The
            // gap filler is zero-wide when the ticket is 32 or narrower.
            strbContent.Append(AddBlankChar("", nColWidth[1], true));
            // count
            strbContent.Append(GetFixedText("应收：", m_info.应收, nColWidth[2]));
            strbContent.Append("\n");

            // total
            strbContent.Append(GetFixedText("实收：", m_info.实收, nColWidth[0]));
            strbContent.Append(AddBlankChar("", nColWidth[1], true));
            // balance
            strbContent.Append(GetFixedText("找零：", m_info.找零, nColWidth[2]));
            strbContent.Append("\n");

            // member info
            strbContent.Append(GetMember());

            // split line
            strbContent.Append(CreateLineWeight());

            return strbContent.ToString();
        }

        /// <summary>
        /// 获取固定名称+数值部分
        /// </summary>
        /// <param name="strTagKey"></param>
        /// <param name="dbValue"></param>
        /// <param name="nColWidth"></param>
        /// <returns></returns>
        protected string GetFixedText( string strTagKey, double dbValue, int nColWidth)
        {
            // Numeric values are formatted with two decimals, so 180 becomes "180.00".
            string strTag = dbValue.ToString("f2");
            return GetFixedText( strTagKey, strTag, nColWidth);
        }
        protected string GetFixedText( string strTagKey, string strValue, int nColWidth)
        {
            // The translated label gets a trailing space, and its byte length is taken from the
            // column so that label and value together fill nColWidth. For example, a 7-byte label
            // in a 16-wide cell leaves 9 for the value.
            string strTag = (string)LangManage.Instance.FindValue(strTagKey) + " ";

            int nLen = System.Text.Encoding.Default.GetByteCount(strTag);

            strValue = AddBlankChar(strValue, nColWidth - nLen, true);

            return strTag + strValue ;
        }

        /// <summary>
        /// 获取会员信息部分
        /// </summary>
        /// <returns></returns>
        protected virtual string GetMember()
        {
            StringBuilder strbContent = new StringBuilder();

            // An empty card number skips the whole member block, including its separator line.
            if(m_info.会员卡号 != "")
            {
                strbContent.Append(CreateLineLight());

                // 会员卡号
                strbContent.Append(GetFixedText("会员卡号: ", m_info.会员卡号, TicketWidth));
                strbContent.Append("\n");

                // The points lines use 累计积分, which GetTicketPOS refills from DataCRUD when either
                // member flag is set.
                if(SysCfg.m_bPrintMemberPoint)
                {
                    strbContent.Append(GetFixedText("本次积分: ", m_info.积分, TicketWidth));
                    strbContent.Append("\n");
                    strbContent.Append(GetFixedText("累计积分: ", m_info.累计积分, TicketWidth));
                    strbContent.Append("\n");
                }

                // The balance lines are independent of the points flag, so either pair can appear
                // alone.
                if(SysCfg.m_bPrintMemberBalance)
                {
                    strbContent.Append(GetFixedText("储值卡: ", m_info.储值卡, TicketWidth));
                    strbContent.Append("\n");
                    strbContent.Append(GetFixedText("本次余额: ", m_info.本次余额, TicketWidth));
                    strbContent.Append("\n");
                }
            }

            return strbContent.ToString();
        }

        /// <summary>
        /// 获取税额
        /// </summary>
        /// <returns></returns>
        protected virtual string GetTax()
        {
            // Tax is printed only when the language feature is on and the tax type is not 0;
            // otherwise it returns an empty string and GetTotal adds nothing.
            if(!LangManage.Instance.m_bUseLang)
            {
                return "";
            }

            if(LangManage.Instance.m_taxType == 0)
            {
                return "";
            }

            StringBuilder strbContent = new StringBuilder();

            // The rate is shown as a percentage inside the label key: 税率 0.10 becomes "税额(10%)：".
            // The formatted string is passed to the language lookup as its key.
            strbContent.Append(GetFixedText(string.Format("税额({0}%)：", m_info.税率 * 100), m_info.税额, TicketWidth));
            strbContent.Append("\n");

            // split line
            strbContent.Append(CreateLineLight());

            return strbContent.ToString();
        }

        /// <summary>
        /// 获取尾
        /// </summary>
        /// <returns></returns>
        protected virtual string GetBottom2()
        {
            // A single-column layout of the same payment amounts. Each value is on its own
            // full-width line, and the first is labelled 票额优惠 instead of 折扣额.
            StringBuilder strbContent = new StringBuilder();

            // num
            strbContent.Append(GetFixedText("票额优惠：", m_info.折扣额 + m_info.抹零, m_nTicketCharWidth));
            strbContent.Append("\n");
            // count
            strbContent.Append(GetFixedText("应收：", m_info.应收, m_nTicketCharWidth));
            strbContent.Append("\n");
            // total
            strbContent.Append(GetFixedText("实收：", m_info.实收, m_nTicketCharWidth));
            strbContent.Append("\n");
            // balance
            strbContent.Append(GetFixedText("找零：", m_info.找零, m_nTicketCharWidth));
            strbContent.Append("\n");

            // member info
            strbContent.Append(GetMember());

            // split line
            strbContent.Append(CreateLineWeight());

            return strbContent.ToString();
        }

        /// <summary>
        /// 获取打印观念
        /// </summary>
        /// <returns></returns>
        public static TicketBuilderPOS GetPrintStyle(PosInfo info)
        {
            // Style numbers 1 to 15 select the numbered subclasses; every other value, including 0
            // and negatives, falls back to this base layout.
            TicketBuilderPOS print = null;

            switch(SysCfg.m_nPrintStyle)
            {
                case 1:
                    print = new TicketBuilderPOS1(info);
                    break;
                case 2:
                    print = new TicketBuilderPOS2(info);
                    break;
                case 3:
                    print = new TicketBuilderPOS3(info);
                    break;
                case 4:
                    print = new TicketBuilderPOS4(info);
                    break;
                case 5:
                    print = new TicketBuilderPOS5(info);
                    break;
                case 6:
                    print = new TicketBuilderPOS6(info);
                    break;
                case 7:
                    print = new TicketBuilderPOS7(info);
                    break;
                case 8:
                    print = new TicketBuilderPOS8(info);
                    break;
                case 9:
                    print = new TicketBuilderPOS9(info);
                    break;
                case 10:
                    print = new TicketBuilderPOS10(info);
                    break;
                case 11:
                    print = new TicketBuilderPOS11(info);
                    break;
                case 12:
                    print = new TicketBuilderPOS12(info);
                    break;
                case 13:
                    print = new TicketBuilderPOS13(info);
                    break;
                case 14:
                    print = new TicketBuilderPOS14(info);
                    break;
                case 15:
                    print = new TicketBuilderPOS15(info);
                    break;
                default:
                    print = new TicketBuilderPOS(info);
                    break;
            }

            return print;
        }

        /// <summary>
        /// 获取pos机小票
        /// </summary>
        /// <param name="strFlowNo"></param>
        /// <returns></returns>
        public static string GetTicketPOS( string strFlowNo)
        {
            // Returns an empty string when printing is off or Main.Instance.CanUse() is false, so
            // callers must treat "" as no ticket.
            if(SysCfg.m_bUsePrinter)
            {
                if(Main.Instance.CanUse())
                {
                    PosInfo info = DataCRUD.GetPosInfo(strFlowNo);

                    if(SysCfg.m_bPrintMemberPoint
                    || SysCfg.m_bPrintMemberBalance)
                    {
                        // The ref arguments overwrite 会员卡号, 累计积分 and 本次余额 on the loaded info
                        // before the builder is chosen.
                        DataCRUD.GetMemberPoint( strFlowNo, ref info.会员卡号, ref info.累计积分, ref info.本次余额);
                    }

                    // 计算哪些模型
                    TicketBuilderPOS print = GetPrintStyle( info );

                    // The header and footer are set on the chosen builder before the ticket text
                    // is built; GetTicketPOSTest keeps the same order.
                    print.InitHeaderAndFooter();

                    // 填充对应的部分
                    return print.BilderTickt();
                }
            }

            return "";
        }

        public static string GetTicketPOSTest()
        {
            // Builds a sample sale without the database and sends it through the same style
            // selection as a real ticket.
            DataTable d = new DataTable();
            int i = 0;

            d.Columns.Add( "商品编码", typeof(string));
            d.Columns.Add( "名称", typeof(string));
            d.Columns.Add( "条码", typeof(string));
            d.Columns.Add( "折扣", typeof(double));
            d.Columns.Add( "销售价", typeof(double));
            d.Columns.Add( "数量", typeof(double));
            d.Columns.Add( "金额", typeof(double));
            d.Columns.Add( "单位", typeof(string));

            DataRow dr = d.NewRow();
            // Values are filled by position, so the order of Columns.Add above must match this
            // sequence. Each line amount is price times quantity: 3.56 × 12 = 42.72 here and 4.5 ×
            // 35 = 157.5 below.
            dr[i++] = "002";
            dr[i++] = "时间";
            dr[i++] = "6900000000002";
            dr[i++] = 4d;
            dr[i++] = 3.56;
            dr[i++] = 12d;
            dr[i++] = 42.72;
            dr[i++] = "个";
            d.Rows.Add( dr );

            DataRow dr1 = d.NewRow();
            i = 0;
            dr1[i++] = "003";
            dr1[i++] = "水";
            dr1[i++] = "6900000000003";
            dr1[i++] = 5d;
            dr1[i++] = 4.5;
            dr1[i++] = 35d;
            dr1[i++] = 157.5;
            dr1[i++] = "瓶";
            d.Rows.Add( dr1 );

            PosInfo info = new PosInfo();

            info.流水号 = "Y0000000056456";

            // Together with the rows, 金额 - 折扣额 = 223 - 22.78 = 200.22, which equals the sum of the
            // two line amounts.
            info.金额 = 223;
            info.折扣额 = 22.78;
            info.税率 = 0.10;
            info.税额 = 20.02;
            info.抹零 = 20.22;
            info.应收 = 180;
            info.实收 = 200;
            info.找零 = 20;
            info.数量 = 37;

            info.DataPosDetail = d;

            info.收银员 = "小李";
            info.导购员 = "女经理";

            if(SysCfg.m_bPrintMemberPoint
            || SysCfg.m_bPrintMemberBalance)
            {
                // Member fields are filled only under the same flags that print them, so the
                // member block appears in the sample exactly when a real ticket would show it.
                info.会员卡号 = "156856125";
                info.积分 = 56.39;
                info.累计积分 = 296.67;
                info.储值卡 = 200;
                info.付款方式 = obriTro.Data.PayType.储值卡;
                info.本次余额 = 300;
            }

            // 计算哪些模型
            TicketBuilderPOS print = GetPrintStyle( info );

            print.InitHeaderAndFooter();

            // 填充对应的部分
            return print.BilderTickt();
        }
    }
}
