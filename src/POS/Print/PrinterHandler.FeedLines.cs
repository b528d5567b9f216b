using System.Text;
using obriTro.Data;

namespace obriTro.POS.Print
{
    public partial class PrinterHandler
    {
        /// <summary>
        /// The blank feed lines sent after a ticket (SysCfg.m_nPrintAdditionalLines).
        /// </summary>
        private byte[] GetAdditionalLines()
        {
            return Encoding.Default.GetBytes(new string('\n', System.Math.Max(0, SysCfg.m_nPrintAdditionalLines)));
        }
    }
}
