/*
 * Records one outbound goods entry in a modal DevExpress dialog. For a new entry, leaving the code
 * box triggers txtCode_Leave, which looks the goods up by code and fills the read-only detail
 * fields. For an existing entry, Load fills the fields from the stored record instead.
 * lblStock.Tag holds a stock baseline as a boxed double, and RecalcCount shows that baseline minus
 * the entered count. OK runs CheckInput and then the base Exec, while Add and Edit override base
 * members to save inside a transaction.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using ZalneNex.Dev;
using System.Windows.Forms;
using System.Data;
using obriTro.Data;
using System.ComponentModel;
using ZalneNex.Utility;
using obriTro.Data.Model;

namespace obriTro.Basic
{
    public class dlgGoodsOut : obriTro.Temp.dlgBaseAddEdit
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.LabelControl lblSpec;
        private DevExpress.XtraEditors.TextEdit txtSnNo;
        private DevExpress.XtraEditors.LabelControl lblSnNo;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCategory;
        private DevExpress.XtraEditors.CalcEdit calcCount;
        private DevExpress.XtraEditors.CalcEdit calcPrice;
        private DevExpress.XtraEditors.LabelControl lblCount;
        private DevExpress.XtraEditors.LabelControl lblPrice;
        private DevExpress.XtraEditors.MemoEdit memoRemark;
        private DevExpress.XtraEditors.DateEdit dateOut;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSpec;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSupplier;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.LabelControl lblCountMark;
        private DevExpress.XtraEditors.LabelControl lblPriceMark;
        private DevExpress.XtraEditors.LabelControl lblNameMark;
        private DevExpress.XtraEditors.LabelControl lblCodeMark;
        private DevExpress.XtraEditors.LabelControl lblDateMark;
        private DevExpress.XtraEditors.LabelControl lblStock;
        private DevExpress.XtraEditors.LabelControl lblStockCaption;
        /// <summary>
        /// Record read by Load in edit mode; after that, only GetInfo and the controls supply saved
        /// values.
        /// </summary>
        private GoodsOutInfo m_info;
        /// <summary>
        /// Stays false until Load has filled the controls, so txtCode_Leave does nothing during
        /// setup.
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// Set only by Show(string). Load puts it into txtCode and runs the lookup as if the user
        /// had typed it.
        /// </summary>
        private string m_strPrepareNo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the Load, btnOK Click, txtCode Leave and calcCount
        /// EditValueChanged handlers that drive the whole dialog.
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
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.memoRemark = new DevExpress.XtraEditors.MemoEdit();
            this.dateOut = new DevExpress.XtraEditors.DateEdit();
            this.calcCount = new DevExpress.XtraEditors.CalcEdit();
            this.calcPrice = new DevExpress.XtraEditors.CalcEdit();
            this.lblStock = new DevExpress.XtraEditors.LabelControl();
            this.lblStockCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.cmbSpec = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSupplier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCountMark = new DevExpress.XtraEditors.LabelControl();
            this.lblPriceMark = new DevExpress.XtraEditors.LabelControl();
            this.lblNameMark = new DevExpress.XtraEditors.LabelControl();
            this.lblCodeMark = new DevExpress.XtraEditors.LabelControl();
            this.lblDateMark = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.lblPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblSpec = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtSnNo = new DevExpress.XtraEditors.TextEdit();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblSnNo = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateOut.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblHelp);
            this.groupControl1.Controls.Add(this.memoRemark);
            this.groupControl1.Controls.Add(this.dateOut);
            this.groupControl1.Controls.Add(this.calcCount);
            this.groupControl1.Controls.Add(this.calcPrice);
            this.groupControl1.Controls.Add(this.lblStock);
            this.groupControl1.Controls.Add(this.lblStockCaption);
            this.groupControl1.Controls.Add(this.lblRemark);
            this.groupControl1.Controls.Add(this.lblCount);
            this.groupControl1.Controls.Add(this.cmbSpec);
            this.groupControl1.Controls.Add(this.cmbSupplier);
            this.groupControl1.Controls.Add(this.cmbCategory);
            this.groupControl1.Controls.Add(this.lblCountMark);
            this.groupControl1.Controls.Add(this.lblPriceMark);
            this.groupControl1.Controls.Add(this.lblNameMark);
            this.groupControl1.Controls.Add(this.lblCodeMark);
            this.groupControl1.Controls.Add(this.lblDateMark);
            this.groupControl1.Controls.Add(this.lblSupplier);
            this.groupControl1.Controls.Add(this.lblPrice);
            this.groupControl1.Controls.Add(this.lblCategory);
            this.groupControl1.Controls.Add(this.lblSpec);
            this.groupControl1.Controls.Add(this.txtName);
            this.groupControl1.Controls.Add(this.txtSnNo);
            this.groupControl1.Controls.Add(this.lblDate);
            this.groupControl1.Controls.Add(this.lblName);
            this.groupControl1.Controls.Add(this.lblSnNo);
            this.groupControl1.Controls.Add(this.txtCode);
            this.groupControl1.Controls.Add(this.lblCode);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305458);
            this.groupControl1.Size = new System.Drawing.Size(292, 366);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305488);
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelp.Appearance.Image = global::obriTro.Properties.Resources.help_example16;
            this.lblHelp.Appearance.Options.UseImage = true;
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHelp.Location = new System.Drawing.Point(242, 0);
            this.lblHelp.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305500);
            this.lblHelp.Size = new System.Drawing.Size(49, 22);
            toolTipItem1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305536);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblHelp.SuperTip = superToolTip1;
            this.lblHelp.TabIndex = 22;
            this.lblHelp.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305556);
            // 
            // memoRemark
            // 
            this.memoRemark.EnterMoveNextControl = true;
            this.memoRemark.Location = new System.Drawing.Point(106, 274);
            this.memoRemark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305564);
            this.memoRemark.Size = new System.Drawing.Size(158, 57);
            this.memoRemark.TabIndex = 19;
            // 
            // dateOut
            // 
            this.dateOut.EditValue = null;
            this.dateOut.EnterMoveNextControl = true;
            this.dateOut.Location = new System.Drawing.Point(106, 30);
            this.dateOut.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305588);
            this.dateOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateOut.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateOut.Size = new System.Drawing.Size(158, 21);
            toolTipItem2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305612);
            superToolTip2.Items.Add(toolTipItem2);
            this.dateOut.SuperTip = superToolTip2;
            this.dateOut.TabIndex = 1;
            // 
            // calcCount
            // 
            this.calcCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcCount.EnterMoveNextControl = true;
            this.calcCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcCount.Location = new System.Drawing.Point(106, 247);
            this.calcCount.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305628);
            this.calcCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcCount.Size = new System.Drawing.Size(158, 21);
            toolTipItem3.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305652);
            superToolTip3.Items.Add(toolTipItem3);
            this.calcCount.SuperTip = superToolTip3;
            this.calcCount.TabIndex = 17;
            this.calcCount.EditValueChanged += new System.EventHandler(this.calcCount_EditValueChanged);
            // 
            // calcPrice
            // 
            this.calcPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcPrice.EnterMoveNextControl = true;
            this.calcPrice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcPrice.Location = new System.Drawing.Point(106, 220);
            this.calcPrice.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305670);
            this.calcPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcPrice.Size = new System.Drawing.Size(158, 21);
            toolTipItem4.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305696);
            superToolTip4.Items.Add(toolTipItem4);
            this.calcPrice.SuperTip = superToolTip4;
            this.calcPrice.TabIndex = 15;
            // 
            // lblStock
            // 
            this.lblStock.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblStock.Appearance.Options.UseForeColor = true;
            this.lblStock.Location = new System.Drawing.Point(106, 337);
            this.lblStock.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305752);
            this.lblStock.Size = new System.Drawing.Size(32, 14);
            this.lblStock.TabIndex = 18;
            this.lblStock.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305788);
            // 
            // lblStockCaption
            // 
            this.lblStockCaption.Location = new System.Drawing.Point(35, 337);
            this.lblStockCaption.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305802);
            this.lblStockCaption.Size = new System.Drawing.Size(60, 14);
            this.lblStockCaption.TabIndex = 18;
            this.lblStockCaption.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305832);
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(59, 278);
            this.lblRemark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305846);
            this.lblRemark.Size = new System.Drawing.Size(36, 14);
            this.lblRemark.TabIndex = 18;
            this.lblRemark.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305876);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(59, 250);
            this.lblCount.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305886);
            this.lblCount.Size = new System.Drawing.Size(36, 14);
            this.lblCount.TabIndex = 16;
            this.lblCount.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305916);
            // 
            // cmbSpec
            // 
            this.cmbSpec.EnterMoveNextControl = true;
            this.cmbSpec.Location = new System.Drawing.Point(106, 138);
            this.cmbSpec.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305926);
            this.cmbSpec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSpec.Size = new System.Drawing.Size(158, 21);
            toolTipItem5.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305958);
            superToolTip5.Items.Add(toolTipItem5);
            this.cmbSpec.SuperTip = superToolTip5;
            this.cmbSpec.TabIndex = 9;
            this.cmbSpec.TabStop = false;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.EnterMoveNextControl = true;
            this.cmbSupplier.Location = new System.Drawing.Point(106, 192);
            this.cmbSupplier.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(305988);
            this.cmbSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSupplier.Size = new System.Drawing.Size(158, 21);
            toolTipItem6.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306022);
            superToolTip6.Items.Add(toolTipItem6);
            this.cmbSupplier.SuperTip = superToolTip6;
            this.cmbSupplier.TabIndex = 13;
            this.cmbSupplier.TabStop = false;
            // 
            // cmbCategory
            // 
            this.cmbCategory.EnterMoveNextControl = true;
            this.cmbCategory.Location = new System.Drawing.Point(106, 165);
            this.cmbCategory.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306036);
            this.cmbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCategory.Size = new System.Drawing.Size(158, 21);
            toolTipItem7.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306068);
            superToolTip7.Items.Add(toolTipItem7);
            this.cmbCategory.SuperTip = superToolTip7;
            this.cmbCategory.TabIndex = 11;
            this.cmbCategory.TabStop = false;
            // 
            // lblCountMark
            // 
            this.lblCountMark.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCountMark.Appearance.Options.UseForeColor = true;
            this.lblCountMark.Location = new System.Drawing.Point(270, 251);
            this.lblCountMark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306112);
            this.lblCountMark.Size = new System.Drawing.Size(7, 14);
            toolTipItem8.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306144);
            superToolTip8.Items.Add(toolTipItem8);
            this.lblCountMark.SuperTip = superToolTip8;
            this.lblCountMark.TabIndex = 12;
            this.lblCountMark.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306156);
            // 
            // lblPriceMark
            // 
            this.lblPriceMark.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPriceMark.Appearance.Options.UseForeColor = true;
            this.lblPriceMark.Location = new System.Drawing.Point(270, 223);
            this.lblPriceMark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306162);
            this.lblPriceMark.Size = new System.Drawing.Size(7, 14);
            toolTipItem9.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306194);
            superToolTip9.Items.Add(toolTipItem9);
            this.lblPriceMark.SuperTip = superToolTip9;
            this.lblPriceMark.TabIndex = 12;
            this.lblPriceMark.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306206);
            // 
            // lblNameMark
            // 
            this.lblNameMark.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblNameMark.Appearance.Options.UseForeColor = true;
            this.lblNameMark.Location = new System.Drawing.Point(270, 87);
            this.lblNameMark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306212);
            this.lblNameMark.Size = new System.Drawing.Size(7, 14);
            toolTipItem10.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306244);
            superToolTip10.Items.Add(toolTipItem10);
            this.lblNameMark.SuperTip = superToolTip10;
            this.lblNameMark.TabIndex = 12;
            this.lblNameMark.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306256);
            // 
            // lblCodeMark
            // 
            this.lblCodeMark.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCodeMark.Appearance.Options.UseForeColor = true;
            this.lblCodeMark.Location = new System.Drawing.Point(270, 60);
            this.lblCodeMark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306262);
            this.lblCodeMark.Size = new System.Drawing.Size(7, 14);
            toolTipItem11.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306294);
            superToolTip11.Items.Add(toolTipItem11);
            this.lblCodeMark.SuperTip = superToolTip11;
            this.lblCodeMark.TabIndex = 12;
            this.lblCodeMark.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306306);
            // 
            // lblDateMark
            // 
            this.lblDateMark.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDateMark.Appearance.Options.UseForeColor = true;
            this.lblDateMark.Location = new System.Drawing.Point(270, 34);
            this.lblDateMark.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306312);
            this.lblDateMark.Size = new System.Drawing.Size(7, 14);
            toolTipItem12.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306344);
            superToolTip12.Items.Add(toolTipItem12);
            this.lblDateMark.SuperTip = superToolTip12;
            this.lblDateMark.TabIndex = 12;
            this.lblDateMark.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306356);
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(47, 196);
            this.lblSupplier.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306362);
            this.lblSupplier.Size = new System.Drawing.Size(48, 14);
            this.lblSupplier.TabIndex = 12;
            this.lblSupplier.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306394);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(47, 223);
            this.lblPrice.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306406);
            this.lblPrice.Size = new System.Drawing.Size(48, 14);
            this.lblPrice.TabIndex = 14;
            this.lblPrice.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306436);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(59, 169);
            this.lblCategory.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306448);
            this.lblCategory.Size = new System.Drawing.Size(36, 14);
            this.lblCategory.TabIndex = 10;
            this.lblCategory.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306478);
            // 
            // lblSpec
            // 
            this.lblSpec.Location = new System.Drawing.Point(59, 142);
            this.lblSpec.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306488);
            this.lblSpec.Size = new System.Drawing.Size(36, 14);
            this.lblSpec.TabIndex = 8;
            this.lblSpec.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306518);
            // 
            // txtName
            // 
            this.txtName.EnterMoveNextControl = true;
            this.txtName.Location = new System.Drawing.Point(106, 84);
            this.txtName.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306528);
            this.txtName.Size = new System.Drawing.Size(158, 21);
            toolTipItem13.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306552);
            superToolTip13.Items.Add(toolTipItem13);
            this.txtName.SuperTip = superToolTip13;
            this.txtName.TabIndex = 5;
            this.txtName.TabStop = false;
            // 
            // txtSnNo
            // 
            this.txtSnNo.EnterMoveNextControl = true;
            this.txtSnNo.Location = new System.Drawing.Point(106, 111);
            this.txtSnNo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306568);
            this.txtSnNo.Size = new System.Drawing.Size(158, 21);
            this.txtSnNo.TabIndex = 7;
            this.txtSnNo.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(59, 34);
            this.lblDate.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306592);
            this.lblDate.Size = new System.Drawing.Size(36, 14);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306624);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(59, 88);
            this.lblName.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306634);
            this.lblName.Size = new System.Drawing.Size(36, 14);
            this.lblName.TabIndex = 4;
            this.lblName.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306664);
            // 
            // lblSnNo
            // 
            this.lblSnNo.Location = new System.Drawing.Point(59, 115);
            this.lblSnNo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306674);
            this.lblSnNo.Size = new System.Drawing.Size(36, 14);
            this.lblSnNo.TabIndex = 6;
            this.lblSnNo.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306704);
            // 
            // txtCode
            // 
            this.txtCode.EnterMoveNextControl = true;
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode.Location = new System.Drawing.Point(106, 57);
            this.txtCode.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306714);
            this.txtCode.Size = new System.Drawing.Size(158, 21);
            toolTipItem14.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306738);
            superToolTip14.Items.Add(toolTipItem14);
            this.txtCode.SuperTip = superToolTip14;
            this.txtCode.TabIndex = 3;
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(18, 61);
            this.lblCode.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306784);
            this.lblCode.Size = new System.Drawing.Size(77, 14);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306814);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(127, 384);
            this.btnOK.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306832);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            toolTipItem15.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306852);
            superToolTip15.Items.Add(toolTipItem15);
            this.btnOK.SuperTip = superToolTip15;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306880);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(229, 384);
            this.btnCancel.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306896);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem16.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306916);
            superToolTip16.Items.Add(toolTipItem16);
            this.btnCancel.SuperTip = superToolTip16;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306928);
            // 
            // dlgGoodsOut
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(323, 419);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306944);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306970);
            this.Load += new System.EventHandler(this.dlgGoodsOut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateOut.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public dlgGoodsOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a positive ID is passed to EditID; zero or a negative value leaves EditID
        /// untouched.
        /// </summary>
        public static void Show(long nEditID)
        {
            dlgGoodsOut dlg = new dlgGoodsOut();
            if (nEditID > 0)
                dlg.EditID = nEditID;
            dlg.ShowDialog();
        }

        /// <summary>
        /// EditID is never set here, so the prepared code goes through the same lookup path as a
        /// typed code.
        /// </summary>
        public static void Show(string strPrepareNo)
        {
            dlgGoodsOut dlg = new dlgGoodsOut();
            dlg.m_strPrepareNo = strPrepareNo;
            dlg.ShowDialog();
        }

        // 装载
        private void dlgGoodsOut_Load(object sender, EventArgs e)
        {
            DevDateEdit.InitDateTime(dateOut);                      // 时间
            InitHelp();
            ThisPublic.InitGoodsPartInfo(cmbSpec, GoodsPartInfo.规格);  // 规格
            ThisPublic.InitGoodsPartInfo(cmbSupplier, GoodsPartInfo.供应商);
            ThisPublic.InitGoodsPartInfo(cmbCategory, GoodsPartInfo.类别);

            // 权限
            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                // Without the cost-view power the price is masked and locked, but it is still
                // loaded and still saved by GetInfo.
                calcPrice.Properties.ReadOnly = true;         // 禁写
                calcPrice.Properties.PasswordChar = '*';
            }

            if (m_bIsEdit)
            {
                m_info = DataCRUD.GetGoodsOutInfo(m_nEditID);
                dateOut.EditValue = m_info.日期;       // 日期
                txtCode.Text = m_info.编号;  // 编号
                txtName.Text = m_info.品名;   // 名称
                txtName.Tag = m_info.GoodsID;
                txtSnNo.Text = m_info.货号;   // 货号
                calcPrice.Value = (decimal)m_info.出库价;
                // Adds the record's own quantity back to the stored stock, because RecalcCount
                // subtracts calcCount again. For example, stock 7 and quantity 3 give a Tag of 10,
                // so the label shows 7, and a count of 5 shows 5. RecalcCount reads the Tag only
                // if it is a boxed double.
                lblStock.Tag = m_info.库存数量 + m_info.数量;   // 库存数量
                calcCount.Value = (decimal)m_info.数量;     // 数量
                cmbCategory.Text = m_info.类别;
                cmbSpec.Text = m_info.规格;
                cmbSupplier.Text = m_info.供应商;
                // The goods stays fixed to m_info.GoodsID, and txtCode_Leave also returns early in
                // edit mode.
                txtCode.Properties.ReadOnly = true;
                memoRemark.Text = m_info.备注;
                RecalcCount();
            }
            // Must follow the edit branch and precede the prepared-code lookup, because
            // txtCode_Leave returns early while this flag is false.
            m_bLoaded = true;                         // 装载完毕

            if (!string.IsNullOrEmpty(m_strPrepareNo))
            {
                txtCode.Text = m_strPrepareNo;
                // Calls the handler directly with a null sender to run the lookup without a focus
                // change.
                txtCode_Leave(null, EventArgs.Empty);
            }
            // Fields filled from the goods lookup stay locked. txtCode, price, count, date and
            // remark are not affected.
            SetCtrlsEditable(false);
            txtCode.Select();
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, HelpType.商品出库);
            HelpManager.Instance.AddClick(lblHelp, HelpType.商品出库);
        }

        private void SetCtrlsEditable(bool bEditable)
        {
            cmbSpec.Properties.ReadOnly = !bEditable;
            cmbSupplier.Properties.ReadOnly = !bEditable;
            txtSnNo.Properties.ReadOnly = !bEditable;
            txtName.Properties.ReadOnly = !bEditable;

            cmbCategory.Properties.ReadOnly = !bEditable;
        }

        // 提交
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            Exec();
        }

        /// <summary>
        /// Resets only the per-item fields after a successful Add. Date, remark, spec, category,
        /// supplier and the lblStock.Tag baseline keep their values. Setting calcCount to 0 can
        /// fire calcCount_EditValueChanged, which recalculates against the old baseline.
        /// </summary>
        void ClearInput()
        {
            txtCode.Text = "";            // code
            txtSnNo.Text = "";            // snNo
            txtName.Text = "";            // name
            txtName.Tag = null;
            calcPrice.Value = 0;
            calcCount.Value = 0;
        }

        // 添加
        protected override bool Add()
        {
            // On failure this rolls back and shows an error, and the dialog keeps its input. On
            // success it commits, clears the item fields and refocuses the code box, so the dialog
            // stays open for the next entry.
            GoodsOutInfo outStorage = GetInfo();
            DataMgr.Instance.BeginTrans();
            if (!DataCRUD.SaveGoodsOut(outStorage))
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(307012));
                return false;
            }
            DataMgr.Instance.Commit();

            ClearInput();
            Main.Instance.RefreshAllForm();     //通知更新数据
            PublicFunc.MsgSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(306998));
            txtCode.Select();
            return true;
        }

        // 编辑
        protected override bool Edit()
        {
            // Unlike Add, it keeps the input and sets DialogResult to OK, which closes the modal
            // dialog after a successful save.
            GoodsOutInfo outStorage = GetInfo();
            DataMgr.Instance.BeginTrans();
            if (!DataCRUD.SaveGoodsOut(outStorage))
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(307048));
                return false;
            }
            DataMgr.Instance.Commit();

            PublicFunc.MsgSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(307034));
            this.DialogResult = DialogResult.OK;
            Main.Instance.RefreshAllForm();     //通知更新数据
            return true;
        }

        // 验证所有输入数据是否正确
        protected bool CheckInput()
        {
            // The date fails only when EditValue is null and DevFunc.TextEditMsgEmpty also reports
            // it empty. GetInfo casts the date directly, so it relies on this check.
            if (dateOut.EditValue == null && DevFunc.TextEditMsgEmpty(dateOut, lblDate.Text))
                return false;
            if (DevFunc.TextEditMsgEmpty(txtCode, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(307070)))
                return false;
            if (DevFunc.TextEditMsgEmpty(txtName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(307098)))
                return false;

            return true;
        }

        // Get Info
        protected GoodsOutInfo GetInfo()
        {
            GoodsOutInfo info = new GoodsOutInfo();
            info.ID = m_nEditID;

            info.编号 = txtCode.Text.Trim(); // trim the blank
            // txtName.Tag holds the GoodsID set by a successful lookup or by Load; 0L is passed as
            // the fallback for a null Tag.
            info.GoodsID = (long)ZalneNex.PublicFunc.IsNull(txtName.Tag, 0L);

            // The price uses DlMath.Round's default precision, and the count is rounded to 3
            // places.
            info.出库价 = (double)DlMath.Round(calcPrice.Value);
            info.数量 = (double)DlMath.Round(calcCount.Value, 3);

            // The amount is computed from the already rounded price and count, then rounded again
            // with the default precision.
            info.金额 = DlMath.Round(info.出库价 * info.数量);
            // Direct cast: CheckInput has already made sure the date box is not empty.
            info.日期 = (DateTime)dateOut.EditValue;    // 日期
            info.备注 = memoRemark.Text.Trim();

            return info;
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            // Runs only for new entries after Load has finished.
            if (!m_bLoaded || m_bIsEdit)
                return;
            // Cleared before any early return, so a blank or unknown code leaves no GoodsID from
            // the previous item.
            txtName.Tag = null;
            // A blank code returns without clearing the other fields.
            if (txtCode.Text.Trim() == "") return; // can not be "EMPTY"
            GoodsInfo info = DataCRUD.GetGoodsInfo(txtCode.Text.Trim());
            if (info == null)
            {
                txtName.Text = "";
                txtSnNo.Text = "";
                cmbSpec.Text = "";
                cmbCategory.Text = "";
                cmbSupplier.Text = "";
                memoRemark.Text = "";
                calcPrice.Value = 0;
                ZalneNex.PublicFunc.PlayErrorSound();
                txtCode.Select();
                // With no goods found the baseline becomes 0, so the stock label shows the
                // negative of the entered count.
                lblStock.Tag = 0d;
                RecalcCount();          // 重新计算
                return;
            }

            txtName.Text    = info.品名;
            txtName.Tag     = info.GoodsID;
            txtSnNo.Text    = info.货号;
            cmbSpec.Text    = info.规格;
            cmbCategory.Text = info.类别;
            cmbSupplier.Text = info.供应商;
            memoRemark.Text = info.备注;
            // The out price starts from the goods' 进价 field and can then be edited, unless the
            // user lacks the cost-view power.
            calcPrice.Value = (decimal)info.进价;
            lblStock.Tag    = info.库存数量;

            RecalcCount();          // 重新计算
        }

        // 数量精度
        private void calcCount_EditValueChanged(object sender, EventArgs e)
        {
            // Recalculation runs only when DevFunc.Round returns true.
            if (!DevFunc.Round(calcCount, 3))
                return;
            RecalcCount();
        }

        // 重新计算
        public void RecalcCount()
        {
            // Shows baseline minus count using the formatted string. For example, a Tag of 10.0
            // and a count of 3 give 7. A Tag that is not a double, such as null before any lookup,
            // counts as 0.
            double count;
            if (lblStock.Tag is double)
                count = (double)lblStock.Tag;
            else
                count = 0;
            lblStock.Text = (count - (double)calcCount.Value).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(307122));
        }
    }
}
