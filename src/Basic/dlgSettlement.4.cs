using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZalneNex;
using ZalneNex.Entity;
using ZalneNex.WndBase;
using ZalneNex.Reporting;
using ZalneNex.Utility;
using ZalneNex.Dev;
using ZalneNex.Dev.Utility;
using ZalneNex.Db;

using obriTro.POS;
using obriTro.POS.Print;
using obriTro.PropertyLib;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.Temp;
using GridLib.cc;
using GridLib;

namespace obriTro.Basic
{
    /// <summary>
    /// 日期：2010-01-17
    /// </summary>
    public partial class dlgSettlement : dlgBaseAddEdit
    {
        protected override void DoSubAfterSaveBill(object sender, EventArgs e)
        {
            // Commit only after SaveSettlement reports success; on failure the transaction is
            // rolled back and nothing is printed.
            bool bResult = DataCRUD.SaveSettlement(mSettlementInfo);
            if (bResult)
            {
                Db.Commit();
                PublicFunc.PlayOKSound();

                // States 1 and 4 only reprint an existing settlement, so the off-duty time is left
                // unchanged and the drawer is not opened.
                if (mSettlementInfo.state == 1 || mSettlementInfo.state == 4)// 补打小票/补打结账结单
                {
                    PrinterHandler.DoPrintSettlement(mnID);
                    Close();
                }
                else
                {
                    PrinterHandler.DoPrintSettlement(mnID);

                    // Record the start of the settled period as the last off-duty time before the
                    // drawer and stock slip work is posted.
                    SysCfg.LastOffDutyTime = frm.Settlement.dateTimePeriodSettlement.StartTime;
                    // Drawer opening and the remaining-stock slip run through DoPostDelegate,
                    // after the settlement receipt has been sent to print.
                    LongOpearte.DoPostDelegate(PostFunc);
                }
            }
            else
                Db.Rollback();
        }

        private void PostFunc(object paramter)
        {
            Main.Instance.OpenCashDrawer();
            // The remaining-stock slip is printed only when CanUse reports true; the drawer opens
            // either way.
            if (Main.Instance.CanUse())
            {
                PrinterHandler.DoPrintProductRemaining();
            }            
        }

        protected override object GetPrintTicket()
        {
            return TicketBuilder.GetTicketSettlement(mnID);
        }

        public override object ExecSubProc(string szCmdLine, params object[] args)
        {
            switch (szCmdLine)
            {
                // args[0] must hold a value convertible to a long settlement ID, or
                // Convert.ToInt64 throws before any dialog shows.
                case "Gen_EndSheet":
                    EndSheetRTF(Convert.ToInt64(args[0]));
                    break;
            }
            // Recognised commands still fall through to the base handler after being handled here.
            return base.ExecSubProc(szCmdLine, args);
        }

        private void EndSheetRTF(long settlementID)
        {
            string filename = obriTro.Data.SysFuncEx.GetSettlementInfoRTFForSavePath(settlementID, isOld: true);
            string DefaultFilePath = filename;
            //create SaveFileDialog instance 
            SaveFileDialog sfdlog = new SaveFileDialog();

            //set file type 
            sfdlog.FileName = DefaultFilePath;
            sfdlog.Filter = "RTF files(*.rtf)|*.rtf|All files(*.*)|*.*";

            //call the SaveFileDialog show method 
            if (sfdlog.ShowDialog() == DialogResult.OK)
            {
                DlFile.WriteRTFFile(
                    obriTro.Data.DataMgr.Instance.GenSettlementRTF(settlementID),
                    sfdlog.FileName
                    );

                // Starting the saved file by name opens it in whatever program the shell
                // associates with .rtf.
                Process process = new Process();
                process.StartInfo.FileName = sfdlog.FileName;
                process.Start();
                // Close only releases this Process object; the opened viewer keeps running.
                process.Close();
            }
        }
        

    }
}
