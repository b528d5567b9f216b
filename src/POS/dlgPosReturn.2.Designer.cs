namespace obriTro.POS
{
    partial class dlgPosReturn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgPosReturn));
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.comboSearch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barCheckSave = new DevExpress.XtraBars.BarCheckItem();
            this.barStaticHint = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.labelTopHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelReason = new DevExpress.XtraEditors.LabelControl();
            this.editSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.labelDiscount = new DevExpress.XtraEditors.LabelControl();
            this.labelLevel = new DevExpress.XtraEditors.LabelControl();
            this.editPick = new DevExpress.XtraEditors.ButtonEdit();
            this.panelActions = new DevExpress.XtraEditors.PanelControl();
            this.checkInvoice = new DevExpress.XtraEditors.CheckEdit();
            this.checkNoPrint = new DevExpress.XtraEditors.CheckEdit();
            this.labelPrompt = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAction = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlMain = new DevExpress.XtraGrid.GridControl();
            this.menuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemScan = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAutoDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBarcodeStats = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSizeAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSaveSizes = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMainId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainBatch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelInfo = new DevExpress.XtraEditors.PanelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.labelMenuHint = new DevExpress.XtraEditors.LabelControl();
            this.calcAmount = new DevExpress.XtraEditors.CalcEdit();
            this.labelShortcutHelp = new DevExpress.XtraEditors.LabelControl();
            this.editBillTotal = new DevExpress.XtraEditors.ButtonEdit();
            this.labelMemo = new DevExpress.XtraEditors.LabelControl();
            this.labelAmount = new DevExpress.XtraEditors.LabelControl();
            this.labelBillTotal = new DevExpress.XtraEditors.LabelControl();
            this.gridControlItems = new DevExpress.XtraGrid.GridControl();
            this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemSeason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemYear2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemOther = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.menuForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemReplaceStock = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelActions)).BeginInit();
            this.panelActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNoPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMain)).BeginInit();
            this.menuGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBillTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
            this.menuForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.comboSearch);
            this.panelTop.Controls.Add(this.labelTopHelp);
            this.panelTop.Controls.Add(this.labelReason);
            this.panelTop.Controls.Add(this.editSearch);
            this.panelTop.Controls.Add(this.labelDiscount);
            this.panelTop.Controls.Add(this.labelLevel);
            this.panelTop.Controls.Add(this.editPick);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(742, 39);
            this.panelTop.TabIndex = 0;
            // 
            // comboSearch
            // 
            this.comboSearch.EnterMoveNextControl = true;
            this.comboSearch.Location = new System.Drawing.Point(566, 9);
            this.comboSearch.MenuManager = this.barManager;
            this.comboSearch.Name = "comboSearch";
            this.comboSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSearch.Size = new System.Drawing.Size(100, 21);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.comboSearch.SuperTip = superToolTip1;
            this.comboSearch.TabIndex = 5;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatus});
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckSave,
            this.barStaticHint});
            this.barManager.MaxItemId = 2;
            this.barManager.StatusBar = this.barStatus;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Custom 1";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticHint)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Custom 1";
            // 
            // barCheckSave
            // 
            this.barCheckSave.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barCheckSave.Caption = "未返拉不能保存";
            this.barCheckSave.Glyph = global::obriTro.Properties.Resources.CheckGlyph;
            this.barCheckSave.Id = 0;
            this.barCheckSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F11);
            this.barCheckSave.Name = "barCheckSave";
            this.barCheckSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.barCheckSave.SuperTip = superToolTip2;
            this.barCheckSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckSave_ItemClick);
            // 
            // barStaticHint
            // 
            this.barStaticHint.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticHint.Caption = "双击引用 或按 Enter 确认⏎";
            this.barStaticHint.Id = 1;
            this.barStaticHint.Name = "barStaticHint";
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.barStaticHint.SuperTip = superToolTip3;
            this.barStaticHint.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticHint.Width = 32;
            // 
            // labelTopHelp
            // 
            this.labelTopHelp.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.labelTopHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTopHelp.Appearance.Font = new System.Drawing.Font("", 14F);
            this.labelTopHelp.Appearance.Image = global::obriTro.Properties.Resources.HelpImage;
            this.labelTopHelp.Appearance.Options.UseFont = true;
            this.labelTopHelp.Appearance.Options.UseImage = true;
            this.labelTopHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelTopHelp.Location = new System.Drawing.Point(716, 7);
            this.labelTopHelp.Name = "labelTopHelp";
            this.labelTopHelp.Size = new System.Drawing.Size(21, 23);
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.labelTopHelp.SuperTip = superToolTip4;
            this.labelTopHelp.TabIndex = 6;
            // 
            // labelReason
            // 
            this.labelReason.Location = new System.Drawing.Point(8, 12);
            this.labelReason.Name = "labelReason";
            this.labelReason.Size = new System.Drawing.Size(60, 14);
            this.labelReason.TabIndex = 0;
            this.labelReason.Text = "返回原因";
            // 
            // editSearch
            // 
            this.editSearch.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.editSearch.Location = new System.Drawing.Point(74, 9);
            this.editSearch.Name = "editSearch";
            this.editSearch.Properties.Appearance.Options.UseTextOptions = true;
            this.editSearch.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.editSearch.Size = new System.Drawing.Size(131, 21);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.editSearch.SuperTip = superToolTip5;
            this.editSearch.TabIndex = 1;
            // 
            // labelDiscount
            // 
            this.labelDiscount.Location = new System.Drawing.Point(512, 12);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(48, 14);
            this.labelDiscount.TabIndex = 4;
            this.labelDiscount.Text = "整单折扣";
            // 
            // labelLevel
            // 
            this.labelLevel.Location = new System.Drawing.Point(230, 12);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(101, 14);
            this.labelLevel.TabIndex = 2;
            this.labelLevel.Text = "最末层级之自主款";
            // 
            // editPick
            // 
            this.editPick.Location = new System.Drawing.Point(337, 9);
            this.editPick.Name = "editPick";
            this.editPick.Properties.Appearance.Options.UseTextOptions = true;
            this.editPick.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editPick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.editPick.Size = new System.Drawing.Size(164, 21);
            superToolTip6.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.editPick.SuperTip = superToolTip6;
            this.editPick.TabIndex = 3;
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.checkInvoice);
            this.panelActions.Controls.Add(this.checkNoPrint);
            this.panelActions.Controls.Add(this.labelPrompt);
            this.panelActions.Controls.Add(this.btnCancel);
            this.panelActions.Controls.Add(this.btnAction);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 294);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(742, 57);
            this.panelActions.TabIndex = 2;
            // 
            // checkInvoice
            // 
            this.checkInvoice.EditValue = true;
            this.checkInvoice.Location = new System.Drawing.Point(438, 18);
            this.checkInvoice.Name = "checkInvoice";
            this.checkInvoice.Properties.Appearance.Font = new System.Drawing.Font("", 12F);
            this.checkInvoice.Properties.Appearance.Options.UseFont = true;
            this.checkInvoice.Properties.Caption = "开票";
            this.checkInvoice.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkInvoice.Size = new System.Drawing.Size(75, 24);
            this.checkInvoice.TabIndex = 2;
            // 
            // checkNoPrint
            // 
            this.checkNoPrint.Location = new System.Drawing.Point(355, 18);
            this.checkNoPrint.MenuManager = this.barManager;
            this.checkNoPrint.Name = "checkNoPrint";
            this.checkNoPrint.Properties.Appearance.Font = new System.Drawing.Font("", 12F);
            this.checkNoPrint.Properties.Appearance.Options.UseFont = true;
            this.checkNoPrint.Properties.Caption = "不打印";
            this.checkNoPrint.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkNoPrint.Size = new System.Drawing.Size(77, 24);
            this.checkNoPrint.TabIndex = 1;
            this.checkNoPrint.TabStop = false;
            // 
            // labelPrompt
            // 
            this.labelPrompt.AllowHtmlString = true;
            this.labelPrompt.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelPrompt.Appearance.Options.UseFont = true;
            this.labelPrompt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelPrompt.Location = new System.Drawing.Point(8, 20);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(323, 20);
            this.labelPrompt.TabIndex = 0;
            this.labelPrompt.Text = "在此输入[客户]︱[客户分类]␣进行搜索";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(647, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 31);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "";
            // 
            // btnAction
            // 
            this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction.Appearance.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold);
            this.btnAction.Appearance.Options.UseFont = true;
            this.btnAction.Location = new System.Drawing.Point(538, 14);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(84, 31);
            this.btnAction.TabIndex = 3;
            this.btnAction.Text = "...";
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // gridControlMain
            // 
            this.gridControlMain.ContextMenuStrip = this.menuGrid;
            this.gridControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlMain.Location = new System.Drawing.Point(0, 152);
            this.gridControlMain.MainView = this.gridViewMain;
            this.gridControlMain.Name = "gridControlMain";
            this.gridControlMain.Size = new System.Drawing.Size(742, 142);
            this.gridControlMain.TabIndex = 1;
            this.gridControlMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            // 
            // menuGrid
            // 
            this.menuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSelect,
            this.menuItemRefresh,
            this.menuItemScan,
            this.menuItemAutoDiscount,
            this.menuSeparator1,
            this.menuItemColumns,
            this.menuItemTotal,
            this.menuItemBarcodeStats,
            this.menuItemSizeAnalysis,
            this.menuSeparator2,
            this.menuItemSaveSizes});
            this.menuGrid.Name = "menuGrid";
            this.menuGrid.Size = new System.Drawing.Size(155, 214);
            // 
            // menuItemSelect
            // 
            this.menuItemSelect.Name = "menuItemSelect";
            this.menuItemSelect.Size = new System.Drawing.Size(154, 22);
            this.menuItemSelect.Text = "";
            this.menuItemSelect.Click += new System.EventHandler(this.menuItemSelect_Click);
            // 
            // menuItemRefresh
            // 
            this.menuItemRefresh.Name = "menuItemRefresh";
            this.menuItemRefresh.Size = new System.Drawing.Size(154, 22);
            this.menuItemRefresh.Text = "刷新";
            this.menuItemRefresh.Click += new System.EventHandler(this.menuItemRefresh_Click);
            // 
            // menuItemScan
            // 
            this.menuItemScan.Name = "menuItemScan";
            this.menuItemScan.Size = new System.Drawing.Size(154, 22);
            this.menuItemScan.Text = "扫描";
            this.menuItemScan.Click += new System.EventHandler(this.menuItemScan_Click);
            // 
            // menuItemAutoDiscount
            // 
            this.menuItemAutoDiscount.Name = "menuItemAutoDiscount";
            this.menuItemAutoDiscount.Size = new System.Drawing.Size(154, 22);
            this.menuItemAutoDiscount.Text = "自动计算-折扣";
            this.menuItemAutoDiscount.Click += new System.EventHandler(this.menuItemAutoDiscount_Click);
            // 
            // menuSeparator1
            // 
            this.menuSeparator1.Name = "menuSeparator1";
            this.menuSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // menuItemColumns
            // 
            this.menuItemColumns.Name = "menuItemColumns";
            this.menuItemColumns.Size = new System.Drawing.Size(154, 22);
            this.menuItemColumns.Text = "设置显示列";
            this.menuItemColumns.Click += new System.EventHandler(this.menuItemColumns_Click);
            // 
            // menuItemTotal
            // 
            this.menuItemTotal.Name = "menuItemTotal";
            this.menuItemTotal.Size = new System.Drawing.Size(154, 22);
            this.menuItemTotal.Text = "金额合计";
            this.menuItemTotal.Click += new System.EventHandler(this.menuItemTotal_Click);
            // 
            // menuItemBarcodeStats
            // 
            this.menuItemBarcodeStats.Name = "menuItemBarcodeStats";
            this.menuItemBarcodeStats.Size = new System.Drawing.Size(154, 22);
            this.menuItemBarcodeStats.Text = "统计条码";
            this.menuItemBarcodeStats.Click += new System.EventHandler(this.menuItemBarcodeStats_Click);
            // 
            // menuItemSizeAnalysis
            // 
            this.menuItemSizeAnalysis.Name = "menuItemSizeAnalysis";
            this.menuItemSizeAnalysis.Size = new System.Drawing.Size(154, 22);
            this.menuItemSizeAnalysis.Text = "新款尺码和数量分析";
            this.menuItemSizeAnalysis.Click += new System.EventHandler(this.menuItemSizeAnalysis_Click);
            // 
            // menuSeparator2
            // 
            this.menuSeparator2.Name = "menuSeparator2";
            this.menuSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // menuItemSaveSizes
            // 
            this.menuItemSaveSizes.Name = "menuItemSaveSizes";
            this.menuItemSaveSizes.Size = new System.Drawing.Size(154, 22);
            this.menuItemSaveSizes.Text = "将指定货号存为码单";
            // 
            // gridViewMain
            // 
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMainId,
            this.colMainStatus,
            this.colMainBatch,
            this.colMainCode,
            this.colMainName,
            this.colMainColor,
            this.colMainQty});
            this.gridViewMain.GridControl = this.gridControlMain;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsView.ShowFooter = true;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            // 
            // colMainId
            // 
            this.colMainId.Caption = "Pk";
            this.colMainId.FieldName = "id";
            this.colMainId.Name = "colMainId";
            this.colMainId.OptionsColumn.ReadOnly = true;
            this.colMainId.Visible = true;
            this.colMainId.VisibleIndex = 0;
            this.colMainId.Width = 140;
            // 
            // colMainStatus
            // 
            this.colMainStatus.Caption = "IsStatus";
            this.colMainStatus.FieldName = "IsStatus";
            this.colMainStatus.Name = "colMainStatus";
            this.colMainStatus.Visible = true;
            this.colMainStatus.VisibleIndex = 1;
            this.colMainStatus.Width = 141;
            // 
            // colMainBatch
            // 
            this.colMainBatch.Caption = "批次号";
            this.colMainBatch.FieldName = "replaceAlpha";
            this.colMainBatch.Name = "colMainBatch";
            this.colMainBatch.OptionsColumn.ReadOnly = true;
            this.colMainBatch.Visible = true;
            this.colMainBatch.VisibleIndex = 2;
            this.colMainBatch.Width = 60;
            // 
            // colMainCode
            // 
            this.colMainCode.AppearanceCell.Options.UseTextOptions = true;
            this.colMainCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMainCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMainCode.Caption = "货号";
            this.colMainCode.DisplayFormat.FormatString = "";
            this.colMainCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMainCode.FieldName = "replaceAlpha";
            this.colMainCode.Name = "colMainCode";
            this.colMainCode.OptionsColumn.ReadOnly = true;
            this.colMainCode.Visible = true;
            this.colMainCode.VisibleIndex = 3;
            this.colMainCode.Width = 80;
            // 
            // colMainName
            // 
            this.colMainName.AppearanceCell.Options.UseTextOptions = true;
            this.colMainName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainName.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainName.Caption = "*品名";
            this.colMainName.DisplayFormat.FormatString = "";
            this.colMainName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMainName.FieldName = "displayName";
            this.colMainName.Name = "colMainName";
            this.colMainName.OptionsColumn.ReadOnly = true;
            this.colMainName.Visible = true;
            this.colMainName.VisibleIndex = 4;
            this.colMainName.Width = 70;
            // 
            // colMainColor
            // 
            this.colMainColor.AppearanceCell.Options.UseTextOptions = true;
            this.colMainColor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMainColor.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainColor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMainColor.Caption = "颜色";
            this.colMainColor.DisplayFormat.FormatString = "";
            this.colMainColor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMainColor.FieldName = "g2";
            this.colMainColor.Name = "colMainColor";
            this.colMainColor.OptionsColumn.ReadOnly = true;
            this.colMainColor.SummaryItem.FieldName = "g2";
            this.colMainColor.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMainColor.Visible = true;
            this.colMainColor.VisibleIndex = 5;
            this.colMainColor.Width = 90;
            // 
            // colMainQty
            // 
            this.colMainQty.AppearanceCell.Options.UseTextOptions = true;
            this.colMainQty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMainQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMainQty.Caption = "*数量";
            this.colMainQty.DisplayFormat.FormatString = "n2";
            this.colMainQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMainQty.FieldName = "qty";
            this.colMainQty.Name = "colMainQty";
            this.colMainQty.OptionsColumn.ReadOnly = true;
            this.colMainQty.SummaryItem.FieldName = "qty";
            this.colMainQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMainQty.Visible = true;
            this.colMainQty.VisibleIndex = 6;
            this.colMainQty.Width = 120;
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.btnRefresh);
            this.panelInfo.Controls.Add(this.labelMenuHint);
            this.panelInfo.Controls.Add(this.calcAmount);
            this.panelInfo.Controls.Add(this.labelShortcutHelp);
            this.panelInfo.Controls.Add(this.editBillTotal);
            this.panelInfo.Controls.Add(this.labelMemo);
            this.panelInfo.Controls.Add(this.labelAmount);
            this.panelInfo.Controls.Add(this.labelBillTotal);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelInfo.Location = new System.Drawing.Point(0, 351);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(742, 54);
            this.panelInfo.TabIndex = 3;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(623, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(77, 23);
            toolTipItem7.Text = "注意：如果单据数据过大(大于 1000 条)。\r\n这个按钮非常消耗资源。";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnRefresh.SuperTip = superToolTip7;
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "刷新相关";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // labelMenuHint
            // 
            this.labelMenuHint.AllowHtmlString = true;
            this.labelMenuHint.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelMenuHint.Appearance.Options.UseForeColor = true;
            this.labelMenuHint.Location = new System.Drawing.Point(73, 33);
            this.labelMenuHint.Name = "labelMenuHint";
            this.labelMenuHint.Size = new System.Drawing.Size(34, 15);
            this.labelMenuHint.TabIndex = 6;
            this.labelMenuHint.Text = "   表格右键菜单";
            // 
            // calcAmount
            // 
            this.calcAmount.Location = new System.Drawing.Point(347, 4);
            this.calcAmount.MenuManager = this.barManager;
            this.calcAmount.Name = "calcAmount";
            this.calcAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcAmount.Size = new System.Drawing.Size(75, 21);
            this.calcAmount.TabIndex = 4;
            this.calcAmount.EditValueChanged += new System.EventHandler(this.calcAmount_EditValueChanged);
            // 
            // labelShortcutHelp
            // 
            this.labelShortcutHelp.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.labelShortcutHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelShortcutHelp.Appearance.Font = new System.Drawing.Font("", 14F);
            this.labelShortcutHelp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelShortcutHelp.Appearance.Image")));
            this.labelShortcutHelp.Appearance.Options.UseFont = true;
            this.labelShortcutHelp.Appearance.Options.UseImage = true;
            this.labelShortcutHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelShortcutHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelShortcutHelp.Location = new System.Drawing.Point(720, 3);
            this.labelShortcutHelp.Name = "labelShortcutHelp";
            this.labelShortcutHelp.Size = new System.Drawing.Size(18, 20);
            toolTipItem8.Text = "    按 ESC 取消";
            superToolTip8.Items.Add(toolTipItem8);
            this.labelShortcutHelp.SuperTip = superToolTip8;
            this.labelShortcutHelp.TabIndex = 3;
            this.labelShortcutHelp.Click += new System.EventHandler(this.labelShortcutHelp_Click);
            // 
            // editBillTotal
            // 
            this.editBillTotal.Location = new System.Drawing.Point(73, 4);
            this.editBillTotal.MenuManager = this.barManager;
            this.editBillTotal.Name = "editBillTotal";
            this.editBillTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.editBillTotal.Properties.NullText = "";
            this.editBillTotal.Size = new System.Drawing.Size(175, 21);
            toolTipTitleItem1.Text = "";
            superToolTip9.Items.Add(toolTipTitleItem1);
            this.editBillTotal.SuperTip = superToolTip9;
            this.editBillTotal.TabIndex = 2;
            this.editBillTotal.EditValueChanged += new System.EventHandler(this.editBillTotal_EditValueChanged);
            this.editBillTotal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editBillTotal_KeyUp);
            // 
            // labelMemo
            // 
            this.labelMemo.Location = new System.Drawing.Point(33, 33);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(36, 14);
            this.labelMemo.TabIndex = 5;
            this.labelMemo.Text = "备  注";
            // 
            // labelAmount
            // 
            this.labelAmount.Location = new System.Drawing.Point(264, 7);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(77, 14);
            this.labelAmount.TabIndex = 3;
            this.labelAmount.Text = "";
            // 
            // labelBillTotal
            // 
            this.labelBillTotal.Location = new System.Drawing.Point(4, 7);
            this.labelBillTotal.Name = "labelBillTotal";
            this.labelBillTotal.Size = new System.Drawing.Size(65, 14);
            this.labelBillTotal.TabIndex = 1;
            this.labelBillTotal.Text = "单据整体数";
            // 
            // gridControlItems
            // 
            this.gridControlItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlItems.Location = new System.Drawing.Point(0, 39);
            this.gridControlItems.MainView = this.gridViewItems;
            this.gridControlItems.MenuManager = this.barManager;
            this.gridControlItems.Name = "gridControlItems";
            this.gridControlItems.Size = new System.Drawing.Size(742, 113);
            this.gridControlItems.TabIndex = 7;
            this.gridControlItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItems});
            // 
            // gridViewItems
            // 
            this.gridViewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemKey,
            this.colItemText,
            this.colItemUnit,
            this.colItemSeason,
            this.colItemColor,
            this.colItemYear,
            this.colItemId,
            this.colItemBarcode,
            this.colItemAmount,
            this.colItemYear2,
            this.colItemQty,
            this.colItemPrice,
            this.colItemOther,
            this.colItemSize});
            this.gridViewItems.GridControl = this.gridControlItems;
            this.gridViewItems.Name = "gridViewItems";
            this.gridViewItems.OptionsView.ColumnAutoWidth = false;
            this.gridViewItems.OptionsView.ShowGroupPanel = false;
            // 
            // colItemKey
            // 
            this.colItemKey.Caption = "";
            this.colItemKey.FieldName = "";
            this.colItemKey.Name = "colItemKey";
            this.colItemKey.Visible = true;
            this.colItemKey.VisibleIndex = 0;
            this.colItemKey.Width = 140;
            // 
            // colItemText
            // 
            this.colItemText.Caption = "";
            this.colItemText.FieldName = "";
            this.colItemText.Name = "colItemText";
            this.colItemText.Visible = true;
            this.colItemText.VisibleIndex = 1;
            this.colItemText.Width = 240;
            // 
            // colItemUnit
            // 
            this.colItemUnit.Caption = "单位";
            this.colItemUnit.FieldName = "gunit";
            this.colItemUnit.Name = "colItemUnit";
            this.colItemUnit.Visible = true;
            this.colItemUnit.VisibleIndex = 2;
            this.colItemUnit.Width = 80;
            // 
            // colItemSeason
            // 
            this.colItemSeason.Caption = "季节";
            this.colItemSeason.FieldName = "season";
            this.colItemSeason.Name = "colItemSeason";
            this.colItemSeason.Visible = true;
            this.colItemSeason.VisibleIndex = 3;
            // 
            // colItemColor
            // 
            this.colItemColor.Caption = "颜色";
            this.colItemColor.FieldName = "color";
            this.colItemColor.Name = "colItemColor";
            this.colItemColor.Visible = true;
            this.colItemColor.VisibleIndex = 4;
            // 
            // colItemYear
            // 
            this.colItemYear.Caption = "年份";
            this.colItemYear.FieldName = "yearid";
            this.colItemYear.Name = "colItemYear";
            this.colItemYear.Visible = true;
            this.colItemYear.VisibleIndex = 5;
            // 
            // colItemId
            // 
            this.colItemId.AppearanceCell.Options.UseTextOptions = true;
            this.colItemId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colItemId.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colItemId.Caption = "Pk";
            this.colItemId.DisplayFormat.FormatString = "";
            this.colItemId.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colItemId.FieldName = "id";
            this.colItemId.Name = "colItemId";
            this.colItemId.Visible = true;
            this.colItemId.VisibleIndex = 6;
            this.colItemId.Width = 90;
            // 
            // colItemBarcode
            // 
            this.colItemBarcode.AppearanceCell.Options.UseTextOptions = true;
            this.colItemBarcode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colItemBarcode.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemBarcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colItemBarcode.Caption = "B条码";
            this.colItemBarcode.DisplayFormat.FormatString = "";
            this.colItemBarcode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colItemBarcode.FieldName = "replacebarcode";
            this.colItemBarcode.Name = "colItemBarcode";
            this.colItemBarcode.Visible = true;
            this.colItemBarcode.VisibleIndex = 7;
            this.colItemBarcode.Width = 95;
            // 
            // colItemAmount
            // 
            this.colItemAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colItemAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colItemAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colItemAmount.Caption = "金额";
            this.colItemAmount.DisplayFormat.FormatString = "n2";
            this.colItemAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colItemAmount.FieldName = "a1";
            this.colItemAmount.Name = "colItemAmount";
            this.colItemAmount.Visible = true;
            this.colItemAmount.VisibleIndex = 8;
            this.colItemAmount.Width = 90;
            // 
            // colItemYear2
            // 
            this.colItemYear2.Caption = "年份";
            this.colItemYear2.FieldName = "yearid";
            this.colItemYear2.Name = "colItemYear2";
            this.colItemYear2.Visible = true;
            this.colItemYear2.VisibleIndex = 9;
            // 
            // colItemQty
            // 
            this.colItemQty.Caption = "*数量";
            this.colItemQty.FieldName = "qty";
            this.colItemQty.Name = "colItemQty";
            this.colItemQty.Visible = true;
            this.colItemQty.VisibleIndex = 10;
            this.colItemQty.Width = 100;
            // 
            // colItemPrice
            // 
            this.colItemPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colItemPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colItemPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colItemPrice.Caption = "批发价";
            this.colItemPrice.FieldName = "price";
            this.colItemPrice.Name = "colItemPrice";
            this.colItemPrice.Visible = true;
            this.colItemPrice.VisibleIndex = 11;
            // 
            // colItemOther
            // 
            this.colItemOther.Caption = "";
            this.colItemOther.FieldName = "";
            this.colItemOther.Name = "colItemOther";
            this.colItemOther.Visible = true;
            this.colItemOther.VisibleIndex = 12;
            // 
            // colItemSize
            // 
            this.colItemSize.Caption = "尺码";
            this.colItemSize.FieldName = "size";
            this.colItemSize.Name = "colItemSize";
            this.colItemSize.Visible = true;
            this.colItemSize.VisibleIndex = 13;
            // 
            // menuForm
            // 
            this.menuForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemReplaceStock});
            this.menuForm.Name = "menuForm";
            this.menuForm.Size = new System.Drawing.Size(161, 26);
            // 
            // menuItemReplaceStock
            // 
            this.menuItemReplaceStock.Name = "menuItemReplaceStock";
            this.menuItemReplaceStock.Size = new System.Drawing.Size(160, 22);
            this.menuItemReplaceStock.Text = "将默认库存替换到汇总";
            // 
            // dlgPosReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 433);
            this.ContextMenuStrip = this.menuForm;
            this.Controls.Add(this.gridControlMain);
            this.Controls.Add(this.gridControlItems);
            this.Controls.Add(this.panelActions);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.KeyPreview = true;
            this.Name = "dlgPosReturn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品销售返回";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgPosReturn_KeyDown);
            this.Load += new System.EventHandler(this.dlgPosReturn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelActions)).EndInit();
            this.panelActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNoPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMain)).EndInit();
            this.menuGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBillTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
            this.menuForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	
        #endregion

        public DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.ComboBoxEdit comboSearch;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarCheckItem barCheckSave;
        private DevExpress.XtraBars.BarStaticItem barStaticHint;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraEditors.LabelControl labelTopHelp;
        private DevExpress.XtraEditors.LabelControl labelReason;
        private DevExpress.XtraEditors.ButtonEdit editSearch;
        private DevExpress.XtraEditors.LabelControl labelDiscount;
        private DevExpress.XtraEditors.LabelControl labelLevel;
        private DevExpress.XtraEditors.ButtonEdit editPick;
        public DevExpress.XtraEditors.PanelControl panelActions;
        private DevExpress.XtraEditors.CheckEdit checkInvoice;
        private DevExpress.XtraEditors.CheckEdit checkNoPrint;
        private DevExpress.XtraEditors.LabelControl labelPrompt;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAction;
        public DevExpress.XtraGrid.GridControl gridControlMain;
        private System.Windows.Forms.ContextMenuStrip menuGrid;
        private System.Windows.Forms.ToolStripMenuItem menuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem menuItemRefresh;
        public System.Windows.Forms.ToolStripMenuItem menuItemScan;
        private System.Windows.Forms.ToolStripMenuItem menuItemAutoDiscount;
        private System.Windows.Forms.ToolStripSeparator menuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemColumns;
        private System.Windows.Forms.ToolStripMenuItem menuItemTotal;
        private System.Windows.Forms.ToolStripMenuItem menuItemBarcodeStats;
        private System.Windows.Forms.ToolStripMenuItem menuItemSizeAnalysis;
        private System.Windows.Forms.ToolStripSeparator menuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemSaveSizes;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraGrid.Columns.GridColumn colMainId;
        private DevExpress.XtraGrid.Columns.GridColumn colMainStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colMainBatch;
        private DevExpress.XtraGrid.Columns.GridColumn colMainCode;
        private DevExpress.XtraGrid.Columns.GridColumn colMainName;
        private DevExpress.XtraGrid.Columns.GridColumn colMainColor;
        private DevExpress.XtraGrid.Columns.GridColumn colMainQty;
        private DevExpress.XtraEditors.PanelControl panelInfo;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        public DevExpress.XtraEditors.LabelControl labelMenuHint;
        private DevExpress.XtraEditors.CalcEdit calcAmount;
        private DevExpress.XtraEditors.LabelControl labelShortcutHelp;
        private DevExpress.XtraEditors.ButtonEdit editBillTotal;
        private DevExpress.XtraEditors.LabelControl labelMemo;
        private DevExpress.XtraEditors.LabelControl labelAmount;
        private DevExpress.XtraEditors.LabelControl labelBillTotal;
        private DevExpress.XtraGrid.GridControl gridControlItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        private DevExpress.XtraGrid.Columns.GridColumn colItemKey;
        private DevExpress.XtraGrid.Columns.GridColumn colItemText;
        private DevExpress.XtraGrid.Columns.GridColumn colItemUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colItemSeason;
        private DevExpress.XtraGrid.Columns.GridColumn colItemColor;
        private DevExpress.XtraGrid.Columns.GridColumn colItemYear;
        private DevExpress.XtraGrid.Columns.GridColumn colItemId;
        private DevExpress.XtraGrid.Columns.GridColumn colItemBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colItemAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colItemYear2;
        private DevExpress.XtraGrid.Columns.GridColumn colItemQty;
        private DevExpress.XtraGrid.Columns.GridColumn colItemPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colItemOther;
        private DevExpress.XtraGrid.Columns.GridColumn colItemSize;
        public System.Windows.Forms.ContextMenuStrip menuForm;
        private System.Windows.Forms.ToolStripMenuItem menuItemReplaceStock;
    }
}
