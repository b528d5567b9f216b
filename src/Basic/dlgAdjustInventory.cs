/*
 * Corrects one goods item's stock to a physically counted quantity. Show opens the dialog modally
 * and can pass in a goods number; Form_Load then copies it into the goods-number box and calls
 * ShowGoodsInfo, which also runs whenever that box loses focus. ShowGoodsInfo fills the read-only
 * goods fields and sets the counted quantity to the current stock. SaveData reads the goods record
 * again, takes the counted minus current difference and records it as a stock-in or a stock-out.
 * On success it sets DialogResult to OK, which Show returns as true.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using ZalneNex.Dev;
using System.Windows.Forms;
using ZalneNex.Utility;
using ZalneNex;
using obriTro.Data;
using obriTro.Data.Model;
using PublicFunc = ZalneNex.Dev.PublicFunc;

namespace obriTro.Basic
{
    /// <summary>
    /// 库存调整
    /// </summary>
    public class dlgAdjustInventory : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupControl grpGoods;
        private TextEdit txt品名;
        private LabelControl lbl品名;
        private TextEdit txt商品编号;
        private LabelControl lbl商品编号;
        private LabelControl lbl规格;
        private TextEdit txt货号;
        private LabelControl lbl货号;
        private LabelControl lbl类别;
        private ComboBoxEdit cmb类别;
        private CalcEdit calc库存数量;
        private CalcEdit calc零售价;
        private CalcEdit calc进价;
        private LabelControl lbl库存数量;
        private LabelControl lbl零售价;
        private LabelControl lbl进价;
        private LabelControl lbl备注;
        private ComboBoxEdit cmb规格;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private ComboBoxEdit cmb供应商;
        private LabelControl lbl供应商;
        private LabelControl lblHelp;
        private CalcEdit calc会员价;
        private LabelControl lbl会员价;
        private TextEdit txt毛利率;
        private LabelControl lbl毛利率;
        private CalcEdit calc实盘数量;
        private LabelControl lbl实盘数量;
        private GroupControl grpInventory;
        private TextEdit txt备注;

        /// <summary>
        /// 显示窗体
        /// </summary>
        public static bool Show(string strPrepareNo)
        {
            dlgAdjustInventory dlg = new dlgAdjustInventory();
            dlg.出库单号 = strPrepareNo;
            // True only after SaveData succeeds; Cancel or closing the window gives false.
            return dlg.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Goods number supplied by Show; the constructor sets it to empty, and when it stays empty
        /// the user types the number instead.
        /// </summary>
        private string 出库单号;

        /// <summary>
        /// 窗体显示
        /// </summary>
        public dlgAdjustInventory()
        {
            InitializeComponent();

            //出库单号
            出库单号 = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the goods-number Leave event to ShowGoodsInfo, the OK click to SaveData and Load
        /// to Form_Load. The cancel button closes through its DialogResult without any handler. Of
        /// the editors, only the goods number, counted quantity and memo are editable.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            SuperToolTip superToolTip9 = new SuperToolTip();
            ToolTipItem toolTipItem9 = new ToolTipItem();
            SuperToolTip superToolTip10 = new SuperToolTip();
            ToolTipItem toolTipItem10 = new ToolTipItem();
            SuperToolTip superToolTip11 = new SuperToolTip();
            ToolTipItem toolTipItem11 = new ToolTipItem();
            SuperToolTip superToolTip12 = new SuperToolTip();
            ToolTipItem toolTipItem12 = new ToolTipItem();
            SuperToolTip superToolTip13 = new SuperToolTip();
            ToolTipItem toolTipItem13 = new ToolTipItem();
            this.grpGoods = new GroupControl();
            this.txt毛利率 = new TextEdit();
            this.lbl毛利率 = new LabelControl();
            this.calc会员价 = new CalcEdit();
            this.lbl会员价 = new LabelControl();
            this.lblHelp = new LabelControl();
            this.calc零售价 = new CalcEdit();
            this.calc进价 = new CalcEdit();
            this.cmb规格 = new ComboBoxEdit();
            this.cmb供应商 = new ComboBoxEdit();
            this.cmb类别 = new ComboBoxEdit();
            this.lbl零售价 = new LabelControl();
            this.lbl供应商 = new LabelControl();
            this.lbl进价 = new LabelControl();
            this.lbl类别 = new LabelControl();
            this.lbl规格 = new LabelControl();
            this.txt品名 = new TextEdit();
            this.txt货号 = new TextEdit();
            this.lbl品名 = new LabelControl();
            this.lbl货号 = new LabelControl();
            this.txt商品编号 = new TextEdit();
            this.lbl商品编号 = new LabelControl();
            this.calc库存数量 = new CalcEdit();
            this.lbl备注 = new LabelControl();
            this.lbl库存数量 = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lbl实盘数量 = new LabelControl();
            this.calc实盘数量 = new CalcEdit();
            this.grpInventory = new GroupControl();
            this.txt备注 = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGoods)).BeginInit();
            this.grpGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt毛利率.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc会员价.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc零售价.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc进价.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb规格.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb供应商.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb类别.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt品名.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt货号.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt商品编号.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc库存数量.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc实盘数量.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInventory)).BeginInit();
            this.grpInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt备注.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGoods
            // 
            this.grpGoods.Controls.Add(this.txt毛利率);
            this.grpGoods.Controls.Add(this.lbl毛利率);
            this.grpGoods.Controls.Add(this.calc会员价);
            this.grpGoods.Controls.Add(this.lbl会员价);
            this.grpGoods.Controls.Add(this.lblHelp);
            this.grpGoods.Controls.Add(this.calc零售价);
            this.grpGoods.Controls.Add(this.calc进价);
            this.grpGoods.Controls.Add(this.cmb规格);
            this.grpGoods.Controls.Add(this.cmb供应商);
            this.grpGoods.Controls.Add(this.cmb类别);
            this.grpGoods.Controls.Add(this.lbl零售价);
            this.grpGoods.Controls.Add(this.lbl供应商);
            this.grpGoods.Controls.Add(this.lbl进价);
            this.grpGoods.Controls.Add(this.lbl类别);
            this.grpGoods.Controls.Add(this.lbl规格);
            this.grpGoods.Controls.Add(this.txt品名);
            this.grpGoods.Controls.Add(this.txt货号);
            this.grpGoods.Controls.Add(this.lbl品名);
            this.grpGoods.Controls.Add(this.lbl货号);
            this.grpGoods.Controls.Add(this.txt商品编号);
            this.grpGoods.Controls.Add(this.lbl商品编号);
            this.grpGoods.Location = new System.Drawing.Point(12, 12);
            this.grpGoods.Name = "grpGoods";
            this.grpGoods.Size = new System.Drawing.Size(292, 306);
            this.grpGoods.TabIndex = 0;
            this.grpGoods.Text = "商品信息";
            // 
            // txt毛利率
            // 
            this.txt毛利率.EnterMoveNextControl = true;
            this.txt毛利率.Location = new System.Drawing.Point(106, 248);
            this.txt毛利率.Name = "txt毛利率";
            this.txt毛利率.Properties.Appearance.Options.UseTextOptions = true;
            this.txt毛利率.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txt毛利率.Properties.ReadOnly = true;
            this.txt毛利率.Size = new System.Drawing.Size(158, 21);
            this.txt毛利率.TabIndex = 19;
            // 
            // lbl毛利率
            // 
            this.lbl毛利率.Location = new System.Drawing.Point(47, 252);
            this.lbl毛利率.Name = "lbl毛利率";
            this.lbl毛利率.Size = new System.Drawing.Size(48, 14);
            this.lbl毛利率.TabIndex = 18;
            this.lbl毛利率.Text = "毛利率：";
            // 
            // calc会员价
            // 
            this.calc会员价.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.calc会员价.EnterMoveNextControl = true;
            this.calc会员价.ImeMode = ImeMode.Disable;
            this.calc会员价.Location = new System.Drawing.Point(106, 276);
            this.calc会员价.Name = "calc会员价";
            this.calc会员价.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.calc会员价.Properties.Precision = 2;
            this.calc会员价.Properties.ReadOnly = true;
            this.calc会员价.Size = new System.Drawing.Size(158, 21);
            toolTipItem1.Text = "会员购买时的价格";
            superToolTip1.Items.Add(toolTipItem1);
            this.calc会员价.SuperTip = superToolTip1;
            this.calc会员价.TabIndex = 21;
            // 
            // lbl会员价
            // 
            this.lbl会员价.Location = new System.Drawing.Point(47, 279);
            this.lbl会员价.Name = "lbl会员价";
            this.lbl会员价.Size = new System.Drawing.Size(48, 14);
            this.lbl会员价.TabIndex = 20;
            this.lbl会员价.Text = "会员价：";
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblHelp.Appearance.Image = global::obriTro.Properties.Resources.help_example16;
            this.lblHelp.Appearance.Options.UseImage = true;
            this.lblHelp.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblHelp.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.lblHelp.Location = new System.Drawing.Point(242, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(49, 22);
            toolTipItem2.Text = "查看帮助";
            superToolTip2.Items.Add(toolTipItem2);
            this.lblHelp.SuperTip = superToolTip2;
            this.lblHelp.TabIndex = 22;
            this.lblHelp.Text = "帮助";
            // 
            // calc零售价
            // 
            this.calc零售价.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.calc零售价.EnterMoveNextControl = true;
            this.calc零售价.ImeMode = ImeMode.Disable;
            this.calc零售价.Location = new System.Drawing.Point(106, 220);
            this.calc零售价.Name = "calc零售价";
            this.calc零售价.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.calc零售价.Properties.ReadOnly = true;
            this.calc零售价.Size = new System.Drawing.Size(158, 21);
            toolTipItem3.Text = "商品的零售价格";
            superToolTip3.Items.Add(toolTipItem3);
            this.calc零售价.SuperTip = superToolTip3;
            this.calc零售价.TabIndex = 17;
            // 
            // calc进价
            // 
            this.calc进价.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.calc进价.EnterMoveNextControl = true;
            this.calc进价.ImeMode = ImeMode.Disable;
            this.calc进价.Location = new System.Drawing.Point(106, 193);
            this.calc进价.Name = "calc进价";
            this.calc进价.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.calc进价.Properties.ReadOnly = true;
            this.calc进价.Size = new System.Drawing.Size(158, 21);
            toolTipItem4.Text = "商品的进货价格";
            superToolTip4.Items.Add(toolTipItem4);
            this.calc进价.SuperTip = superToolTip4;
            this.calc进价.TabIndex = 15;
            // 
            // cmb规格
            // 
            this.cmb规格.EnterMoveNextControl = true;
            this.cmb规格.Location = new System.Drawing.Point(106, 111);
            this.cmb规格.Name = "cmb规格";
            this.cmb规格.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cmb规格.Properties.ReadOnly = true;
            this.cmb规格.Size = new System.Drawing.Size(158, 21);
            toolTipItem5.Text = "商品规格";
            superToolTip5.Items.Add(toolTipItem5);
            this.cmb规格.SuperTip = superToolTip5;
            this.cmb规格.TabIndex = 9;
            // 
            // cmb供应商
            // 
            this.cmb供应商.EnterMoveNextControl = true;
            this.cmb供应商.Location = new System.Drawing.Point(106, 165);
            this.cmb供应商.Name = "cmb供应商";
            this.cmb供应商.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cmb供应商.Properties.ReadOnly = true;
            this.cmb供应商.Size = new System.Drawing.Size(158, 21);
            toolTipItem6.Text = "商品供应商";
            superToolTip6.Items.Add(toolTipItem6);
            this.cmb供应商.SuperTip = superToolTip6;
            this.cmb供应商.TabIndex = 13;
            // 
            // cmb类别
            // 
            this.cmb类别.EnterMoveNextControl = true;
            this.cmb类别.Location = new System.Drawing.Point(106, 138);
            this.cmb类别.Name = "cmb类别";
            this.cmb类别.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cmb类别.Properties.ReadOnly = true;
            this.cmb类别.Size = new System.Drawing.Size(158, 21);
            toolTipItem7.Text = "商品类别";
            superToolTip7.Items.Add(toolTipItem7);
            this.cmb类别.SuperTip = superToolTip7;
            this.cmb类别.TabIndex = 11;
            // 
            // lbl零售价
            // 
            this.lbl零售价.Location = new System.Drawing.Point(47, 224);
            this.lbl零售价.Name = "lbl零售价";
            this.lbl零售价.Size = new System.Drawing.Size(48, 14);
            this.lbl零售价.TabIndex = 16;
            this.lbl零售价.Text = "零售价：";
            // 
            // lbl供应商
            // 
            this.lbl供应商.Location = new System.Drawing.Point(47, 169);
            this.lbl供应商.Name = "lbl供应商";
            this.lbl供应商.Size = new System.Drawing.Size(48, 14);
            this.lbl供应商.TabIndex = 12;
            this.lbl供应商.Text = "供应商：";
            // 
            // lbl进价
            // 
            this.lbl进价.Location = new System.Drawing.Point(59, 196);
            this.lbl进价.Name = "lbl进价";
            this.lbl进价.Size = new System.Drawing.Size(36, 14);
            this.lbl进价.TabIndex = 14;
            this.lbl进价.Text = "进价：";
            // 
            // lbl类别
            // 
            this.lbl类别.Location = new System.Drawing.Point(59, 142);
            this.lbl类别.Name = "lbl类别";
            this.lbl类别.Size = new System.Drawing.Size(36, 14);
            this.lbl类别.TabIndex = 10;
            this.lbl类别.Text = "类别：";
            // 
            // lbl规格
            // 
            this.lbl规格.Location = new System.Drawing.Point(59, 115);
            this.lbl规格.Name = "lbl规格";
            this.lbl规格.Size = new System.Drawing.Size(36, 14);
            this.lbl规格.TabIndex = 8;
            this.lbl规格.Text = "规格：";
            // 
            // txt品名
            // 
            this.txt品名.EnterMoveNextControl = true;
            this.txt品名.Location = new System.Drawing.Point(106, 57);
            this.txt品名.Name = "txt品名";
            this.txt品名.Properties.ReadOnly = true;
            this.txt品名.Size = new System.Drawing.Size(158, 21);
            toolTipItem8.Text = "商品名称";
            superToolTip8.Items.Add(toolTipItem8);
            this.txt品名.SuperTip = superToolTip8;
            this.txt品名.TabIndex = 5;
            // 
            // txt货号
            // 
            this.txt货号.EnterMoveNextControl = true;
            this.txt货号.Location = new System.Drawing.Point(106, 84);
            this.txt货号.Name = "txt货号";
            this.txt货号.Properties.ReadOnly = true;
            this.txt货号.Size = new System.Drawing.Size(158, 21);
            this.txt货号.TabIndex = 7;
            // 
            // lbl品名
            // 
            this.lbl品名.Location = new System.Drawing.Point(59, 61);
            this.lbl品名.Name = "lbl品名";
            this.lbl品名.Size = new System.Drawing.Size(36, 14);
            this.lbl品名.TabIndex = 4;
            this.lbl品名.Text = "品名：";
            // 
            // lbl货号
            // 
            this.lbl货号.Location = new System.Drawing.Point(59, 88);
            this.lbl货号.Name = "lbl货号";
            this.lbl货号.Size = new System.Drawing.Size(36, 14);
            this.lbl货号.TabIndex = 6;
            this.lbl货号.Text = "货号：";
            // 
            // txt商品编号
            // 
            this.txt商品编号.EnterMoveNextControl = true;
            this.txt商品编号.ImeMode = ImeMode.Disable;
            this.txt商品编号.Location = new System.Drawing.Point(106, 30);
            this.txt商品编号.Name = "txt商品编号";
            this.txt商品编号.Size = new System.Drawing.Size(158, 21);
            toolTipItem9.Text = "输入商品编号后显示商品信息";
            superToolTip9.Items.Add(toolTipItem9);
            this.txt商品编号.SuperTip = superToolTip9;
            this.txt商品编号.TabIndex = 3;
            this.txt商品编号.Leave += new System.EventHandler(this.ShowGoodsInfo);
            // 
            // lbl商品编号
            // 
            this.lbl商品编号.Location = new System.Drawing.Point(18, 34);
            this.lbl商品编号.Name = "lbl商品编号";
            this.lbl商品编号.Size = new System.Drawing.Size(77, 14);
            this.lbl商品编号.TabIndex = 2;
            this.lbl商品编号.Text = "商品编号：";
            // 
            // calc库存数量
            // 
            this.calc库存数量.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.calc库存数量.EnterMoveNextControl = true;
            this.calc库存数量.ImeMode = ImeMode.Disable;
            this.calc库存数量.Location = new System.Drawing.Point(105, 27);
            this.calc库存数量.Name = "calc库存数量";
            this.calc库存数量.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.calc库存数量.Properties.Precision = 3;
            this.calc库存数量.Properties.ReadOnly = true;
            this.calc库存数量.Size = new System.Drawing.Size(158, 21);
            toolTipItem10.Text = "当前的库存数量";
            superToolTip10.Items.Add(toolTipItem10);
            this.calc库存数量.SuperTip = superToolTip10;
            this.calc库存数量.TabIndex = 1;
            // 
            // lbl备注
            // 
            this.lbl备注.Location = new System.Drawing.Point(58, 85);
            this.lbl备注.Name = "lbl备注";
            this.lbl备注.Size = new System.Drawing.Size(36, 14);
            this.lbl备注.TabIndex = 4;
            this.lbl备注.Text = "备注：";
            // 
            // lbl库存数量
            // 
            this.lbl库存数量.Location = new System.Drawing.Point(46, 30);
            this.lbl库存数量.Name = "lbl库存数量";
            this.lbl库存数量.Size = new System.Drawing.Size(48, 14);
            this.lbl库存数量.TabIndex = 0;
            this.lbl库存数量.Text = "库存数：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(126, 449);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            toolTipItem11.Text = "保存库存调整";
            superToolTip11.Items.Add(toolTipItem11);
            this.btnOK.SuperTip = superToolTip11;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.SaveData);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(228, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem12.Text = "关闭窗口";
            superToolTip12.Items.Add(toolTipItem12);
            this.btnCancel.SuperTip = superToolTip12;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // lbl实盘数量
            // 
            this.lbl实盘数量.Location = new System.Drawing.Point(46, 57);
            this.lbl实盘数量.Name = "lbl实盘数量";
            this.lbl实盘数量.Size = new System.Drawing.Size(48, 14);
            this.lbl实盘数量.TabIndex = 2;
            this.lbl实盘数量.Text = "实盘数：";
            // 
            // calc实盘数量
            // 
            this.calc实盘数量.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.calc实盘数量.EnterMoveNextControl = true;
            this.calc实盘数量.ImeMode = ImeMode.Disable;
            this.calc实盘数量.Location = new System.Drawing.Point(105, 54);
            this.calc实盘数量.Name = "calc实盘数量";
            this.calc实盘数量.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.calc实盘数量.Properties.Precision = 3;
            this.calc实盘数量.Size = new System.Drawing.Size(158, 21);
            toolTipItem13.Text = "盘点后实际的库存数量";
            superToolTip13.Items.Add(toolTipItem13);
            this.calc实盘数量.SuperTip = superToolTip13;
            this.calc实盘数量.TabIndex = 3;
            // 
            // grpInventory
            // 
            this.grpInventory.Controls.Add(this.calc实盘数量);
            this.grpInventory.Controls.Add(this.calc库存数量);
            this.grpInventory.Controls.Add(this.lbl实盘数量);
            this.grpInventory.Controls.Add(this.lbl备注);
            this.grpInventory.Controls.Add(this.lbl库存数量);
            this.grpInventory.Controls.Add(this.txt备注);
            this.grpInventory.Location = new System.Drawing.Point(12, 324);
            this.grpInventory.Name = "grpInventory";
            this.grpInventory.Size = new System.Drawing.Size(292, 111);
            this.grpInventory.TabIndex = 1;
            this.grpInventory.Text = "库存调整";
            // 
            // txt备注
            // 
            this.txt备注.EnterMoveNextControl = true;
            this.txt备注.Location = new System.Drawing.Point(105, 82);
            this.txt备注.Name = "txt备注";
            this.txt备注.Size = new System.Drawing.Size(158, 21);
            this.txt备注.TabIndex = 5;
            // 
            // dlgAdjustInventory
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(322, 481);
            this.Controls.Add(this.grpInventory);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpGoods);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAdjustInventory";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "库存调整";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpGoods)).EndInit();
            this.grpGoods.ResumeLayout(false);
            this.grpGoods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt毛利率.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc会员价.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc零售价.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc进价.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb规格.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb供应商.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb类别.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt品名.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt货号.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt商品编号.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc库存数量.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calc实盘数量.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInventory)).EndInit();
            this.grpInventory.ResumeLayout(false);
            this.grpInventory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt备注.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void Form_Load(object e, EventArgs f)
        {
            //帮助
            SetHelp();

            // With a preset number, the details load at once so the user starts in the
            // counted-quantity editor.
            if (!string.IsNullOrEmpty(出库单号))
            {
                this.txt商品编号.Text = 出库单号;
                ShowGoodsInfo(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 帮助
        /// </summary>
        private void SetHelp()
        {
            HelpManager.Instance.Add(this, HelpType.商品入库);
            HelpManager.Instance.AddClick(this.lblHelp, HelpType.商品入库);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveData(object e, EventArgs f)
        {
            if (DevFunc.TextEditMsgEmpty(this.txt商品编号, "请输入商品编号"))
            {
                return;
            }

            //商品信息
            GoodsInfo goodsInfo = (GoodsInfo)DataCRUD.GetGoodsInfo(this.txt商品编号.Text.Trim());

            // The record is read again from the box text, so the save uses stored prices rather
            // than the displayed fields.
            if (goodsInfo == null)
            {
                DevFunc.TextEditMsgError(this.txt商品编号, "商品编号不存在");
                return;
            }

            // The difference is rounded to 3 places, matching the editors' precision. For example,
            // current stock 10.5 and counted 8.25 give -2.25, which becomes a stock-out of 2.25.
            double dbCost = ThisPublic.GetCostPrice(goodsInfo.进价, goodsInfo.库存均价), dbPrice = goodsInfo.零售价, cout = (double)DlMath.Round(this.calc实盘数量.Value - this.calc库存数量.Value, 3);
            bool bAccess = false;
            string strMemo;

            // A zero difference leaves nothing to adjust, so it is rejected on the
            // counted-quantity editor.
            if (cout == 0)
            {
                DevFunc.TextEditMsgError(this.calc实盘数量, "盘点数量错误");
                return;
            }

            strMemo = string.Format("库存调整：{0}", this.txt备注.Text.Trim());

            // A surplus is booked as a stock-in with cost and retail price. A shortage is booked
            // as a stock-out of the absolute amount at cost.
            if (cout > 0)
            {
                bAccess = DataCRUD.AddLibIn(goodsInfo.GoodsID, goodsInfo.编号, cout, dbCost, dbPrice, strMemo, new bool[0]);
            }
            else
            {
                bAccess = DataCRUD.AddLibOut(goodsInfo.GoodsID, goodsInfo.编号, Math.Abs(cout), dbCost, strMemo);
            }

            if (!bAccess)
            {
                PublicFunc.MsgError("库存调整失败");
                return;
            }

            PublicFunc.MsgSuccess("库存调整成功");
            // Setting DialogResult closes the modal dialog. On failure the dialog stays open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 显示商品信息
        /// </summary>
        private void ShowGoodsInfo(object e, EventArgs f)
        {
            GoodsInfo info;

            // A blank number returns silently and leaves the earlier values in place.
            if (this.txt商品编号.Text.Trim() != "")
            {
                info = (GoodsInfo)DataCRUD.GetGoodsInfo(this.txt商品编号.Text.Trim());
            }
            else
            {
                return;
            }

            if (info == null)
            {
                DevFunc.TextEditMsgError(this.txt商品编号, "商品编号不存在");
                return;
            }
            this.txt品名.Text = info.品名;
            this.txt货号.Text = info.货号;
            this.cmb类别.Text = info.类别;
            this.cmb规格.Text = info.规格;
            this.cmb供应商.Text = info.供应商;
            this.calc进价.Value = (decimal)info.进价;
            this.calc零售价.Value = (decimal)info.零售价;
            // The margin is computed from the displayed cost and retail values and shown with a
            // percent sign.
            this.txt毛利率.Text = string.Format("{0}%", ThisPublic.CalcProfitPercent(this.calc进价.Value, this.calc零售价.Value));
            this.calc会员价.Value = (decimal)info.会员价;
            this.calc库存数量.Value = (decimal)info.库存数量;
            // The counted quantity starts equal to the stock, so saving unchanged gives a zero
            // difference. SelectAll lets typing replace the value.
            this.calc实盘数量.Value = this.calc库存数量.Value;
            this.calc实盘数量.Select();
            this.calc实盘数量.SelectAll();
        }
    }
}
