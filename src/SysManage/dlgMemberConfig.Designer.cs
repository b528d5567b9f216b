using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalneNex.Dev;
using ZalneNex.Utility;

namespace obriTro.SysManage
{
    partial class dlgMemberConfig
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            this.m_btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnQueryHelp = new DevExpress.XtraEditors.SimpleButton();
            this.m_edMemberOffRate = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.m_lbGotoPoint = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.m_btnMemberClass = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnMemberLogView = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.m_edBirthdayDayAlarm = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.m_ckUseMemberBirthdayAlarm = new DevExpress.XtraEditors.CheckEdit();
            this.m_ckIgnoreMemberPwd = new DevExpress.XtraEditors.CheckEdit();
            this.m_ckPrintPromotePage = new DevExpress.XtraEditors.CheckEdit();
            this.m_ckPrintPointCount = new DevExpress.XtraEditors.CheckEdit();
            this.m_rgPriceStatege = new DevExpress.XtraEditors.RadioGroup();
            this.m_lbMemberPriceStategeDesc = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.m_ckMemberFullScreen = new DevExpress.XtraEditors.CheckEdit();
            this.m_ckPointRoundNum = new DevExpress.XtraEditors.CheckEdit();
            this.m_tbBasic = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_edMemberOffRate.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_edBirthdayDayAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckUseMemberBirthdayAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckIgnoreMemberPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckPrintPromotePage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckPrintPointCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rgPriceStatege.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckMemberFullScreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckPointRoundNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbBasic)).BeginInit();
            this.m_tbBasic.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Location = new System.Drawing.Point(169, 400);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.m_btnOK.SuperTip = superToolTip1;
            this.m_btnOK.TabIndex = 1;
            this.m_btnOK.Text = ZalneNex.Data.Res.S0_Ok;
            this.m_btnOK.Click += new System.EventHandler(this.SaveMemberConfig);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(253, 400);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.m_btnCancel.SuperTip = superToolTip2;
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = ZalneNex.Data.Res.Q_Cancel;
            // 
            // m_btnQueryHelp
            // 
            this.m_btnQueryHelp.Image = obriTro.Properties.Resources.help_example16;
            this.m_btnQueryHelp.Location = new System.Drawing.Point(337, 400);
            this.m_btnQueryHelp.Name = "m_btnQueryHelp";
            this.m_btnQueryHelp.Size = new System.Drawing.Size(75, 23);
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.m_btnQueryHelp.SuperTip = superToolTip3;
            this.m_btnQueryHelp.TabIndex = 3;
            this.m_btnQueryHelp.Text = ZalneNex.Data.Res.Q_QueryHelp;
            // 
            // m_edMemberOffRate
            // 
            this.m_edMemberOffRate.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_edMemberOffRate.EnterMoveNextControl = true;
            this.m_edMemberOffRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_edMemberOffRate.Location = new System.Drawing.Point(70, 69);
            this.m_edMemberOffRate.Name = "m_edMemberOffRate";
            this.m_edMemberOffRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_edMemberOffRate.Properties.Precision = 2;
            this.m_edMemberOffRate.Size = new System.Drawing.Size(54, 21);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.m_edMemberOffRate.SuperTip = superToolTip4;
            this.m_edMemberOffRate.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(130, 72);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = ZalneNex.Data.Res.S10_Yuan;
            // 
            // m_lbGotoPoint
            // 
            this.m_lbGotoPoint.Location = new System.Drawing.Point(32, 49);
            this.m_lbGotoPoint.Name = "m_lbGotoPoint";
            this.m_lbGotoPoint.Size = new System.Drawing.Size(151, 14);
            this.m_lbGotoPoint.TabIndex = 1;
            this.m_lbGotoPoint.Text = ZalneNex.Data.Res.S13_5DiscountPoint;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.m_btnMemberClass);
            this.xtraTabPage1.Controls.Add(this.m_btnMemberLogView);
            this.xtraTabPage1.Controls.Add(this.m_edMemberOffRate);
            this.xtraTabPage1.Controls.Add(this.labelControl7);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.Controls.Add(this.m_lbGotoPoint);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(393, 352);
            this.xtraTabPage1.Text = ZalneNex.Data.Res.S14_Base;
            // 
            // m_btnMemberClass
            // 
            this.m_btnMemberClass.Location = new System.Drawing.Point(236, 129);
            this.m_btnMemberClass.Name = "m_btnMemberClass";
            this.m_btnMemberClass.Size = new System.Drawing.Size(111, 23);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.m_btnMemberClass.SuperTip = superToolTip5;
            this.m_btnMemberClass.TabIndex = 7;
            this.m_btnMemberClass.Text = ZalneNex.Data.Res.S15_MemberGradeSet;
            this.m_btnMemberClass.Click += new System.EventHandler(this.m_btnMemberGrade_Click);
            // 
            // btnMemberOpComm
            // 
            this.m_btnMemberLogView.Location = new System.Drawing.Point(236, 67);
            this.m_btnMemberLogView.Name = "btnMemberOpComm";
            this.m_btnMemberLogView.Size = new System.Drawing.Size(111, 23);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.m_btnMemberLogView.SuperTip = superToolTip6;
            this.m_btnMemberLogView.TabIndex = 5;
            this.m_btnMemberLogView.Text = ZalneNex.Data.Res.S19_MemberOpLogSet;
            this.m_btnMemberLogView.Click += new System.EventHandler(this.m_btnMemberLogView_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(32, 111);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(163, 14);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = ZalneNex.Data.Res.M_lblCancelSalesTip;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(52, 72);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = ZalneNex.Data.Res.M_x;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(168, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = ZalneNex.Data.Res.S11_MemberOrFavorableRate;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.m_edBirthdayDayAlarm);
            this.xtraTabPage2.Controls.Add(this.labelControl4);
            this.xtraTabPage2.Controls.Add(this.m_ckUseMemberBirthdayAlarm);
            this.xtraTabPage2.Controls.Add(this.m_ckIgnoreMemberPwd);
            this.xtraTabPage2.Controls.Add(this.m_ckPrintPromotePage);
            this.xtraTabPage2.Controls.Add(this.m_ckPrintPointCount);
            this.xtraTabPage2.Controls.Add(this.m_rgPriceStatege);
            this.xtraTabPage2.Controls.Add(this.m_lbMemberPriceStategeDesc);
            this.xtraTabPage2.Controls.Add(this.labelControl6);
            this.xtraTabPage2.Controls.Add(this.m_ckMemberFullScreen);
            this.xtraTabPage2.Controls.Add(this.m_ckPointRoundNum);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(393, 352);
            this.xtraTabPage2.Text = ZalneNex.Data.Res.S16_SysPara;
            // 
            // m_edBirthdayDayAlarm
            // 
            this.m_edBirthdayDayAlarm.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.m_edBirthdayDayAlarm.EnterMoveNextControl = true;
            this.m_edBirthdayDayAlarm.Location = new System.Drawing.Point(190, 140);
            this.m_edBirthdayDayAlarm.Name = "m_edBirthdayDayAlarm";
            this.m_edBirthdayDayAlarm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_edBirthdayDayAlarm.Properties.Precision = 0;
            this.m_edBirthdayDayAlarm.Size = new System.Drawing.Size(61, 21);
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.m_edBirthdayDayAlarm.SuperTip = superToolTip7;
            this.m_edBirthdayDayAlarm.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(257, 143);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(12, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = ZalneNex.Data.Res.M_MemberDay;
            // 
            // m_ckUseMemberBirthdayAlarm
            // 
            this.m_ckUseMemberBirthdayAlarm.EditValue = true;
            this.m_ckUseMemberBirthdayAlarm.Location = new System.Drawing.Point(31, 142);
            this.m_ckUseMemberBirthdayAlarm.Name = "m_ckUseMemberBirthdayAlarm";
            this.m_ckUseMemberBirthdayAlarm.Properties.Caption = ZalneNex.Data.Res.S29_UseBirthdayAlarm;
            this.m_ckUseMemberBirthdayAlarm.Size = new System.Drawing.Size(153, 19);
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipItem8);
            this.m_ckUseMemberBirthdayAlarm.SuperTip = superToolTip8;
            this.m_ckUseMemberBirthdayAlarm.TabIndex = 5;
            this.m_ckUseMemberBirthdayAlarm.TabStop = false;
            this.m_ckUseMemberBirthdayAlarm.CheckedChanged += new System.EventHandler(this.m_ckUseMemberBirthdayAlarm_CheckedChanged);
            // 
            // m_ckIgnoreMemberPwd
            // 
            this.m_ckIgnoreMemberPwd.Location = new System.Drawing.Point(31, 117);
            this.m_ckIgnoreMemberPwd.Name = "m_ckIgnoreMemberPwd";
            this.m_ckIgnoreMemberPwd.Properties.Caption = ZalneNex.Data.Res.S28_CancelSalesDoNotCheckMemberPassword;
            this.m_ckIgnoreMemberPwd.Size = new System.Drawing.Size(174, 19);
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipItem9);
            this.m_ckIgnoreMemberPwd.SuperTip = superToolTip9;
            this.m_ckIgnoreMemberPwd.TabIndex = 4;
            this.m_ckIgnoreMemberPwd.TabStop = false;
            // 
            // m_ckPrintPromotePage
            // 
            this.m_ckPrintPromotePage.EditValue = true;
            this.m_ckPrintPromotePage.Location = new System.Drawing.Point(31, 92);
            this.m_ckPrintPromotePage.Name = "m_ckPrintPromotePage";
            this.m_ckPrintPromotePage.Properties.Caption = ZalneNex.Data.Res.S26_PrintLeftPointAndBalance;
            this.m_ckPrintPromotePage.Size = new System.Drawing.Size(174, 19);
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipItem10);
            this.m_ckPrintPromotePage.SuperTip = superToolTip10;
            this.m_ckPrintPromotePage.TabIndex = 3;
            this.m_ckPrintPromotePage.TabStop = false;
            // 
            // m_ckPrintPointCount
            // 
            this.m_ckPrintPointCount.EditValue = true;
            this.m_ckPrintPointCount.Location = new System.Drawing.Point(31, 67);
            this.m_ckPrintPointCount.Name = "m_ckPrintPointCount";
            this.m_ckPrintPointCount.Properties.Caption = ZalneNex.Data.Res.S27_CanVoucherPrintPointAmount;
            this.m_ckPrintPointCount.Size = new System.Drawing.Size(174, 19);
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipItem11);
            this.m_ckPrintPointCount.SuperTip = superToolTip11;
            this.m_ckPrintPointCount.TabIndex = 2;
            this.m_ckPrintPointCount.TabStop = false;
            // 
            // m_rgPriceStatege
            // 
            this.m_rgPriceStatege.EditValue = 0;
            this.m_rgPriceStatege.Location = new System.Drawing.Point(69, 225);
            this.m_rgPriceStatege.Name = "m_rgPriceStatege";
            this.m_rgPriceStatege.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_rgPriceStatege.Properties.Appearance.Options.UseBackColor = true;
            this.m_rgPriceStatege.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_rgPriceStatege.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ZalneNex.Data.Res.S21_RateLowerZero),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, ZalneNex.Data.Res.S22_MemberPriceMore),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, ZalneNex.Data.Res.S23_FavorableRatePrice),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, ZalneNex.Data.Res.S24_IgnoreDiscount)});
            this.m_rgPriceStatege.Size = new System.Drawing.Size(276, 96);
            this.m_rgPriceStatege.TabIndex = 10;
            // 
            // m_lbMemberPriceStategeDesc
            // 
            this.m_lbMemberPriceStategeDesc.Appearance.ForeColor = System.Drawing.Color.Red;
            this.m_lbMemberPriceStategeDesc.Appearance.Options.UseForeColor = true;
            this.m_lbMemberPriceStategeDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lbMemberPriceStategeDesc.Location = new System.Drawing.Point(34, 193);
            this.m_lbMemberPriceStategeDesc.Name = "m_lbMemberPriceStategeDesc";
            this.m_lbMemberPriceStategeDesc.Size = new System.Drawing.Size(351, 32);
            this.m_lbMemberPriceStategeDesc.TabIndex = 9;
            this.m_lbMemberPriceStategeDesc.Text = ZalneNex.Data.Res.S25_CutMemberDiscountTipEvaluation;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(33, 174);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(180, 14);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = ZalneNex.Data.Res.S20_DiscountBaseOnSingleGoodsPrice;
            // 
            // m_ckMemberFullScreen
            // 
            this.m_ckMemberFullScreen.Location = new System.Drawing.Point(31, 43);
            this.m_ckMemberFullScreen.Name = "m_ckMemberFullScreen";
            this.m_ckMemberFullScreen.Properties.Caption = ZalneNex.Data.Res.S30_GridFullScreen;
            this.m_ckMemberFullScreen.Size = new System.Drawing.Size(199, 19);
            toolTipItem12.Text = "";
            superToolTip12.Items.Add(toolTipItem12);
            this.m_ckMemberFullScreen.SuperTip = superToolTip12;
            this.m_ckMemberFullScreen.TabIndex = 1;
            this.m_ckMemberFullScreen.TabStop = false;
            // 
            // m_ckPointRoundNum
            // 
            this.m_ckPointRoundNum.Location = new System.Drawing.Point(31, 21);
            this.m_ckPointRoundNum.Name = "m_ckPointRoundNum";
            this.m_ckPointRoundNum.Properties.Caption = ZalneNex.Data.Res.S17_IgnoreMemberPointIntegerNumber;
            this.m_ckPointRoundNum.Size = new System.Drawing.Size(159, 19);
            toolTipItem13.Text = ZalneNex.Data.Res.S18_WhenMemberConsumeComputePointRoundNum;
            superToolTip13.Items.Add(toolTipItem13);
            this.m_ckPointRoundNum.SuperTip = superToolTip13;
            this.m_ckPointRoundNum.TabIndex = 0;
            this.m_ckPointRoundNum.TabStop = false;
            // 
            // m_tbBasic
            // 
            this.m_tbBasic.Location = new System.Drawing.Point(12, 12);
            this.m_tbBasic.Name = "m_tbBasic";
            this.m_tbBasic.SelectedTabPage = this.xtraTabPage2;
            this.m_tbBasic.Size = new System.Drawing.Size(400, 382);
            this.m_tbBasic.TabIndex = 0;
            this.m_tbBasic.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            // 
            // dlgMemberConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 435);
            this.Controls.Add(this.m_tbBasic);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnQueryHelp);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSysConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ZalneNex.Data.Res.S31_SysFunctionConfig;
            this.Load += new System.EventHandler(this.dlgMemberConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_edMemberOffRate.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_edBirthdayDayAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckUseMemberBirthdayAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckIgnoreMemberPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckPrintPromotePage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckPrintPointCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rgPriceStatege.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckMemberFullScreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ckPointRoundNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbBasic)).EndInit();
            this.m_tbBasic.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton m_btnOK;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;
        private DevExpress.XtraEditors.SimpleButton m_btnQueryHelp;
        private DevExpress.XtraEditors.CalcEdit m_edMemberOffRate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl m_lbGotoPoint;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.SimpleButton m_btnMemberClass;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.CheckEdit m_ckPointRoundNum;
        private DevExpress.XtraTab.XtraTabControl m_tbBasic;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton m_btnMemberLogView;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.RadioGroup m_rgPriceStatege;
        private DevExpress.XtraEditors.LabelControl m_lbMemberPriceStategeDesc;
        private DevExpress.XtraEditors.CheckEdit m_ckPrintPromotePage;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit m_ckPrintPointCount;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit m_ckUseMemberBirthdayAlarm;
        private DevExpress.XtraEditors.CheckEdit m_ckIgnoreMemberPwd;
        private DevExpress.XtraEditors.CalcEdit m_edBirthdayDayAlarm;
        private DevExpress.XtraEditors.CheckEdit m_ckMemberFullScreen;
    }
}
