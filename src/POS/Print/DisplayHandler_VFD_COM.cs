/*
 * Builds byte frames for a two-line display and passes them to WriteData with the finished byte
 * array. The command held in m_currCmd picks the layout. Clear sends the clear byte, a blank
 * centred line and the line-2 start bytes. The price, total, payment and change commands
 * right-align two Double arguments, one per line. Any other command returns false without writing.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace obriTro.POS.Print
{
    public class DisplayHandler_VFD_COM : DisplayHandler
    {
        /// <summary>
        /// Characters per line. The constructor sets it to 20, and it drives both the padding and
        /// the clear-buffer size.
        /// </summary>
        protected Int32 m_nTotalColumn = 0;
        byte[] cmdClear = { 0x0C };
        byte[] cmdLine2Start = new byte[] { 0x0A, 0x0D };

        /// <summary>
        /// Two-line VFD display, 20 characters a line.
        /// </summary>
        public DisplayHandler_VFD_COM(CommType ctType, string strCom)
            : base(ctType, strCom)
        {
            m_nTotalColumn = 20;
        }

        protected override bool WriteData(params Object[] args)
        {
            byte[] bsData = null;//最终结果
            String p1 = "";
            String p2 = "";
            byte[] datap1 = null;
            byte[] datap2 = null;
            Int32 ni = 0;

            switch (m_currCmd)
            {
                case DisplayCommand.清屏:
                    // Allocates 40 bytes but fills only 13 of them (1 clear + 10 spaces + 2 line-2
                    // bytes). The rest stay zero and are sent as well.
                    bsData = new byte[m_nTotalColumn * 2];
                    p1 = "";
                    // With an empty string this gives (20 - 0) / 2 + 0 = 10 spaces.
                    p1 = p1.PadLeft((m_nTotalColumn - p1.Length) / 2 + p1.Length);//居中
                    Array.Copy(cmdClear, bsData, cmdClear.Length);
                    ni += cmdClear.Length;
                    Encoding.ASCII.GetBytes(p1).CopyTo(bsData, ni);
                    ni += p1.Length;
                    Array.Copy(cmdLine2Start, 0, bsData, ni, cmdLine2Start.Length);
                    break;
                case DisplayCommand.单价:
                case DisplayCommand.总计:
                case DisplayCommand.收款:
                case DisplayCommand.找零:
                    // args[0] and args[1] must be boxed Doubles, or the unboxing cast throws.
                    Double ncost = (Double)args[0];
                    String sInserted = ncost.ToString("");
                    Double ntotal = (Double)args[1];
                    String sTotal = ntotal.ToString("");
                    p1 = "";
                    p2 = "";
                    if (m_currCmd == DisplayCommand.收款 || m_currCmd == DisplayCommand.找零)
                    {
                        p1 = "";
                        p2 = "";
                    }
                    // Right-aligns to 20 columns, e.g. "12.5" becomes 16 spaces + "12.5". Longer
                    // text is not truncated.
                    p1 = (p1 + sInserted.PadLeft(m_nTotalColumn - p1.Length));
                    p2 = (p2 + sTotal.PadLeft(m_nTotalColumn - p2.Length));

                    datap1 = Encoding.ASCII.GetBytes(p1);
                    datap2 = Encoding.ASCII.GetBytes(p2);
                    // For values that fit the line this is 1 + 20 + 2 + 20 = 45 bytes.
                    bsData = new byte[cmdClear.Length + datap1.Length + cmdLine2Start.Length + datap2.Length];

                    ni = 0;
                    Array.Copy(cmdClear, bsData, cmdClear.Length);
                    ni += cmdClear.Length;
                    Array.Copy(datap1, 0, bsData, ni, datap1.Length);
                    ni += datap1.Length;//添加指针后移
                    Array.Copy(cmdLine2Start, 0, bsData, ni, cmdLine2Start.Length);
                    ni += cmdLine2Start.Length;
                    Array.Copy(datap2, 0, bsData, ni, datap2.Length);
                    break;
                default:
                    return false;
            }

            // Echoes the frame to the console before sending it.
            Console.WriteLine(Encoding.ASCII.GetString(bsData));
            return WriteData(bsData);
        }

        protected override bool ChangeCommandType(DisplayCommand dcType)
        {
            return base.ChangeCommandType(dcType);
        }
    }
}
