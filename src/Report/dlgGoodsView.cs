/*
 * Lays out a read-only banded grid above a bottom-docked filter panel, and most of the filter
 * editors report their changes to one shared handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.DB;
using obriTro.Dao;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Excel;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
namespace obriTro.Report
{
    public partial class dlgGoodsView : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh,
                                              ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        /// <summary>
        /// Each BeginInit or SuspendLayout call is matched by an EndInit or ResumeLayout at the
        /// end, so the settings made between them are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandBill = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBillNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPiecePrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPcs = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGoodsPyd = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandAmount = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMoney6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCarNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWork = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandCost = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMoney5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMoney3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandOther = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOther1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOther2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMoney2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMoney1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandCustomer = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBillSaleMan = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSpell = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandDetail = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOpManName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDriver = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDeliverDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colStorageName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMemo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBillMemo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWeightUnitPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSpell2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSpell3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrivilegeMoney = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWeightUnits = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUseStock = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.groupFilter = new DevExpress.XtraEditors.GroupControl();
            this.btnAction2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction10 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction6 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction7 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction8 = new DevExpress.XtraEditors.SimpleButton();
            this.chkOption1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkOption2 = new DevExpress.XtraEditors.CheckEdit();
            this.chkOption3 = new DevExpress.XtraEditors.CheckEdit();
            this.chkOption4 = new DevExpress.XtraEditors.CheckEdit();
            this.chkOption5 = new DevExpress.XtraEditors.CheckEdit();
            this.cboFilter1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboFilter2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCboFilter2 = new DevExpress.XtraEditors.LabelControl();
            this.cboFilter3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCboFilter3 = new DevExpress.XtraEditors.LabelControl();
            this.dateTo = new DevExpress.XtraEditors.DateEdit();
            this.dateFrom = new DevExpress.XtraEditors.DateEdit();
            this.cboFilter4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCboFilter4 = new DevExpress.XtraEditors.LabelControl();
            this.txtFilter1 = new DevExpress.XtraEditors.TextEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.txtFilter2 = new DevExpress.XtraEditors.TextEdit();
            this.txtFilter3 = new DevExpress.XtraEditors.TextEdit();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblTxtFilter2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTxtFilter1 = new DevExpress.XtraEditors.LabelControl();
            this.lblTxtFilter3 = new DevExpress.XtraEditors.LabelControl();
            this.txtFilter4 = new DevExpress.XtraEditors.TextEdit();
            this.lblTxtFilter4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenu;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.bandedGridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(984, 355);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView});
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuSeparator1,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
            this.menuSeparator2,
            this.menuItem8,
            this.menuSeparator3,
            this.menuCopy,
            this.menuItem9,
            this.menuItem10,
            this.menuSeparator4,
            this.menuItem11});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(165, 292);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(164, 22);
            this.menuItem1.Text = "menuItem1";
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(164, 22);
            this.menuItem2.Text = "menuItem2";
            // 
            // menuSeparator1
            // 
            this.menuSeparator1.Name = "menuSeparator1";
            this.menuSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // menuItem3
            // 
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.Size = new System.Drawing.Size(164, 22);
            this.menuItem3.Text = "menuItem3";
            // 
            // menuItem4
            // 
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.Size = new System.Drawing.Size(164, 22);
            this.menuItem4.Text = "menuItem4";
            // 
            // menuItem5
            // 
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.Size = new System.Drawing.Size(164, 22);
            this.menuItem5.Text = "menuItem5";
            // 
            // menuItem6
            // 
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.Size = new System.Drawing.Size(164, 22);
            this.menuItem6.Text = "menuItem6";
            // 
            // menuItem7
            // 
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.Size = new System.Drawing.Size(164, 22);
            this.menuItem7.Text = "menuItem7";
            // 
            // menuSeparator2
            // 
            this.menuSeparator2.Name = "menuSeparator2";
            this.menuSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // menuItem8
            // 
            this.menuItem8.Name = "menuItem8";
            this.menuItem8.Size = new System.Drawing.Size(164, 22);
            this.menuItem8.Text = "menuItem8";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuSeparator3
            // 
            this.menuSeparator3.Name = "menuSeparator3";
            this.menuSeparator3.Size = new System.Drawing.Size(161, 6);
            // 
            // menuCopy
            // 
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuCopy.Size = new System.Drawing.Size(164, 22);
            this.menuCopy.Text = "menuCopy";
            // 
            // menuItem9
            // 
            this.menuItem9.Name = "menuItem9";
            this.menuItem9.Size = new System.Drawing.Size(164, 22);
            this.menuItem9.Text = "menuItem9";
            // 
            // menuItem10
            // 
            this.menuItem10.Name = "menuItem10";
            this.menuItem10.Size = new System.Drawing.Size(164, 22);
            this.menuItem10.Text = "menuItem10";
            // 
            // menuSeparator4
            // 
            this.menuSeparator4.Name = "menuSeparator4";
            this.menuSeparator4.Size = new System.Drawing.Size(161, 6);
            // 
            // menuItem11
            // 
            this.menuItem11.Name = "menuItem11";
            this.menuItem11.Size = new System.Drawing.Size(164, 22);
            this.menuItem11.Text = "menuItem11";
            // 
            // bandedGridView
            // 
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandBill,
            this.bandAmount,
            this.bandCost,
            this.bandOther,
            this.bandCustomer,
            this.bandDetail});
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colBillNo,
            this.colPrice,
            this.colPiecePrice,
            this.colQuantity,
            this.colPcs,
            this.colUnit,
            this.colMoney5,
            this.colMoney3,
            this.colDate,
            this.colOther1,
            this.colOther2,
            this.colMoney2,
            this.colMoney1,
            this.colMoney6,
            this.colWork,
            this.colMemo,
            this.colUseStock,
            this.colOpManName,
            this.colDriver,
            this.colDeliverDate,
            this.colCarNumber,
            this.colStorageName,
            this.colBillMemo,
            this.colBillSaleMan,
            this.colSpell,
            this.colSpell2,
            this.colSpell3,
            this.colGoodsPyd,
            this.colPrivilegeMoney,
            this.colWeightUnits,
            this.colWeightUnitPrice});
            this.bandedGridView.GridControl = this.gridControl;
            this.bandedGridView.Name = "bandedGridView";
            this.bandedGridView.OptionsBehavior.ReadOnly = true;
            this.bandedGridView.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.bandedGridView.OptionsView.ShowBands = false;
            this.bandedGridView.DoubleClick += new System.EventHandler(this.bandedGridView_DoubleClick);
            // 
            // bandBill
            // 
            this.bandBill.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBill.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBill.Caption = "单据";
            this.bandBill.Columns.Add(this.colBillNo);
            this.bandBill.Columns.Add(this.colPrice);
            this.bandBill.Columns.Add(this.colPiecePrice);
            this.bandBill.Columns.Add(this.colQuantity);
            this.bandBill.Columns.Add(this.colPcs);
            this.bandBill.Columns.Add(this.colUnit);
            this.bandBill.Columns.Add(this.colGoodsPyd);
            this.bandBill.Name = "bandBill";
            this.bandBill.Width = 550;
            // 
            // colBillNo
            // 
            this.colBillNo.Caption = "colBillNo";
            this.colBillNo.FieldName = "billNo";
            this.colBillNo.Name = "colBillNo";
            this.colBillNo.Visible = true;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "colPrice";
            this.colPrice.FieldName = "price";
            this.colPrice.Name = "colPrice";
            this.colPrice.SummaryItem.DisplayFormat = "";
            this.colPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colPrice.Visible = true;
            this.colPrice.Width = 100;
            // 
            // colPiecePrice
            // 
            this.colPiecePrice.Caption = "colPiecePrice";
            this.colPiecePrice.FieldName = "piecePrice";
            this.colPiecePrice.Name = "colPiecePrice";
            this.colPiecePrice.Visible = true;
            this.colPiecePrice.Width = 100;
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.Options.UseTextOptions = true;
            this.colQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuantity.Caption = "colQuantity";
            this.colQuantity.FieldName = "quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.Width = 50;
            // 
            // colPcs
            // 
            this.colPcs.Caption = "colPcs";
            this.colPcs.FieldName = "pcs";
            this.colPcs.Name = "colPcs";
            this.colPcs.Visible = true;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "colUnit";
            this.colUnit.FieldName = "unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.Visible = true;
            // 
            // colGoodsPyd
            // 
            this.colGoodsPyd.Caption = "colGoodsPyd";
            this.colGoodsPyd.FieldName = "goodsPYD";
            this.colGoodsPyd.Name = "colGoodsPyd";
            this.colGoodsPyd.Visible = true;
            // 
            // bandAmount
            // 
            this.bandAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.bandAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandAmount.Caption = "金额";
            this.bandAmount.Columns.Add(this.colMoney6);
            this.bandAmount.Columns.Add(this.colCarNumber);
            this.bandAmount.Columns.Add(this.colWork);
            this.bandAmount.Name = "bandAmount";
            this.bandAmount.Width = 225;
            // 
            // colMoney6
            // 
            this.colMoney6.AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.colMoney6.AppearanceCell.Options.UseFont = true;
            this.colMoney6.AppearanceCell.Options.UseTextOptions = true;
            this.colMoney6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney6.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoney6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney6.Caption = "colMoney6";
            this.colMoney6.DisplayFormat.FormatString = "";
            this.colMoney6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMoney6.FieldName = "money6";
            this.colMoney6.Name = "colMoney6";
            this.colMoney6.SummaryItem.DisplayFormat = "";
            this.colMoney6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMoney6.Visible = true;
            // 
            // colCarNumber
            // 
            this.colCarNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colCarNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCarNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colCarNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCarNumber.Caption = "colCarNumber";
            this.colCarNumber.DisplayFormat.FormatString = "";
            this.colCarNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCarNumber.FieldName = "carNumber";
            this.colCarNumber.Name = "colCarNumber";
            this.colCarNumber.Visible = true;
            // 
            // colWork
            // 
            this.colWork.AppearanceCell.Options.UseTextOptions = true;
            this.colWork.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colWork.AppearanceHeader.Options.UseTextOptions = true;
            this.colWork.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colWork.Caption = "colWork";
            this.colWork.DisplayFormat.FormatString = "";
            this.colWork.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWork.FieldName = "work";
            this.colWork.Name = "colWork";
            this.colWork.SummaryItem.DisplayFormat = "";
            this.colWork.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colWork.Visible = true;
            // 
            // bandCost
            // 
            this.bandCost.AppearanceHeader.Options.UseTextOptions = true;
            this.bandCost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandCost.Caption = "成本";
            this.bandCost.Columns.Add(this.colMoney5);
            this.bandCost.Columns.Add(this.colDate);
            this.bandCost.Columns.Add(this.colMoney3);
            this.bandCost.Name = "bandCost";
            this.bandCost.Width = 225;
            // 
            // colMoney5
            // 
            this.colMoney5.AppearanceCell.Options.UseTextOptions = true;
            this.colMoney5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney5.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoney5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney5.Caption = "colMoney5";
            this.colMoney5.DisplayFormat.FormatString = "";
            this.colMoney5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMoney5.FieldName = "money5";
            this.colMoney5.Name = "colMoney5";
            this.colMoney5.SummaryItem.DisplayFormat = "";
            this.colMoney5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMoney5.Visible = true;
            // 
            // colDate
            // 
            this.colDate.AppearanceCell.Options.UseTextOptions = true;
            this.colDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDate.Caption = "colDate";
            this.colDate.DisplayFormat.FormatString = "";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDate.FieldName = "date";
            this.colDate.Name = "colDate";
            this.colDate.SummaryItem.DisplayFormat = "";
            this.colDate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDate.Visible = true;
            // 
            // colMoney3
            // 
            this.colMoney3.AppearanceCell.Options.UseTextOptions = true;
            this.colMoney3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney3.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoney3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney3.Caption = "colMoney3";
            this.colMoney3.DisplayFormat.FormatString = "";
            this.colMoney3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMoney3.FieldName = "money3";
            this.colMoney3.Name = "colMoney3";
            this.colMoney3.Visible = true;
            // 
            // bandOther
            // 
            this.bandOther.AppearanceHeader.Options.UseTextOptions = true;
            this.bandOther.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandOther.Caption = "其它";
            this.bandOther.Columns.Add(this.colOther1);
            this.bandOther.Columns.Add(this.colOther2);
            this.bandOther.Columns.Add(this.colMoney2);
            this.bandOther.Columns.Add(this.colMoney1);
            this.bandOther.Name = "bandOther";
            this.bandOther.Width = 300;
            // 
            // colOther1
            // 
            this.colOther1.AppearanceCell.Options.UseTextOptions = true;
            this.colOther1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOther1.AppearanceHeader.Options.UseTextOptions = true;
            this.colOther1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOther1.Caption = "colOther1";
            this.colOther1.DisplayFormat.FormatString = "";
            this.colOther1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOther1.FieldName = "other1";
            this.colOther1.Name = "colOther1";
            this.colOther1.SummaryItem.DisplayFormat = "";
            this.colOther1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colOther1.Visible = true;
            // 
            // colOther2
            // 
            this.colOther2.AppearanceCell.Options.UseTextOptions = true;
            this.colOther2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOther2.AppearanceHeader.Options.UseTextOptions = true;
            this.colOther2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOther2.Caption = "colOther2";
            this.colOther2.DisplayFormat.FormatString = "";
            this.colOther2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOther2.FieldName = "other2";
            this.colOther2.Name = "colOther2";
            this.colOther2.Visible = true;
            // 
            // colMoney2
            // 
            this.colMoney2.AppearanceCell.Options.UseTextOptions = true;
            this.colMoney2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney2.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoney2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney2.Caption = "colMoney2";
            this.colMoney2.DisplayFormat.FormatString = "";
            this.colMoney2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMoney2.FieldName = "money2";
            this.colMoney2.Name = "colMoney2";
            this.colMoney2.SummaryItem.DisplayFormat = "";
            this.colMoney2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMoney2.Visible = true;
            // 
            // colMoney1
            // 
            this.colMoney1.AppearanceCell.Options.UseTextOptions = true;
            this.colMoney1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney1.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoney1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMoney1.Caption = "money1";
            this.colMoney1.DisplayFormat.FormatString = "";
            this.colMoney1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMoney1.FieldName = "money1";
            this.colMoney1.Name = "colMoney1";
            this.colMoney1.SummaryItem.DisplayFormat = "";
            this.colMoney1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMoney1.Visible = true;
            // 
            // bandCustomer
            // 
            this.bandCustomer.AppearanceHeader.Options.UseTextOptions = true;
            this.bandCustomer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandCustomer.Caption = "客户";
            this.bandCustomer.Columns.Add(this.colBillSaleMan);
            this.bandCustomer.Columns.Add(this.colSpell);
            this.bandCustomer.Name = "bandCustomer";
            this.bandCustomer.Width = 150;
            // 
            // colBillSaleMan
            // 
            this.colBillSaleMan.AppearanceCell.Options.UseTextOptions = true;
            this.colBillSaleMan.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBillSaleMan.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillSaleMan.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBillSaleMan.Caption = "colBillSaleMan";
            this.colBillSaleMan.DisplayFormat.FormatString = "";
            this.colBillSaleMan.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBillSaleMan.FieldName = "billSaleMan";
            this.colBillSaleMan.Name = "colBillSaleMan";
            this.colBillSaleMan.SummaryItem.DisplayFormat = "";
            this.colBillSaleMan.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colBillSaleMan.Visible = true;
            // 
            // colSpell
            // 
            this.colSpell.AppearanceCell.Options.UseTextOptions = true;
            this.colSpell.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSpell.AppearanceHeader.Options.UseTextOptions = true;
            this.colSpell.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSpell.Caption = "colSpell";
            this.colSpell.DisplayFormat.FormatString = "";
            this.colSpell.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSpell.FieldName = "spell";
            this.colSpell.Name = "colSpell";
            this.colSpell.SummaryItem.DisplayFormat = "";
            this.colSpell.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSpell.Visible = true;
            // 
            // bandDetail
            // 
            this.bandDetail.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDetail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDetail.Caption = "明细";
            this.bandDetail.Columns.Add(this.colOpManName);
            this.bandDetail.Columns.Add(this.colDriver);
            this.bandDetail.Columns.Add(this.colDeliverDate);
            this.bandDetail.Columns.Add(this.colStorageName);
            this.bandDetail.Columns.Add(this.colMemo);
            this.bandDetail.Columns.Add(this.colBillMemo);
            this.bandDetail.Columns.Add(this.colWeightUnitPrice);
            this.bandDetail.Columns.Add(this.colSpell2);
            this.bandDetail.Columns.Add(this.colSpell3);
            this.bandDetail.Columns.Add(this.colPrivilegeMoney);
            this.bandDetail.Columns.Add(this.colWeightUnits);
            this.bandDetail.Columns.Add(this.colUseStock);
            this.bandDetail.Name = "bandDetail";
            this.bandDetail.Width = 850;
            // 
            // colOpManName
            // 
            this.colOpManName.AppearanceCell.Options.UseTextOptions = true;
            this.colOpManName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOpManName.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpManName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOpManName.Caption = "colOpManName";
            this.colOpManName.DisplayFormat.FormatString = "";
            this.colOpManName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOpManName.FieldName = "opManName";
            this.colOpManName.Name = "colOpManName";
            this.colOpManName.Visible = true;
            // 
            // colDriver
            // 
            this.colDriver.AppearanceCell.Options.UseTextOptions = true;
            this.colDriver.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDriver.AppearanceHeader.Options.UseTextOptions = true;
            this.colDriver.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDriver.Caption = "colDriver";
            this.colDriver.FieldName = "driver";
            this.colDriver.Name = "colDriver";
            this.colDriver.Visible = true;
            this.colDriver.Width = 45;
            // 
            // colDeliverDate
            // 
            this.colDeliverDate.AppearanceCell.Options.UseTextOptions = true;
            this.colDeliverDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDeliverDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeliverDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDeliverDate.Caption = "colDeliverDate";
            this.colDeliverDate.DisplayFormat.FormatString = "";
            this.colDeliverDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDeliverDate.FieldName = "deliverDate";
            this.colDeliverDate.Name = "colDeliverDate";
            this.colDeliverDate.Visible = true;
            this.colDeliverDate.Width = 45;
            // 
            // colStorageName
            // 
            this.colStorageName.AppearanceCell.Options.UseTextOptions = true;
            this.colStorageName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStorageName.AppearanceHeader.Options.UseTextOptions = true;
            this.colStorageName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStorageName.Caption = "colStorageName";
            this.colStorageName.FieldName = "storageName";
            this.colStorageName.Name = "colStorageName";
            this.colStorageName.Visible = true;
            // 
            // colMemo
            // 
            this.colMemo.Caption = "colMemo";
            this.colMemo.FieldName = "memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.Visible = true;
            // 
            // colBillMemo
            // 
            this.colBillMemo.AppearanceCell.Options.UseTextOptions = true;
            this.colBillMemo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBillMemo.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillMemo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBillMemo.Caption = "colBillMemo";
            this.colBillMemo.DisplayFormat.FormatString = "";
            this.colBillMemo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBillMemo.FieldName = "billMemo";
            this.colBillMemo.Name = "colBillMemo";
            this.colBillMemo.SummaryItem.DisplayFormat = "";
            this.colBillMemo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colBillMemo.Visible = true;
            // 
            // colWeightUnitPrice
            // 
            this.colWeightUnitPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colWeightUnitPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colWeightUnitPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeightUnitPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colWeightUnitPrice.Caption = "colWeightUnitPrice";
            this.colWeightUnitPrice.DisplayFormat.FormatString = "";
            this.colWeightUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWeightUnitPrice.FieldName = "weightpqsls_sum(unitPrice)";
            this.colWeightUnitPrice.Name = "colWeightUnitPrice";
            this.colWeightUnitPrice.Visible = true;
            // 
            // colSpell2
            // 
            this.colSpell2.AppearanceCell.Options.UseTextOptions = true;
            this.colSpell2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpell2.AppearanceHeader.Options.UseTextOptions = true;
            this.colSpell2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpell2.Caption = "colSpell2";
            this.colSpell2.DisplayFormat.FormatString = "";
            this.colSpell2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSpell2.FieldName = "spell2";
            this.colSpell2.Name = "colSpell2";
            this.colSpell2.Visible = true;
            // 
            // colSpell3
            // 
            this.colSpell3.AppearanceCell.Options.UseTextOptions = true;
            this.colSpell3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpell3.AppearanceHeader.Options.UseTextOptions = true;
            this.colSpell3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpell3.Caption = "colSpell3";
            this.colSpell3.DisplayFormat.FormatString = "";
            this.colSpell3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSpell3.FieldName = "spell3";
            this.colSpell3.Name = "colSpell3";
            this.colSpell3.Visible = true;
            this.colSpell3.Width = 60;
            // 
            // colPrivilegeMoney
            // 
            this.colPrivilegeMoney.AppearanceCell.Options.UseTextOptions = true;
            this.colPrivilegeMoney.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilegeMoney.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrivilegeMoney.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilegeMoney.Caption = "colPrivilegeMoney";
            this.colPrivilegeMoney.DisplayFormat.FormatString = "";
            this.colPrivilegeMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colPrivilegeMoney.FieldName = "privilegeMoney";
            this.colPrivilegeMoney.Name = "colPrivilegeMoney";
            this.colPrivilegeMoney.Visible = true;
            // 
            // colWeightUnits
            // 
            this.colWeightUnits.Caption = "colWeightUnits";
            this.colWeightUnits.FieldName = "weightpqsls_sum(units)";
            this.colWeightUnits.Name = "colWeightUnits";
            this.colWeightUnits.Visible = true;
            // 
            // colUseStock
            // 
            this.colUseStock.Caption = "colUseStock";
            this.colUseStock.FieldName = "useStock";
            this.colUseStock.Name = "colUseStock";
            this.colUseStock.Visible = true;
            this.colUseStock.Width = 100;
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.btnAction2);
            this.groupFilter.Controls.Add(this.btnAction5);
            this.groupFilter.Controls.Add(this.btnAction3);
            this.groupFilter.Controls.Add(this.btnAction1);
            this.groupFilter.Controls.Add(this.btnAction9);
            this.groupFilter.Controls.Add(this.btnAction10);
            this.groupFilter.Controls.Add(this.btnAction4);
            this.groupFilter.Controls.Add(this.btnAction6);
            this.groupFilter.Controls.Add(this.btnAction7);
            this.groupFilter.Controls.Add(this.btnAction8);
            this.groupFilter.Controls.Add(this.chkOption1);
            this.groupFilter.Controls.Add(this.chkOption2);
            this.groupFilter.Controls.Add(this.chkOption3);
            this.groupFilter.Controls.Add(this.chkOption4);
            this.groupFilter.Controls.Add(this.chkOption5);
            this.groupFilter.Controls.Add(this.cboFilter1);
            this.groupFilter.Controls.Add(this.cboFilter2);
            this.groupFilter.Controls.Add(this.lblCboFilter2);
            this.groupFilter.Controls.Add(this.cboFilter3);
            this.groupFilter.Controls.Add(this.lblCboFilter3);
            this.groupFilter.Controls.Add(this.dateTo);
            this.groupFilter.Controls.Add(this.dateFrom);
            this.groupFilter.Controls.Add(this.cboFilter4);
            this.groupFilter.Controls.Add(this.lblCboFilter4);
            this.groupFilter.Controls.Add(this.txtFilter1);
            this.groupFilter.Controls.Add(this.lblDateTo);
            this.groupFilter.Controls.Add(this.txtFilter2);
            this.groupFilter.Controls.Add(this.txtFilter3);
            this.groupFilter.Controls.Add(this.lblDateFrom);
            this.groupFilter.Controls.Add(this.lblTxtFilter2);
            this.groupFilter.Controls.Add(this.lblTxtFilter1);
            this.groupFilter.Controls.Add(this.lblTxtFilter3);
            this.groupFilter.Controls.Add(this.txtFilter4);
            this.groupFilter.Controls.Add(this.lblTxtFilter4);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupFilter.Location = new System.Drawing.Point(0, 355);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.Size = new System.Drawing.Size(984, 117);
            this.groupFilter.TabIndex = 1;
            this.groupFilter.Text = "groupFilter";
            // 
            // btnAction2
            // 
            this.btnAction2.Location = new System.Drawing.Point(897, 59);
            this.btnAction2.Name = "btnAction2";
            this.btnAction2.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnAction2.SuperTip = superToolTip1;
            this.btnAction2.TabIndex = 30;
            this.btnAction2.Text = "btnAction2";
            this.btnAction2.Click += new System.EventHandler(this.btnAction2_Click);
            // 
            // btnAction5
            // 
            this.btnAction5.Location = new System.Drawing.Point(804, 59);
            this.btnAction5.Name = "btnAction5";
            this.btnAction5.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnAction5.SuperTip = superToolTip2;
            this.btnAction5.TabIndex = 29;
            this.btnAction5.Text = "btnAction5";
            this.btnAction5.Click += new System.EventHandler(this.btnAction5_Click);
            // 
            // btnAction3
            // 
            this.btnAction3.Image = global::obriTro.Properties.Resources.Close;
            this.btnAction3.Location = new System.Drawing.Point(897, 90);
            this.btnAction3.Name = "btnAction3";
            this.btnAction3.Size = new System.Drawing.Size(75, 23);
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnAction3.SuperTip = superToolTip3;
            this.btnAction3.TabIndex = 33;
            this.btnAction3.Text = "btnAction3";
            this.btnAction3.Click += new System.EventHandler(this.btnAction3_Click);
            // 
            // btnAction1
            // 
            this.btnAction1.Location = new System.Drawing.Point(897, 28);
            this.btnAction1.Name = "btnAction1";
            this.btnAction1.Size = new System.Drawing.Size(75, 23);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnAction1.SuperTip = superToolTip4;
            this.btnAction1.TabIndex = 27;
            this.btnAction1.Text = "btnAction1";
            this.btnAction1.Click += new System.EventHandler(this.btnAction1_Click);
            // 
            // btnAction9
            // 
            this.btnAction9.Location = new System.Drawing.Point(711, 90);
            this.btnAction9.Name = "btnAction9";
            this.btnAction9.Size = new System.Drawing.Size(75, 23);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.btnAction9.SuperTip = superToolTip5;
            this.btnAction9.TabIndex = 31;
            this.btnAction9.Text = "btnAction9";
            this.btnAction9.Click += new System.EventHandler(this.btnAction9_Click);
            // 
            // btnAction10
            // 
            this.btnAction10.Location = new System.Drawing.Point(598, 90);
            this.btnAction10.Name = "btnAction10";
            this.btnAction10.Size = new System.Drawing.Size(96, 23);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.btnAction10.SuperTip = superToolTip6;
            this.btnAction10.TabIndex = 24;
            this.btnAction10.Text = "btnAction10";
            this.btnAction10.Click += new System.EventHandler(this.btnAction10_Click);
            // 
            // btnAction4
            // 
            this.btnAction4.Location = new System.Drawing.Point(804, 28);
            this.btnAction4.Name = "btnAction4";
            this.btnAction4.Size = new System.Drawing.Size(75, 23);
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnAction4.SuperTip = superToolTip7;
            this.btnAction4.TabIndex = 26;
            this.btnAction4.Text = "btnAction4";
            this.btnAction4.Click += new System.EventHandler(this.btnAction4_Click);
            // 
            // btnAction6
            // 
            this.btnAction6.Location = new System.Drawing.Point(804, 90);
            this.btnAction6.Name = "btnAction6";
            this.btnAction6.Size = new System.Drawing.Size(75, 23);
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipItem8);
            this.btnAction6.SuperTip = superToolTip8;
            this.btnAction6.TabIndex = 32;
            this.btnAction6.Text = "btnAction6";
            this.btnAction6.Click += new System.EventHandler(this.btnAction6_Click);
            // 
            // btnAction7
            // 
            this.btnAction7.Location = new System.Drawing.Point(711, 28);
            this.btnAction7.Name = "btnAction7";
            this.btnAction7.Size = new System.Drawing.Size(75, 23);
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipItem9);
            this.btnAction7.SuperTip = superToolTip9;
            this.btnAction7.TabIndex = 25;
            this.btnAction7.Text = "btnAction7";
            this.btnAction7.Click += new System.EventHandler(this.btnAction7_Click);
            // 
            // btnAction8
            // 
            this.btnAction8.Location = new System.Drawing.Point(711, 59);
            this.btnAction8.Name = "btnAction8";
            this.btnAction8.Size = new System.Drawing.Size(75, 23);
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipItem10);
            this.btnAction8.SuperTip = superToolTip10;
            this.btnAction8.TabIndex = 28;
            this.btnAction8.Text = "btnAction8";
            this.btnAction8.Click += new System.EventHandler(this.btnAction8_Click);
            // 
            // chkOption1
            // 
            this.chkOption1.Location = new System.Drawing.Point(512, 88);
            this.chkOption1.Name = "chkOption1";
            this.chkOption1.Properties.Caption = "chkOption1";
            this.chkOption1.Size = new System.Drawing.Size(79, 19);
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipItem11);
            this.chkOption1.SuperTip = superToolTip11;
            this.chkOption1.TabIndex = 23;
            this.chkOption1.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            this.chkOption1.CheckedChanged += new System.EventHandler(this.chkOption1_CheckedChanged);
            // 
            // chkOption2
            // 
            this.chkOption2.EditValue = true;
            this.chkOption2.Location = new System.Drawing.Point(596, 58);
            this.chkOption2.Name = "chkOption2";
            this.chkOption2.Properties.Caption = "chkOption2";
            this.chkOption2.Size = new System.Drawing.Size(79, 19);
            toolTipItem12.Text = "";
            superToolTip12.Items.Add(toolTipItem12);
            this.chkOption2.SuperTip = superToolTip12;
            this.chkOption2.TabIndex = 22;
            this.chkOption2.EditValueChanged += new System.EventHandler(this.chkOption2_EditValueChanged);
            // 
            // chkOption3
            // 
            this.chkOption3.EditValue = true;
            this.chkOption3.Location = new System.Drawing.Point(596, 29);
            this.chkOption3.Name = "chkOption3";
            this.chkOption3.Properties.Caption = "chkOption3";
            this.chkOption3.Size = new System.Drawing.Size(87, 19);
            toolTipItem13.Text = "";
            superToolTip13.Items.Add(toolTipItem13);
            this.chkOption3.SuperTip = superToolTip13;
            this.chkOption3.TabIndex = 20;
            this.chkOption3.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // chkOption4
            // 
            this.chkOption4.EditValue = true;
            this.chkOption4.Location = new System.Drawing.Point(512, 29);
            this.chkOption4.Name = "chkOption4";
            this.chkOption4.Properties.Caption = "chkOption4";
            this.chkOption4.Size = new System.Drawing.Size(79, 19);
            toolTipItem14.Text = "";
            superToolTip14.Items.Add(toolTipItem14);
            this.chkOption4.SuperTip = superToolTip14;
            this.chkOption4.TabIndex = 19;
            this.chkOption4.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // chkOption5
            // 
            this.chkOption5.Location = new System.Drawing.Point(512, 58);
            this.chkOption5.Name = "chkOption5";
            this.chkOption5.Properties.Caption = "chkOption5";
            this.chkOption5.Size = new System.Drawing.Size(79, 19);
            superToolTip15.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem15.Text = "";
            superToolTip15.Items.Add(toolTipItem15);
            this.chkOption5.SuperTip = superToolTip15;
            this.chkOption5.TabIndex = 21;
            this.chkOption5.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // cboFilter1
            // 
            this.cboFilter1.EnterMoveNextControl = true;
            this.cboFilter1.Location = new System.Drawing.Point(278, 87);
            this.cboFilter1.Name = "cboFilter1";
            this.cboFilter1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFilter1.Size = new System.Drawing.Size(63, 21);
            superToolTip16.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem16.Text = "";
            superToolTip16.Items.Add(toolTipItem16);
            this.cboFilter1.SuperTip = superToolTip16;
            this.cboFilter1.TabIndex = 16;
            // 
            // cboFilter2
            // 
            this.cboFilter2.EnterMoveNextControl = true;
            this.cboFilter2.Location = new System.Drawing.Point(401, 57);
            this.cboFilter2.Name = "cboFilter2";
            this.cboFilter2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFilter2.Properties.DropDownRows = 20;
            this.cboFilter2.Size = new System.Drawing.Size(105, 21);
            toolTipItem17.Text = "";
            superToolTip17.Items.Add(toolTipItem17);
            this.cboFilter2.SuperTip = superToolTip17;
            this.cboFilter2.TabIndex = 11;
            this.cboFilter2.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // lblCboFilter2
            // 
            this.lblCboFilter2.Location = new System.Drawing.Point(348, 60);
            this.lblCboFilter2.Name = "lblCboFilter2";
            this.lblCboFilter2.Size = new System.Drawing.Size(48, 14);
            this.lblCboFilter2.TabIndex = 10;
            this.lblCboFilter2.Text = "lblCboFilter2";
            // 
            // cboFilter3
            // 
            this.cboFilter3.EnterMoveNextControl = true;
            this.cboFilter3.Location = new System.Drawing.Point(53, 28);
            this.cboFilter3.Name = "cboFilter3";
            this.cboFilter3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFilter3.Properties.DropDownRows = 20;
            this.cboFilter3.Size = new System.Drawing.Size(105, 21);
            toolTipItem18.Text = "";
            superToolTip18.Items.Add(toolTipItem18);
            this.cboFilter3.SuperTip = superToolTip18;
            this.cboFilter3.TabIndex = 1;
            this.cboFilter3.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // lblCboFilter3
            // 
            this.lblCboFilter3.Location = new System.Drawing.Point(11, 31);
            this.lblCboFilter3.Name = "lblCboFilter3";
            this.lblCboFilter3.Size = new System.Drawing.Size(36, 14);
            this.lblCboFilter3.TabIndex = 0;
            this.lblCboFilter3.Text = "lblCboFilter3";
            // 
            // dateTo
            // 
            this.dateTo.EditValue = null;
            this.dateTo.EnterMoveNextControl = true;
            this.dateTo.Location = new System.Drawing.Point(183, 87);
            this.dateTo.Name = "dateTo";
            this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTo.Size = new System.Drawing.Size(89, 21);
            superToolTip19.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem19.Text = "";
            superToolTip19.Items.Add(toolTipItem19);
            this.dateTo.SuperTip = superToolTip19;
            this.dateTo.TabIndex = 15;
            // 
            // dateFrom
            // 
            this.dateFrom.EditValue = null;
            this.dateFrom.EnterMoveNextControl = true;
            this.dateFrom.Location = new System.Drawing.Point(53, 86);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateFrom.Size = new System.Drawing.Size(89, 21);
            superToolTip20.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem20.Text = "";
            superToolTip20.Items.Add(toolTipItem20);
            this.dateFrom.SuperTip = superToolTip20;
            this.dateFrom.TabIndex = 13;
            // 
            // cboFilter4
            // 
            this.cboFilter4.EnterMoveNextControl = true;
            this.cboFilter4.Location = new System.Drawing.Point(401, 28);
            this.cboFilter4.Name = "cboFilter4";
            this.cboFilter4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFilter4.Properties.DropDownRows = 20;
            this.cboFilter4.Size = new System.Drawing.Size(105, 21);
            toolTipItem21.Text = "";
            superToolTip21.Items.Add(toolTipItem21);
            this.cboFilter4.SuperTip = superToolTip21;
            this.cboFilter4.TabIndex = 5;
            this.cboFilter4.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // lblCboFilter4
            // 
            this.lblCboFilter4.Location = new System.Drawing.Point(360, 31);
            this.lblCboFilter4.Name = "lblCboFilter4";
            this.lblCboFilter4.Size = new System.Drawing.Size(36, 14);
            this.lblCboFilter4.TabIndex = 4;
            this.lblCboFilter4.Text = "lblCboFilter4";
            // 
            // txtFilter1
            // 
            this.txtFilter1.EnterMoveNextControl = true;
            this.txtFilter1.Location = new System.Drawing.Point(53, 57);
            this.txtFilter1.Name = "txtFilter1";
            this.txtFilter1.Properties.NullValuePrompt = "";
            this.txtFilter1.Size = new System.Drawing.Size(105, 21);
            toolTipItem22.Text = "";
            superToolTip22.Items.Add(toolTipItem22);
            this.txtFilter1.SuperTip = superToolTip22;
            this.txtFilter1.TabIndex = 7;
            this.txtFilter1.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // lblDateTo
            // 
            this.lblDateTo.Location = new System.Drawing.Point(148, 89);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(24, 14);
            this.lblDateTo.TabIndex = 14;
            this.lblDateTo.Text = "lblDateTo";
            // 
            // txtFilter2
            // 
            this.txtFilter2.EnterMoveNextControl = true;
            this.txtFilter2.Location = new System.Drawing.Point(401, 86);
            this.txtFilter2.Name = "txtFilter2";
            this.txtFilter2.Size = new System.Drawing.Size(105, 21);
            toolTipItem23.Text = "";
            superToolTip23.Items.Add(toolTipItem23);
            this.txtFilter2.SuperTip = superToolTip23;
            this.txtFilter2.TabIndex = 18;
            this.txtFilter2.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // txtFilter3
            // 
            this.txtFilter3.EnterMoveNextControl = true;
            this.txtFilter3.Location = new System.Drawing.Point(236, 57);
            this.txtFilter3.Name = "txtFilter3";
            this.txtFilter3.Size = new System.Drawing.Size(105, 21);
            toolTipItem24.Text = "";
            superToolTip24.Items.Add(toolTipItem24);
            this.txtFilter3.SuperTip = superToolTip24;
            this.txtFilter3.TabIndex = 9;
            this.txtFilter3.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Location = new System.Drawing.Point(11, 89);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(36, 14);
            this.lblDateFrom.TabIndex = 12;
            this.lblDateFrom.Text = "lblDateFrom";
            // 
            // lblTxtFilter2
            // 
            this.lblTxtFilter2.Location = new System.Drawing.Point(360, 89);
            this.lblTxtFilter2.Name = "lblTxtFilter2";
            this.lblTxtFilter2.Size = new System.Drawing.Size(36, 14);
            this.lblTxtFilter2.TabIndex = 17;
            this.lblTxtFilter2.Text = "lblTxtFilter2";
            // 
            // lblTxtFilter1
            // 
            this.lblTxtFilter1.Location = new System.Drawing.Point(11, 60);
            this.lblTxtFilter1.Name = "lblTxtFilter1";
            this.lblTxtFilter1.Size = new System.Drawing.Size(36, 14);
            this.lblTxtFilter1.TabIndex = 6;
            this.lblTxtFilter1.Text = "lblTxtFilter1";
            // 
            // lblTxtFilter3
            // 
            this.lblTxtFilter3.Location = new System.Drawing.Point(195, 60);
            this.lblTxtFilter3.Name = "lblTxtFilter3";
            this.lblTxtFilter3.Size = new System.Drawing.Size(36, 14);
            this.lblTxtFilter3.TabIndex = 8;
            this.lblTxtFilter3.Text = "lblTxtFilter3";
            // 
            // txtFilter4
            // 
            this.txtFilter4.EnterMoveNextControl = true;
            this.txtFilter4.Location = new System.Drawing.Point(236, 28);
            this.txtFilter4.Name = "txtFilter4";
            this.txtFilter4.Size = new System.Drawing.Size(105, 21);
            toolTipItem25.Text = "";
            superToolTip25.Items.Add(toolTipItem25);
            this.txtFilter4.SuperTip = superToolTip25;
            this.txtFilter4.TabIndex = 3;
            this.txtFilter4.EditValueChanged += new System.EventHandler(this.filter_EditValueChanged);
            // 
            // lblTxtFilter4
            // 
            this.lblTxtFilter4.Location = new System.Drawing.Point(166, 31);
            this.lblTxtFilter4.Name = "lblTxtFilter4";
            this.lblTxtFilter4.Size = new System.Drawing.Size(65, 14);
            this.lblTxtFilter4.TabIndex = 2;
            this.lblTxtFilter4.Text = "lblTxtFilter4";
            // 
            // dlgGoodsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 472);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.groupFilter);
            this.Name = "dlgGoodsView";
            this.Text = "dlgGoodsView";
            this.Load += new System.EventHandler(this.dlgGoodsView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFilter4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter4.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
