/*
 * Runs a dialog that records a member recharge, either as a new entry or as an edit of a saved
 * one. Show creates the form with either a record ID or a member ID, and Load fills the member and
 * recharge fields from DataCRUD. Changing the pay amount copies it into the recharge amount, and
 * each recharge change recomputes the balance shown after recharge. Saving validates the input,
 * writes the record inside a DataMgr transaction and, on success, closes the dialog with OK. The
 * checkbox state and the pay type are saved to an INI file when the user closes the form, and read
 * back on load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using ZalneNex.Dev;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Member
{
    public class dlgMemberRecharge : obriTro.Temp.dlgBaseAddEdit
    {
        private System.ComponentModel.IContainer components;
        private long m_nMemberID;
        /// <summary>
        /// Balance before this recharge, cached by CalcBalance(true) so that later recharge edits
        /// can add to it without querying again.
        /// </summary>
        private double m_dBalance;
        CheckEdit chkPrint;
        ComboBoxEdit cboPayType;
        CalcEdit calcAfterBalance;
        DateEdit dateRecharge;
        MemoEdit memoRemark;
        CalcEdit calcPayMoney;
        CalcEdit calcMemberBalance;
        CalcEdit calcLastBalance;
        /// <summary>
        /// Loaded record; it is set only in edit mode, and ShowFlowNo and GetInfo read it only in
        /// that mode.
        /// </summary>
        private obriTro.Data.Model.MemberRechargeInfo m_info;
        LabelControl lblHelp;
        TextEdit txtCardNo;
        TextEdit txtName;
        ComboBoxEdit cboMemberType;
        LabelControl lblRechargeDate;
        LabelControl lblCardNo;
        LabelControl lblMemberType;
        LabelControl lblRechargeMoney;
        LabelControl lblPayMoney;
        LabelControl lblLastBalance;
        LabelControl lblMemberBalance;
        LabelControl lblAfterBalance;
        LabelControl lblName;
        LabelControl lblRemark;
        LabelControl lblFlowNo;
        LabelControl lblPayType;
        CalcEdit calcRechargeMoney;
        GroupControl grpRecharge;
        GroupControl grpMember;
        SimpleButton btnSave;
        SimpleButton btnClose;

        public dlgMemberRecharge()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) ) components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Besides layout, this wires the Save click, the three EditValueChanged handlers and Load;
        /// those handlers drive all balance updates.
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
            this.grpMember = new DevExpress.XtraEditors.GroupControl();
            this.calcMemberBalance = new DevExpress.XtraEditors.CalcEdit();
            this.lblMemberBalance = new DevExpress.XtraEditors.LabelControl();
            this.calcLastBalance = new DevExpress.XtraEditors.CalcEdit();
            this.lblLastBalance = new DevExpress.XtraEditors.LabelControl();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.cboMemberType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMemberType = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtCardNo = new DevExpress.XtraEditors.TextEdit();
            this.lblCardNo = new DevExpress.XtraEditors.LabelControl();
            this.chkPrint = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grpRecharge = new DevExpress.XtraEditors.GroupControl();
            this.dateRecharge = new DevExpress.XtraEditors.DateEdit();
            this.lblRechargeDate = new DevExpress.XtraEditors.LabelControl();
            this.memoRemark = new DevExpress.XtraEditors.MemoEdit();
            this.calcAfterBalance = new DevExpress.XtraEditors.CalcEdit();
            this.lblAfterBalance = new DevExpress.XtraEditors.LabelControl();
            this.calcPayMoney = new DevExpress.XtraEditors.CalcEdit();
            this.calcRechargeMoney = new DevExpress.XtraEditors.CalcEdit();
            this.lblPayMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblFlowNo = new DevExpress.XtraEditors.LabelControl();
            this.lblRechargeMoney = new DevExpress.XtraEditors.LabelControl();
            this.cboPayType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPayType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpMember)).BeginInit();
            this.grpMember.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcMemberBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcLastBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMemberType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRecharge)).BeginInit();
            this.grpRecharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateRecharge.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRecharge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcAfterBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcPayMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcRechargeMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPayType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMember
            // 
            this.grpMember.Controls.Add(this.calcMemberBalance);
            this.grpMember.Controls.Add(this.lblMemberBalance);
            this.grpMember.Controls.Add(this.calcLastBalance);
            this.grpMember.Controls.Add(this.lblLastBalance);
            this.grpMember.Controls.Add(this.lblHelp);
            this.grpMember.Controls.Add(this.cboMemberType);
            this.grpMember.Controls.Add(this.lblMemberType);
            this.grpMember.Controls.Add(this.txtName);
            this.grpMember.Controls.Add(this.lblName);
            this.grpMember.Controls.Add(this.txtCardNo);
            this.grpMember.Controls.Add(this.lblCardNo);
            this.grpMember.Location = new System.Drawing.Point(12, 12);
            this.grpMember.Name = "grpMember";
            this.grpMember.Size = new System.Drawing.Size(277, 174);
            this.grpMember.TabIndex = 0;
            this.grpMember.Text = "会员信息";
            // 
            // calcMemberBalance
            // 
            this.calcMemberBalance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcMemberBalance.EnterMoveNextControl = true;
            this.calcMemberBalance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcMemberBalance.Location = new System.Drawing.Point(87, 138);
            this.calcMemberBalance.Name = "calcMemberBalance";
            this.calcMemberBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcMemberBalance.Properties.Precision = 2;
            this.calcMemberBalance.Properties.ReadOnly = true;
            this.calcMemberBalance.Size = new System.Drawing.Size(173, 21);
            this.calcMemberBalance.TabIndex = 9;
            // 
            // lblMemberBalance
            // 
            this.lblMemberBalance.Location = new System.Drawing.Point(16, 141);
            this.lblMemberBalance.Name = "lblMemberBalance";
            this.lblMemberBalance.Size = new System.Drawing.Size(60, 14);
            this.lblMemberBalance.TabIndex = 8;
            this.lblMemberBalance.Text = "消费后余额";
            // 
            // calcLastBalance
            // 
            this.calcLastBalance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcLastBalance.EnterMoveNextControl = true;
            this.calcLastBalance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcLastBalance.Location = new System.Drawing.Point(87, 111);
            this.calcLastBalance.Name = "calcLastBalance";
            this.calcLastBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcLastBalance.Properties.Precision = 2;
            this.calcLastBalance.Properties.ReadOnly = true;
            this.calcLastBalance.Size = new System.Drawing.Size(173, 21);
            this.calcLastBalance.TabIndex = 7;
            // 
            // lblLastBalance
            // 
            this.lblLastBalance.Location = new System.Drawing.Point(16, 114);
            this.lblLastBalance.Name = "lblLastBalance";
            this.lblLastBalance.Size = new System.Drawing.Size(60, 14);
            this.lblLastBalance.TabIndex = 6;
            this.lblLastBalance.Text = "上次消费帐";
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelp.Appearance.Image = obriTro.Properties.Resources.help_example16;
            this.lblHelp.Appearance.Options.UseImage = true;
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHelp.Location = new System.Drawing.Point(227, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(49, 22);
            toolTipItem1.Text = "点击查看帮助";
            superToolTip1.Items.Add(toolTipItem1);
            this.lblHelp.SuperTip = superToolTip1;
            this.lblHelp.TabIndex = 30;
            this.lblHelp.Text = "帮助";
            // 
            // cboMemberType
            // 
            this.cboMemberType.EnterMoveNextControl = true;
            this.cboMemberType.Location = new System.Drawing.Point(87, 31);
            this.cboMemberType.Name = "cboMemberType";
            this.cboMemberType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMemberType.Properties.ReadOnly = true;
            this.cboMemberType.Size = new System.Drawing.Size(173, 21);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.cboMemberType.SuperTip = superToolTip2;
            this.cboMemberType.TabIndex = 1;
            // 
            // lblMemberType
            // 
            this.lblMemberType.Location = new System.Drawing.Point(16, 34);
            this.lblMemberType.Name = "lblMemberType";
            this.lblMemberType.Size = new System.Drawing.Size(60, 14);
            this.lblMemberType.TabIndex = 0;
            this.lblMemberType.Text = "会员帐号";
            // 
            // txtName
            // 
            this.txtName.EnterMoveNextControl = true;
            this.txtName.Location = new System.Drawing.Point(87, 84);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(173, 21);
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.txtName.SuperTip = superToolTip3;
            this.txtName.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(40, 87);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(36, 14);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "姓　名";
            // 
            // txtCardNo
            // 
            this.txtCardNo.EnterMoveNextControl = true;
            this.txtCardNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCardNo.Location = new System.Drawing.Point(87, 57);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Properties.ReadOnly = true;
            this.txtCardNo.Size = new System.Drawing.Size(173, 21);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.txtCardNo.SuperTip = superToolTip4;
            this.txtCardNo.TabIndex = 3;
            // 
            // lblCardNo
            // 
            this.lblCardNo.Location = new System.Drawing.Point(40, 60);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(36, 14);
            this.lblCardNo.TabIndex = 2;
            this.lblCardNo.Text = "会员卡";
            // 
            // chkPrint
            // 
            this.chkPrint.EditValue = true;
            this.chkPrint.Location = new System.Drawing.Point(14, 225);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Properties.Caption = "保留原余额";
            this.chkPrint.Size = new System.Drawing.Size(62, 19);
            toolTipItem5.Text = "选中该项表示结算金额是在原余额的基础上进行增减。";
            superToolTip5.Items.Add(toolTipItem5);
            this.chkPrint.SuperTip = superToolTip5;
            this.chkPrint.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(115, 460);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.btnSave.SuperTip = superToolTip6;
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(197, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnClose.SuperTip = superToolTip7;
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&C)";
            // 
            // grpRecharge
            // 
            this.grpRecharge.Controls.Add(this.dateRecharge);
            this.grpRecharge.Controls.Add(this.lblRechargeDate);
            this.grpRecharge.Controls.Add(this.memoRemark);
            this.grpRecharge.Controls.Add(this.calcAfterBalance);
            this.grpRecharge.Controls.Add(this.lblAfterBalance);
            this.grpRecharge.Controls.Add(this.calcPayMoney);
            this.grpRecharge.Controls.Add(this.chkPrint);
            this.grpRecharge.Controls.Add(this.calcRechargeMoney);
            this.grpRecharge.Controls.Add(this.lblPayMoney);
            this.grpRecharge.Controls.Add(this.lblRemark);
            this.grpRecharge.Controls.Add(this.lblFlowNo);
            this.grpRecharge.Controls.Add(this.lblRechargeMoney);
            this.grpRecharge.Controls.Add(this.cboPayType);
            this.grpRecharge.Controls.Add(this.lblPayType);
            this.grpRecharge.Location = new System.Drawing.Point(12, 192);
            this.grpRecharge.Name = "grpRecharge";
            this.grpRecharge.Size = new System.Drawing.Size(277, 251);
            this.grpRecharge.TabIndex = 1;
            this.grpRecharge.Text = "充值信息";
            // 
            // dateRecharge
            // 
            this.dateRecharge.EditValue = null;
            this.dateRecharge.EnterMoveNextControl = true;
            this.dateRecharge.Location = new System.Drawing.Point(87, 26);
            this.dateRecharge.Name = "dateRecharge";
            this.dateRecharge.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateRecharge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRecharge.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateRecharge.Size = new System.Drawing.Size(173, 21);
            this.dateRecharge.TabIndex = 1;
            this.dateRecharge.EditValueChanged += new System.EventHandler(this.dateRecharge_EditValueChanged);
            // 
            // lblRechargeDate
            // 
            this.lblRechargeDate.Location = new System.Drawing.Point(16, 30);
            this.lblRechargeDate.Name = "lblRechargeDate";
            this.lblRechargeDate.Size = new System.Drawing.Size(60, 14);
            this.lblRechargeDate.TabIndex = 0;
            this.lblRechargeDate.Text = "消费时间";
            // 
            // memoRemark
            // 
            this.memoRemark.EnterMoveNextControl = true;
            this.memoRemark.Location = new System.Drawing.Point(87, 162);
            this.memoRemark.Name = "memoRemark";
            this.memoRemark.Size = new System.Drawing.Size(173, 57);
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipItem8);
            this.memoRemark.SuperTip = superToolTip8;
            this.memoRemark.TabIndex = 11;
            // 
            // calcAfterBalance
            // 
            this.calcAfterBalance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcAfterBalance.EnterMoveNextControl = true;
            this.calcAfterBalance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcAfterBalance.Location = new System.Drawing.Point(87, 134);
            this.calcAfterBalance.Name = "calcAfterBalance";
            this.calcAfterBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcAfterBalance.Properties.Precision = 2;
            this.calcAfterBalance.Properties.ReadOnly = true;
            this.calcAfterBalance.Size = new System.Drawing.Size(173, 21);
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipItem9);
            this.calcAfterBalance.SuperTip = superToolTip9;
            this.calcAfterBalance.TabIndex = 9;
            // 
            // lblAfterBalance
            // 
            this.lblAfterBalance.Location = new System.Drawing.Point(16, 137);
            this.lblAfterBalance.Name = "lblAfterBalance";
            this.lblAfterBalance.Size = new System.Drawing.Size(60, 14);
            this.lblAfterBalance.TabIndex = 8;
            this.lblAfterBalance.Text = "付款金额";
            // 
            // calcPayMoney
            // 
            this.calcPayMoney.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcPayMoney.EnterMoveNextControl = true;
            this.calcPayMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcPayMoney.Location = new System.Drawing.Point(87, 80);
            this.calcPayMoney.Name = "calcPayMoney";
            this.calcPayMoney.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcPayMoney.Properties.Precision = 2;
            this.calcPayMoney.Size = new System.Drawing.Size(173, 21);
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipItem10);
            this.calcPayMoney.SuperTip = superToolTip10;
            this.calcPayMoney.TabIndex = 5;
            this.calcPayMoney.EditValueChanged += new System.EventHandler(this.calcPayMoney_EditValueChanged);
            // 
            // calcRechargeMoney
            // 
            this.calcRechargeMoney.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcRechargeMoney.EnterMoveNextControl = true;
            this.calcRechargeMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcRechargeMoney.Location = new System.Drawing.Point(87, 107);
            this.calcRechargeMoney.Name = "calcRechargeMoney";
            this.calcRechargeMoney.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcRechargeMoney.Properties.Precision = 2;
            this.calcRechargeMoney.Size = new System.Drawing.Size(173, 21);
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipItem11);
            this.calcRechargeMoney.SuperTip = superToolTip11;
            this.calcRechargeMoney.TabIndex = 7;
            this.calcRechargeMoney.EditValueChanged += new System.EventHandler(this.calcRechargeMoney_EditValueChanged);
            // 
            // lblPayMoney
            // 
            this.lblPayMoney.Location = new System.Drawing.Point(16, 83);
            this.lblPayMoney.Name = "lblPayMoney";
            this.lblPayMoney.Size = new System.Drawing.Size(60, 14);
            this.lblPayMoney.TabIndex = 4;
            this.lblPayMoney.Text = "消费时间";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(16, 164);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.TabIndex = 10;
            this.lblRemark.Text = "充值后余额";
            // 
            // lblFlowNo
            // 
            this.lblFlowNo.Location = new System.Drawing.Point(87, 228);
            this.lblFlowNo.Name = "lblFlowNo";
            this.lblFlowNo.Size = new System.Drawing.Size(132, 14);
            this.lblFlowNo.TabIndex = 6;
            this.lblFlowNo.Text = "流水号";
            // 
            // lblRechargeMoney
            // 
            this.lblRechargeMoney.Location = new System.Drawing.Point(16, 110);
            this.lblRechargeMoney.Name = "lblRechargeMoney";
            this.lblRechargeMoney.Size = new System.Drawing.Size(60, 14);
            this.lblRechargeMoney.TabIndex = 6;
            this.lblRechargeMoney.Text = "充值金额";
            // 
            // cboPayType
            // 
            this.cboPayType.EnterMoveNextControl = true;
            this.cboPayType.Location = new System.Drawing.Point(87, 53);
            this.cboPayType.Name = "cboPayType";
            this.cboPayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPayType.Size = new System.Drawing.Size(173, 21);
            toolTipItem12.Text = "按Enter键直接到下一输入项";
            superToolTip12.Items.Add(toolTipItem12);
            this.cboPayType.SuperTip = superToolTip12;
            this.cboPayType.TabIndex = 3;
            // 
            // lblPayType
            // 
            this.lblPayType.Location = new System.Drawing.Point(16, 56);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(60, 14);
            this.lblPayType.TabIndex = 2;
            this.lblPayType.Text = "支付方式";
            // 
            // dlgMemberRecharge
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(304, 495);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpRecharge);
            this.Controls.Add(this.grpMember);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMemberRecharge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员充值单";
            this.Load += new System.EventHandler(this.dlgMemberRecharge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpMember)).EndInit();
            this.grpMember.ResumeLayout(false);
            this.grpMember.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcMemberBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcLastBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMemberType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRecharge)).EndInit();
            this.grpRecharge.ResumeLayout(false);
            this.grpRecharge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateRecharge.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRecharge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcAfterBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcPayMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcRechargeMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPayType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns true only when Add or Edit succeeded and set DialogResult to OK; closing or
        /// cancelling gives false.
        /// </summary>
        public static bool Show( long nEditID , long nMemberID )
        {
            dlgMemberRecharge form = new dlgMemberRecharge();
            
            // An edit ID above zero selects edit mode, and the member ID is then taken from the
            // loaded record in Load.
            if (nEditID > 0)
                form.EditID = nEditID;
            else
                form.m_nMemberID = nMemberID;
           
            return form.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        private void dlgMemberRecharge_Load(object sender, System.EventArgs e)
        {
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgMemberRecharge_FormClosing);
            ZalneNex.Dev.DevDateEdit.InitDateTime(dateRecharge);
            obriTro.Data.ThisPublic.InitMemberTypeInfo(cboMemberType);
            obriTro.Data.ThisPublic.InitMemberRechargeTypeInfo(cboPayType);
            this.InitHelp();

            // The record must be loaded first, because m_nMemberID is only known from it in edit
            // mode and the member lookup below needs it.
            if (m_bIsEdit == true)
            {
                m_info = (obriTro.Data.Model.MemberRechargeInfo)obriTro.Data.DataCRUD.GetMemberRechargeInfo(m_nEditID);

                this.dateRecharge.EditValue = m_info.充值日期;
                this.cboPayType.Text = m_info.支付方式;
                // Setting the pay amount fires its handler, which copies the value into the
                // recharge amount; the next line then sets the stored recharge amount, so the
                // stored value is the one kept.
                this.calcPayMoney.Value = (decimal)m_info.付款金额;
                this.calcRechargeMoney.Value = (decimal)m_info.充值金额;
                this.memoRemark.Text = m_info.备注;
                this.m_nMemberID = m_info.会员ID;
            }

            //寻找会员信息
            obriTro.Data.Model.MemberInfo minfo = obriTro.Data.DataCRUD.GetMemberInfo(m_nMemberID, new string[0]);

            this.cboMemberType.Text = minfo.类型;
            this.txtCardNo.Text = minfo.卡号;
            this.txtName.Text = minfo.姓名;
            calcMemberBalance.Value = (decimal)minfo.账户余额;

            this.ShowFlowNo();
            // In edit mode the date change at the top of Load ran CalcBalance while m_nMemberID
            // was still 0, so it returned early; this call fills both balances once the member is
            // known.
            this.CalcBalance(true);
            // Runs after the edit fields are filled, so that in edit mode only the checkbox comes
            // from the INI file.
            this.LoadConfig();
            this.calcPayMoney.Select();
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public void SaveConfig()
        {
            ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini();

            ini.IniWriteInt("Recharge", "KeepOldBalance", (chkPrint.Checked ? 1 : 0));
            ini.IniWriteValue("Recharge", "PayMode", cboPayType.Text.Trim());
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        public void LoadConfig()
        {
            ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini();
            int nVal;
            string val;

            // A missing key reads as 1, so the checkbox starts checked.
            nVal = ini.IniReadInt("Recharge", "KeepOldBalance", 1);
            chkPrint.Checked = (nVal > 0);

            // Edits keep the pay type of the stored record instead of the saved default.
            if (m_bIsEdit == true)
                return;

            val = (string)ini.IniReadValue("Recharge", "PayMode", "银行卡[默认]");

            cboPayType.Text = val;
        }

        private void ShowFlowNo()
        {
            string v;
            if (m_bIsEdit)
                v = m_info.流水号;
            else
                v = (string)obriTro.Data.DataCRUD.GetNewFlowNo_Recharge();

            lblFlowNo.Text = string.Format("流水号：{0}", v);
        }

        private void InitHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.会员充值);
            ZalneNex.Utility.HelpManager.Instance.AddClick(lblHelp, ZalneNex.Utility.HelpType.会员充值);
        }

        #region ============== 事件响应函数 ===============

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Exec runs only after CheckInput passes.
            if (CheckInput() == false)
                return;

            Exec();
        }

        public void dlgMemberRecharge_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The config is saved only when the close reason is UserClosing; other close reasons
            // skip it.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                this.SaveConfig();
            }
        }
        #endregion

        protected override bool Add()
        {
            obriTro.Data.Model.MemberRechargeInfo info;
            if (CheckInput() == false)
                return false;

            info = GetInfo();
            // When the save fails, Rollback undoes the transaction and the method returns false
            // without setting DialogResult, so the dialog stays open.
            obriTro.Data.DataMgr.Instance.BeginTrans();
            if (DataCRUD.SaveMemberRechargeInfo(info) == false)
            {
                obriTro.Data.DataMgr.Instance.Rollback();
                PublicFunc.MsgError("充值失败！");
                return false;
            }
            else
            {
                obriTro.Data.DataMgr.Instance.Commit();
                // Printing happens only after Commit, and only when chkPrint is checked.
                if (chkPrint.Checked)
                    obriTro.POS.Print.PrinterHandler.DoPrintRecharge(info.ID);
                PublicFunc.MsgSuccess("充值成功！");
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            return true;
        }

        protected override bool Edit()
        {
            obriTro.Data.Model.MemberRechargeInfo info;
            if (CheckInput() == false)
                return false;

            info = GetInfo();

            // Same transaction, print and result flow as Add; only the messages differ, and the ID
            // set by GetInfo marks the record to update.
            obriTro.Data.DataMgr.Instance.BeginTrans();
            if (DataCRUD.SaveMemberRechargeInfo(info) == false)
            {
                obriTro.Data.DataMgr.Instance.Rollback();
                PublicFunc.MsgError("保存失败！");
                return false;
            }
            else
            {
                obriTro.Data.DataMgr.Instance.Commit();
                if (chkPrint.Checked)
                    obriTro.POS.Print.PrinterHandler.DoPrintRecharge(info.ID);
                PublicFunc.MsgSuccess("保存成功！");
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            return true;
        }

        protected bool CheckInput()
        {
            // Only an exact zero is rejected; any other value, negative included, passes.
            if (calcRechargeMoney.Value == 0)
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(calcRechargeMoney, "请输入充值金额！");
                return false;
            }

            return true;
        }

        protected obriTro.Data.Model.MemberRechargeInfo GetInfo()
        {
            obriTro.Data.Model.MemberRechargeInfo info;

            info = new obriTro.Data.Model.MemberRechargeInfo();

            // The cast relies on the date editor never being null; the designer sets
            // AllowNullInput to False.
            info.充值日期 = (DateTime)dateRecharge.EditValue;
            info.会员ID = m_nMemberID;
            info.支付方式 = cboPayType.Text.Trim();
            info.付款金额 = (double)calcPayMoney.Value;
            info.充值金额 = (double)calcRechargeMoney.Value;
            // Single quotes in the remark are replaced with the full-width character ＇.
            info.备注 = memoRemark.Text.Trim().Replace('\'', '＇');
            info.操作员 = obriTro.Data.DataUser.CurrentUser.姓名;

            // New records get a new flow number; edits keep the loaded record's ID and flow
            // number.
            if (m_bIsEdit == false)
            {
                info.流水号 = (string)obriTro.Data.DataCRUD.GetNewFlowNo_Recharge();
            }
            else
            {
                info.ID = m_nEditID;
                info.流水号 = m_info.流水号;
            }

            return info;
        }

       
        
        private void dateRecharge_EditValueChanged(object sender, System.EventArgs e)
        {
            this.CalcBalance( true );
        }

        private void calcPayMoney_EditValueChanged(object sender, System.EventArgs e)
        {
            // Continues only when DevFunc.Round returns true; setting the recharge value then
            // fires its own handler, which updates the after-recharge balance.
            if (ZalneNex.Dev.DevFunc.Round(this.calcPayMoney) == false)
                return;
            this.calcRechargeMoney.Value = calcPayMoney.Value;
        }

        private void calcRechargeMoney_EditValueChanged(object sender, System.EventArgs e)
        {
            // When DevFunc.Round returns true, the balance is recomputed from the cached
            // m_dBalance, with no database query.
            if (ZalneNex.Dev.DevFunc.Round(this.calcRechargeMoney) == false)
                return;

            this.CalcBalance( false );
        }

        

        #region ======== 自定义函数 ========
        /// <summary>
        /// With bOld true, the balance is queried again for the member as of the recharge date and
        /// cached. In both cases, after = cached balance + recharge amount; for example, 100.00 +
        /// 50.00 gives 150.00.
        /// </summary>
        public void CalcBalance( bool bOld )
        {
            // Returns with no change while no member is set, as during the early part of Load in
            // edit mode.
            if (m_nMemberID <= 0)
                return;

            if (bOld == true)
            {
                this.m_dBalance = obriTro.Data.DataCRUD.GetMemberBalance(this.m_nMemberID, (DateTime)dateRecharge.EditValue, false);
                calcLastBalance.Value = (decimal)m_dBalance;
            }

            calcAfterBalance.Value = ((decimal)m_dBalance + calcRechargeMoney.Value);
        }

        #endregion
    }
}
