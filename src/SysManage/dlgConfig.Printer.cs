/*
 * Printer section of the system settings dialog. Checkbox and combo handlers enable or disable the
 * controls that depend on them. One button opens the chosen parallel or serial port and prints a
 * test on it. Another copies the dialog's printing choices into the shared SysCfg settings, prints
 * a test with the dialog's language settings, then writes the earlier SysCfg values back. The two
 * cut-mode handlers work as a pair, so that at least one of the two cut modes stays checked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using obriTro.Data;
using obriTro.POS;
using obriTro.POS.Print;

namespace obriTro.SysManage
{
    //  系统参数配置配置
    public partial class dlgConfig : DevExpress.XtraEditors.XtraForm
    {
        private void ce_SoldQty_CheckedChanged(object sender, EventArgs e)  //  控制 将有多种价格选项   状态
        {
            // Three of these controls follow the box; bo goes the other way, usable only while the
            // box is unchecked.
            SetControlEnabled(V2VvljdwXP, IsBoxChecked(ce_SoldQty));

            SetControlEnabled(c_PrinterPort, IsBoxChecked(ce_SoldQty));
            SetControlEnabled(bo, !IsBoxChecked(ce_SoldQty));
            SetControlEnabled(sCrb2yBgsP, IsBoxChecked(ce_SoldQty));
        }

        private void ce_AutoPrintPoints_CheckedChanged(object sender, EventArgs e)  //  控制 自动打印本次积分明细  状态
        {
            // Both dependent controls follow the box directly, with no other condition.
            SetControlEnabled(HgBbFJgCRF, IsBoxChecked(ce_AutoPrintPoints));
            SetControlEnabled(cf, IsBoxChecked(ce_AutoPrintPoints));
        }

        private void ce_TenPointPlay_CheckedChanged(object sender, EventArgs e)    //  控制声音文件的选择状态
        {
            // The three controls for choosing the sound file are usable only while the box is
            // checked.
            SetControlEnabled(CaibKBsTeQ, IsBoxChecked(ce_TenPointPlay));
            SetControlEnabled(V79vIkVylA, IsBoxChecked(ce_TenPointPlay));
            SetControlEnabled(R88vmm4ykg, IsBoxChecked(ce_TenPointPlay));
        }



        /// <summary>
        /// Tests the selected port. Nothing happens when m_bLoaded is false or the port matches the first
        /// compared value. Only the two recognised port kinds are tested; any other value does
        /// nothing.
        /// </summary>
        private void m_TestPort_Click(object sender, EventArgs e)   //  打印机端口测试
        {
            if (!m_bLoaded)
            {
                return;
            }

            // The port text is trimmed before any comparison, so surrounding spaces do not change
            // which branch is taken.
            string strPort = (string)TrimObject(GetControlText(c_PrinterPort));
            if (!NotEqual(strPort, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16864)))
            {
                return;
            }

            // An LPTControl is built and used only when the port is of this first kind; a
            // SerialControl is used only for the second kind.
            if (IsPortKind(strPort, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16872)))
            {
                LPTControl tMyLPT = (LPTControl)NewLpt(strPort);
                if (OpenLpt(tMyLPT))
                {
                    PrintLptTest(tMyLPT);
                }
                else
                {
                    // When the port cannot be opened, nothing is printed and the user sees an
                    // error naming the port.
                    ShowPortMessage(strPort);
                }
            }
            else if (IsPortKind(strPort, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16882)))
            {
                SerialControl tMySerialPort = (SerialControl)NewSerial(strPort);
                if (OpenSerial(tMySerialPort))
                {
                    PrintSerialTest(tMySerialPort);
                }
                else
                {
                    ShowPortMessage(strPort);
                }
            }
        }

        /// <summary>
        /// Both port branches use this helper, which puts the port name into a message format and
        /// shows the result as an error.
        /// </summary>
        private void ShowPortMessage(string strPort) { ShowError(FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16892), strPort)); }

        private void mePrintSetup_CheckedChanged(object sender, EventArgs e)    //  打印机使用的总开关
        {
            // One switch turns the whole grpPrinter group on or off.
            SetControlEnabled(grpPrinter, IsBoxChecked(c_bUsePrinter));
        }

        private void m_ceCutType_CheckedChanged(object sender, EventArgs e)     //  切纸布局的总开关
        {
            // All seven cut-layout controls follow the master box. nsrbGddTs8 and HQpblKpUfc are
            // also set by the cut-all handler, so whichever handler runs last decides their state.
            SetControlEnabled(xNNb8UIGbZ, IsBoxChecked(m_ceCutType));
            SetControlEnabled(m_Preserved_Length, IsBoxChecked(m_ceCutType));
            SetControlEnabled(IEfbRKqCoG, IsBoxChecked(m_ceCutType));
            SetControlEnabled(nsrbGddTs8, IsBoxChecked(m_ceCutType));
            SetControlEnabled(HQpblKpUfc, IsBoxChecked(m_ceCutType));
            SetControlEnabled(viwbNWpUlg, IsBoxChecked(m_ceCutType));
            SetControlEnabled(mceIsCutAll, IsBoxChecked(m_ceCutType));
        }

        private void mceIsCutAll_CheckedChanged(object sender, EventArgs e)     //  控制出否切纸布局中的 切整单、切款项     状态
        {
            // nsrbGddTs8 and HQpblKpUfc are usable only while cut-all is checked.
            SetControlEnabled(nsrbGddTs8, IsBoxChecked(mceIsCutAll));
            // This check and the matching one in the strip handler keep at least one cut mode on.
            // With both modes checked, unchecking cut-all leaves strip checked; if strip is then
            // unchecked, cut-all is checked again.
            if (!IsBoxChecked(mceIsCutAll) && !IsBoxChecked(m_Preserved_Length))
            {
                SetBoxChecked(m_Preserved_Length, true);
            }

            SetControlEnabled(HQpblKpUfc, IsBoxChecked(mceIsCutAll));
        }

        private void m_Preserved_Length_CheckedChanged(object sender, EventArgs e)  //  切纸布局中 切条   的开关状态的控制
        {
            if (!IsBoxChecked(mceIsCutAll) && !IsBoxChecked(m_Preserved_Length))
            {
                SetBoxChecked(mceIsCutAll, true);
            }

            // xNNb8UIGbZ and viwbNWpUlg follow the strip box, as they also follow the master cut
            // box.
            SetControlEnabled(xNNb8UIGbZ, IsBoxChecked(m_Preserved_Length));
            SetControlEnabled(viwbNWpUlg, IsBoxChecked(m_Preserved_Length));
        }

        private void ce_PriceDec_CheckedChanged(object sender, EventArgs e)     //  控制商品价格中小数部分的处理方法的控制   状态的改变
        {
            // The combo value is cast straight to DecimalCountType, so the combo must hold values
            // of that enum.
            DecimalCountType tDecimalType = (DecimalCountType)GetComboValue(GoodsDecimalCount);

            // With two decimal places, the handling combo is locked and forced to 四舍五入. Any other
            // place count unlocks it and keeps its current value.
            SetControlEnabled(GoodsDecimalType, (tDecimalType != DecimalCountType.二位));

            if (tDecimalType == DecimalCountType.二位)
            {
                SetComboValue(GoodsDecimalType, DecimalHandleType.四舍五入);
            }
        }

        private void ce_AmoutDecCount_CheckedChanged(object sender, EventArgs e)    //  控制金额的小数点后的处理方法   的状态的改变
        {
            DecimalCountType tDecimalType = (DecimalCountType)GetComboValue(PosDecimalCount);

            // Same rule as for goods prices, applied to amounts. The value is set before the combo
            // is locked, but the result is the same in either order.
            if (tDecimalType == DecimalCountType.二位)
            {
                SetComboValue(PosDecimalType, DecimalHandleType.四舍五入);
            }
            SetControlEnabled(PosDecimalType, !(tDecimalType == DecimalCountType.二位));
        }

        private void m_print_Test_Click(object sender, EventArgs e)    //  打印机测试
        {
            //  保存当前的打印配置
            string strHeader = SysCfg.m_strBill_Header;
            // Every SysCfg value that the test may change is copied into a local here, so it can
            // be written back after printing.
            string strFooter = SysCfg.m_strBill_Footer;
            string strHeaderFree = SysCfg.m_strBill_HeaderFree;
            string strFooterFree = SysCfg.m_strBill_FooterFree;
            decimal dcFontSize = SysCfg.m_dcBill_FontSize;
            // m_bPrintMemberPoint is saved and restored but never taken from the dialog, so the
            // test prints with whatever value SysCfg already holds.
            bool bMemberPoint = SysCfg.m_bPrintMemberPoint;
            int nAdditionalLines = SysCfg.m_nPrintAdditionalLines;
            int nLenCharCount = SysCfg.m_nPrintLenCharCount;
            int nPrintStyle = SysCfg.m_nPrintStyle;
            bool bDefaultFont = SysCfg.m_bPrintDefaultFont;
            string strTitleFontName = SysCfg.m_strPrintFont_Title_Name;
            decimal dcTitleFontSize = SysCfg.m_dcPrintFont_Title_Size;
            bool bTitleFontBold = SysCfg.m_bPrintFont_Title_Bold;
            string strInfoFontName = SysCfg.m_strPrintFont_Info_Name;
            decimal dcInfoFontSize = SysCfg.m_dcPrintFont_Info_Size;
            bool bInfoFontBold = SysCfg.m_bPrintFont_Info_Bold;
            string strFooterFontName = SysCfg.m_strPrintFont_Footer_Name;
            decimal dcFooterFontSize = SysCfg.m_dcPrintFont_Footer_Size;
            bool bFooterFontBold = SysCfg.m_bPrintFont_Footer_Bold;
            bool bSalerName = SysCfg.m_bPrintSalerName;
            bool bAssistantName = SysCfg.m_bPrintAssistantName;

            //  使用界面上的设置
            SysCfg.m_strBill_Header = (string)GetControlText(e_Bill_Header);
            SysCfg.m_strBill_Footer = (string)GetControlText(e_Bill_Footer);
            // The free header and footer take the same editor text as the normal header and
            // footer.
            SysCfg.m_strBill_HeaderFree = (string)GetControlText(e_Bill_Header);
            SysCfg.m_strBill_FooterFree = (string)GetControlText(e_Bill_Footer);
            // The font size is passed two digits and MidpointRounding.AwayFromZero, so a halfway
            // value rounds away from zero.
            SysCfg.m_dcBill_FontSize = RoundValue(GetSpinValue(e_BillFontSize), 2, MidpointRounding.AwayFromZero);
            SysCfg.m_nPrintAdditionalLines = ToInt(GetSpinDecimal(cb_PrintAdditionalLines));
            SysCfg.m_nPrintLenCharCount = ToInt(GetSpinDecimal(e_printLen));
            // The print style is stored as the combo's selected position, not its text, so
            // reordering the items changes the value that is stored.
            SysCfg.m_nPrintStyle = GetComboIndex(printStyle);
            SysCfg.m_bPrintDefaultFont = IsBoxChecked(c_bPrintDefaultFont);
            SysCfg.m_strPrintFont_Title_Name = (string)TrimObject(GetControlText(f_Title_Name));
            SysCfg.m_dcPrintFont_Title_Size = SameDecimal(GetSpinValue(f_Title_Size));
            SysCfg.m_bPrintFont_Title_Bold = IsBoxChecked(f_Title_Bold);
            SysCfg.m_strPrintFont_Info_Name = (string)TrimObject(GetControlText(f_info_Name));
            SysCfg.m_dcPrintFont_Info_Size = SameDecimal(GetSpinValue(f_info_Size));
            SysCfg.m_bPrintFont_Info_Bold = IsBoxChecked(f_info_Bold);
            SysCfg.m_strPrintFont_Footer_Name = (string)TrimObject(GetControlText(f_Footer_Name));
            SysCfg.m_dcPrintFont_Footer_Size = SameDecimal(GetSpinValue(f_Footer_Size));
            SysCfg.m_bPrintFont_Footer_Bold = IsBoxChecked(f_Footer_Bold);
            SysCfg.m_bPrintSalerName = IsBoxChecked(c_bPrintSalerName);
            SysCfg.m_bPrintAssistantName = IsBoxChecked(c_bPrintAssistantName);
            // This change to m_cfgLang is not among the values restored below.
            m_cfgLang.m_bUseLang = IsBoxChecked(c_bUse);

            // The object returned here is held before m_cfgLang is applied and is passed back to the same
            // call after printing, so the earlier one is in effect again.
            LangManage mLang = (LangManage)SameObject(GetLangManage());
            SetLangManage(m_cfgLang);
            PrintTest();
            SetLangManage(mLang);

            //  恢复原来的打印配置
            SysCfg.m_strBill_Header = strHeader;
            SysCfg.m_strBill_Footer = strFooter;
            SysCfg.m_strBill_HeaderFree = strHeaderFree;
            SysCfg.m_strBill_FooterFree = strFooterFree;
            SysCfg.m_dcBill_FontSize = dcFontSize;
            SysCfg.m_bPrintMemberPoint = bMemberPoint;
            SysCfg.m_nPrintAdditionalLines = nAdditionalLines;
            SysCfg.m_nPrintLenCharCount = nLenCharCount;
            SysCfg.m_nPrintStyle = nPrintStyle;
            SysCfg.m_bPrintDefaultFont = bDefaultFont;
            SysCfg.m_strPrintFont_Title_Name = strTitleFontName;
            SysCfg.m_dcPrintFont_Title_Size = dcTitleFontSize;
            SysCfg.m_bPrintFont_Title_Bold = bTitleFontBold;
            SysCfg.m_strPrintFont_Info_Name = strInfoFontName;
            SysCfg.m_dcPrintFont_Info_Size = dcInfoFontSize;
            SysCfg.m_bPrintFont_Info_Bold = bInfoFontBold;
            SysCfg.m_strPrintFont_Footer_Name = strFooterFontName;
            SysCfg.m_dcPrintFont_Footer_Size = dcFooterFontSize;
            SysCfg.m_bPrintFont_Footer_Bold = bFooterFontBold;
            SysCfg.m_bPrintSalerName = bSalerName;
            SysCfg.m_bPrintAssistantName = bAssistantName;
        }
    }
}
