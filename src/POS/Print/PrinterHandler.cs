/*
 * Builds receipt text and sends it to a receipt printer chosen from system configuration. Each
 * public static DoPrint method first resolves a CommType, either through CanPrint or, for tests,
 * straight from a given port string. It then creates a handler for that type and port, and a
 * private method builds the text and passes it to DoPrint. DoPrint sends the text to a parallel or
 * serial port control or to a driver printer, followed by trailing lines. POS tickets are handed
 * to a BackWorker, and only that path takes the shared static lock.
 */
using System;
using System.Windows.Forms;
using ZalneNex.Dev;
using ZalneNex.Dev.Utility;
using obriTro.Data;

namespace obriTro.POS.Print
{
    public partial class PrinterHandler
    {
        /// <summary>
        /// Starts as 无, which makes DoPrint do nothing.
        /// </summary>
        private CommType _ctType = CommType.无;
        private string _strLpt;
        /// <summary>
        /// Shared by every instance, but only PrintPOS locks on it, so POS tickets print one at a
        /// time.
        /// </summary>
        private static object PrintLockObj = new object();

        public enum CommType
        {
            无 = 0,
            串口 = 1,
            并口 = 2,
            驱动 = 3
        }

        public CommType UseCommType
        {
            get { return _ctType; }
        }

        public string UseComName
        {
            get { return _strLpt; }
        }

        /// <summary>
        /// When ctType is 无, the port is never stored, so UseComName returns null.
        /// </summary>
        public PrinterHandler(CommType ctType, string strLpt)
        {
            _ctType = ctType;
            if (_ctType == CommType.无)
            {
                return;
            }
            this._strLpt = strLpt;
        }

        // Returns a byte array to cut paper (ESC i)
        public byte[] GetCutePaper()
        {
            // Builds a new array on each call, so callers can't change a shared cut command.
            byte[] bytes = new byte[2];
            bytes[0] = 27;    // 0x1B = ESC
            bytes[1] = 105;   // 0x69 = i
            return bytes;
        }

        // Sends the text to the printer selected by the communication type
        private void DoPrint(string strText, PrintType ptType)
        {
            if (_ctType == CommType.无)
            {
                return;
            }
            if (_ctType == CommType.并口)
            {
                LPTControl lptControl = (LPTControl)LPTControl.Instance(this._strLpt);
                lptControl.Write(strText);
                lptControl.Write(GetAdditionalLines());
                lptControl.Write(this.GetCutePaper());
                lptControl.Close();
                return;
            }
            if (_ctType == CommType.串口)
            {
                SerialControl serialControl = (SerialControl)SerialControl.Instance(this._strLpt);
                serialControl.Write(strText);
                serialControl.Write(GetAdditionalLines());
                serialControl.Write(GetCutePaper());
                serialControl.Close();
                return;
            }
            if (_ctType == CommType.驱动)
            {
                DrivePrinter.Print(strText, ptType);
                // additional lines
                this.PrintAdditionalLines();
            }
        }

        // Writes blank lines based on sys config
        private void PrintAdditionalLines()
        {
            // A zero or negative setting means no trailing lines. This check applies only to the
            // driver path, because the port paths always write GetAdditionalLines.
            if (SysCfg.m_nPrintAdditionalLines <= 0)
            {
                return;
            }
            WritePrintByte.WinApiPrintByte(GetAdditionalLines());
        }

        // Determines the printer type to use
        public static CommType CanPrint()
        {
            CommType _CommType = CommType.无;
            if (!SysCfg.m_bUsePrinter)
            {
                if (SysCfg.m_bInformWhenNotPrint)
                {
                    PublicFunc.MsgInformation("打印机没有启动");
                }
                return _CommType;
            }

            // When using printer
            if (!Main.Instance.CanUse())
            {
                return _CommType;
            }

            string strPrint = SysCfg.m_strPrinterPort;
            return GetCommType(strPrint);
        }

        // Determines CommType from port string
        private static CommType GetCommType(object strPrint)
        {
            if (((string)strPrint).Contains(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(19606)))
            {
                return CommType.并口;
            }

            if (((string)strPrint).Contains(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(19616)))
            {
                return CommType.串口;
            }

            return CommType.驱动;
        }

        // Instance methods for specific print actions

        private void PrintPOS(string strFlowNo)
        {
            // The ticket is built while the lock is held, so text building and printing for one
            // flow number stay together.
            lock (PrintLockObj)
            {
                string strText = TicketBuilderPOS.GetTicketPOS(strFlowNo);
                this.DoPrint(strText, PrintType.ptPOS);
            }
        }

        /// <summary>
        /// Returns as soon as the BackWorker starts. The type and flow number go into the array in
        /// the order that work_eWorker reads them.
        /// </summary>
        public static void DoPrintPOS(string strFlowNo)
        {
            CommType commType = CanPrint();
            if (commType != CommType.无)
            {
                object[] arOdjt = new object[2];
                arOdjt[0] = commType;
                arOdjt[1] = strFlowNo;
                BackWorker backWorker = new BackWorker(arOdjt);
                backWorker.eWorker += new BackWorker.WorkerHandler(work_eWorker);
                backWorker.Start();
            }
        }

        /// <summary>
        /// Reads SysCfg.m_strPrinterPort again when it runs, instead of using the port CanPrint
        /// checked. If args[1] is not a string, flowNo is null.
        /// </summary>
        protected static bool work_eWorker(object sender, params object[] args)
        {
            CommType comType = (CommType)args[0];
            string flowNo = args[1] as string;
            PrinterHandler printerHandler = new PrinterHandler(comType, SysCfg.m_strPrinterPort);
            printerHandler.PrintPOS(flowNo);
            return true;
        }

        private void PrintSettlement(long nID)
        {
            string strText = TicketBuilder.GetTicketSettlement(nID);
            this.DoPrint(strText, PrintType.ptText);
        }

        public static void DoPrintSettlement(long nID)
        {
            // CanPrint also checks this flag, but returning here first also skips its not-started
            // notice for settlements.
            if (!SysCfg.m_bUsePrinter)
            {
                return;
            }
            CommType commType = CanPrint();
            if (commType == CommType.无)
            {
                return;
            }
            PrinterHandler printerHandler = new PrinterHandler(commType, SysCfg.m_strPrinterPort);
            printerHandler.PrintSettlement(nID);
        }

        private void PrintOutTicket(string strIDs)
        {
            string strText = new TicketBuilderOut(strIDs).BilderTickt();
            this.DoPrint(strText, PrintType.ptText);
        }

        public static void DoPrintOut(string strIDs)
        {
            CommType commType = CanPrint();
            if (commType == CommType.无)
            {
                return;
            }
            PrinterHandler printerHandler = new PrinterHandler(commType, SysCfg.m_strPrinterPort);
            printerHandler.PrintOutTicket(strIDs);
        }

        private void PrintRecharge(long nID)
        {
            string strText = new TicketBuilderRecharge(nID).BilderTickt();
            this.DoPrint(strText, PrintType.ptText);
        }

        public static void DoPrintRecharge(long nID)
        {
            CommType commType = CanPrint();
            if (commType == CommType.无)
            {
                return;
            }
            PrinterHandler printerHandler = new PrinterHandler(commType, SysCfg.m_strPrinterPort);
            printerHandler.PrintRecharge(nID);
        }

        private void PrintProductRemaining()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Writes one line per row, as the name, two spaces and the stock quantity. An empty
            // table still sends an empty string, so trailing lines and the cut are still output.
            foreach (System.Data.DataRow dr in DataMgr.Instance.ExecuteForTable("select 品名, 库存数量 from GoodsInfo").Rows)
            {
                sb.AppendLine(dr["品名"] + "  " + dr["库存数量"]);
            }
            this.DoPrint(sb.ToString(), PrintType.ptText);
        }

        /// <summary>
        /// 交班后打印商品余量
        /// </summary>
        public static void DoPrintProductRemaining()
        {
            CommType commType = CanPrint();
            if (commType == CommType.无)
            {
                return;
            }
            PrinterHandler printerHandler = new PrinterHandler(commType, SysCfg.m_strPrinterPort);
            printerHandler.PrintProductRemaining();
        }

        private void PrintTestText(string strText)
        {
            this.DoPrint(strText, PrintType.ptText);
        }

        /// <summary>
        /// Uses the given port instead of the configuration, and skips the enabled check in
        /// CanPrint, so a port can be tested before it is saved.
        /// </summary>
        public static void DoPrintTest(string strTextToTest, string strPrinterPort)
        {
            CommType commType = GetCommType(strPrinterPort);
            if (commType == CommType.无)
            {
                return;
            }
            PrinterHandler printerHandler = new PrinterHandler(commType, strPrinterPort);
            printerHandler.PrintTestText(strTextToTest);
        }
    }
}
