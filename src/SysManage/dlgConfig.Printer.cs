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
            cz(V2VvljdwXP, erb9EtdGewByMu59M7u(bm));

            cz(c_PrinterPort, erb9EtdGewByMu59M7u(bm));
            // This control always takes the opposite enabled state to the three around it.
            cz(bo, !erb9EtdGewByMu59M7u(bm));
            cz(sCrb2yBgsP, erb9EtdGewByMu59M7u(bm));
        }

        private void ce_AutoPrintPoints_CheckedChanged(object sender, EventArgs e)  //  控制 自动打印本次积分明细  状态
        {
            cz(HgBbFJgCRF, erb9EtdGewByMu59M7u(R0rbgyedaR));
            cz(cf, erb9EtdGewByMu59M7u(R0rbgyedaR));
        }

        private void ce_TenPointPlay_CheckedChanged(object sender, EventArgs e)    //  控制声音文件的选择状态
        {
            cz(CaibKBsTeQ, erb9EtdGewByMu59M7u(NNYbPnNYGA));
            cz(V79vIkVylA, erb9EtdGewByMu59M7u(NNYbPnNYGA));
            cz(R88vmm4ykg, erb9EtdGewByMu59M7u(NNYbPnNYGA));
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

            string strPort = (string)fERJ3ydOec7wgMwkDNi(pqjD5udVQgOiV8EhJt7(c_PrinterPort));
            if (!RgtxIPdQppZZ1lEuPAj(strPort, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16864)))
            {
                return;
            }

            if (dn(strPort, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16872)))
            {
                // On failure the message includes the port name, so the user sees which port did
                // not respond.
                LPTControl tMyLPT = (LPTControl)qUkowadij6unGPx0Rf3(strPort);
                if (B5JAyCdg8x4M39VxXMm(tMyLPT))
                {
                    rEi7y3dCt6SeTJxl4G6(tMyLPT);
                }
                else
                {
                    ShowPortMessage(strPort);
                }
            }
            else if (dn(strPort, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16882)))
            {
                SerialControl tMySerialPort = (SerialControl)K6BPufdNbv2BRdmiDhc(strPort);
                if (dp(tMySerialPort))
                {
                    o3bWXVd3LA5HoObuBBr(tMySerialPort);
                }
                else
                {
                    ShowPortMessage(strPort);
                }
            }
        }

        private void ShowPortMessage(string strPort) { GCyWYLd71MYXVxuYacJ(acgkCidc4MqrkEN92Kk(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(16892), strPort)); }

        private void mePrintSetup_CheckedChanged(object sender, EventArgs e)    //  打印机使用的总开关
        {
            cz(bp, erb9EtdGewByMu59M7u(c_bUsePrinter));
        }

        private void m_ceCutType_CheckedChanged(object sender, EventArgs e)     //  切纸布局的总开关
        {
            // All seven layout controls follow the main switch. The two cut options keep their own
            // rules in the handlers below.
            cz(xNNb8UIGbZ, erb9EtdGewByMu59M7u(sGtbriClLi));
            cz(pj4bp9pirr, erb9EtdGewByMu59M7u(sGtbriClLi));
            cz(IEfbRKqCoG, erb9EtdGewByMu59M7u(sGtbriClLi));
            cz(nsrbGddTs8, erb9EtdGewByMu59M7u(sGtbriClLi));
            cz(HQpblKpUfc, erb9EtdGewByMu59M7u(sGtbriClLi));
            cz(viwbNWpUlg, erb9EtdGewByMu59M7u(sGtbriClLi));
            cz(I1hbnmjLKP, erb9EtdGewByMu59M7u(sGtbriClLi));
        }

        private void mceIsCutAll_CheckedChanged(object sender, EventArgs e)     //  控制出否切纸布局中的 切整单、切款项     状态
        {
            cz(nsrbGddTs8, erb9EtdGewByMu59M7u(I1hbnmjLKP));
            // Unchecking this option while the other cut option is also off checks the other one
            // again, so at least one cut option stays checked.
            if (!erb9EtdGewByMu59M7u(I1hbnmjLKP) && !erb9EtdGewByMu59M7u(pj4bp9pirr))
            {
                dd(pj4bp9pirr, true);
            }

            cz(HQpblKpUfc, erb9EtdGewByMu59M7u(I1hbnmjLKP));
        }

        private void m_Preserved_Length_CheckedChanged(object sender, EventArgs e)  //  切纸布局中 切条   的开关状态的控制
        {
            // This is the same rule from the other side: of the two cut options, one is always
            // left checked.
            if (!erb9EtdGewByMu59M7u(I1hbnmjLKP) && !erb9EtdGewByMu59M7u(pj4bp9pirr))
            {
                dd(I1hbnmjLKP, true);
            }

            cz(xNNb8UIGbZ, erb9EtdGewByMu59M7u(pj4bp9pirr));
            cz(viwbNWpUlg, erb9EtdGewByMu59M7u(pj4bp9pirr));
        }

        private void ce_PriceDec_CheckedChanged(object sender, EventArgs e)     //  控制商品价格中小数部分的处理方法的控制   状态的改变
        {
            DecimalCountType tDecimalType = (DecimalCountType)iPoDY9dSp9Waxud39yq(GoodsDecimalCount);

            // With two decimal places the handling choice is locked.
            cz(GoodsDecimalType, (tDecimalType != DecimalCountType.二位));

            if (tDecimalType == DecimalCountType.二位)
            {
                // The forced choice is 四舍五入. It is set every time two decimal places are selected,
                // so a different choice made before is replaced.
                UutEHxdb2D6jepucDm3(GoodsDecimalType, DecimalHandleType.四舍五入);
            }
        }

        private void ce_AmoutDecCount_CheckedChanged(object sender, EventArgs e)    //  控制金额的小数点后的处理方法   的状态的改变
        {
            DecimalCountType tDecimalType = (DecimalCountType)iPoDY9dSp9Waxud39yq(PosDecimalCount);

            // The value is set before the editor is disabled. Either order leaves the same result,
            // because both steps depend only on tDecimalType.
            if (tDecimalType == DecimalCountType.二位)
            {
                UutEHxdb2D6jepucDm3(PosDecimalType, DecimalHandleType.四舍五入);
            }
            cz(PosDecimalType, !(tDecimalType == DecimalCountType.二位));
        }

        /// <summary>
        /// Prints a test receipt from the values currently on the dialog without saving them. The
        /// stored print settings are copied to locals first, overwritten from the controls, used
        /// for the print, and then written back, so the saved configuration is the same after the
        /// test as before it.
        /// </summary>
        private void m_print_Test_Click(object sender, EventArgs e)    //  打印机测试
        {
            //  保存当前的打印配置
            string strHeader = SysCfg.m_strBill_Header;
            string strFooter = SysCfg.m_strBill_Footer;
            string strHeaderFree = SysCfg.m_strBill_HeaderFree;
            string strFooterFree = SysCfg.m_strBill_FooterFree;
            decimal dcFontSize = SysCfg.m_dcBill_FontSize;
            // This value is kept and restored but never taken from the dialog, so the test print
            // uses the stored setting for it.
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
            SysCfg.m_strBill_Header = (string)pqjD5udVQgOiV8EhJt7(e_Bill_Header);
            SysCfg.m_strBill_Footer = (string)pqjD5udVQgOiV8EhJt7(e_Bill_Footer);
            SysCfg.m_strBill_HeaderFree = (string)pqjD5udVQgOiV8EhJt7(e_Bill_Header);
            SysCfg.m_strBill_FooterFree = (string)pqjD5udVQgOiV8EhJt7(e_Bill_Footer);
            // Rounds to two decimals with midpoint away from zero, so 10.125 becomes 10.13 and
            // -10.125 becomes -10.13.
            SysCfg.m_dcBill_FontSize = umajajdRI8Ed3IvxyfY(yO1sxXdJfvLKBkRoBHV(e_BillFontSize), 2, MidpointRounding.AwayFromZero);
            SysCfg.m_nPrintAdditionalLines = h8Pn7wdDtxNHym8OfqP(qCi8VKdWNUJtSDvbWMG(cb_PrintAdditionalLines));
            SysCfg.m_nPrintLenCharCount = h8Pn7wdDtxNHym8OfqP(qCi8VKdWNUJtSDvbWMG(e_printLen));
            SysCfg.m_nPrintStyle = E9DvXsdlVSknaaC7avD(printStyle);
            SysCfg.m_bPrintDefaultFont = erb9EtdGewByMu59M7u(c_bPrintDefaultFont);
            SysCfg.m_strPrintFont_Title_Name = (string)fERJ3ydOec7wgMwkDNi(pqjD5udVQgOiV8EhJt7(f_Title_Name));
            SysCfg.m_dcPrintFont_Title_Size = dh(yO1sxXdJfvLKBkRoBHV(f_Title_Size));
            SysCfg.m_bPrintFont_Title_Bold = erb9EtdGewByMu59M7u(f_Title_Bold);
            SysCfg.m_strPrintFont_Info_Name = (string)fERJ3ydOec7wgMwkDNi(pqjD5udVQgOiV8EhJt7(f_info_Name));
            SysCfg.m_dcPrintFont_Info_Size = dh(yO1sxXdJfvLKBkRoBHV(f_info_Size));
            SysCfg.m_bPrintFont_Info_Bold = erb9EtdGewByMu59M7u(f_info_Bold);
            SysCfg.m_strPrintFont_Footer_Name = (string)fERJ3ydOec7wgMwkDNi(pqjD5udVQgOiV8EhJt7(f_Footer_Name));
            SysCfg.m_dcPrintFont_Footer_Size = dh(yO1sxXdJfvLKBkRoBHV(f_Footer_Size));
            SysCfg.m_bPrintFont_Footer_Bold = erb9EtdGewByMu59M7u(f_Footer_Bold);
            SysCfg.m_bPrintSalerName = erb9EtdGewByMu59M7u(c_bPrintSalerName);
            SysCfg.m_bPrintAssistantName = erb9EtdGewByMu59M7u(c_bPrintAssistantName);
            // This change to m_cfgLang is not among the values restored below.
            m_cfgLang.m_bUseLang = erb9EtdGewByMu59M7u(c_bUse);

            // The object returned here is held before m_cfgLang is applied and is passed back to the same
            // call after printing, so the earlier one is in effect again.
            LangManage mLang = (LangManage)df(qtpImh18XOh2JDum5UF());
            XbYTwhdA9v4F9qf0YcV(m_cfgLang);
            BnnCmxdXKIt3yBC1JlQ();
            XbYTwhdA9v4F9qf0YcV(mLang);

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
