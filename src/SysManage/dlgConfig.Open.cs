/*
 * Fills the configuration dialog from the static settings in SysCfg. Show creates a fresh dialog
 * and runs it modally, and the form's Load handler then copies each setting into its matching
 * control, one group at a time: cost, stock alarms, bill text, printing, print fonts, language,
 * devices, scale barcodes, front desk, decimals and backup. Option lists are filled before any
 * stored index is selected, because the index must point to an existing item. The language
 * settings are reloaded from their own store, and the form keeps a copy of them in m_cfgLang. Help
 * is wired last, and only then is m_bLoaded set.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using obriTro.Data;
using ZalneNex.Data;
using ZalneNex.Dev;
using ZalneNex.Utility;
using obriTro.POS.Print;

namespace obriTro.SysManage
{
    public partial class dlgConfig : DevExpress.XtraEditors.XtraForm
    {
        //显示
        public static void Show()
        {
            // Each call builds a new instance. ShowDialog blocks until the dialog closes, and the
            // Load handler runs inside it, so the controls are filled before the user sees them.
            dlgConfig dlg = new dlgConfig();
            dlg.ShowDialog();
        }

        //构造函数
        public dlgConfig()
        {
            // This creates every control that dlgConfig_Load writes to, so it must run before Load
            // fires.
            InitializeComponent();
        }

        //加载配置
        private void dlgConfig_Load(object sender, EventArgs e)
        {
            // A value of 0 checks c_Precision and 1 checks c_Average. Any other value leaves both
            // unchecked.
            c_Precision.Checked = obriTro.Data.SysCfg.m_nCostSettleType == 0;
            c_Average.Checked = obriTro.Data.SysCfg.m_nCostSettleType == 1;
            c_bUseLibAlarm.Checked = obriTro.Data.SysCfg.m_bUseLibAlarm;
            // The spin editor's Value is decimal, so the stored count is converted first.
            e_AlarmCount.Value = Convert.ToDecimal(obriTro.Data.SysCfg.m_dbAlarmCount);
            c_bShowHelpNextTime.Checked = obriTro.Data.SysCfg.m_bShowHelpNextTime;
            c_bEditWhenStocktaking.Checked = obriTro.Data.SysCfg.m_bEditWhenStocktaking;
            c_bAutorun.Checked = obriTro.Data.SysCfg.m_bAutorun;
            c_bAutoBackup.Checked = obriTro.Data.SysCfg.m_bAutoBackup;
            c_bAlarmBackup.Checked = obriTro.Data.SysCfg.m_bAlarmBackup;
            e_BackupPath.Text = obriTro.Data.SysCfg.m_strBackupPath;
            c_bUpdateInform.Checked = obriTro.Data.SysCfg.m_bUpdateInform;
            c_bImeInform.Checked = obriTro.Data.SysCfg.m_bImeInform;
            c_bShowSpecialGoods.Checked = obriTro.Data.SysCfg.m_bShowSpecialGoods;
            // Unlike the cost pair, this pair always has exactly one box checked: 0 selects
            // clearing, and any other value, for example 2, selects keeping.
            c_nClearProfitWhenGoodsIn.Checked = obriTro.Data.SysCfg.m_nProfitRateType == 0;
            c_nKeepProfitWhenGoodsIn.Checked = !(obriTro.Data.SysCfg.m_nProfitRateType == 0);
            // Exactly one of the five boxes is checked only when m_gcdType equals one of the
            // listed values.
            c_gcdType_3.Checked = obriTro.Data.SysCfg.m_gcdType == GoodsCountDemacials.gcd_3;
            c_gcdType_2.Checked = obriTro.Data.SysCfg.m_gcdType == GoodsCountDemacials.gcd_2;
            c_gcdType_1.Checked = obriTro.Data.SysCfg.m_gcdType == GoodsCountDemacials.gcd_1;
            c_gcdType_0.Checked = obriTro.Data.SysCfg.m_gcdType == GoodsCountDemacials.gcd_0;
            c_gcdType_Auto.Checked = obriTro.Data.SysCfg.m_gcdType == GoodsCountDemacials.gcd_Auto;
            c_bClearWhenGoodsIn.Checked = obriTro.Data.SysCfg.m_bClearWhenGoodsIn;
            c_bEditGoodsWhenGoodsIn.Checked = obriTro.Data.SysCfg.m_bEditGoodsWhenGoodsIn;
            c_bUseExpirationAlarm.Checked = obriTro.Data.SysCfg.m_bUseExpirationAlarm;
            e_ExpirationAlarm.Value = obriTro.Data.SysCfg.m_nExpirationDaysAlarm;

            //小票
            e_Bill_Header.Text = obriTro.Data.SysCfg.m_strBill_Header;
            e_Bill_Footer.Text = obriTro.Data.SysCfg.m_strBill_Footer;
            // GetBillFont is called separately for each of the four controls, so the header and
            // footer labels and editors all preview the bill font.
            l_Bill_Header.Font = GetBillFont();
            l_Bill_Footer.Font = GetBillFont();
            e_Bill_Header.Properties.Appearance.Font = GetBillFont();
            e_Bill_Footer.Properties.Appearance.Font = GetBillFont();

            //打印
            cb_PrintAdditionalLines.Value = obriTro.Data.SysCfg.m_nPrintAdditionalLines;
            // The two command options are added here, but one is not selected until the range
            // check further down.
            cb_PrintAdditionalLinesCmd.Properties.Items.AddRange(new string[] { "", "" });
            e_printLen.Value = obriTro.Data.SysCfg.m_nPrintLenCharCount;
            printStyle.Properties.Items.AddRange(new string[] {
                "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "" });
            // Index 0 is the fallback. The stored style replaces it only when it is below the 16
            // item count, so a stored 20 still shows item 0.
            printStyle.SelectedIndex = 0;
            if (obriTro.Data.SysCfg.m_nPrintStyle < printStyle.Properties.Items.Count)
                printStyle.SelectedIndex = obriTro.Data.SysCfg.m_nPrintStyle;
            // There is no fallback here. If the stored value is 2 or more, the control keeps
            // whatever selection it already had.
            if (obriTro.Data.SysCfg.m_nPrintAdditionalLinesCmd < cb_PrintAdditionalLinesCmd.Properties.Items.Count)
                cb_PrintAdditionalLinesCmd.SelectedIndex = obriTro.Data.SysCfg.m_nPrintAdditionalLinesCmd;

            //打印字体
            f_Title_Name.Properties.Items.AddRange(ThisPublic.FontList.ToArray());
            f_Footer_Name.Properties.Items.AddRange(ThisPublic.FontList.ToArray());
            f_info_Name.Properties.Items.AddRange(ThisPublic.FontList.ToArray());
            c_bPrintDefaultFont.Checked = obriTro.Data.SysCfg.m_bPrintDefaultFont;
            c_bPrintCustomFont.Checked = !obriTro.Data.SysCfg.m_bPrintDefaultFont;
            e_BillFontSize.Value = obriTro.Data.SysCfg.m_dcBill_FontSize;
            f_Title_Name.Text = obriTro.Data.SysCfg.m_strPrintFont_Title_Name;
            f_Title_Size.Value = obriTro.Data.SysCfg.m_dcPrintFont_Title_Size;
            f_Title_Bold.Checked = obriTro.Data.SysCfg.m_bPrintFont_Title_Bold;
            f_info_Name.Text = obriTro.Data.SysCfg.m_strPrintFont_Info_Name;
            f_info_Size.Value = obriTro.Data.SysCfg.m_dcPrintFont_Info_Size;
            f_info_Bold.Checked = obriTro.Data.SysCfg.m_bPrintFont_Info_Bold;
            f_Footer_Name.Text = obriTro.Data.SysCfg.m_strPrintFont_Footer_Name;
            f_Footer_Size.Value = obriTro.Data.SysCfg.m_dcPrintFont_Footer_Size;
            f_Footer_Bold.Checked = obriTro.Data.SysCfg.m_bPrintFont_Footer_Bold;
            // The change handler is run by hand after every font field is set, so the state it
            // derives matches the loaded values. It receives a null sender.
            c_bPrintDefaultFont_CheckedChanged(null, EventArgs.Empty);

            //语言
            obriTro.Data.SysCfg.m_cfgLang.LoadConfig();
            c_bUse.Checked = obriTro.Data.SysCfg.m_cfgLang.m_bUseLang;
            // The form works with this copy in m_cfgLang rather than the shared SysCfg object.
            m_cfgLang = (LangManage)obriTro.Data.SysCfg.m_cfgLang.Copy();

            c_bPrintSalerName.Checked = obriTro.Data.SysCfg.m_bPrintSalerName;
            c_bPrintAssistantName.Checked = obriTro.Data.SysCfg.m_bPrintAssistantName;

            //设备
            c_PrinterPort.Properties.Items.AddRange(new string[] { "", "", "", "", "" });
            c_DisplayPort.Properties.Items.AddRange(new string[] { "", "" });
            c_BoxPort.Properties.Items.AddRange(new string[] { "", "", "", "", "", "" });
            c_bUsePrinter.Checked = obriTro.Data.SysCfg.m_bUsePrinter;
            c_bInformWhenNotPrint.Checked = obriTro.Data.SysCfg.m_bInformWhenNotPrint;
            c_bManualPrint.Checked = obriTro.Data.SysCfg.m_bManualPrint;
            c_bUseDisplay.Checked = obriTro.Data.SysCfg.m_bUseDisplay;
            c_bUseBox.Checked = obriTro.Data.SysCfg.m_bUseBox;
            c_PrinterPort.Text = obriTro.Data.SysCfg.m_strPrinterPort;
            c_DisplayPort.Text = obriTro.Data.SysCfg.m_strDisplayPort;
            displayStyle.Properties.Items.AddRange(new string[] { "", "" });
            // The enum is cast straight to an index with no range check, so only values 0 and 1
            // match one of the two items added above.
            displayStyle.SelectedIndex = (int)obriTro.Data.SysCfg.m_dtDisplayType;
            c_BoxPort.Text = obriTro.Data.SysCfg.m_strBoxPort;

            //电子秤条码
            c_bUseScaleBar.Checked = obriTro.Data.SysCfg.m_bUseScaleBar;
            e_ScaleBarGoodsLen.Value = obriTro.Data.SysCfg.m_nScaleBarGoodsLen;
            e_ScaleBarGoodsPos.Value = obriTro.Data.SysCfg.m_nScaleBarGoodsPos;
            c_bUseScaleBar_Price.Checked = obriTro.Data.SysCfg.m_bUseScaleBar_Price;
            e_ScaleBarPricePos.Value = obriTro.Data.SysCfg.m_nScaleBarPricePos;
            e_ScaleBarPriceLen.Value = obriTro.Data.SysCfg.m_nScaleBarPriceLen;
            c_bUseScaleBar_Weight.Checked = obriTro.Data.SysCfg.m_bUseScaleBar_Weight;
            e_ScaleBarWeightPos.Value = obriTro.Data.SysCfg.m_nScaleBarWeightPos;
            e_ScaleBarWeightLen.Value = obriTro.Data.SysCfg.m_nScaleBarWeightLen;
            // The example barcode box starts empty whatever the scale settings are.
            e_ScaleBarExample.Text = "";

            //前台
            c_bAlarmWhenGoodsNeg.Checked = obriTro.Data.SysCfg.m_bAlarmWhenGoodsNeg;
            c_bPosQueryGoods.Checked = obriTro.Data.SysCfg.m_bPosQueryGoods;
            c_bPosQueryImediately.Checked = obriTro.Data.SysCfg.m_bPosQueryImediately;
            c_bAutoPay.Checked = obriTro.Data.SysCfg.m_bAutoPay;
            c_bShowPosOK.Checked = obriTro.Data.SysCfg.m_bShowPosOK;
            c_bUseScannerSound.Checked = obriTro.Data.SysCfg.m_bUseScannerSound;

            //小数位
            DecimalHandleType[] handleTypes = (DecimalHandleType[])Enum.GetValues(typeof(DecimalHandleType));
            AddEnumItems(PosDecimalType.Properties.Items, handleTypes);
            PosDecimalType.EditValue = obriTro.Data.SysCfg.m_PosDecimalType;
            // The count-type values are also shared by the POS and goods count lists.
            DecimalCountType[] countTypes = (DecimalCountType[])Enum.GetValues(typeof(DecimalCountType));
            AddEnumItems(PosDecimalCount.Properties.Items, countTypes);
            PosDecimalCount.EditValue = obriTro.Data.SysCfg.m_PosDecimalCount;
            AddEnumItems(GoodsDecimalType.Properties.Items, handleTypes);
            GoodsDecimalType.EditValue = obriTro.Data.SysCfg.m_GoodsDecimalType;
            AddEnumItems(GoodsDecimalCount.Properties.Items, countTypes);
            GoodsDecimalCount.EditValue = obriTro.Data.SysCfg.m_GoodsDecimalCount;

            c_bUseUnionPay.Checked = obriTro.Data.SysCfg.m_bUseUnionPay;
            c_bUseHourTip.Checked = obriTro.Data.SysCfg.m_bUseHourTip;
            c_bClosePage.Checked = obriTro.Data.SysCfg.m_bClosePage;
            c_bSettleOnlySeller.Checked = obriTro.Data.SysCfg.m_bSettleOnlySeller;

            //备份
            c_bUseBackupTiming.Checked = obriTro.Data.SysCfg.m_bUseBackupTiming;
            // The timing interval is loaded even when timed backup is off, so the stored number is
            // kept.
            e_BackupTimingInterval.Value = obriTro.Data.SysCfg.m_nBackupTimingInterval;
            c_bAutoCleanBackupFile.Checked = obriTro.Data.SysCfg.m_bAutoCleanBackupFile;
            e_CleanBackupFileDays.Value = obriTro.Data.SysCfg.m_nCleanBackupFileDays;

            //帮助
            Help();
            // The flag is set as the last step, after every control and the help hooks are in
            // place.
            m_bLoaded = true;
        }

        //帮助
        void Help()
        {
            //帮助
            HelpManager.Instance.SetHelp(this, HelpType.参数配置);
            // The form and btnHelp are bound to the same help topic.
            HelpManager.Instance.SetHelpButton(btnHelp, HelpType.参数配置);
        }
    }
}
