/*
 * Prints text through a Windows Forms PrintDocument, either straight to the printer or through a
 * preview dialog. Both paths draw the page in one PrintPage handler, and that handler chooses a
 * layout from the print type. Text and data types draw the stored string at the page origin. The
 * POS type either draws that same string in the default font, or builds a header, body and footer
 * from shared configuration and ticket data, stacking the blocks top to bottom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Reflection;
using ZalneNex;
using obriTro.Data;

namespace obriTro.POS.Print
{
    /// <summary>
    /// Each instance is bound to one text and one print type, both fixed in the constructor. The
    /// PrintPage handler is attached there too, so both Print paths render the same content.
    /// </summary>
    public class DrivePrinter
    {
        /// <summary>
        /// 打印预览定义
        /// </summary>
        private PrintPreviewDialog m_pdPrintPreview = new PrintPreviewDialog();

        /// <summary>
        /// 打印类
        /// </summary>
        private PrintDocument m_pdPrintDoc = new PrintDocument();

        /// <summary>
        /// 画刷
        /// </summary>
        private Brush m_brushBlue = Brushes.Blue;

        /// <summary>
        /// 填充字体
        /// </summary>
        private Font m_fontToPrint = new Font("Consolas", (float)SysCfg.m_dcBill_FontSize);

        /// <summary>
        /// 填充区域
        /// </summary>
        //默认填充区域    宽度为打印纸张宽度  高度为20
        private RectangleF m_rcAll = new RectangleF(0, 0, 280, 20);

        /// <summary>
        /// 打印字体格式
        /// </summary>
        private StringFormat m_sfPrint = new StringFormat();

        /// <summary>
        /// Set once by Init. The text and data branches draw it, and so does the POS branch when
        /// the default-font flag is set.
        /// </summary>
        private string m_strTextToPrint;

        /// <summary>
        /// Chooses which branch of the PrintPage handler runs.
        /// </summary>
        private PrintType m_PrintType = PrintType.ptPOS;

        /// <summary>
        /// 获取或设置打印的字体大小
        /// </summary>
        public float FontSize
        {
            get
            {
                return m_fontToPrint.Size;
            }

            set
            {
                // The setter always rebuilds the font as Consolas with the given size and regular
                // style.
                m_fontToPrint = new Font("Consolas", value);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strTextToPrint">要打印的内容</param>
        /// <param name="ptType">打印机类型</param>
        public DrivePrinter(string strTextToPrint, PrintType ptType)
        {
            // Init wires the PrintPage handler; Print depends on it, because without the handler
            // every page comes out blank.
            Init(strTextToPrint, ptType);
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="strTextToPrint">打印内容</param>
        /// <param name="ptType">打印机类型</param>
        protected void Init(string strTextToPrint, PrintType ptType)
        {
            //初化始打印预览对话框
            m_pdPrintPreview.PrintPreviewControl.Zoom = 1;

            //打印文档事件
            m_pdPrintDoc.PrintPage += new PrintPageEventHandler(this.m_evPrintDocuemnt);

            //设置打印对象
            m_strTextToPrint = strTextToPrint;

            //打印类型
            m_PrintType = ptType;

            //指定打印文档
            m_pdPrintPreview.Document = m_pdPrintDoc;
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="bPreview">是否预览</param>
        public void Print(bool bPreview)
        {
            // Both paths raise PrintPage. The preview renders its pages through the same handler
            // that a real print uses.
            if (bPreview == true)
            {
                //对话框窗口显示方式
                m_pdPrintPreview.ShowDialog();
            }
            else
            {
                //打印
                m_pdPrintDoc.Print();
            }
        }

        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_evPrintDocuemnt(object sender, PrintPageEventArgs e)
        {
            Font fonToTitle = null;
            Font fontInfo = null;
            Font fontFooter = null;
            string strInfo = "";

            // In development mode the handler returns before drawing, so the preview or printout
            // is an empty page.
            if (PosDal.IsDevModel == true)
            {
                // 开发模式时不打印
                return;
            }

            PublicFunc.ShowConsole(MethodBase.GetCurrentMethod(), new string[] { m_strTextToPrint });

            // The text and data cases draw and then return. Any unlisted type draws nothing. Only
            // the POS case breaks out of the switch and reaches the ticket layout below.
            switch (m_PrintType)
            {
                case PrintType.ptPOS: //pos小票

                    break;

                case PrintType.ptText: //普通文字打印
                    if (SysCfg.m_bPrintDefaultFont == true)
                    {
                        e.Graphics.DrawString(m_strTextToPrint, m_fontToPrint, m_brushBlue, 0, 0);
                    }
                    else
                    {
                        Font fontText = new Font(SysCfg.m_strPrintFont_Info_Name,
                                               (float)SysCfg.m_dcPrintFont_Info_Size,
                                               (SysCfg.m_bPrintFont_Info_Bold ? FontStyle.Bold : FontStyle.Regular));
                        e.Graphics.DrawString(m_strTextToPrint, fontText, m_brushBlue, 0, 0);
                    }
                    return;

                case PrintType.ptData: //打印数据
                    e.Graphics.DrawString(m_strTextToPrint, m_fontToPrint, m_brushBlue, 0, 0);
                    return;

                default:
                    return;
            }

            // With the default-font flag, a POS ticket is drawn as one block in Consolas at the
            // origin, and the header and footer are skipped.
            if (SysCfg.m_bPrintDefaultFont == true)
            {
                e.Graphics.DrawString(this.m_strTextToPrint, this.m_fontToPrint, m_brushBlue, 0, 0);
                return;
            }

            //款台号及内容
            strInfo = TicketBase.m_strInfo;

            //头部
            string strHeader = "";
            string strFooter = "";
            // Header and footer come from separate configuration strings, chosen by FreeVersion.
            // Either pair may be empty, and an empty block adds little or no height.
            if (SysCfg.FreeVersion == true)
            {
                strHeader = SysCfg.m_strBill_HeaderFree;
                strFooter = SysCfg.m_strBill_FooterFree;
            }
            else
            {
                strHeader = SysCfg.m_strBill_Header;
                strFooter = SysCfg.m_strBill_Footer;
            }

            //去除最后的一排对角线
            if (strInfo.EndsWith(PublicForm.cBillData_Code))
            {
                // Keeps all but the last two characters. For example, a 120-character info string
                // becomes 118 characters.
                strInfo = strInfo.Remove(strInfo.Length - 2);
            }

            fonToTitle = new Font(SysCfg.m_strPrintFont_Title_Name,
                                    (float)SysCfg.m_dcPrintFont_Title_Size,
                                    (SysCfg.m_bPrintFont_Title_Bold ? FontStyle.Bold : FontStyle.Regular));

            fontFooter = new Font(SysCfg.m_strPrintFont_Footer_Name,
                                    (float)SysCfg.m_dcPrintFont_Footer_Size,
                                    (SysCfg.m_bPrintFont_Footer_Bold ? FontStyle.Bold : FontStyle.Regular));

            fontInfo = new Font(SysCfg.m_strPrintFont_Info_Name,
                                   (float)SysCfg.m_dcPrintFont_Info_Size,
                                   (SysCfg.m_bPrintFont_Info_Bold ? FontStyle.Bold : FontStyle.Regular));

            //打印输出结果
            SizeF sizeInfo = e.Graphics.MeasureString(strInfo, fontInfo);
            // The measured width of the body text becomes the layout width for all three blocks.
            // Header and footer wrap to the same column as the body.
            float fWidth = sizeInfo.Width;
            // Running vertical offset. Each PrintOne call returns the height of its block, and
            // that height is added here so the next block starts below it.
            float fTop = 0;

            //头部
            fTop += PrintOne(e, strHeader, fonToTitle, fTop, fWidth, true);

            //内容
            fTop += PrintOne(e, strInfo, fontInfo, fTop, fWidth, true);

            //尾部
            fTop += PrintOne(e, strFooter, fontFooter, fTop, fWidth, true);
        }

        /// <summary>
        /// 打印一行
        /// </summary>
        /// <param name="e">图形对象</param>
        /// <param name="strText">打印内容</param>
        /// <param name="font">字体</param>
        /// <param name="fTop">顶部坐标</param> 
        /// <param name="fWidth">宽度</param> 
        /// <param name="bMeasureWidth">是否度量宽度</param>
        /// <returns></returns>
        public float PrintOne(PrintPageEventArgs e, string strText, Font font, float fTop, float fWidth, bool bMeasureWidth)
        {
            // The wrap width is rounded up to a whole number. For example, a width of 180.3 is
            // measured at 181, so the measured height matches the wrapped lines.
            SizeF size = e.Graphics.MeasureString(strText, font, (int)Math.Ceiling(fWidth));
            RectangleF rcText = new RectangleF(0, fTop, fWidth, size.Height);
            e.Graphics.DrawString(strText, font, m_brushBlue, rcText);

            // Returns the drawn height so callers can stack blocks. For example, a 40-unit header
            // places the body at y = 40. A 300-unit body then places the footer at y = 340.
            return size.Height;
        }

        /// <summary>
        /// 静态打印
        /// </summary>
        /// <param name="strText">打印内容</param>
        /// <param name="ptType">打印类型</param>
        public static void Print(string strText, PrintType ptType)
        {
            // Creates a one-off printer and sends the text directly to the printer, with no
            // preview.
            DrivePrinter dpNewPrinter = new DrivePrinter(strText, ptType);
            dpNewPrinter.Print(false);
        }

        public static void PrintTest() {
            // Shows a sample ticket in the preview dialog. The sample string itself appears only
            // when the default-font flag is set. Otherwise the POS layout reads its body from
            // TicketBase.m_strInfo.
            string strContent = TicketBuilderPOS.GetTicketPOSTest();

            DrivePrinter dpNewPrinter = new DrivePrinter(strContent, PrintType.ptPOS);
            dpNewPrinter.Print(true);
        }

    }
}
