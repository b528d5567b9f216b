/*
 * Copies the configuration dialog's control values into the static SysCfg settings, saves them,
 * then refreshes the dialog's enabled states and has the main window reapply the configuration.
 * The CheckedChanged handlers enable a dependent editor only while its checkbox is ticked. One
 * button writes the stock alarm count to goods records after the user confirms, and another picks
 * a backup folder into the path box. The save handler reads SelectedIndex and EditValue with
 * direct casts, so those controls must already hold values of the expected types.
 */
using System;
using System.IO;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Dev;

using obriTro.Data;

namespace obriTro.SysManage
{
    public partial class dlgConfig : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Writes every setting before SysCfg.Save, then UpdateDynamicEnabled and
        /// Main.Instance.ApplyConfig. The do/while(false) contains no break, so its body runs
        /// exactly once.
        /// </summary>
        void UpdateSaveOk(object sender, EventArgs e)
        {
            do
            {
                SysCfg.m_bPrintDefaultFont = c_bPrintDefaultFont.Checked;

                 // AwayFromZero rounding sends a midpoint up in size, so 10.125 becomes 10.13
                 // where the default banker's rounding would give 10.12.
                 SysCfg.m_dcBill_FontSize = Math.Round(e_BillFontSize.Value, 2, MidpointRounding.AwayFromZero);
                 // Casting a decimal to int truncates toward zero, so 2.9 becomes 2; the same
                 // holds for the other (int) casts of editor values below.
                 SysCfg.m_nBackupTimingInterval =(int)e_BackupTimingInterval.Value ;
                 SysCfg.m_strBackupPath = e_BackupPath.Text ;
                 SysCfg.m_strPrinterPort = c_PrinterPort.Text ;
        
                 SysCfg.m_nCleanBackupFileDays =(int)e_CleanBackupFileDays.Value ;
                 SysCfg.m_bAlarmBackup = c_bAlarmBackup.Checked ;
                 SysCfg.m_bUpdateInform = c_bUpdateInform.Checked ;
        
                 SysCfg.m_strBill_Header = e_Bill_Header.Text ;
                 SysCfg.m_strBill_Footer = e_Bill_Footer.Text ;
        
                 SysCfg.m_strPrintFont_Title_Name = f_Title_Name.Text ;
                 SysCfg.m_strPrintFont_Info_Name = f_info_Name.Text ;
                 SysCfg.m_strPrintFont_Footer_Name = f_Footer_Name.Text ;
                 SysCfg.m_dcPrintFont_Title_Size =f_Title_Size.Value ;
                 SysCfg.m_dcPrintFont_Info_Size =f_info_Size.Value ;
                 SysCfg.m_dcPrintFont_Footer_Size =f_Footer_Size.Value ;

                 SysCfg.m_bPrintFont_Title_Bold = f_Title_Bold.Checked ;
                 SysCfg.m_bPrintFont_Info_Bold = f_info_Bold.Checked ;
                 SysCfg.m_bPrintFont_Footer_Bold = f_Footer_Bold.Checked ;

                 // SaveConfig runs before SysCfg.m_cfgLang.LoadConfig, so the global language
                 // object reloads the value just saved rather than the old one.
                 m_cfgLang.m_bUseLang = c_bUse.Checked ;
                 m_cfgLang.SaveConfig();
                 SysCfg.m_cfgLang.LoadConfig();
        
                 SysCfg.m_bSettleOnlySeller =c_bSettleOnlySeller.Checked ;
                 // The unboxing cast needs EditValue to hold a bool; null or another type throws
                 // InvalidCastException.
                 SysCfg.m_bUseLibAlarm =(bool)c_bUseLibAlarm.EditValue ;
        
                 SysCfg.m_nExpirationDaysAlarm =(int)e_ExpirationAlarm.Value ;
                 SysCfg.m_bUseScannerSound = c_bUseScannerSound.Checked ;

                        
                 // The enum takes the raw list position, so the list's item order must match
                 // DisplayType's value order. The same rule applies to each SelectedIndex cast
                 // below.
                 SysCfg.m_dtDisplayType = (DisplayType)displayStyle.SelectedIndex;

                 // A direct string cast, so a null EditValue is stored as null.
                 SysCfg.m_strDisplayPort = ( string )c_DisplayPort.EditValue ;

                 SysCfg.m_bUsePrinter = c_bUsePrinter.Checked;

                 // SelectedItem is null when no item is chosen, and that null is stored as the
                 // port.
                 SysCfg.m_strBoxPort = ( string )c_BoxPort.SelectedItem;
                
                 SysCfg.m_bAlarmWhenGoodsNeg = c_bAlarmWhenGoodsNeg.Checked;

                 SysCfg.m_GoodsDecimalCount = (DecimalCountType)GoodsDecimalCount.SelectedIndex;

                 // Checked from 3 places down to 0, so the first ticked option wins; if none is
                 // ticked, the automatic mode is stored.
                 if (c_gcdType_3.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_3;
                 else if (c_gcdType_2.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_2;
                 else if (c_gcdType_1.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_1;
                 else if (c_gcdType_0.Checked)
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_0;
                 else
                     SysCfg.m_gcdType = GoodsCountDemacials.gcd_Auto;

                 SysCfg.m_GoodsDecimalType = (DecimalHandleType)GoodsDecimalType.SelectedIndex;

				 SysCfg.m_bClearWhenGoodsIn = c_bClearWhenGoodsIn.Checked;
				 SysCfg.m_bEditGoodsWhenGoodsIn = c_bEditGoodsWhenGoodsIn.Checked;
				 SysCfg.m_PosDecimalCount = (DecimalCountType)PosDecimalCount.SelectedIndex;
				 SysCfg.m_PosDecimalType = (DecimalHandleType)PosDecimalType.SelectedIndex;

                 // A ticked c_Precision stores 0 and an unticked one stores 1.
                 SysCfg.m_nCostSettleType = c_Precision.Checked ? 0 : 1;

                 SysCfg.m_dbAlarmCount = (double)e_AlarmCount.Value;

                 SysCfg.m_bUseBackupTiming = c_bUseBackupTiming.Checked;
                 

                 SysCfg.m_bAutoBackup = c_bAutoBackup.Checked;

                 SysCfg.m_bAutorun = this.c_bAutorun.Checked;

                 SysCfg.m_bInformWhenNotPrint = this.c_bInformWhenNotPrint.Checked;

                 SysCfg.m_bImeInform = c_bImeInform.Checked;

                 SysCfg.m_bManualPrint = c_bManualPrint.Checked;
                 SysCfg.m_bAutoPay = c_bAutoPay.Checked;

                 SysCfg.m_bUseScaleBar = c_bUseScaleBar.Checked;

                 SysCfg.m_bShowSpecialGoods = c_bShowSpecialGoods.Checked;

                 SysCfg.m_bEditWhenStocktaking = c_bEditWhenStocktaking.Checked;
               
                 SysCfg.m_nScaleBarGoodsLen = (int)e_ScaleBarGoodsLen.Value;
                 SysCfg.m_nScaleBarPriceLen = (int)e_ScaleBarPriceLen.Value;
                 SysCfg.m_nScaleBarWeightLen =(int)e_ScaleBarWeightLen.Value;

                 SysCfg.m_bUseScaleBar_Price = (bool)c_bUseScaleBar_Price.EditValue;
                 SysCfg.m_bUseScaleBar_Weight = (bool)c_bUseScaleBar_Weight.EditValue;

                SysCfg.m_nScaleBarGoodsPos = (int)e_ScaleBarGoodsPos.Value;
                SysCfg.m_nScaleBarPricePos = (int)e_ScaleBarPricePos.Value;
                SysCfg.m_nScaleBarWeightPos = (int)e_ScaleBarWeightPos.Value;


                SysCfg.m_nPrintStyle = printStyle.SelectedIndex;

                SysCfg.m_bShowPosOK = c_bShowPosOK.Checked;

                SysCfg.m_nPrintLenCharCount = (int)e_printLen.Value; 

                SysCfg.m_bUseBox = (bool)c_bUseBox.EditValue;

                // A ticked box stores 0 and an unticked one stores 1, the same encoding as
                // m_nCostSettleType.
                SysCfg.m_nProfitRateType = c_nClearProfitWhenGoodsIn.Checked ? 0 : 1;

                SysCfg.m_bUseExpirationAlarm = c_bUseExpirationAlarm.Checked;

                SysCfg.m_bPrintAssistantName = c_bPrintAssistantName.Checked;

                SysCfg.m_bPrintSalerName = c_bPrintSalerName.Checked;

                SysCfg.m_bAutoCleanBackupFile = c_bAutoCleanBackupFile.Checked;

                SysCfg.m_nPrintAdditionalLinesCmd = cb_PrintAdditionalLinesCmd.SelectedIndex;
                SysCfg.m_nPrintAdditionalLines =(int)cb_PrintAdditionalLines.Value;

                SysCfg.m_bUseUnionPay = c_bUseUnionPay.Checked;

                SysCfg.m_bShowHelpNextTime = c_bShowHelpNextTime.Checked;

                SysCfg.m_bClosePage = c_bClosePage.Checked;
                SysCfg.m_bUseHourTip = c_bUseHourTip.Checked;

                SysCfg.m_bPosQueryImediately = c_bPosQueryImediately.Checked;
                SysCfg.m_bPosQueryGoods = c_bPosQueryGoods.Checked;

                SysCfg.m_bUseDisplay = c_bUseDisplay.Checked;

                // Runs after m_bUseBackupTiming is assigned, so the timer follows the new choice
                // before anything is saved.
                if (SysCfg.m_bUseBackupTiming)
                    AutoBackup.Instance.Start();
                else
                    AutoBackup.Instance.Stop();

                SysCfg.Save();
            }
            while (false);

            // Runs after saving, so the enabled states reflect the values just stored.
            UpdateDynamicEnabled();

            Main.Instance.ApplyConfig();
        }

        void OnUseExpirationAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // The expiration-days editor is editable only while the expiration alarm is on.
            e_ExpirationAlarm.Enabled = c_bUseExpirationAlarm.Checked;
        }

        void OnUseLibWarn_CheckedChanged(object sender, EventArgs e)
        {
            // Turning off the stock alarm locks both the count editor and the button that applies
            // it to goods.
            e_AlarmCount.Enabled = c_bUseLibAlarm.Checked;
            btnSetAllAlarmCount.Enabled = c_bUseLibAlarm.Checked;
        }

        void OnSetAllAlarmCount_Click(object sender, EventArgs e)
        {
            // Math.Round on a decimal defaults to banker's rounding, so 1.0005 becomes 1.000 and
            // 1.0015 becomes 1.002.
            double dbCount = (double)Math.Round(e_AlarmCount.Value, 3);

            // If the user declines, nothing is written.
            if (!ZalneNex.Dev.PublicFunc.MsgQuestion("" + dbCount.ToString("") + ""))
                return;

            // A false return shows an error and skips the success message.
            if (!DataCRUD.SaveGoodsLibAlarm(dbCount))
            {
                ZalneNex.Dev.PublicFunc.MsgError("");
                return;
            }

            ZalneNex.Dev.PublicFunc.MsgSuccess("" + dbCount.ToString(""));
        }

        void OnClearBackup_CheckedChanged(object sender, EventArgs e)
        {
            // The backup path box and its browse button are usable only while automatic backup is
            // ticked.
            e_BackupPath.Enabled = c_bAutoBackup.Checked;
            btnBackupPath.Enabled = c_bAutoBackup.Checked;
        }

        void onItemClick_Path(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            // Starts from the saved path, not from any unsaved text in the path box.
            dlg.SelectedPath = SysCfg.m_strBackupPath;            
            
            // Cancelling leaves the path box unchanged.
            if (dlg.ShowDialog() != DialogResult.OK) return;

            // Adds a Backup subfolder with a trailing separator, so C:\Data becomes
            // C:\Data\Backup\.
            e_BackupPath.Text = Path.Combine(dlg.SelectedPath, "Backup\\");
        }
    }
}
