/*
 * Finishes saving a settlement: the save result decides whether the shared data transaction is
 * committed or rolled back, and only a committed save goes on to print the settlement, record the
 * shift end time, open the cash drawer and possibly print remaining products. A command entry
 * point also lets a settlement be exported as an RTF file the user places with a save dialog,
 * which is then opened.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZalneNex;
using ZalneNex.Utility;
using ZalneNex.Dev;
using PublicFunc = ZalneNex.Dev.PublicFunc;
using ZalneNex.Dev.Utility;
using ZalneNex.Db;

using obriTro.POS;
using obriTro.POS.Print;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.Temp;

namespace obriTro.Basic
{
    /// <summary>
    /// 日期：2010-01-17
    /// </summary>
    public partial class dlgSettlement : dlgBaseAddEdit
    {
        private bool DoSubAfterSaveBill(object sender, EventArgs e)
        {
            // The save result alone picks commit or rollback, and nothing is printed or recorded
            // when the save fails.
            bool bResult = DataCRUD.SaveSettlement(m_settlement);
            if (bResult)
            {
                DataMgr.Instance.Commit();
                PublicFunc.PlayOKSound();
                PrinterHandler.DoPrintSettlement(m_settlement.ID);

                // The end of the settled shift becomes the last off-duty time, where the next
                // shift starts.
                SysCfg.SetLastSettleTime((DateTime)dteEndTime.EditValue);
                // The null argument is not read by PostFunc.
                PostFunc(null);
            }
            else
                DataMgr.Instance.Rollback();
            return bResult;
        }

        private void PostFunc(object paramter)
        {
            Main.Instance.OpenCashDrawer();
            // The drawer opens whatever CanUse returns; only the remaining-products printout
            // depends on it.
            if (Main.Instance.CanUse())
            {
                PrinterHandler.DoPrintProductRemaining();
            }            
        }

        protected object GetPrintTicket()
        {
            return TicketBuilder.GetTicketSettlement(m_settlement.ID);
        }

        public object ExecSubProc(string szCmdLine, params object[] args)
        {
            // Only "Gen_EndSheet" does anything; other commands are ignored, and null is always
            // returned.
            switch (szCmdLine)
            {
                case "Gen_EndSheet":
                    // args[0] may be any value Convert.ToInt64 accepts, e.g. the string "42" gives
                    // 42 and a suggested name of "42.rtf".
                    EndSheetRTF(Convert.ToInt64(args[0]));
                    break;
            }
            return null;
        }

        private void EndSheetRTF(long settlementID)
        {
            string filename = string.Format("{0}.rtf", settlementID);
            string DefaultFilePath = filename;
            //create SaveFileDialog instance 
            SaveFileDialog sfdlog = new SaveFileDialog();

            //set file type 
            sfdlog.FileName = DefaultFilePath;
            sfdlog.Filter = "RTF files(*.rtf)|*.rtf|All files(*.*)|*.*";

            //call the SaveFileDialog show method 
            if (sfdlog.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(sfdlog.FileName,
                    obriTro.Data.DataMgr.Instance.GenSettlementRTF(settlementID));

                // Starts the saved file by its name; Close releases this Process object without
                // ending the program that opened it.
                Process process = new Process();
                process.StartInfo.FileName = sfdlog.FileName;
                process.Start();
                process.Close();
            }
        }
        

    }
}
