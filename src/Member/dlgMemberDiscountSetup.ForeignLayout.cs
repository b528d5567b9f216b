using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using ZalneNex;

namespace obriTro.Member
{
	public partial class dlgMemberDiscountSetup : DevExpress.XtraEditors.XtraForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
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
            this.gridScale = new DevExpress.XtraGrid.GridControl();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuNewRow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteRows = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuResetDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.viewScale = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colScaleMinAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScaleTradeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScaleMaxAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScaleDiscountRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScaleIsOriginAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupButtons = new DevExpress.XtraEditors.GroupControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.splitMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupScale = new DevExpress.XtraEditors.GroupControl();
            this.panelScaleTop = new DevExpress.XtraEditors.PanelControl();
            this.cboScaleLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblScaleTitle = new DevExpress.XtraEditors.LabelControl();
            this.txtScaleFilter = new DevExpress.XtraEditors.TextEdit();
            this.lblScaleLevel = new DevExpress.XtraEditors.LabelControl();
            this.panelScaleBottom = new DevExpress.XtraEditors.PanelControl();
            this.chkScaleUse = new DevExpress.XtraEditors.CheckEdit();
            this.groupDetail = new DevExpress.XtraEditors.GroupControl();
            this.gridDetail = new DevExpress.XtraGrid.GridControl();
            this.viewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValidDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstantDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsOriginAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelDetailBottom = new DevExpress.XtraEditors.PanelControl();
            this.chkDetailUse = new DevExpress.XtraEditors.CheckEdit();
            this.panelDetailTop = new DevExpress.XtraEditors.PanelControl();
            this.cboDetailLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDetailCondition = new DevExpress.XtraEditors.LabelControl();
            this.txtDetailFilter = new DevExpress.XtraEditors.TextEdit();
            this.lblDetailLevel = new DevExpress.XtraEditors.LabelControl();
            this.groupSettings = new DevExpress.XtraEditors.GroupControl();
            this.panelSettings = new DevExpress.XtraEditors.PanelControl();
            this.chkOption = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnable = new DevExpress.XtraEditors.CheckEdit();
            this.calcRate = new DevExpress.XtraEditors.CalcEdit();
            this.lblRateHint = new DevExpress.XtraEditors.LabelControl();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblRate = new DevExpress.XtraEditors.LabelControl();
            this.lblNoteLink = new DevExpress.XtraEditors.LabelControl();
            this.lblRangeLink = new DevExpress.XtraEditors.LabelControl();
            this.panelLinks = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridScale)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupButtons)).BeginInit();
            this.groupButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupScale)).BeginInit();
            this.groupScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelScaleTop)).BeginInit();
            this.panelScaleTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboScaleLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelScaleBottom)).BeginInit();
            this.panelScaleBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkScaleUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).BeginInit();
            this.groupDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDetailBottom)).BeginInit();
            this.panelDetailBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetailUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDetailTop)).BeginInit();
            this.panelDetailTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDetailLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetailFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).BeginInit();
            this.groupSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLinks)).BeginInit();
            this.panelLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridScale
            // 
            this.gridScale.ContextMenuStrip = this.gridContextMenu;
            this.gridScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridScale.Location = new System.Drawing.Point(2, 58);
            this.gridScale.MainView = this.viewScale;
            this.gridScale.Name = "gridScale";
            this.gridScale.Size = new System.Drawing.Size(485, 323);
            this.gridScale.TabIndex = 1;
            this.gridScale.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewScale});
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewRow,
            this.menuDeleteRows,
            this.menuSeparator,
            this.menuResetDiscount});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(113, 76);
            // 
            // menuNewRow
            // 
            this.menuNewRow.Name = "menuNewRow";
            this.menuNewRow.Size = new System.Drawing.Size(112, 22);
            this.menuNewRow.Click += new System.EventHandler(this.menuNewRow_Click);
            // 
            // menuDeleteRows
            // 
            this.menuDeleteRows.Name = "menuDeleteRows";
            this.menuDeleteRows.Size = new System.Drawing.Size(112, 22);
            this.menuDeleteRows.Text = "删除选中行(&D)";
            this.menuDeleteRows.Click += new System.EventHandler(this.menuDeleteRows_Click);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "menuSeparator";
            this.menuSeparator.Size = new System.Drawing.Size(109, 6);
            // 
            // menuResetDiscount
            // 
            this.menuResetDiscount.Name = "menuResetDiscount";
            this.menuResetDiscount.Size = new System.Drawing.Size(112, 22);
            this.menuResetDiscount.Text = "重置折扣(&R)";
            // 
            // viewScale
            // 
            this.viewScale.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colScaleMinAmt,
            this.colScaleTradeDate,
            this.colScaleMaxAmt,
            this.colScaleDiscountRate,
            this.colScaleIsOriginAmt});
            this.viewScale.GridControl = this.gridScale;
            this.viewScale.Name = "viewScale";
            this.viewScale.OptionsSelection.MultiSelect = true;
            this.viewScale.OptionsView.ColumnAutoWidth = false;
            this.viewScale.OptionsView.ShowFooter = true;
            this.viewScale.OptionsView.ShowGroupPanel = false;
            this.viewScale.DoubleClick += new System.EventHandler(this.viewScale_DoubleClick);
            // 
            // colScaleMinAmt
            // 
            this.colScaleMinAmt.AppearanceCell.Options.UseTextOptions = true;
            this.colScaleMinAmt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScaleMinAmt.AppearanceHeader.Options.UseTextOptions = true;
            this.colScaleMinAmt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScaleMinAmt.Caption = "最小消费额";
            this.colScaleMinAmt.FieldName = "min_amt";
            this.colScaleMinAmt.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colScaleMinAmt.Name = "colScaleMinAmt";
            this.colScaleMinAmt.Visible = true;
            this.colScaleMinAmt.VisibleIndex = 0;
            this.colScaleMinAmt.Width = 35;
            // 
            // colScaleTradeDate
            // 
            this.colScaleTradeDate.Caption = "交易日期";
            this.colScaleTradeDate.FieldName = "trade_ddate";
            this.colScaleTradeDate.Name = "colScaleTradeDate";
            this.colScaleTradeDate.OptionsColumn.AllowEdit = false;
            this.colScaleTradeDate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colScaleTradeDate.Visible = true;
            this.colScaleTradeDate.VisibleIndex = 1;
            this.colScaleTradeDate.Width = 130;
            // 
            // colScaleMaxAmt
            // 
            this.colScaleMaxAmt.Caption = "最大消费额";
            this.colScaleMaxAmt.FieldName = "max_amt";
            this.colScaleMaxAmt.Name = "colScaleMaxAmt";
            this.colScaleMaxAmt.OptionsColumn.AllowEdit = false;
            this.colScaleMaxAmt.Visible = true;
            this.colScaleMaxAmt.VisibleIndex = 2;
            this.colScaleMaxAmt.Width = 100;
            // 
            // colScaleDiscountRate
            // 
            this.colScaleDiscountRate.AppearanceCell.Options.UseTextOptions = true;
            this.colScaleDiscountRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScaleDiscountRate.AppearanceHeader.Options.UseTextOptions = true;
            this.colScaleDiscountRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScaleDiscountRate.Caption = "优惠比例(%)";
            this.colScaleDiscountRate.DisplayFormat.FormatString = "N0";
            this.colScaleDiscountRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colScaleDiscountRate.FieldName = "discount_rate";
            this.colScaleDiscountRate.Name = "colScaleDiscountRate";
            this.colScaleDiscountRate.OptionsColumn.AllowEdit = false;
            this.colScaleDiscountRate.Visible = true;
            this.colScaleDiscountRate.VisibleIndex = 3;
            this.colScaleDiscountRate.Width = 60;
            // 
            // colScaleIsOriginAmt
            // 
            this.colScaleIsOriginAmt.AppearanceCell.Options.UseTextOptions = true;
            this.colScaleIsOriginAmt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScaleIsOriginAmt.AppearanceHeader.Options.UseTextOptions = true;
            this.colScaleIsOriginAmt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScaleIsOriginAmt.Caption = "历史累计消费";
            this.colScaleIsOriginAmt.FieldName = "is_origin_amt";
            this.colScaleIsOriginAmt.Name = "colScaleIsOriginAmt";
            this.colScaleIsOriginAmt.OptionsColumn.AllowEdit = false;
            this.colScaleIsOriginAmt.Visible = true;
            this.colScaleIsOriginAmt.VisibleIndex = 4;
            // 
            // groupButtons
            // 
            this.groupButtons.Controls.Add(this.btnCancel);
            this.groupButtons.Controls.Add(this.btnSave);
            this.groupButtons.Controls.Add(this.lblInfo);
            this.groupButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupButtons.Location = new System.Drawing.Point(0, 413);
            this.groupButtons.Name = "groupButtons";
            this.groupButtons.Size = new System.Drawing.Size(885, 59);
            this.groupButtons.TabIndex = 1;
            this.groupButtons.Text = "备注";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(875, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "撤消修改";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCancel.SuperTip = superToolTip1;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(778, 30);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = "保存用户和权限设置";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnSave.SuperTip = superToolTip2;
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 26);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(672, 28);
            this.lblInfo.TabIndex = 0;
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.groupScale);
            this.splitMain.Panel1.Controls.Add(this.panelScaleBottom);
            this.splitMain.Panel1.Text = "Panel1";
            this.splitMain.Panel2.Controls.Add(this.groupDetail);
            this.splitMain.Panel2.Controls.Add(this.groupSettings);
            this.splitMain.Size = new System.Drawing.Size(885, 413);
            this.splitMain.SplitterPosition = 489;
            this.splitMain.TabIndex = 2;
            this.splitMain.Text = "splitContainerControl1";
            // 
            // groupScale
            // 
            this.groupScale.Controls.Add(this.gridScale);
            this.groupScale.Controls.Add(this.panelScaleTop);
            this.groupScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupScale.Location = new System.Drawing.Point(0, 0);
            this.groupScale.Name = "groupScale";
            this.groupScale.Size = new System.Drawing.Size(489, 383);
            this.groupScale.TabIndex = 0;
            this.groupScale.Text = "折扣阶梯";
            // 
            // panelScaleTop
            // 
            this.panelScaleTop.Controls.Add(this.cboScaleLevel);
            this.panelScaleTop.Controls.Add(this.lblScaleTitle);
            this.panelScaleTop.Controls.Add(this.txtScaleFilter);
            this.panelScaleTop.Controls.Add(this.lblScaleLevel);
            this.panelScaleTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelScaleTop.Location = new System.Drawing.Point(2, 23);
            this.panelScaleTop.Name = "panelScaleTop";
            this.panelScaleTop.Size = new System.Drawing.Size(485, 35);
            this.panelScaleTop.TabIndex = 0;
            // 
            // cboScaleLevel
            // 
            this.cboScaleLevel.EnterMoveNextControl = true;
            this.cboScaleLevel.Location = new System.Drawing.Point(287, 8);
            this.cboScaleLevel.Name = "cboScaleLevel";
            this.cboScaleLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboScaleLevel.Properties.DropDownRows = 20;
            this.cboScaleLevel.Size = new System.Drawing.Size(89, 21);
            superToolTip3.Items.Add(toolTipItem3);
            this.cboScaleLevel.SuperTip = superToolTip3;
            this.cboScaleLevel.TabIndex = 3;
            this.cboScaleLevel.EditValueChanged += new System.EventHandler(this.cboScaleLevel_EditValueChanged);
            // 
            // lblScaleTitle
            // 
            this.lblScaleTitle.Location = new System.Drawing.Point(223, 10);
            this.lblScaleTitle.Name = "lblScaleTitle";
            this.lblScaleTitle.Size = new System.Drawing.Size(60, 14);
            this.lblScaleTitle.TabIndex = 2;
            this.lblScaleTitle.Text = "层级：";
            // 
            // txtScaleFilter
            // 
            this.txtScaleFilter.EnterMoveNextControl = true;
            this.txtScaleFilter.Location = new System.Drawing.Point(53, 8);
            this.txtScaleFilter.Name = "txtScaleFilter";
            this.txtScaleFilter.Size = new System.Drawing.Size(161, 21);
            superToolTip4.Items.Add(toolTipItem4);
            this.txtScaleFilter.SuperTip = superToolTip4;
            this.txtScaleFilter.TabIndex = 1;
            this.txtScaleFilter.EditValueChanged += new System.EventHandler(this.txtScaleFilter_EditValueChanged);
            this.txtScaleFilter.Leave += new System.EventHandler(this.txtScaleFilter_Leave);
            // 
            // lblScaleLevel
            // 
            this.lblScaleLevel.Location = new System.Drawing.Point(11, 11);
            this.lblScaleLevel.Name = "lblScaleLevel";
            this.lblScaleLevel.Size = new System.Drawing.Size(36, 14);
            this.lblScaleLevel.TabIndex = 0;
            this.lblScaleLevel.Text = "层级：";
            // 
            // panelScaleBottom
            // 
            this.panelScaleBottom.Controls.Add(this.chkScaleUse);
            this.panelScaleBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelScaleBottom.Location = new System.Drawing.Point(0, 383);
            this.panelScaleBottom.Name = "panelScaleBottom";
            this.panelScaleBottom.Size = new System.Drawing.Size(489, 30);
            this.panelScaleBottom.TabIndex = 1;
            // 
            // chkScaleUse
            // 
            this.chkScaleUse.Location = new System.Drawing.Point(63, 5);
            this.chkScaleUse.Name = "chkScaleUse";
            this.chkScaleUse.Size = new System.Drawing.Size(66, 19);
            superToolTip5.Items.Add(toolTipItem5);
            this.chkScaleUse.SuperTip = superToolTip5;
            this.chkScaleUse.TabIndex = 0;
            this.chkScaleUse.TabStop = false;
            this.chkScaleUse.CheckedChanged += new System.EventHandler(this.chkScaleUse_CheckedChanged);
            // 
            // groupDetail
            // 
            this.groupDetail.Controls.Add(this.gridDetail);
            this.groupDetail.Controls.Add(this.panelDetailBottom);
            this.groupDetail.Controls.Add(this.panelDetailTop);
            this.groupDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDetail.Location = new System.Drawing.Point(153, 0);
            this.groupDetail.Name = "groupDetail";
            this.groupDetail.Size = new System.Drawing.Size(237, 413);
            this.groupDetail.TabIndex = 1;
            // 
            // gridDetail
            // 
            this.gridDetail.ContextMenuStrip = this.gridContextMenu;
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Location = new System.Drawing.Point(2, 58);
            this.gridDetail.MainView = this.viewDetail;
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Size = new System.Drawing.Size(233, 323);
            this.gridDetail.TabIndex = 1;
            this.gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDetail});
            // 
            // viewDetail
            // 
            this.viewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValidDays,
            this.colMaxAmt,
            this.colInstantDiscount,
            this.colDiscountRate,
            this.colMinAmt,
            this.colIsOriginAmt});
            this.viewDetail.GridControl = this.gridDetail;
            this.viewDetail.Name = "viewDetail";
            this.viewDetail.OptionsSelection.MultiSelect = true;
            this.viewDetail.OptionsView.ColumnAutoWidth = false;
            this.viewDetail.OptionsView.ShowFooter = true;
            this.viewDetail.OptionsView.ShowGroupPanel = false;
            this.viewDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewDetail_CellValueChanged);
            this.viewDetail.DoubleClick += new System.EventHandler(this.viewDetail_DoubleClick);
            // 
            // colValidDays
            // 
            this.colValidDays.AppearanceCell.Options.UseTextOptions = true;
            this.colValidDays.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValidDays.AppearanceHeader.Options.UseTextOptions = true;
            this.colValidDays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValidDays.Caption = "有效期(天)";
            this.colValidDays.FieldName = "scale_valid_days";
            this.colValidDays.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colValidDays.Name = "colValidDays";
            this.colValidDays.Visible = true;
            this.colValidDays.VisibleIndex = 0;
            this.colValidDays.Width = 35;
            // 
            // colMaxAmt
            // 
            this.colMaxAmt.Caption = "最大消费额";
            this.colMaxAmt.FieldName = "max_amt";
            this.colMaxAmt.Name = "colMaxAmt";
            this.colMaxAmt.OptionsColumn.AllowEdit = false;
            this.colMaxAmt.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colMaxAmt.Visible = true;
            this.colMaxAmt.VisibleIndex = 1;
            this.colMaxAmt.Width = 130;
            // 
            // colInstantDiscount
            // 
            this.colInstantDiscount.Caption = "即时优惠(元)";
            this.colInstantDiscount.FieldName = "hh5x4U1IBIOelkMq3ISI";
            this.colInstantDiscount.Name = "colInstantDiscount";
            this.colInstantDiscount.OptionsColumn.AllowEdit = false;
            this.colInstantDiscount.Visible = true;
            this.colInstantDiscount.VisibleIndex = 2;
            this.colInstantDiscount.Width = 100;
            // 
            // colDiscountRate
            // 
            this.colDiscountRate.AppearanceCell.Options.UseTextOptions = true;
            this.colDiscountRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiscountRate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiscountRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiscountRate.Caption = "优惠比例(%)";
            this.colDiscountRate.DisplayFormat.FormatString = "d0";
            this.colDiscountRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountRate.FieldName = "discount_rate";
            this.colDiscountRate.Name = "colDiscountRate";
            this.colDiscountRate.Visible = true;
            this.colDiscountRate.VisibleIndex = 3;
            this.colDiscountRate.Width = 60;
            // 
            // colMinAmt
            // 
            this.colMinAmt.AppearanceCell.Options.UseTextOptions = true;
            this.colMinAmt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMinAmt.AppearanceHeader.Options.UseTextOptions = true;
            this.colMinAmt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMinAmt.Caption = "最小消费额";
            this.colMinAmt.FieldName = "min_amt";
            this.colMinAmt.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colMinAmt.Name = "colMinAmt";
            this.colMinAmt.Width = 70;
            // 
            // colIsOriginAmt
            // 
            this.colIsOriginAmt.AppearanceCell.Options.UseTextOptions = true;
            this.colIsOriginAmt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsOriginAmt.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsOriginAmt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsOriginAmt.Caption = "历史累计消费";
            this.colIsOriginAmt.FieldName = "is_origin_amt";
            this.colIsOriginAmt.Name = "colIsOriginAmt";
            this.colIsOriginAmt.Visible = true;
            this.colIsOriginAmt.VisibleIndex = 4;
            // 
            // panelDetailBottom
            // 
            this.panelDetailBottom.Controls.Add(this.chkDetailUse);
            this.panelDetailBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDetailBottom.Location = new System.Drawing.Point(2, 381);
            this.panelDetailBottom.Name = "panelDetailBottom";
            this.panelDetailBottom.Size = new System.Drawing.Size(233, 30);
            this.panelDetailBottom.TabIndex = 2;
            // 
            // chkDetailUse
            // 
            this.chkDetailUse.Location = new System.Drawing.Point(63, 5);
            this.chkDetailUse.Name = "chkDetailUse";
            this.chkDetailUse.Properties.Caption = "使用";
            this.chkDetailUse.Size = new System.Drawing.Size(66, 19);
            superToolTip6.Items.Add(toolTipItem6);
            this.chkDetailUse.SuperTip = superToolTip6;
            this.chkDetailUse.TabIndex = 0;
            this.chkDetailUse.TabStop = false;
            this.chkDetailUse.CheckedChanged += new System.EventHandler(this.chkDetailUse_CheckedChanged);
            // 
            // panelDetailTop
            // 
            this.panelDetailTop.Controls.Add(this.cboDetailLevel);
            this.panelDetailTop.Controls.Add(this.lblDetailCondition);
            this.panelDetailTop.Controls.Add(this.txtDetailFilter);
            this.panelDetailTop.Controls.Add(this.lblDetailLevel);
            this.panelDetailTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDetailTop.Location = new System.Drawing.Point(2, 23);
            this.panelDetailTop.Name = "panelDetailTop";
            this.panelDetailTop.Size = new System.Drawing.Size(233, 35);
            this.panelDetailTop.TabIndex = 0;
            // 
            // cboDetailLevel
            // 
            this.cboDetailLevel.EnterMoveNextControl = true;
            this.cboDetailLevel.Location = new System.Drawing.Point(286, 8);
            this.cboDetailLevel.Name = "cboDetailLevel";
            this.cboDetailLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDetailLevel.Properties.DropDownRows = 20;
            this.cboDetailLevel.Size = new System.Drawing.Size(89, 21);
            superToolTip7.Items.Add(toolTipItem7);
            this.cboDetailLevel.SuperTip = superToolTip7;
            this.cboDetailLevel.TabIndex = 5;
            this.cboDetailLevel.EditValueChanged += new System.EventHandler(this.cboDetailLevel_EditValueChanged);
            // 
            // lblDetailCondition
            // 
            this.lblDetailCondition.Location = new System.Drawing.Point(222, 11);
            this.lblDetailCondition.Name = "lblDetailCondition";
            this.lblDetailCondition.Size = new System.Drawing.Size(60, 14);
            this.lblDetailCondition.TabIndex = 4;
            this.lblDetailCondition.Text = "折扣条件";
            // 
            // txtDetailFilter
            // 
            this.txtDetailFilter.EnterMoveNextControl = true;
            this.txtDetailFilter.Location = new System.Drawing.Point(55, 8);
            this.txtDetailFilter.Name = "txtDetailFilter";
            this.txtDetailFilter.Size = new System.Drawing.Size(161, 21);
            superToolTip8.Items.Add(toolTipItem8);
            this.txtDetailFilter.SuperTip = superToolTip8;
            this.txtDetailFilter.TabIndex = 1;
            this.txtDetailFilter.EditValueChanged += new System.EventHandler(this.txtDetailFilter_EditValueChanged);
            this.txtDetailFilter.Leave += new System.EventHandler(this.txtDetailFilter_Leave);
            // 
            // lblDetailLevel
            // 
            this.lblDetailLevel.Location = new System.Drawing.Point(13, 11);
            this.lblDetailLevel.Name = "lblDetailLevel";
            this.lblDetailLevel.Size = new System.Drawing.Size(36, 14);
            this.lblDetailLevel.TabIndex = 0;
            this.lblDetailLevel.Text = "层级：";
            // 
            // groupSettings
            // 
            this.groupSettings.Controls.Add(this.panelLinks);
            this.groupSettings.Controls.Add(this.panelSettings);
            this.groupSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupSettings.Location = new System.Drawing.Point(0, 0);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(153, 413);
            this.groupSettings.TabIndex = 0;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.chkOption);
            this.panelSettings.Controls.Add(this.chkEnable);
            this.panelSettings.Controls.Add(this.calcRate);
            this.panelSettings.Controls.Add(this.lblRateHint);
            this.panelSettings.Controls.Add(this.lblPercent);
            this.panelSettings.Controls.Add(this.lblRate);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettings.Location = new System.Drawing.Point(2, 23);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(149, 124);
            this.panelSettings.TabIndex = 0;
            // 
            // chkOption
            // 
            this.chkOption.EditValue = true;
            this.chkOption.Location = new System.Drawing.Point(5, 79);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new System.Drawing.Size(86, 19);
            this.chkOption.TabIndex = 4;
            // 
            // chkEnable
            // 
            this.chkEnable.EditValue = true;
            this.chkEnable.Location = new System.Drawing.Point(5, 10);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Properties.Caption = "启用";
            this.chkEnable.Size = new System.Drawing.Size(86, 19);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // calcRate
            // 
            this.calcRate.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.calcRate.EnterMoveNextControl = true;
            this.calcRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.calcRate.Location = new System.Drawing.Point(58, 32);
            this.calcRate.Name = "calcRate";
            this.calcRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcRate.Properties.Precision = 2;
            this.calcRate.Size = new System.Drawing.Size(69, 21);
            superToolTip9.Items.Add(toolTipItem9);
            this.calcRate.SuperTip = superToolTip9;
            this.calcRate.TabIndex = 2;
            // 
            // lblRateHint
            // 
            this.lblRateHint.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblRateHint.Appearance.Options.UseForeColor = true;
            this.lblRateHint.Location = new System.Drawing.Point(28, 59);
            this.lblRateHint.Name = "lblRateHint";
            this.lblRateHint.Size = new System.Drawing.Size(93, 14);
            this.lblRateHint.TabIndex = 3;
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(133, 36);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(12, 14);
            this.lblPercent.TabIndex = 2;
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(28, 35);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(24, 14);
            this.lblRate.TabIndex = 1;
            // 
            // lblNoteLink
            // 
            this.lblNoteLink.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoteLink.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblNoteLink.Appearance.Options.UseForeColor = true;
            this.lblNoteLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNoteLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoteLink.Location = new System.Drawing.Point(46, 159);
            this.lblNoteLink.Name = "lblNoteLink";
            this.lblNoteLink.Size = new System.Drawing.Size(45, 50);
            superToolTip10.Items.Add(toolTipItem10);
            this.lblNoteLink.SuperTip = superToolTip10;
            this.lblNoteLink.TabIndex = 2;
            this.lblNoteLink.Text = "若一个会员在一笔交易里同时满足多个这个等级的优惠方案，则将它们的优惠比例加起来，比如：\r\n一个会员在一笔交易里满足\"顶级会员优惠方案A(8%折扣)\"和\"顶级会员优惠方案B(5%折扣" +
")\"," +
"那么这笔交易中，这个会员能得到13%的即时优惠";
            this.lblNoteLink.Click += new System.EventHandler(this.lblNoteLink_Click);
            // 
            // lblRangeLink
            // 
            this.lblRangeLink.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRangeLink.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblRangeLink.Appearance.Options.UseForeColor = true;
            this.lblRangeLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRangeLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRangeLink.Location = new System.Drawing.Point(47, 56);
            this.lblRangeLink.Name = "lblRangeLink";
            this.lblRangeLink.Size = new System.Drawing.Size(45, 50);
            superToolTip11.Items.Add(toolTipItem11);
            this.lblRangeLink.SuperTip = superToolTip11;
            this.lblRangeLink.TabIndex = 1;
            this.lblRangeLink.Text = "~";
            this.lblRangeLink.Click += new System.EventHandler(this.lblRangeLink_Click);
            // 
            // panelLinks
            // 
            this.panelLinks.Controls.Add(this.lblRangeLink);
            this.panelLinks.Controls.Add(this.lblNoteLink);
            this.panelLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLinks.Location = new System.Drawing.Point(2, 147);
            this.panelLinks.Name = "panelLinks";
            this.panelLinks.Size = new System.Drawing.Size(149, 264);
            this.panelLinks.TabIndex = 3;
            // 
            // dlgMemberDiscountSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 472);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.groupButtons);
            this.Name = "dlgMemberDiscountSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员折扣设置";
            this.Load += new System.EventHandler(this.dlgMemberDiscountSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridScale)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupButtons)).EndInit();
            this.groupButtons.ResumeLayout(false);
            this.groupButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupScale)).EndInit();
            this.groupScale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelScaleTop)).EndInit();
            this.panelScaleTop.ResumeLayout(false);
            this.panelScaleTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboScaleLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelScaleBottom)).EndInit();
            this.panelScaleBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkScaleUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).EndInit();
            this.groupDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDetailBottom)).EndInit();
            this.panelDetailBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDetailUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDetailTop)).EndInit();
            this.panelDetailTop.ResumeLayout(false);
            this.panelDetailTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDetailLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetailFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).EndInit();
            this.groupSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLinks)).EndInit();
            this.panelLinks.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
