/*
 * Lays out plain-text receipt tickets for a fixed character width, measuring text in bytes of
 * Encoding.Default so that a character encoding to two bytes takes two print columns. The
 * constructor sets four column percentages and then the width, and the width setter turns those
 * percentages into per-column character counts. Header and footer lines come from SysCfg text
 * split on newlines and are centered line by line when the ticket is built. BilderTickt joins the
 * header, the overridable top, content and bottom sections, and the footer. It also leaves each
 * part in static fields shared by every instance. Padding, centering, rule-line and wrapping
 * helpers serve subclasses that fill in the sections.
 */
using System;
using System.Text;
using System.Resources;
using System.Collections.Generic;
using obriTro.Data;
using System.Management;

namespace obriTro.POS.Print
{
    public class TicketBase
    {
        //-------------------------------------------
        /// <summary>
        /// 商品roup表头表尾
        /// </summary>
        public static String m_strTitle = "";
        public static String m_strInfo = "";
        public static String m_strFooter = "";



        //-------------------------------------------
        /// <summary>
        /// 非商品区 表头表尾 List
        /// </summary>
        public List<String> m_listTitle;
        /// <summary>
        /// GetFooter prints each entry as its own centered line, and GetTitle does the same with
        /// m_listTitle.
        /// </summary>
        public List<String> m_listFooter;

        char _cSignLight;
        char _cSignWeight;

        /// <summary>
        /// 单行 横线Char
        /// </summary>
        public char SignLight
        {
            get { return _cSignLight; }
            set { _cSignLight = value; }
        }

        /// <summary>
        /// 双行 横线Char
        /// </summary>
        public char SignWeight
        {
            get { return _cSignWeight; }
            set { _cSignWeight = value; }
        }

        /// <summary>
        /// Width in byte columns. Set it through TicketWidth so that m_nColCharWidth stays in step.
        /// </summary>
        protected int m_nTicketCharWidth;

        /// <summary>
        /// 各列所占宽度比例
        /// </summary>
        public decimal[] m_dcCollWidth;

        /// <summary>
        /// 各列所占字符数
        /// </summary>
        public int[] m_nColCharWidth;


        /// <summary>
        /// 小票宽度
        /// </summary>
        public int TicketWidth
        {
            get { return m_nTicketCharWidth; }
            set
            {
                m_nTicketCharWidth = value;
                // Every column but the last gets its rounded share, and the last takes what is
                // left so the counts add up to the full width. With width 32, 0.35 gives 11 (from
                // 11.2) and each 0.20 gives 6 (from 6.4), 23 together, so the last column gets 9.
                // Convert.ToInt32 rounds halves to even. m_dcCollWidth must already be set, and
                // changing it later needs TicketWidth reassigned to recompute the counts.
                m_nColCharWidth = new int[m_dcCollWidth.Length];
                int nTmpWidth = 0;


                for (int i = 0; i < m_dcCollWidth.Length; i++)
                {
                    if (i != m_dcCollWidth.Length - 1)
                    {
                        m_nColCharWidth[i] = CalcColumnsWidth(m_dcCollWidth[i]);
                        nTmpWidth += m_nColCharWidth[i];
                        continue;
                    }
                    m_nColCharWidth[i] = m_nTicketCharWidth - nTmpWidth;
                }


            }
        }

        /// <summary>
        /// 非商品区域通用的表头表尾
        /// </summary>
        /// <summary>
        /// Empty header and footer, light lines of '-', heavy lines of '=', four columns of
        /// 35/20/20/25 % over the configured ticket width.
        /// </summary>
        public TicketBase()
        {
            m_listTitle = new List<String>();
            m_listFooter = new List<String>();
            _cSignLight = '-';
            _cSignWeight = '=';
            m_dcCollWidth = new decimal[] { 0.35m, 0.20m, 0.20m, 0.25m };
            // Must follow the m_dcCollWidth assignment, because the setter reads its length.
            TicketWidth = SysCfg.m_nPrintLenCharCount;
        }

        /// <summary>
        /// Empty in the base class; a subclass may override it.
        /// </summary>
        public virtual void InitLanguage()
        {
        }

        /// <summary>
        /// 初始化表头表尾表头表尾信息
        /// </summary>
        public virtual void InitHeaderAndFooter()
        {
            
            // The free-version flag picks a separate pair of configured texts; either way the
            // manual routine does the splitting.
            if (SysCfg.FreeVersion)
            {
                InitHeaderAndFooterManual(SysCfg.m_strBill_HeaderFree, SysCfg.m_strBill_FooterFree);
                return;
            }

            InitHeaderAndFooterManual(SysCfg.m_strBill_Header, SysCfg.m_strBill_Footer);
        }

        /// <summary>
        /// 手动初始化表头表尾表头表尾信息
        /// </summary>
        public virtual void InitHeaderAndFooterManual(String strHeader, String strFooter)
        {
            // Lines are appended without clearing the lists, so a second call repeats them. Empty
            // segments are kept as blank lines, and a "\r" before each "\n" stays on its line.
            String[] strHeaderLine = strHeader.Split(new String[] { "\n" }, StringSplitOptions.None);
            foreach (string linetitle in strHeaderLine)
            {
                m_listTitle.Add(linetitle);
            }



            String[] strFooterLine = strFooter.Split(new String[] { "\n" }, StringSplitOptions.None);
            foreach (string linefooter in strFooterLine)
            {
                m_listFooter.Add(linefooter);
            }

        }

        /// <summary>
        /// 设置起始位置 , 使台头台尾的文字不为右对齐 或者左对齐
        /// </summary>
        /// <param name="arg">文字</param>
        /// <param name="colPer">该文字在此占  打印机宽度比例</param>
        /// <param name="alignRight">如果左右都在此比例中,是否是在右方还是左方  , true右方,false左方</param>
        /// <returns></returns>
        public string AddBlankChar(string arg,int ticketwidth, decimal colPer , bool alignRight)
        {
            //计算该文字占在此列的小票规格列大小
            int nColWidth = Convert.ToInt32((decimal)m_nTicketCharWidth * colPer);

             
            // The width handed on is m_nTicketCharWidth times colPer, rounded; for example 32 ×
            // 0.25 gives 8.
            return AddBlankChar(arg, nColWidth, alignRight);
        }

        /// <summary>
        /// 给该文字 加
        /// </summary>
        /// <param name="arg">文字</param>
        /// <param name="nWidth">字节位宽</param>
        /// <param name="alignRight">是否右对齐</param>
        /// <returns></returns>
        public string AddBlankChar(string arg, int nWidth, bool alignRight)
        {
            StringBuilder sb = new StringBuilder();

            // A zero width yields an empty string whatever arg holds.
            if (nWidth == 0) {

                sb.Remove(0, sb.Length);
                return sb.ToString();
            }


            int nMarginLeft;
            // Pads by byte count: "12.50" in width 8 gets three spaces, placed before the text
            // when right-aligned and after it otherwise. If arg is as wide as the field or wider,
            // the loop adds nothing and arg comes back whole, uncut.
            nMarginLeft = Encoding.Default.GetByteCount(arg);

            for (int k = 0; k < nWidth - nMarginLeft; k++)
            {
                sb.Append(" ");
            }
            if (alignRight)
            {
                sb.Append(arg);
            }
            else
            {
                sb.Insert(0, arg);
            }


            return sb.ToString();
        }
        /// <summary>
        /// A value column: right-aligned.
        /// </summary>
        public string AddBlankChar(string arg, int nWidth)
        {
            // Shorthand for right alignment, so the spaces come before arg.
            return AddBlankChar(arg, nWidth, true);
        }

        public string AddBlankChar(string arg, int nWidth, int nAlign)
        {
            StringBuilder sb = new StringBuilder();
            int nBlankCount;
            int nMarginLeft;
            int nMarginRight;
            string strMarginLeft;
            string strMarginRight;

            if (nWidth == 0)
            {
                return sb.ToString();
            }

            // Text as wide as the field or wider is returned unchanged, not cut.
            nBlankCount = Encoding.Default.GetByteCount(arg);
            if (nBlankCount >= nWidth)
            {
                return arg;
            }

            // The spare room is split with the odd space on the left. Width 10 and a 3-byte text
            // leave 7, giving 3 and 4, and the swap turns that into 4 on the left and 3 on the
            // right.
            nMarginLeft = (nWidth - nBlankCount) / 2;
            nMarginRight = nWidth - nBlankCount - nMarginLeft;
            if (nMarginLeft < nMarginRight)
            {
                nMarginLeft++;
                nMarginRight--;
            }

            strMarginLeft = "";
            strMarginRight = "";
            strMarginLeft = strMarginLeft.PadLeft(nMarginLeft);
            strMarginRight = strMarginRight.PadRight(nMarginRight);

            // With -1, arg comes first and all the padding follows it; any other value centers arg
            // between the two margins.
            if (nAlign == -1)
            {
                sb.Append(arg + strMarginLeft + strMarginRight);
            }
            else
            {
                if (nAlign == 1)
                {
                    sb.Append(strMarginLeft + arg + strMarginRight);
                }
                else
                {
                    sb.Append(strMarginLeft + arg + strMarginRight);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 把该字符串切到小于等于比汉字宽度小
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public string SplitOneLine(string strText)
        {
            int nWidth;
            int indexnum;
            // Only one break is inserted, just before the longest shorter prefix whose byte count
            // fits the width, and the remainder after the newline can still exceed the width.
            // Width 10 and a 14-byte single-byte text give 10 characters, a newline, then 4.
            nWidth = Encoding.Default.GetByteCount(strText);
            if (nWidth > m_nTicketCharWidth)
            {                  
                indexnum = strText.Length - 1;
                while (true)
                {
                    nWidth = Encoding.Default.GetByteCount(strText.Substring(0, indexnum));
                    if (nWidth <= m_nTicketCharWidth)
                    {
                        break;
                    }
                    else
                    {
                        indexnum = indexnum - 1;
                    }
                }
                strText = strText.Insert(indexnum, "\n");
            }
            return strText;
        }

        /// <summary>
        /// 根据百分比计算每列该占的字符数
        /// </summary>
        /// <param name="dcColPer"></param>
        /// <returns></returns>
        public int CalcColumnsWidth(params decimal[] dcColPer)
        {
            int nTmpWidth = 0;
            decimal dcCurrColPer;
            decimal[] dcArrayColPer = dcColPer;
            int i = 0;
            while (true)
            {
                if (i >= dcArrayColPer.Length)
                {
                    break;
                }
                dcCurrColPer = dcArrayColPer[i];
                // Each percentage is rounded on its own before summing, so 0.35 and 0.20 of 32
                // give 11 + 6 = 17, not the 18 that the combined 17.6 would round to.
                nTmpWidth += Convert.ToInt32((decimal)m_nTicketCharWidth * dcCurrColPer);
                i++;
            }
            return nTmpWidth;
        }

        /// <summary>
        /// 设置小票横线格式
        /// </summary>
        /// <param name="ticketwidth"></param>
        /// <param name="signChar"></param>
        /// <returns></returns>
        public string CreateLine(int ticketwidth, char signChar)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            do
            {
                // A width of zero or less yields only the newline.
                if (i >= ticketwidth)
                {
                    break;
                }
                sb.Append(signChar);
                i++;

            } while (true);
            sb.Append("\n");
            return sb.ToString();
        }

        /// <summary>
        /// 单行线
        /// </summary>
        /// <returns></returns>
        public string CreateLineLight()
        {
            return CreateLine(m_nTicketCharWidth, _cSignLight);
        }

        /// <summary>
        /// 双行线
        /// </summary>
        /// <returns></returns>
        public string CreateLineWeight()
        {
            return CreateLine(m_nTicketCharWidth, _cSignWeight);
        }

        /// <summary>
        /// 设置参数位置到中间或者左侧边
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="ticketwidth"></param>
        /// <param name="isMiddle"></param>
        /// <returns></returns>
        public string SetArgPosition(string arg, int ticketwidth, bool isMiddle)
        {
            StringBuilder sb = new StringBuilder();
            int argByte = Encoding.Default.GetByteCount(arg);

            int centerArg = 0;
            int i = 0;

            //超出小票宽度时分成两行
            if (argByte > ticketwidth)
            {
                // Tries split points from half the width upward, looking for a prefix of exactly
                // the width or the width plus one bytes. It then prints that prefix and the rest
                // as two lines, without checking the rest again. If no split point matches,
                // nothing is appended and an empty string is returned.
                while (i <= ticketwidth / 2)
                {
                    centerArg = ticketwidth / 2 + i;
                    if (ticketwidth == Encoding.Default.GetByteCount(arg.Substring(0, centerArg))
                        || ticketwidth == Encoding.Default.GetByteCount(arg.Substring(0, centerArg)) - 1)
                    {
                        sb.Append(arg.Substring(0, centerArg));
                        sb.Append("\n");
                        sb.Append(arg.Substring(centerArg, arg.Length - centerArg));
                        sb.Append("\n");
                        break;
                    }
                    i++;
                }
                return sb.ToString();
            }

            //移动参数到中间
            if (isMiddle)
            {
                // Adds leading spaces only, half the spare room rounded down: width 32 and a
                // 6-byte text get 13 spaces, and nothing pads the right side. When isMiddle is
                // false the text starts at the left edge.
                for (int j = 0; j < (ticketwidth - argByte) / 2; j++)
                {
                    sb.Append(" ");
                }
            }
            sb.Append(arg);
            sb.Append("\n");
            return sb.ToString();
        }

        /// <summary>
        /// 表格上部分通用表头.
        /// </summary>
        /// <returns></returns>
        public string GetTitle()
        {

            StringBuilder sb = new StringBuilder();

            foreach (String title in m_listTitle)
            {
                // Each header line is centered, or split into two lines when it is wider than the
                // ticket.
                sb.Append(SetArgPosition(title, TicketWidth, true));
            }



            return sb.ToString();
        }

        /// <summary>
        /// 表格下部分通用表尾
        /// </summary>
        /// <returns></returns>
        public string GetFooter()
        { 

            StringBuilder tempTitle = new StringBuilder();

            foreach (String footer in m_listFooter)
            {
                tempTitle.Append(SetArgPosition(footer, TicketWidth, true));
            }



            return tempTitle.ToString();
        }
        /// <summary>
        /// 表格上部分的，标题，======，发票，======之类的
        /// </summary>
        /// <returns></returns>
        protected virtual string GetTop()
        {
            // Subclasses override these three hooks. The base versions add nothing, so a bare
            // TicketBase prints only the header and footer.
            return "";
        }

        /// <summary>
        /// 商品pos/roup下方的小票的文本
        /// </summary>
        /// <returns></returns>
        protected virtual string GetBottom()
        {
            return "";
        }

        /// <summary>
        /// 底部木用
        /// </summary>
        /// <returns></returns>
        protected virtual string GetContent()
        {
            return "";
        }

        /// <summary>
        /// 打印的总小票 全部打印内容
        /// </summary>
        /// <returns></returns>
        public virtual string BilderTickt()
        {
            StringBuilder builder = new StringBuilder();
            //---------------------------
            //组装表头------------------------------------
            m_strTitle = GetTitle();
            


            m_strInfo = GetTop();


            m_strInfo = m_strInfo + GetContent();
            m_strInfo = m_strInfo + GetBottom();
            


            m_strFooter = GetFooter();




            builder.Append(m_strTitle);
            builder.Append(m_strInfo);
            builder.Append(m_strFooter);
            //-------------------------------------------
            return builder.ToString();
        }
    }
}
