using System;
using System.IO;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Dev;

using obriTro.Data;
using obriTro.Frame;
using ZalneNex.PosDev.DzScales;

namespace obriTro.SysManage
{
    public partial class dlgConfig : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies every dialog control into SysCfg, persists it, then refreshes dependent controls
        /// and the main frame. The do/while(false) runs its body exactly once, so a break inside it
        /// would skip SysCfg.Save() but still reach the refresh calls.
        /// </summary>
        void UpdateSaveOk(object sender, EventArgs e)
        {
            do
            {
                SysCfg.m_bPrintDefaultFont = ceDefaultPrintFont.Checked;

                 // Rounds to two decimals, halves going up in magnitude: 9.125 is stored as 9.13,
                 // not the banker's 9.12.
                 SysCfg.m_dcBill_FontSize = Math.Round(ud_Pos_FontSize.Value, 2, MidpointRounding.AwayFromZero);
                 SysCfg.m_nBackupTimingInterval =(int)udBackupInterval.Value ;
                 SysCfg.m_strBackupPath = tbBackupPath.Text ;
                 SysCfg.m_strPrinterPort = tbPosPrinter.Text ;
        
                 SysCfg.m_nCleanBackupFileDays =(int)udCleanBackupFileDay.Value ;
                 SysCfg.m_bAlarmBackup = cebAlarmBackup.Checked ;
                 SysCfg.m_bUpdateInform = cebUpdateInform.Checked ;
        
                 SysCfg.m_strBill_Header = ceBill_Header.Text ;
                 SysCfg.m_strBill_Footer = ceBill_Footer.Text ;
        
                 SysCfg.m_strPrintFont_Title_Name = ce_PrintFont_T.Text ;
                 SysCfg.m_strPrintFont_Info_Name = ce_PrintFont_H.Text ;
                 SysCfg.m_strPrintFont_Footer_Name = ce_PrintFont_F.Text ;
                 SysCfg.m_dcPrintFont_Title_Size =(double)ud_PrintSize.Value ;
                 SysCfg.m_dcPrintFont_Info_Size =(double)ud_InfoSize.Value ;
                 SysCfg.m_dcPrintFont_Footer_Size =(double)ud_FooterSize.Value ;

                 SysCfg.m_bPrintFont_Title_Bold = ce_PrintFont_T_Bold.Checked ;
                 SysCfg.m_bPrintFont_Info_Bold = ce_PrintFont_H_Bold.Checked ;
                 SysCfg.m_bPrintFont_Footer_Bold = ce_PrintFont_F_Bold.Checked ;

                 // The language setting lives in its own config object, so it is saved and the
                 // resources reloaded here, independently of SysCfg.Save() below.
                 m_langCfg.m_bUseLang = ceUseLang.Checked ;
                 m_langCfg.Save();
                 LangRes.Instance.Reload();
        
                 SysCfg.m_bSettleOnlySeller =ceSelettleGoodsOnlySeller.Checked ;
                 // EditValue is unboxed directly, so a null or non-bool value throws
                 // InvalidCastException before anything after this line is assigned or saved.
                 SysCfg.m_bUseLibAlarm =(bool)cebUseLibWarn.EditValue ;
        
                 SysCfg.m_nExpirationDaysAlarm =(int)ceExpirationAlarmDays.Value ;
                 SysCfg.m_bUseScannerSound = cebUseScannerSound.Checked ;

                        
                 // The combo box order must match the DisplayType member order, because the index
                 // is cast straight to the enum. The same holds for every SelectedIndex cast
                 // below; an empty selection yields -1.
                 SysCfg.m_dtDisplayType = (DisplayType)cb_PosType.SelectedIndex;

                 // A null EditValue casts to a null string rather than throwing.
                 SysCfg.m_strDisplayPort = ( string )ceDisplayPort.EditValue ;

                 SysCfg.m_bUsePrinter = cebUsePrinter.Checked;

                 SysCfg.m_strBoxPort = ( string )ceBoxPort.SelectedItem;
                
                 SysCfg.m_bAlarmWhenGoodsNeg = cebAlarmWhenGoodsNeg.Checked;

                 SysCfg.m_GoodsDecimalCount = (DecimalCountType)ud_FractinosDigits_Goods.SelectedIndex;

                 // The radio buttons are tested from three decimals down; when none is checked the
                 // automatic mode is stored.
                 if (rb_GoodsCount3.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_3;
                 else if (rb_GoodsCount2.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_2;
                 else if (rb_GoodsCount1.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_1;
                 else if (rb_GoodsCount0.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_0;
                 else
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_Auto;

                 SysCfg.m_GoodsDecimalType = (DecimalHandleType)cb_GoodsCountDecDir.SelectedIndex;

				 SysCfg.m_bClearWhenGoodsIn = checkBox1.Checked;
				 SysCfg.m_bEditGoodsWhenGoodsIn = cebEditGoodsWhenGoodsIn.Checked;
				 SysCfg.m_PosDecimalCount = (DecimalCountType)cb_Pos_FractionDigits.SelectedIndex;
				 SysCfg.m_PosDecimalType = (DecimalHandleType)cb_Pos_FractionDigitsDir.SelectedIndex;

                 // Checked stores 0 and unchecked stores 1, reversed from the usual bool-to-int
                 // mapping; line 136 follows the same rule.
                 SysCfg.m_nCostSettleType = cbCaclCostType.Checked ? 0 : 1;

                 SysCfg.m_dbAlarmCount = (double)tbExpirationAlarmCout.Value;

                 SysCfg.m_bUseBackupTiming = ceUseBackupTiming.Checked;
                 

                 SysCfg.m_bAutoBackup = cebClearBackup.Checked;

                 SysCfg.m_bAutorun = this.cebAutoRun.Checked;

                 SysCfg.m_bInformWhenNotPrint = this.ceInformWhenNotPrint.Checked;

                 SysCfg.m_bImeInform = ceImeInform.Checked;

                 SysCfg.m_bManualPrint = ceManualPrint.Checked;
                 SysCfg.m_bAutoPay = ceAutoPay.Checked;

                 SysCfg.m_bUseScaleBar = ceUseScaleBar_Goods.Checked;

                 SysCfg.m_bShowSpecialGoods = checkBox2.Checked;

                 SysCfg.m_bEditWhenStocktaking = ceEditWhenStocktaking.Checked;
               
                 SysCfg.m_nScaleBarGoodsLen = (int)ceGoodsCountLen.Value;
                 SysCfg.m_nScaleBarPriceLen = (int)cePriceLen.Value;
                 SysCfg.m_nScaleBarWeightLen =(int)ceWeightLen.Value;

                 SysCfg.m_bUseScaleBar_Price = (bool)ceUseScaleBar_Price.EditValue;
                 SysCfg.m_bUseScaleBar_Weight = (bool)ceUseScaleBar_Weight.EditValue;

                SysCfg.m_nScaleBarGoodsPos = (int)ceGoodsPos.Value;
                SysCfg.m_nScaleBarPricePos = (int)cePricePos.Value;
                SysCfg.m_nScaleBarWeightPos = (int)ceWeightPos.Value;


                SysCfg.m_nPrintStyle = cePrintStyle.SelectedIndex;

                SysCfg.m_bShowPosOK = ceShowPosOK.Checked;

                SysCfg.m_nPrintLenCharCount = (int)udUnitCount.Value; 

                SysCfg.m_bUseBox = (bool)cebUsePrinterBox.EditValue;

                SysCfg.m_nProfitRateType = ceProfitRate.Checked ? 0 : 1;

                SysCfg.m_bUseExpirationAlarm = cebUseExpirationAlarm.Checked;

                SysCfg.m_bPrintAssistantName = cePrintAssistantName.Checked;

                SysCfg.m_bPrintSalerName = cePrintSalerName.Checked;

                SysCfg.m_bAutoCleanBackupFile = cbAutoCleanBackupFile.Checked;

                SysCfg.m_nPrintAdditionalLinesCmd = (int)ce_dlBax.SelectedIndex;
                SysCfg.m_nPrintAdditionalLines =(int)ud_dlBaxLines.Value;

                SysCfg.m_bUseUnionPay = cbPayType_Union.Checked;

                SysCfg.m_bShowHelpNextTime = cbShowHelpNextTime.Checked;

                SysCfg.m_bClosePage = ceClosePage.Checked;
                SysCfg.m_bUseHourTip = cebUseHourTip.Checked;

                SysCfg.m_bPosQueryImediately = ceQueryImediately.Checked;
                SysCfg.m_bPosQueryGoods = ceQueryGoods.Checked;

                SysCfg.m_bUseDisplay = cebUseDisplay.Checked;

                // The timer is started or stopped before SysCfg.Save(), so it follows the new
                // value even for this session.
                if (SysCfg.m_bUseBackupTiming)
                    BackupTimer.Instance.Start();
                else
                    BackupTimer.Instance.Stop();

                SysCfg.Save();
            }
            while (false);

            // Run after the values are stored so that enabled states reflect the settings just
            // saved.
            UpdateDynamicEnabled();

            FrameMain.Instance.ApplyConfig();
        }

        void OnUseExpirationAlarm_CheckedChanged(object sender, EventArgs e)
        {
            ceExpirationAlarmDays.Enabled = cebUseExpirationAlarm.Checked;
        }

        void OnUseLibWarn_CheckedChanged(object sender, EventArgs e)
        {
            tbExpirationAlarmCout.Enabled = cebUseLibWarn.Checked;
            btnSetAllAlarmCount.Enabled = cebUseLibWarn.Checked;
        }

        void OnSetAllAlarmCount_Click(object sender, EventArgs e)
        {
            // Rounded to three decimals, e.g. 2.34567 becomes 2.346, and that rounded value is
            // both shown and written.
            double dbCount = (double)Math.Round(tbExpirationAlarmCout.Value, 3);

            // The change applies to every goods record, so it proceeds only after the user
            // confirms.
            if (!DlgMsg.Ask("" + dbCount.ToString("") + ""))
                return;

            // A false result leaves the alarm quantities as they were reported by GoodsDb, and the
            // success message is skipped.
            if (!GoodsDb.SetAllAlarmCount(dbCount))
            {
                DlgMsg.Show("");
                return;
            }

            DlgMsg.Show("" + dbCount.ToString(""));
        }

        void OnClearBackup_CheckedChanged(object sender, EventArgs e)
        {
            tbBackupPath.Enabled = cebClearBackup.Checked;
            btnBackupPath.Enabled = cebClearBackup.Checked;
        }

        void onItemClick_Path(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            // Starts browsing at the currently saved path rather than the one typed into the text
            // box.
            dlg.SelectedPath = SysCfg.m_strBackupPath;            
            
            if (dlg.ShowDialog() != DialogResult.OK) return;

            // A "Backup" subfolder with a trailing separator is appended, e.g. choosing D:\Data
            // gives D:\Data\Backup\. The path is only placed in the text box and is saved when the
            // settings are saved.
            tbBackupPath.Text = Path.Combine((string)dlg.SelectedPath, "Backup\\");
        }
    }
}
