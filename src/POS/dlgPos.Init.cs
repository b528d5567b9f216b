/*
 * Builds the till window and keeps the sale's running totals, member, memo and serial numbers in
 * fields. InitializeComponent creates the toolbar, status bar, barcode, member and payment panels,
 * the sale grid, a hidden goods grid and the tray icon, and wires each to its handler. The other
 * methods serve those handlers: printing the last sale, warning on short stock, selecting a sale
 * line by goods code, showing the next serial, switching full screen, filtering the money
 * received, and adding the open-price and points-redemption lines, both fed through
 * mCheckGoodsContent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.POS
{
    /// <summary>
    /// The till's controls and the few members its handlers call that no other built piece holds.
    /// </summary>
    public partial class dlgPos : XtraForm
    {
        // Sale state
        private double m_dbShouldPay;      // amount due
        private double m_dbAfterTax;      // amount after tax
        private double m_dbGoodsMoney;      // goods amount
        private double m_dbTotalBeforeDiscount;      // total before discount
        private double m_dbDiscount;             // discount
        private double m_dbProfit;      // profit
        private double m_dbQuantity;      // quantity
        private double m_dbTaxMoney;      // tax
        private TaxType m_posTaxType;
        private MemberInfo m_member;
        private string m_sPendingFlowNo;      // serial of the resumed parked sale
        private string m_sMemo;      // sale memo
        /// <summary>
        /// Print skips printing while this is empty, as it is at start.
        /// </summary>
        private string m_sLastFlowNo = ""; // serial of the last saved sale
        private bool m_bCanSetMember;
        private bool m_bRealClose;

        // Controls
        private Bar barTools;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barMemberOff;
        private BarCheckItem barFullScreen;
        private BarButtonItem barSetup;
        private BarButtonItem barShortcut;
        private BarButtonItem barChangePassword;
        private BarButtonItem barReLogin;
        private BarStaticItem barOperator;
        private BarStaticItem barPrice;
        private PanelControl panelTop;
        private LabelControl lblBarcode;
        private ButtonEdit tedtBarcode;
        private LabelControl lblSeller;
        private ComboBoxEdit cboSeller;
        private LabelControl lblFlowNo;
        private LabelControl lblFlowNoValue;
        private SimpleButton btnHelp;
        private PanelControl panelMember;
        private LabelControl lblCard;
        private ButtonEdit tdcinPutMemberNo;
        private SimpleButton btnClearMember;
        private LabelControl lblPoint;
        private CalcEdit edtPoint;
        private SimpleButton btnExchange;
        private LabelControl lblMemberInfo;
        private PanelControl panelPay;
        private LabelControl lblQuantity;
        private LabelControl lblTotal;
        private LabelControl lblDiscount;
        private LabelControl lblTax;
        private LabelControl lblDue;
        private TextEdit edtShouldPay;
        private LabelControl lblPayType;
        private ComboBoxEdit cboPayType;
        private LabelControl lblReceived;
        private TextEdit edtReceivedMoney;
        private LabelControl lblChange;
        private TextEdit edtChange;
        private SimpleButton btnDiscount;
        private SimpleButton btnMemo;
        private SimpleButton btnOK;
        private GridControl gridSale;
        private GridView gridViewSale;
        private ContextMenuStrip cmSale;
        private GridControl gridGoods;
        private GridView gridViewGoods;
        private ContextMenuStrip cmGoods;
        private ToolStripMenuItem miSelectGoods;
        private GridColumn colSaleCount;
        private GridColumn colGoodsCount;
        private NotifyIcon trayIcon;
        private ContextMenuStrip cmTray;
        private ToolStripMenuItem miTrayShow;
        private ToolStripMenuItem miTrayHelp;
        private ToolStripMenuItem miTrayExit;

        /// <summary>
        /// Every BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout at the
        /// end. Docked controls are laid out from the last added backwards, so panelTop takes the
        /// top edge before panelMember, panelPay and gridGoods claim their edges, and gridSale
        /// fills what is left. Bar item Ids run from 0 to 10 and must stay unique and below
        /// MaxItemId. KeyPreview lets the form see keys before the focused control, which the
        /// shortcut keys in the captions rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new BarManager(this.components);
            this.barTools = new Bar();
            this.statusBar = new Bar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barButtonItem9 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.barMemberOff = new BarButtonItem();
            this.barFullScreen = new BarCheckItem();
            this.barSetup = new BarButtonItem();
            this.barShortcut = new BarButtonItem();
            this.barChangePassword = new BarButtonItem();
            this.barReLogin = new BarButtonItem();
            this.barOperator = new BarStaticItem();
            this.barPrice = new BarStaticItem();
            this.panelTop = new PanelControl();
            this.lblBarcode = new LabelControl();
            this.tedtBarcode = new ButtonEdit();
            this.lblSeller = new LabelControl();
            this.cboSeller = new ComboBoxEdit();
            this.lblFlowNo = new LabelControl();
            this.lblFlowNoValue = new LabelControl();
            this.btnHelp = new SimpleButton();
            this.panelMember = new PanelControl();
            this.lblCard = new LabelControl();
            this.tdcinPutMemberNo = new ButtonEdit();
            this.btnClearMember = new SimpleButton();
            this.lblPoint = new LabelControl();
            this.edtPoint = new CalcEdit();
            this.btnExchange = new SimpleButton();
            this.lblMemberInfo = new LabelControl();
            this.panelPay = new PanelControl();
            this.lblQuantity = new LabelControl();
            this.lblTotal = new LabelControl();
            this.lblDiscount = new LabelControl();
            this.lblTax = new LabelControl();
            this.lblDue = new LabelControl();
            this.edtShouldPay = new TextEdit();
            this.lblPayType = new LabelControl();
            this.cboPayType = new ComboBoxEdit();
            this.lblReceived = new LabelControl();
            this.edtReceivedMoney = new TextEdit();
            this.lblChange = new LabelControl();
            this.edtChange = new TextEdit();
            this.btnDiscount = new SimpleButton();
            this.btnMemo = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.gridSale = new GridControl();
            this.gridViewSale = new GridView();
            this.cmSale = new ContextMenuStrip(this.components);
            this.gridGoods = new GridControl();
            this.gridViewGoods = new GridView();
            this.cmGoods = new ContextMenuStrip(this.components);
            this.miSelectGoods = new ToolStripMenuItem();
            this.colSaleCount = new GridColumn();
            this.colGoodsCount = new GridColumn();
            this.trayIcon = new NotifyIcon(this.components);
            this.cmTray = new ContextMenuStrip(this.components);
            this.miTrayShow = new ToolStripMenuItem();
            this.miTrayHelp = new ToolStripMenuItem();
            this.miTrayExit = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tedtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeller.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tdcinPutMemberNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtShouldPay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPayType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReceivedMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtChange.Properties)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelMember.SuspendLayout();
            this.panelPay.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.barTools, this.statusBar });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.barButtonItem9, this.barButtonItem4, this.barButtonItem5, this.barMemberOff, this.barFullScreen,
                this.barSetup, this.barShortcut, this.barChangePassword, this.barReLogin, this.barOperator, this.barPrice });
            this.barManager1.MainMenu = this.barTools;
            this.barManager1.StatusBar = this.statusBar;
            // 
            // barTools
            // 
            this.barTools.BarName = "barTools";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = BarDockStyle.Top;
            this.barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItem9), new LinkPersistInfo(this.barButtonItem4), new LinkPersistInfo(this.barButtonItem5),
                new LinkPersistInfo(this.barMemberOff, true), new LinkPersistInfo(this.barFullScreen, true), new LinkPersistInfo(this.barSetup),
                new LinkPersistInfo(this.barShortcut), new LinkPersistInfo(this.barChangePassword, true), new LinkPersistInfo(this.barReLogin) });
            this.barTools.OptionsBar.MultiLine = true;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "barTools";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "statusBar";
            this.statusBar.CanDockStyle = BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barOperator), new LinkPersistInfo(this.barPrice, true) });
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "statusBar";
            // 
            // bar items
            // 
            this.barButtonItem9.Caption = "挂单(Ctrl+1)";
            this.barButtonItem9.Id = 0;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new ItemClickEventHandler(this.barButtonItem9_ItemClick);
            this.barButtonItem4.Caption = "取单(Ctrl+2)";
            this.barButtonItem4.Id = 1;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem5.Caption = "取消挂单(Ctrl+3)";
            this.barButtonItem5.Id = 2;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barMemberOff.Caption = "关闭会员";
            this.barMemberOff.Id = 3;
            this.barMemberOff.Name = "barMemberOff";
            this.barMemberOff.ItemClick += new ItemClickEventHandler(this.barButtonItem4_ItemClick_1);
            this.barFullScreen.Caption = "全屏模式";
            this.barFullScreen.Id = 4;
            this.barFullScreen.Name = "f0kbJDTHpl";
            this.barFullScreen.CheckedChanged += new ItemClickEventHandler(this.barFullScreen_ItemClick);
            this.barSetup.Caption = "设置";
            this.barSetup.Id = 5;
            this.barSetup.Name = "barSetup";
            this.barSetup.ItemClick += new ItemClickEventHandler(this.BmCancel_ItemClick);
            this.barShortcut.Caption = "快捷键";
            this.barShortcut.Id = 6;
            this.barShortcut.Name = "barShortcut";
            this.barShortcut.ItemClick += new ItemClickEventHandler(this.BmCall_ItemClick);
            this.barChangePassword.Caption = "修改密码";
            this.barChangePassword.Id = 7;
            this.barChangePassword.Name = "iRUvwxGiTR";
            this.barChangePassword.ItemClick += new ItemClickEventHandler(this.ChangePassword_ItemClick);
            this.barReLogin.Caption = "重新登录";
            this.barReLogin.Id = 8;
            this.barReLogin.Name = "hQavkIv8sj";
            this.barReLogin.ItemClick += new ItemClickEventHandler(this.ReLogin_ItemClick);
            this.barOperator.Id = 9;
            this.barOperator.Name = "cimvpbpsgK";
            this.barPrice.Id = 10;
            this.barPrice.Name = "bsr";
            this.barManager1.MaxItemId = 11;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblBarcode);
            this.panelTop.Controls.Add(this.tedtBarcode);
            this.panelTop.Controls.Add(this.lblSeller);
            this.panelTop.Controls.Add(this.cboSeller);
            this.panelTop.Controls.Add(this.lblFlowNo);
            this.panelTop.Controls.Add(this.lblFlowNoValue);
            this.panelTop.Controls.Add(this.btnHelp);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1024, 48);
            this.lblBarcode.Location = new Point(12, 15);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Text = "条码(F2)";
            this.tedtBarcode.Location = new Point(70, 10);
            this.tedtBarcode.Name = "bso";
            this.tedtBarcode.Properties.Appearance.Font = new Font("Tahoma", 14F);
            this.tedtBarcode.Properties.Appearance.Options.UseFont = true;
            this.tedtBarcode.Size = new Size(300, 28);
            this.tedtBarcode.TabIndex = 0;
            this.tedtBarcode.KeyDown += new KeyEventHandler(this.tedtBarcode_KeyDown);
            this.lblSeller.Location = new Point(390, 15);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Text = "导购员";
            this.cboSeller.Location = new Point(440, 12);
            this.cboSeller.Name = "bsu";
            this.cboSeller.Size = new Size(140, 24);
            this.cboSeller.TabIndex = 1;
            this.lblFlowNo.Location = new Point(600, 15);
            this.lblFlowNo.Name = "lblFlowNo";
            this.lblFlowNo.Text = "流水号";
            this.lblFlowNoValue.Location = new Point(650, 15);
            this.lblFlowNoValue.Name = "bJ7bBiiSvM";
            this.btnHelp.Location = new Point(930, 10);
            this.btnHelp.Name = "xkJbnM1Hib";
            this.btnHelp.Size = new Size(80, 28);
            this.btnHelp.TabStop = false;
            this.btnHelp.Text = "帮助";
            // 
            // panelMember (member panel)
            // 
            this.panelMember.Controls.Add(this.lblCard);
            this.panelMember.Controls.Add(this.tdcinPutMemberNo);
            this.panelMember.Controls.Add(this.btnClearMember);
            this.panelMember.Controls.Add(this.lblPoint);
            this.panelMember.Controls.Add(this.edtPoint);
            this.panelMember.Controls.Add(this.btnExchange);
            this.panelMember.Controls.Add(this.lblMemberInfo);
            this.panelMember.Dock = DockStyle.Top;
            this.panelMember.Name = "RYCvRCgt51";
            this.panelMember.Size = new Size(1024, 40);
            this.lblCard.Location = new Point(12, 12);
            this.lblCard.Name = "lblCard";
            this.lblCard.Text = "会员卡";
            this.tdcinPutMemberNo.Location = new Point(70, 8);
            this.tdcinPutMemberNo.Name = "UybvMvjsUv";
            this.tdcinPutMemberNo.Size = new Size(160, 24);
            this.tdcinPutMemberNo.TabIndex = 2;
            this.tdcinPutMemberNo.ButtonClick += new ButtonPressedEventHandler(this.btnSearchCardNo_ButtonClick);
            this.tdcinPutMemberNo.KeyDown += new KeyEventHandler(this.tdcinPutMemberNo_TxKeyDown);
            this.btnClearMember.Location = new Point(236, 8);
            this.btnClearMember.Name = "btnClearMember";
            this.btnClearMember.Size = new Size(50, 24);
            this.btnClearMember.TabStop = false;
            this.btnClearMember.Text = "清除";
            this.btnClearMember.Click += new EventHandler(this.btnClearMember_Click);
            this.lblPoint.Location = new Point(300, 12);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Text = "积分";
            this.edtPoint.Location = new Point(335, 8);
            this.edtPoint.Name = "TD9vlFIP2V";
            this.edtPoint.Size = new Size(100, 24);
            this.edtPoint.TabIndex = 3;
            this.edtPoint.EditValueChanged += new EventHandler(this.PointEdit_ValueChanged);
            this.btnExchange.Location = new Point(441, 8);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.Size = new Size(80, 24);
            this.btnExchange.TabStop = false;
            this.btnExchange.Text = "积分抵扣";
            this.btnExchange.Click += new EventHandler(this.PointExchange_Validated);
            this.lblMemberInfo.Location = new Point(530, 12);
            this.lblMemberInfo.Name = "cpYvdLCAXW";
            // 
            // panelPay
            // 
            this.panelPay.Controls.Add(this.lblQuantity);
            this.panelPay.Controls.Add(this.lblTotal);
            this.panelPay.Controls.Add(this.lblDiscount);
            this.panelPay.Controls.Add(this.lblTax);
            this.panelPay.Controls.Add(this.lblDue);
            this.panelPay.Controls.Add(this.edtShouldPay);
            this.panelPay.Controls.Add(this.lblPayType);
            this.panelPay.Controls.Add(this.cboPayType);
            this.panelPay.Controls.Add(this.lblReceived);
            this.panelPay.Controls.Add(this.edtReceivedMoney);
            this.panelPay.Controls.Add(this.lblChange);
            this.panelPay.Controls.Add(this.edtChange);
            this.panelPay.Controls.Add(this.btnDiscount);
            this.panelPay.Controls.Add(this.btnMemo);
            this.panelPay.Controls.Add(this.btnOK);
            this.panelPay.Dock = DockStyle.Right;
            this.panelPay.Name = "panelPay";
            this.panelPay.Size = new Size(300, 500);
            this.lblQuantity.Location = new Point(12, 12);
            this.lblQuantity.Name = "nwqb7sFflR";
            this.lblTotal.Location = new Point(12, 36);
            this.lblTotal.Name = "NMYbOqNfAq";
            this.lblDiscount.Location = new Point(12, 60);
            this.lblDiscount.Name = "NlBvK2Tqgt";
            this.lblTax.Location = new Point(12, 84);
            this.lblTax.Name = "yKSvuHmlqb";
            this.lblDue.Location = new Point(12, 120);
            this.lblDue.Name = "lblDue";
            this.lblDue.Text = "应收";
            this.edtShouldPay.Location = new Point(90, 112);
            this.edtShouldPay.Name = "VHNbT4Cxa2";
            this.edtShouldPay.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.edtShouldPay.Properties.Appearance.Options.UseFont = true;
            this.edtShouldPay.Properties.ReadOnly = true;
            this.edtShouldPay.Size = new Size(196, 36);
            this.edtShouldPay.TabIndex = 4;
            this.lblPayType.Location = new Point(12, 166);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Text = "结账方式";
            this.cboPayType.Location = new Point(90, 162);
            this.cboPayType.Name = "RdQvmkrWjC";
            this.cboPayType.Size = new Size(196, 24);
            this.cboPayType.TabIndex = 5;
            this.lblReceived.Location = new Point(12, 208);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Text = "实收(F3)";
            this.edtReceivedMoney.Location = new Point(90, 200);
            this.edtReceivedMoney.Name = "kTJbSpEdOL";
            this.edtReceivedMoney.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.edtReceivedMoney.Properties.Appearance.Options.UseFont = true;
            this.edtReceivedMoney.Size = new Size(196, 36);
            this.edtReceivedMoney.TabIndex = 6;
            this.edtReceivedMoney.Leave += new EventHandler(this.edtReceivedMoney_TextChanged);
            this.lblChange.Location = new Point(12, 258);
            this.lblChange.Name = "lblChange";
            this.lblChange.Text = "找零";
            this.edtChange.Location = new Point(90, 250);
            this.edtChange.Name = "f4ybrfth9S";
            this.edtChange.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.edtChange.Properties.Appearance.Options.UseFont = true;
            this.edtChange.Properties.ReadOnly = true;
            this.edtChange.Size = new Size(196, 36);
            this.edtChange.TabIndex = 7;
            this.btnDiscount.Location = new Point(12, 310);
            this.btnDiscount.Name = "bsq";
            this.btnDiscount.Size = new Size(130, 36);
            this.btnDiscount.TabStop = false;
            this.btnDiscount.Text = "整单打折(/)";
            this.btnDiscount.Click += new EventHandler(this.btnDiscount_Click);
            this.btnMemo.Location = new Point(156, 310);
            this.btnMemo.Name = "bsw";
            this.btnMemo.Size = new Size(130, 36);
            this.btnMemo.TabStop = false;
            this.btnMemo.Text = "备注(Ctrl+B)";
            this.btnMemo.Click += new EventHandler(this.Memo_Click);
            this.btnOK.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new Point(12, 360);
            this.btnOK.Name = "bsp";
            this.btnOK.Size = new Size(274, 56);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "收款(F4)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // gridSale (sale grid)
            // 
            this.gridSale.ContextMenuStrip = this.cmSale;
            this.gridSale.Dock = DockStyle.Fill;
            this.gridSale.MainView = this.gridViewSale;
            this.gridSale.Name = "IcxbkLt80s";
            this.gridSale.TabIndex = 9;
            this.gridSale.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSale });
            this.gridViewSale.GridControl = this.gridSale;
            this.gridViewSale.Name = "Ud7be8fmDB";
            this.gridViewSale.OptionsBehavior.Editable = false;
            this.gridViewSale.OptionsView.ShowGroupPanel = false;
            this.cmSale.Name = "aksbX2qoUo";
            // 
            // colSaleCount, colGoodsCount: the count columns of the two grids; their field names are
            // among the hidden column names, so the views keep their automatic columns.
            // 
            this.colSaleCount.Name = "k3xbYgewfr";
            this.colGoodsCount.Name = "Mcev4ar7Pr";
            // 
            // gridGoods (goods picker)
            // 
            this.gridGoods.ContextMenuStrip = this.cmGoods;
            this.gridGoods.Dock = DockStyle.Bottom;
            this.gridGoods.MainView = this.gridViewGoods;
            this.gridGoods.Name = "bsx";
            this.gridGoods.Size = new Size(724, 200);
            this.gridGoods.TabIndex = 10;
            this.gridGoods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewGoods });
            this.gridGoods.Visible = false;
            this.gridViewGoods.GridControl = this.gridGoods;
            this.gridViewGoods.Name = "aLDvNQhVuJ";
            this.gridViewGoods.OptionsBehavior.Editable = false;
            this.gridViewGoods.OptionsView.ShowGroupPanel = false;
            this.cmGoods.Items.AddRange(new ToolStripItem[] { this.miSelectGoods });
            this.cmGoods.Name = "DRAvo5Doad";
            this.miSelectGoods.Name = "Hw3vgHdWIS";
            this.miSelectGoods.Text = "选择商品";
            // 
            // trayIcon (tray icon)
            // 
            this.cmTray.Items.AddRange(new ToolStripItem[] { this.miTrayShow, this.miTrayHelp, this.miTrayExit });
            this.cmTray.Name = "cmTray";
            this.miTrayShow.Name = "miTrayShow";
            this.miTrayShow.Text = "显示";
            this.miTrayShow.Click += new EventHandler(this.NotifyIcon_Click);
            this.miTrayHelp.Name = "Mjev1ev5xx";
            this.miTrayHelp.Text = "帮助";
            this.miTrayExit.Name = "miTrayExit";
            this.miTrayExit.Text = "退出";
            this.miTrayExit.Click += new EventHandler(this.LockScreen_Click);
            this.trayIcon.BalloonTipIcon = ToolTipIcon.Info;
            this.trayIcon.ContextMenuStrip = this.cmTray;
            this.trayIcon.Icon = SystemIcons.Application;
            this.trayIcon.Visible = false;
            this.trayIcon.MouseDoubleClick += new MouseEventHandler(this.NotifyIcon_MouseClick);
            // 
            // dlgPos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.gridSale);
            this.Controls.Add(this.gridGoods);
            this.Controls.Add(this.panelPay);
            this.Controls.Add(this.panelMember);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "dlgPos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收银台";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.dlgPos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tedtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeller.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tdcinPutMemberNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtShouldPay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPayType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReceivedMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtChange.Properties)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMember.ResumeLayout(false);
            this.panelMember.PerformLayout();
            this.panelPay.ResumeLayout(false);
            this.panelPay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// F9: prints the receipt of the last saved sale.
        /// </summary>
        protected void Print()
        {
            if (!IsNullOrEmpty(m_sLastFlowNo))
                PrintPos(m_sLastFlowNo);
        }

        /// <summary>
        /// 库存不足的处理
        /// </summary>
        public void ShowLibNegMsg(string strNo, double dcCount)
        {
            if (!SysCfg.m_bAlarmWhenGoodsNeg || IsSpecialGoods(strNo))
                return;
            // Example: with 3 in stock and 5 needed the message shows; with 5 in stock and 5
            // needed it does not, because the test is greater-or-equal.
            double libCount = GetRemainent(strNo);
            if (libCount >= dcCount)
                return;
            ShowInformation(FormatString("商品{0}库存不足，当前库存{1}，需要数量{2}", strNo, libCount, dcCount));
        }

        /// <summary>
        /// Finds the first line with that goods code and makes it the only selected and focused
        /// row; null when none matches.
        /// </summary>
        private DataRow SelectRowByBarcode(string barcode)
        {
            // Needs the sale grid bound to a DataTable; any other source leaves dt null and the
            // loop throws.
            DataTable dt = gridSale.DataSource as DataTable;
            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Exact string comparison against the column whose name the cup call yields; i
                // keeps the row's position in the data table.
                if (row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256216)].ToString() != barcode)
                {
                    i++;
                    continue;
                }
                // Clears every earlier selection so the matched line ends up the only selected
                // one.
                foreach (int selected in gridViewSale.GetSelectedRows())
                    UnselectGridRow(gridViewSale, selected);
                // A data source position is not a row handle once the grid is sorted.
                int rowHandle = GetRowHandle(gridViewSale, i);
                SelectGridRow(gridViewSale, rowHandle);
                // Focusing the row matters to callers such as AddExchangeRow, which then act on
                // the focused line.
                SetFocusedRowHandle(gridViewSale, rowHandle);
                return row;
            }
            return null;
        }

        /// <summary>
        /// Shows the serial number the next sale will be saved under.
        /// </summary>
        private void RefreshTip()
        {
            // The cast needs GetNewFlowNo to return a string.
            lblFlowNoValue.Text = (string)GetNewFlowNo();
        }

        private void barFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetFullScreen(IsChecked(barFullScreen));
        }

        private void SetFullScreen(bool full)
        {
            barFullScreen.Caption = full ? "退出全屏" : "全屏模式";
            // The dialogs opened from the till read this to stay on top of it.
            SysCfg.m_bPosFullScreen = full;
            if (full)
            {
                // Back to a normal sizable window first, so the borderless maximized state covers
                // the whole screen instead of keeping the old bounds.
                SetFormBorderStyle(this, FormBorderStyle.Sizable);
                this.WindowState = FormWindowState.Normal;
                this.TopMost = false;
                SetFormBorderStyle(this, FormBorderStyle.None);
                this.WindowState = FormWindowState.Maximized;
                this.TopMost = true;
            }
            else
            {
                // Leaving full screen restores the border and drops TopMost but keeps the window
                // maximized.
                SetFormBorderStyle(this, FormBorderStyle.Sizable);
                this.TopMost = false;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Only numbers can be typed into the money received.
        /// </summary>
        private void edtReceivedMoney_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Example: "12.5" is accepted and "12a" is rejected; clearing the box is rejected too,
            // because an empty string does not parse.
            string strValue = e.NewValue.ToString();
            decimal result;
            if (ContainsText(strValue, "C") || !decimal.TryParse(strValue, out result))
                SetCancel(e, true);
        }

        private void edtReceivedMoney_GotFocus(object sender, EventArgs e)
        {
            // Selecting all on focus means the next keystrokes replace the old amount.
            SelectAllText(edtReceivedMoney);
        }

        /// <summary>
        /// F7: a return from the till.
        /// </summary>
        private void ShowPosReturnDialog()
        {
            // The return dialog only opens for users holding the return power, and the serial
            // shown is refreshed only when ShowPosReturn reports true.
            if (HasPowerWithMsg(PowerType.商品销售_退货) && ShowPosReturn(false))
                RefreshTip();
        }

        /// <summary>
        /// Adds the open-price item of the "*" command: a line priced at the amount given, with
        /// the points given, outside discounts.
        /// </summary>
        private void AddSpecialGoods(double dbCost, double dbMoney, double dbPoint)
        {
            GoodsInfo gi = new GoodsInfo();
            gi.编号 = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255052);
            gi.品名 = gi.编号;
            gi.零售价 = dbMoney;
            gi.会员价 = dbMoney;
            gi.进价 = dbCost;
            // A rate of 100 with 参与打折 at 0 keeps the line out of discounts.
            gi.折扣率 = 100;
            gi.参与打折 = 0;
            // Example: 50 for 10 points gives a points price of 5; with zero or negative points
            // 参与积分 is left untouched.
            if (dbPoint > 0)
            {
                gi.参与积分 = 1;
                gi.积分价格 = dbMoney / dbPoint;
            }
            mCheckGoodsContent(gi.编号, gi);
        }

        /// <summary>
        /// Puts the points redemption on the sale as one line of minus the money and minus the
        /// points, replacing an earlier one.
        /// </summary>
        private void AddExchangeRow(double dbMoney, double dbPoint)
        {
            // The lookup focuses the old redemption line, so DeleteCurRow removes that line; the
            // order of these two calls matters.
            if (SelectRowByBarcode("积分抵扣") != null)
                DeleteCurRow(false);
            GoodsInfo gi = new GoodsInfo();
            gi.编号 = "积分抵扣";
            gi.品名 = gi.编号;
            // Both prices are negative so the line lowers the sale total; example: 20 for 200
            // points gives -20 and a points price of 0.1.
            gi.零售价 = -dbMoney;
            gi.会员价 = -dbMoney;
            gi.折扣率 = 100;
            gi.参与打折 = 0;
            gi.参与积分 = 1;
            gi.积分价格 = dbMoney / dbPoint;
            mCheckGoodsContent(gi.编号, gi);
        }
    }
}
