/*
 * Lays out the goods dialog: a tab control holding two pages of labelled editors, plus OK, Cancel
 * and a help label. It wires OK, one checkbox, three read-only editors sharing one change handler,
 * and the form's Load event to handlers in the class.
 */
using System;
using System.Collections.Generic;
using ZalneNex.Db.YTSqlite;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraPrintingLinks;
using ZalneNex.Db.YTMySQL;
using obriTro.Temp;
using obriTro.Frms;
using ZalneNex;
using briledorJxcEasy.Class;
using Srvtools;
using System.Data.SqlClient;//数据库级的连接用此命名空间
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;

namespace obriTro.Basic
{
    public partial class dlgGoods : dlgBaseAddEdit
    {
        /// <summary>
        /// Each editor's Properties sit between BeginInit and EndInit, so its settings apply
        /// together once layout resumes.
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
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.calcMain10 = new DevExpress.XtraEditors.CalcEdit();
            this.lblMain11Value = new DevExpress.XtraEditors.LabelControl();
            this.lblMain2 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain11 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain10 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain1 = new DevExpress.XtraEditors.LabelControl();
            this.cboMain3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtMain1 = new DevExpress.XtraEditors.TextEdit();
            this.lblMain3 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain4 = new DevExpress.XtraEditors.LabelControl();
            this.txtMain9 = new DevExpress.XtraEditors.TextEdit();
            this.lblMain9 = new DevExpress.XtraEditors.LabelControl();
            this.txtMain4 = new DevExpress.XtraEditors.TextEdit();
            this.txtMain2 = new DevExpress.XtraEditors.TextEdit();
            this.lblMain5 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain6 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain7 = new DevExpress.XtraEditors.LabelControl();
            this.lblMain1Required = new DevExpress.XtraEditors.LabelControl();
            this.calcMain8 = new DevExpress.XtraEditors.CalcEdit();
            this.lblMain2Required = new DevExpress.XtraEditors.LabelControl();
            this.calcMain7 = new DevExpress.XtraEditors.CalcEdit();
            this.lblMain7Required = new DevExpress.XtraEditors.LabelControl();
            this.lblMain8Required = new DevExpress.XtraEditors.LabelControl();
            this.cboMain5 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMain8 = new DevExpress.XtraEditors.LabelControl();
            this.cboMain6 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabPageExtra = new DevExpress.XtraTab.XtraTabPage();
            this.calcExtra7 = new DevExpress.XtraEditors.CalcEdit();
            this.lblExtra7 = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra6 = new DevExpress.XtraEditors.LabelControl();
            this.txtExtra6 = new DevExpress.XtraEditors.TextEdit();
            this.chkExtra8 = new DevExpress.XtraEditors.CheckEdit();
            this.chkExtra9 = new DevExpress.XtraEditors.CheckEdit();
            this.calcExtra10 = new DevExpress.XtraEditors.CalcEdit();
            this.lblExtra10Unit = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra10 = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra8 = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra9 = new DevExpress.XtraEditors.LabelControl();
            this.chkExtra3 = new DevExpress.XtraEditors.CheckEdit();
            this.dteExtra5 = new DevExpress.XtraEditors.DateEdit();
            this.dteExtra3 = new DevExpress.XtraEditors.DateEdit();
            this.calcExtra4 = new DevExpress.XtraEditors.CalcEdit();
            this.lblExtra5 = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra4 = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra3 = new DevExpress.XtraEditors.LabelControl();
            this.cboExtra2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtra2 = new DevExpress.XtraEditors.LabelControl();
            this.cboExtra1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtra1 = new DevExpress.XtraEditors.LabelControl();
            this.lblExtra11 = new DevExpress.XtraEditors.LabelControl();
            this.memoExtra11 = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcMain10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMain3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcMain8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcMain7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMain5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMain6.Properties)).BeginInit();
            this.tabPageExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcExtra7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtra8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtra9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcExtra10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtra3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra5.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra3.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcExtra4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboExtra2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboExtra1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExtra11.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.Appearance.Image = global::obriTro.Properties.Resources.help;
            this.lblHelp.Appearance.Options.UseImage = true;
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHelp.Location = new System.Drawing.Point(256, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(49, 22);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblHelp.SuperTip = superToolTip1;
            this.lblHelp.TabIndex = 24;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(121, 412);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnOK.SuperTip = superToolTip2;
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(223, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnCancel.SuperTip = superToolTip3;
            this.btnCancel.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageMain;
            this.tabControl.Size = new System.Drawing.Size(300, 394);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageMain,
            this.tabPageExtra});
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.calcMain10);
            this.tabPageMain.Controls.Add(this.lblMain11Value);
            this.tabPageMain.Controls.Add(this.lblMain2);
            this.tabPageMain.Controls.Add(this.lblMain11);
            this.tabPageMain.Controls.Add(this.lblMain10);
            this.tabPageMain.Controls.Add(this.lblMain1);
            this.tabPageMain.Controls.Add(this.cboMain3);
            this.tabPageMain.Controls.Add(this.txtMain1);
            this.tabPageMain.Controls.Add(this.lblMain3);
            this.tabPageMain.Controls.Add(this.lblMain4);
            this.tabPageMain.Controls.Add(this.txtMain9);
            this.tabPageMain.Controls.Add(this.lblMain9);
            this.tabPageMain.Controls.Add(this.txtMain4);
            this.tabPageMain.Controls.Add(this.txtMain2);
            this.tabPageMain.Controls.Add(this.lblMain5);
            this.tabPageMain.Controls.Add(this.lblMain6);
            this.tabPageMain.Controls.Add(this.lblMain7);
            this.tabPageMain.Controls.Add(this.lblMain1Required);
            this.tabPageMain.Controls.Add(this.calcMain8);
            this.tabPageMain.Controls.Add(this.lblMain2Required);
            this.tabPageMain.Controls.Add(this.calcMain7);
            this.tabPageMain.Controls.Add(this.lblMain7Required);
            this.tabPageMain.Controls.Add(this.lblMain8Required);
            this.tabPageMain.Controls.Add(this.cboMain5);
            this.tabPageMain.Controls.Add(this.lblMain8);
            this.tabPageMain.Controls.Add(this.cboMain6);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Size = new System.Drawing.Size(293, 364);
            superToolTip4.Items.Add(toolTipItem4);
            this.tabPageMain.SuperTip = superToolTip4;
            // 
            // calcMain10
            // 
            this.calcMain10.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcMain10.EnterMoveNextControl = true;
            this.calcMain10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcMain10.Location = new System.Drawing.Point(96, 255);
            this.calcMain10.Name = "calcMain10";
            this.calcMain10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcMain10.Properties.Precision = 2;
            this.calcMain10.Size = new System.Drawing.Size(158, 21);
            superToolTip5.Items.Add(toolTipItem5);
            this.calcMain10.SuperTip = superToolTip5;
            this.calcMain10.TabIndex = 21;
            // 
            // lblMain11Value
            // 
            this.lblMain11Value.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblMain11Value.Appearance.Options.UseForeColor = true;
            this.lblMain11Value.Location = new System.Drawing.Point(96, 343);
            this.lblMain11Value.Name = "lblMain11Value";
            this.lblMain11Value.Size = new System.Drawing.Size(32, 14);
            this.lblMain11Value.TabIndex = 25;
            // 
            // lblMain2
            // 
            this.lblMain2.Location = new System.Drawing.Point(49, 39);
            this.lblMain2.Name = "lblMain2";
            this.lblMain2.Size = new System.Drawing.Size(36, 14);
            this.lblMain2.TabIndex = 3;
            // 
            // lblMain11
            // 
            this.lblMain11.Location = new System.Drawing.Point(25, 343);
            this.lblMain11.Name = "lblMain11";
            this.lblMain11.Size = new System.Drawing.Size(60, 14);
            this.lblMain11.TabIndex = 24;
            // 
            // lblMain10
            // 
            this.lblMain10.Location = new System.Drawing.Point(37, 258);
            this.lblMain10.Name = "lblMain10";
            this.lblMain10.Size = new System.Drawing.Size(48, 14);
            this.lblMain10.TabIndex = 20;
            // 
            // lblMain1
            // 
            this.lblMain1.Location = new System.Drawing.Point(8, 12);
            this.lblMain1.Name = "lblMain1";
            this.lblMain1.Size = new System.Drawing.Size(77, 14);
            this.lblMain1.TabIndex = 0;
            // 
            // cboMain3
            // 
            this.cboMain3.EnterMoveNextControl = true;
            this.cboMain3.Location = new System.Drawing.Point(96, 64);
            this.cboMain3.Name = "cboMain3";
            this.cboMain3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMain3.Properties.DropDownRows = 20;
            this.cboMain3.Size = new System.Drawing.Size(158, 21);
            superToolTip6.Items.Add(toolTipItem6);
            this.cboMain3.SuperTip = superToolTip6;
            this.cboMain3.TabIndex = 7;
            // 
            // txtMain1
            // 
            this.txtMain1.EnterMoveNextControl = true;
            this.txtMain1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMain1.Location = new System.Drawing.Point(96, 9);
            this.txtMain1.Name = "txtMain1";
            this.txtMain1.Size = new System.Drawing.Size(158, 21);
            superToolTip7.Items.Add(toolTipItem7);
            this.txtMain1.SuperTip = superToolTip7;
            this.txtMain1.TabIndex = 1;
            // 
            // lblMain3
            // 
            this.lblMain3.Location = new System.Drawing.Point(49, 67);
            this.lblMain3.Name = "lblMain3";
            this.lblMain3.Size = new System.Drawing.Size(36, 14);
            this.lblMain3.TabIndex = 6;
            // 
            // lblMain4
            // 
            this.lblMain4.Location = new System.Drawing.Point(49, 94);
            this.lblMain4.Name = "lblMain4";
            this.lblMain4.Size = new System.Drawing.Size(36, 14);
            this.lblMain4.TabIndex = 8;
            // 
            // txtMain9
            // 
            this.txtMain9.EnterMoveNextControl = true;
            this.txtMain9.Location = new System.Drawing.Point(96, 227);
            this.txtMain9.Name = "txtMain9";
            this.txtMain9.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMain9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMain9.Properties.ReadOnly = true;
            this.txtMain9.Size = new System.Drawing.Size(158, 21);
            this.txtMain9.TabIndex = 19;
            // 
            // lblMain9
            // 
            this.lblMain9.Location = new System.Drawing.Point(37, 231);
            this.lblMain9.Name = "lblMain9";
            this.lblMain9.Size = new System.Drawing.Size(48, 14);
            this.lblMain9.TabIndex = 18;
            // 
            // txtMain4
            // 
            this.txtMain4.EnterMoveNextControl = true;
            this.txtMain4.Location = new System.Drawing.Point(96, 91);
            this.txtMain4.Name = "txtMain4";
            this.txtMain4.Size = new System.Drawing.Size(158, 21);
            this.txtMain4.TabIndex = 9;
            // 
            // txtMain2
            // 
            this.txtMain2.EnterMoveNextControl = true;
            this.txtMain2.Location = new System.Drawing.Point(96, 36);
            this.txtMain2.Name = "txtMain2";
            this.txtMain2.Size = new System.Drawing.Size(158, 21);
            superToolTip8.Items.Add(toolTipItem8);
            this.txtMain2.SuperTip = superToolTip8;
            this.txtMain2.TabIndex = 4;
            // 
            // lblMain5
            // 
            this.lblMain5.Location = new System.Drawing.Point(49, 121);
            this.lblMain5.Name = "lblMain5";
            this.lblMain5.Size = new System.Drawing.Size(36, 14);
            this.lblMain5.TabIndex = 10;
            // 
            // lblMain6
            // 
            this.lblMain6.Location = new System.Drawing.Point(49, 149);
            this.lblMain6.Name = "lblMain6";
            this.lblMain6.Size = new System.Drawing.Size(36, 14);
            this.lblMain6.TabIndex = 12;
            // 
            // lblMain7
            // 
            this.lblMain7.Location = new System.Drawing.Point(49, 175);
            this.lblMain7.Name = "lblMain7";
            this.lblMain7.Size = new System.Drawing.Size(36, 14);
            this.lblMain7.TabIndex = 14;
            // 
            // lblMain1Required
            // 
            this.lblMain1Required.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMain1Required.Appearance.Options.UseForeColor = true;
            this.lblMain1Required.Location = new System.Drawing.Point(260, 12);
            this.lblMain1Required.Name = "lblMain1Required";
            this.lblMain1Required.Size = new System.Drawing.Size(7, 14);
            superToolTip9.Items.Add(toolTipItem9);
            this.lblMain1Required.SuperTip = superToolTip9;
            this.lblMain1Required.TabIndex = 2;
            // 
            // calcMain8
            // 
            this.calcMain8.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcMain8.EnterMoveNextControl = true;
            this.calcMain8.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcMain8.Location = new System.Drawing.Point(96, 199);
            this.calcMain8.Name = "calcMain8";
            this.calcMain8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcMain8.Size = new System.Drawing.Size(158, 21);
            superToolTip10.Items.Add(toolTipItem10);
            this.calcMain8.SuperTip = superToolTip10;
            this.calcMain8.TabIndex = 17;
            // 
            // lblMain2Required
            // 
            this.lblMain2Required.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMain2Required.Appearance.Options.UseForeColor = true;
            this.lblMain2Required.Location = new System.Drawing.Point(260, 39);
            this.lblMain2Required.Name = "lblMain2Required";
            this.lblMain2Required.Size = new System.Drawing.Size(7, 14);
            superToolTip11.Items.Add(toolTipItem11);
            this.lblMain2Required.SuperTip = superToolTip11;
            this.lblMain2Required.TabIndex = 5;
            // 
            // calcMain7
            // 
            this.calcMain7.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcMain7.EnterMoveNextControl = true;
            this.calcMain7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcMain7.Location = new System.Drawing.Point(96, 172);
            this.calcMain7.Name = "calcMain7";
            this.calcMain7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcMain7.Size = new System.Drawing.Size(158, 21);
            superToolTip12.Items.Add(toolTipItem12);
            this.calcMain7.SuperTip = superToolTip12;
            this.calcMain7.TabIndex = 15;
            // 
            // lblMain7Required
            // 
            this.lblMain7Required.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMain7Required.Appearance.Options.UseForeColor = true;
            this.lblMain7Required.Location = new System.Drawing.Point(260, 177);
            this.lblMain7Required.Name = "lblMain7Required";
            this.lblMain7Required.Size = new System.Drawing.Size(7, 14);
            superToolTip13.Items.Add(toolTipItem13);
            this.lblMain7Required.SuperTip = superToolTip13;
            this.lblMain7Required.TabIndex = 12;
            // 
            // lblMain8Required
            // 
            this.lblMain8Required.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMain8Required.Appearance.Options.UseForeColor = true;
            this.lblMain8Required.Location = new System.Drawing.Point(260, 203);
            this.lblMain8Required.Name = "lblMain8Required";
            this.lblMain8Required.Size = new System.Drawing.Size(7, 14);
            superToolTip14.Items.Add(toolTipItem14);
            this.lblMain8Required.SuperTip = superToolTip14;
            this.lblMain8Required.TabIndex = 12;
            // 
            // cboMain5
            // 
            this.cboMain5.EnterMoveNextControl = true;
            this.cboMain5.Location = new System.Drawing.Point(96, 118);
            this.cboMain5.Name = "cboMain5";
            this.cboMain5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMain5.Properties.DropDownRows = 20;
            this.cboMain5.Size = new System.Drawing.Size(158, 21);
            superToolTip15.Items.Add(toolTipItem15);
            this.cboMain5.SuperTip = superToolTip15;
            this.cboMain5.TabIndex = 11;
            // 
            // lblMain8
            // 
            this.lblMain8.Location = new System.Drawing.Point(37, 203);
            this.lblMain8.Name = "lblMain8";
            this.lblMain8.Size = new System.Drawing.Size(48, 14);
            this.lblMain8.TabIndex = 16;
            // 
            // cboMain6
            // 
            this.cboMain6.EnterMoveNextControl = true;
            this.cboMain6.Location = new System.Drawing.Point(96, 145);
            this.cboMain6.Name = "cboMain6";
            this.cboMain6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMain6.Properties.DropDownRows = 20;
            this.cboMain6.Size = new System.Drawing.Size(158, 21);
            superToolTip16.Items.Add(toolTipItem16);
            this.cboMain6.SuperTip = superToolTip16;
            this.cboMain6.TabIndex = 13;
            // 
            // tabPageExtra
            // 
            this.tabPageExtra.Controls.Add(this.calcExtra7);
            this.tabPageExtra.Controls.Add(this.lblExtra7);
            this.tabPageExtra.Controls.Add(this.lblExtra6);
            this.tabPageExtra.Controls.Add(this.txtExtra6);
            this.tabPageExtra.Controls.Add(this.chkExtra8);
            this.tabPageExtra.Controls.Add(this.chkExtra9);
            this.tabPageExtra.Controls.Add(this.calcExtra10);
            this.tabPageExtra.Controls.Add(this.lblExtra10Unit);
            this.tabPageExtra.Controls.Add(this.lblExtra10);
            this.tabPageExtra.Controls.Add(this.lblExtra8);
            this.tabPageExtra.Controls.Add(this.lblExtra9);
            this.tabPageExtra.Controls.Add(this.chkExtra3);
            this.tabPageExtra.Controls.Add(this.dteExtra5);
            this.tabPageExtra.Controls.Add(this.dteExtra3);
            this.tabPageExtra.Controls.Add(this.calcExtra4);
            this.tabPageExtra.Controls.Add(this.lblExtra5);
            this.tabPageExtra.Controls.Add(this.lblExtra4);
            this.tabPageExtra.Controls.Add(this.lblExtra3);
            this.tabPageExtra.Controls.Add(this.cboExtra2);
            this.tabPageExtra.Controls.Add(this.lblExtra2);
            this.tabPageExtra.Controls.Add(this.cboExtra1);
            this.tabPageExtra.Controls.Add(this.lblExtra1);
            this.tabPageExtra.Controls.Add(this.lblExtra11);
            this.tabPageExtra.Controls.Add(this.memoExtra11);
            this.tabPageExtra.Name = "tabPageExtra";
            this.tabPageExtra.Size = new System.Drawing.Size(293, 364);
            superToolTip17.Items.Add(toolTipItem17);
            this.tabPageExtra.SuperTip = superToolTip17;
            // 
            // calcExtra7
            // 
            this.calcExtra7.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcExtra7.EnterMoveNextControl = true;
            this.calcExtra7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcExtra7.Location = new System.Drawing.Point(96, 172);
            this.calcExtra7.Name = "calcExtra7";
            this.calcExtra7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcExtra7.Size = new System.Drawing.Size(158, 21);
            superToolTip18.Items.Add(toolTipItem18);
            this.calcExtra7.SuperTip = superToolTip18;
            this.calcExtra7.TabIndex = 14;
            // 
            // lblExtra7
            // 
            this.lblExtra7.Location = new System.Drawing.Point(25, 175);
            this.lblExtra7.Name = "lblExtra7";
            this.lblExtra7.Size = new System.Drawing.Size(60, 14);
            this.lblExtra7.TabIndex = 13;
            // 
            // lblExtra6
            // 
            this.lblExtra6.Location = new System.Drawing.Point(25, 148);
            this.lblExtra6.Name = "lblExtra6";
            this.lblExtra6.Size = new System.Drawing.Size(60, 14);
            this.lblExtra6.TabIndex = 11;
            // 
            // txtExtra6
            // 
            this.txtExtra6.EnterMoveNextControl = true;
            this.txtExtra6.Location = new System.Drawing.Point(96, 145);
            this.txtExtra6.Name = "txtExtra6";
            this.txtExtra6.Size = new System.Drawing.Size(158, 21);
            superToolTip19.Items.Add(toolTipItem19);
            this.txtExtra6.SuperTip = superToolTip19;
            this.txtExtra6.TabIndex = 12;
            // 
            // chkExtra8
            // 
            this.chkExtra8.EditValue = true;
            this.chkExtra8.Location = new System.Drawing.Point(94, 198);
            this.chkExtra8.Name = "chkExtra8";
            this.chkExtra8.Size = new System.Drawing.Size(87, 19);
            superToolTip20.Items.Add(toolTipItem20);
            this.chkExtra8.SuperTip = superToolTip20;
            this.chkExtra8.TabIndex = 16;
            // 
            // chkExtra9
            // 
            this.chkExtra9.EditValue = true;
            this.chkExtra9.Location = new System.Drawing.Point(94, 221);
            this.chkExtra9.Name = "chkExtra9";
            this.chkExtra9.Size = new System.Drawing.Size(87, 19);
            superToolTip21.Items.Add(toolTipItem21);
            this.chkExtra9.SuperTip = superToolTip21;
            this.chkExtra9.TabIndex = 18;
            // 
            // calcExtra10
            // 
            this.calcExtra10.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.calcExtra10.EnterMoveNextControl = true;
            this.calcExtra10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcExtra10.Location = new System.Drawing.Point(114, 243);
            this.calcExtra10.Name = "calcExtra10";
            this.calcExtra10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcExtra10.Properties.Precision = 2;
            this.calcExtra10.Size = new System.Drawing.Size(54, 21);
            superToolTip22.Items.Add(toolTipItem22);
            this.calcExtra10.SuperTip = superToolTip22;
            this.calcExtra10.TabIndex = 20;
            // 
            // lblExtra10Unit
            // 
            this.lblExtra10Unit.Location = new System.Drawing.Point(173, 247);
            this.lblExtra10Unit.Name = "lblExtra10Unit";
            this.lblExtra10Unit.Size = new System.Drawing.Size(55, 14);
            this.lblExtra10Unit.TabIndex = 21;
            // 
            // lblExtra10
            // 
            this.lblExtra10.Location = new System.Drawing.Point(96, 246);
            this.lblExtra10.Name = "lblExtra10";
            this.lblExtra10.Size = new System.Drawing.Size(12, 14);
            this.lblExtra10.TabIndex = 19;
            // 
            // lblExtra8
            // 
            this.lblExtra8.Location = new System.Drawing.Point(25, 201);
            this.lblExtra8.Name = "lblExtra8";
            this.lblExtra8.Size = new System.Drawing.Size(60, 14);
            this.lblExtra8.TabIndex = 15;
            // 
            // lblExtra9
            // 
            this.lblExtra9.Location = new System.Drawing.Point(25, 224);
            this.lblExtra9.Name = "lblExtra9";
            this.lblExtra9.Size = new System.Drawing.Size(60, 14);
            this.lblExtra9.TabIndex = 17;
            // 
            // chkExtra3
            // 
            this.chkExtra3.Location = new System.Drawing.Point(94, 63);
            this.chkExtra3.Name = "chkExtra3";
            this.chkExtra3.Properties.Caption = "";
            this.chkExtra3.Size = new System.Drawing.Size(16, 19);
            this.chkExtra3.TabIndex = 5;
            this.chkExtra3.CheckedChanged += new System.EventHandler(this.chkExtra3_CheckedChanged);
            // 
            // dteExtra5
            // 
            this.dteExtra5.EditValue = null;
            this.dteExtra5.EnterMoveNextControl = true;
            this.dteExtra5.Location = new System.Drawing.Point(96, 118);
            this.dteExtra5.Name = "dteExtra5";
            this.dteExtra5.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteExtra5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteExtra5.Properties.ReadOnly = true;
            this.dteExtra5.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteExtra5.Size = new System.Drawing.Size(158, 21);
            superToolTip23.Items.Add(toolTipItem23);
            this.dteExtra5.SuperTip = superToolTip23;
            this.dteExtra5.TabIndex = 10;
            this.dteExtra5.EditValueChanged += new System.EventHandler(this.editExtra_EditValueChanged);
            // 
            // dteExtra3
            // 
            this.dteExtra3.EditValue = null;
            this.dteExtra3.EnterMoveNextControl = true;
            this.dteExtra3.Location = new System.Drawing.Point(117, 63);
            this.dteExtra3.Name = "dteExtra3";
            this.dteExtra3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteExtra3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteExtra3.Properties.ReadOnly = true;
            this.dteExtra3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteExtra3.Size = new System.Drawing.Size(137, 21);
            superToolTip24.Items.Add(toolTipItem24);
            this.dteExtra3.SuperTip = superToolTip24;
            this.dteExtra3.TabIndex = 6;
            this.dteExtra3.EditValueChanged += new System.EventHandler(this.editExtra_EditValueChanged);
            // 
            // calcExtra4
            // 
            this.calcExtra4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcExtra4.EnterMoveNextControl = true;
            this.calcExtra4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcExtra4.Location = new System.Drawing.Point(96, 91);
            this.calcExtra4.Name = "calcExtra4";
            this.calcExtra4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcExtra4.Properties.Precision = 0;
            this.calcExtra4.Properties.ReadOnly = true;
            this.calcExtra4.Size = new System.Drawing.Size(158, 21);
            this.calcExtra4.TabIndex = 8;
            this.calcExtra4.EditValueChanged += new System.EventHandler(this.editExtra_EditValueChanged);
            // 
            // lblExtra5
            // 
            this.lblExtra5.Location = new System.Drawing.Point(25, 121);
            this.lblExtra5.Name = "lblExtra5";
            this.lblExtra5.Size = new System.Drawing.Size(60, 14);
            this.lblExtra5.TabIndex = 9;
            // 
            // lblExtra4
            // 
            this.lblExtra4.Location = new System.Drawing.Point(15, 95);
            this.lblExtra4.Name = "lblExtra4";
            this.lblExtra4.Size = new System.Drawing.Size(70, 14);
            this.lblExtra4.TabIndex = 7;
            // 
            // lblExtra3
            // 
            this.lblExtra3.Location = new System.Drawing.Point(25, 66);
            this.lblExtra3.Name = "lblExtra3";
            this.lblExtra3.Size = new System.Drawing.Size(60, 14);
            this.lblExtra3.TabIndex = 4;
            // 
            // cboExtra2
            // 
            this.cboExtra2.EnterMoveNextControl = true;
            this.cboExtra2.Location = new System.Drawing.Point(96, 36);
            this.cboExtra2.Name = "cboExtra2";
            this.cboExtra2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboExtra2.Properties.DropDownRows = 20;
            this.cboExtra2.Size = new System.Drawing.Size(158, 21);
            superToolTip25.Items.Add(toolTipItem25);
            this.cboExtra2.SuperTip = superToolTip25;
            this.cboExtra2.TabIndex = 3;
            // 
            // lblExtra2
            // 
            this.lblExtra2.Location = new System.Drawing.Point(49, 39);
            this.lblExtra2.Name = "lblExtra2";
            this.lblExtra2.Size = new System.Drawing.Size(36, 14);
            this.lblExtra2.TabIndex = 2;
            // 
            // cboExtra1
            // 
            this.cboExtra1.EnterMoveNextControl = true;
            this.cboExtra1.Location = new System.Drawing.Point(96, 9);
            this.cboExtra1.Name = "cboExtra1";
            this.cboExtra1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboExtra1.Properties.DropDownRows = 20;
            this.cboExtra1.Size = new System.Drawing.Size(158, 21);
            superToolTip26.Items.Add(toolTipItem26);
            this.cboExtra1.SuperTip = superToolTip26;
            this.cboExtra1.TabIndex = 1;
            // 
            // lblExtra1
            // 
            this.lblExtra1.Location = new System.Drawing.Point(37, 12);
            this.lblExtra1.Name = "lblExtra1";
            this.lblExtra1.Size = new System.Drawing.Size(48, 14);
            this.lblExtra1.TabIndex = 0;
            // 
            // lblExtra11
            // 
            this.lblExtra11.Location = new System.Drawing.Point(49, 273);
            this.lblExtra11.Name = "lblExtra11";
            this.lblExtra11.Size = new System.Drawing.Size(36, 14);
            this.lblExtra11.TabIndex = 22;
            // 
            // memoExtra11
            // 
            this.memoExtra11.EnterMoveNextControl = true;
            this.memoExtra11.Location = new System.Drawing.Point(96, 270);
            this.memoExtra11.Name = "memoExtra11";
            this.memoExtra11.Size = new System.Drawing.Size(158, 57);
            this.memoExtra11.TabIndex = 23;
            // 
            // dlgGoods
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 442);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgGoods";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.dlgGoods_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcMain10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMain3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMain2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcMain8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcMain7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMain5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMain6.Properties)).EndInit();
            this.tabPageExtra.ResumeLayout(false);
            this.tabPageExtra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcExtra7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtra8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtra9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcExtra10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtra3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra5.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra3.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExtra3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcExtra4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboExtra2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboExtra1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExtra11.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
