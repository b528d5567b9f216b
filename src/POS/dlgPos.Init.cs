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
        private double Shw1hyCHru;      // amount due
        private double Uyu1GmdQWJ;      // amount after tax
        private double UyC1vtFsKH;      // goods amount
        private double IJL1jr75xl;      // total before discount
        private double bsy;             // discount
        private double K3y111h1y9;      // profit
        private double aoFvzlq9EC;      // quantity
        private double Ota1FVIpft;      // tax
        private TaxType t8619D5ees;
        private MemberInfo isU1QKxgyt;
        private string bie187GTAF;      // serial of the resumed parked sale
        private string T6U1VODxGg;      // sale memo
        private string aGJ1KALkRi = ""; // serial of the last saved sale
        private bool OUU1fwBrSc;
        private bool ZlG1A8IkFY;

        // Controls
        private Bar barTools;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barMemberOff;
        private BarCheckItem f0kbJDTHpl;
        private BarButtonItem barSetup;
        private BarButtonItem barShortcut;
        private BarButtonItem iRUvwxGiTR;
        private BarButtonItem hQavkIv8sj;
        private BarStaticItem cimvpbpsgK;
        private BarStaticItem bsr;
        private PanelControl panelTop;
        private LabelControl lblBarcode;
        private ButtonEdit bso;
        private LabelControl lblSeller;
        private ComboBoxEdit bsu;
        private LabelControl lblFlowNo;
        private LabelControl bJ7bBiiSvM;
        private SimpleButton xkJbnM1Hib;
        private PanelControl RYCvRCgt51;
        private LabelControl lblCard;
        private ButtonEdit UybvMvjsUv;
        private SimpleButton btnClearMember;
        private LabelControl lblPoint;
        private CalcEdit TD9vlFIP2V;
        private SimpleButton btnExchange;
        private LabelControl cpYvdLCAXW;
        private PanelControl panelPay;
        private LabelControl nwqb7sFflR;
        private LabelControl NMYbOqNfAq;
        private LabelControl NlBvK2Tqgt;
        private LabelControl yKSvuHmlqb;
        private LabelControl lblDue;
        private TextEdit VHNbT4Cxa2;
        private LabelControl lblPayType;
        private ComboBoxEdit RdQvmkrWjC;
        private LabelControl lblReceived;
        private TextEdit kTJbSpEdOL;
        private LabelControl lblChange;
        private TextEdit f4ybrfth9S;
        private SimpleButton bsq;
        private SimpleButton bsw;
        private SimpleButton bsp;
        private GridControl IcxbkLt80s;
        private GridView Ud7be8fmDB;
        private ContextMenuStrip aksbX2qoUo;
        private GridControl bsx;
        private GridView aLDvNQhVuJ;
        private ContextMenuStrip DRAvo5Doad;
        private ToolStripMenuItem Hw3vgHdWIS;
        private GridColumn k3xbYgewfr;
        private GridColumn Mcev4ar7Pr;
        private NotifyIcon bsv;
        private ContextMenuStrip cmTray;
        private ToolStripMenuItem miTrayShow;
        private ToolStripMenuItem Mjev1ev5xx;
        private ToolStripMenuItem miTrayExit;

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
            this.f0kbJDTHpl = new BarCheckItem();
            this.barSetup = new BarButtonItem();
            this.barShortcut = new BarButtonItem();
            this.iRUvwxGiTR = new BarButtonItem();
            this.hQavkIv8sj = new BarButtonItem();
            this.cimvpbpsgK = new BarStaticItem();
            this.bsr = new BarStaticItem();
            this.panelTop = new PanelControl();
            this.lblBarcode = new LabelControl();
            this.bso = new ButtonEdit();
            this.lblSeller = new LabelControl();
            this.bsu = new ComboBoxEdit();
            this.lblFlowNo = new LabelControl();
            this.bJ7bBiiSvM = new LabelControl();
            this.xkJbnM1Hib = new SimpleButton();
            this.RYCvRCgt51 = new PanelControl();
            this.lblCard = new LabelControl();
            this.UybvMvjsUv = new ButtonEdit();
            this.btnClearMember = new SimpleButton();
            this.lblPoint = new LabelControl();
            this.TD9vlFIP2V = new CalcEdit();
            this.btnExchange = new SimpleButton();
            this.cpYvdLCAXW = new LabelControl();
            this.panelPay = new PanelControl();
            this.nwqb7sFflR = new LabelControl();
            this.NMYbOqNfAq = new LabelControl();
            this.NlBvK2Tqgt = new LabelControl();
            this.yKSvuHmlqb = new LabelControl();
            this.lblDue = new LabelControl();
            this.VHNbT4Cxa2 = new TextEdit();
            this.lblPayType = new LabelControl();
            this.RdQvmkrWjC = new ComboBoxEdit();
            this.lblReceived = new LabelControl();
            this.kTJbSpEdOL = new TextEdit();
            this.lblChange = new LabelControl();
            this.f4ybrfth9S = new TextEdit();
            this.bsq = new SimpleButton();
            this.bsw = new SimpleButton();
            this.bsp = new SimpleButton();
            this.IcxbkLt80s = new GridControl();
            this.Ud7be8fmDB = new GridView();
            this.aksbX2qoUo = new ContextMenuStrip(this.components);
            this.bsx = new GridControl();
            this.aLDvNQhVuJ = new GridView();
            this.DRAvo5Doad = new ContextMenuStrip(this.components);
            this.Hw3vgHdWIS = new ToolStripMenuItem();
            this.k3xbYgewfr = new GridColumn();
            this.Mcev4ar7Pr = new GridColumn();
            this.bsv = new NotifyIcon(this.components);
            this.cmTray = new ContextMenuStrip(this.components);
            this.miTrayShow = new ToolStripMenuItem();
            this.Mjev1ev5xx = new ToolStripMenuItem();
            this.miTrayExit = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IcxbkLt80s)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ud7be8fmDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aLDvNQhVuJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UybvMvjsUv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TD9vlFIP2V.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VHNbT4Cxa2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdQvmkrWjC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kTJbSpEdOL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f4ybrfth9S.Properties)).BeginInit();
            this.panelTop.SuspendLayout();
            this.RYCvRCgt51.SuspendLayout();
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
                this.barButtonItem9, this.barButtonItem4, this.barButtonItem5, this.barMemberOff, this.f0kbJDTHpl,
                this.barSetup, this.barShortcut, this.iRUvwxGiTR, this.hQavkIv8sj, this.cimvpbpsgK, this.bsr });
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
                new LinkPersistInfo(this.barMemberOff, true), new LinkPersistInfo(this.f0kbJDTHpl, true), new LinkPersistInfo(this.barSetup),
                new LinkPersistInfo(this.barShortcut), new LinkPersistInfo(this.iRUvwxGiTR, true), new LinkPersistInfo(this.hQavkIv8sj) });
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
                new LinkPersistInfo(this.cimvpbpsgK), new LinkPersistInfo(this.bsr, true) });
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
            this.f0kbJDTHpl.Caption = "全屏模式";
            this.f0kbJDTHpl.Id = 4;
            this.f0kbJDTHpl.Name = "f0kbJDTHpl";
            this.f0kbJDTHpl.CheckedChanged += new ItemClickEventHandler(this.barFullScreen_ItemClick);
            this.barSetup.Caption = "设置";
            this.barSetup.Id = 5;
            this.barSetup.Name = "barSetup";
            this.barSetup.ItemClick += new ItemClickEventHandler(this.BmCancel_ItemClick);
            this.barShortcut.Caption = "快捷键";
            this.barShortcut.Id = 6;
            this.barShortcut.Name = "barShortcut";
            this.barShortcut.ItemClick += new ItemClickEventHandler(this.BmCall_ItemClick);
            this.iRUvwxGiTR.Caption = "修改密码";
            this.iRUvwxGiTR.Id = 7;
            this.iRUvwxGiTR.Name = "iRUvwxGiTR";
            this.iRUvwxGiTR.ItemClick += new ItemClickEventHandler(this.ChangePassword_ItemClick);
            this.hQavkIv8sj.Caption = "重新登录";
            this.hQavkIv8sj.Id = 8;
            this.hQavkIv8sj.Name = "hQavkIv8sj";
            this.hQavkIv8sj.ItemClick += new ItemClickEventHandler(this.ReLogin_ItemClick);
            this.cimvpbpsgK.Id = 9;
            this.cimvpbpsgK.Name = "cimvpbpsgK";
            this.bsr.Id = 10;
            this.bsr.Name = "bsr";
            this.barManager1.MaxItemId = 11;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblBarcode);
            this.panelTop.Controls.Add(this.bso);
            this.panelTop.Controls.Add(this.lblSeller);
            this.panelTop.Controls.Add(this.bsu);
            this.panelTop.Controls.Add(this.lblFlowNo);
            this.panelTop.Controls.Add(this.bJ7bBiiSvM);
            this.panelTop.Controls.Add(this.xkJbnM1Hib);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1024, 48);
            this.lblBarcode.Location = new Point(12, 15);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Text = "条码(F2)";
            this.bso.Location = new Point(70, 10);
            this.bso.Name = "bso";
            this.bso.Properties.Appearance.Font = new Font("Tahoma", 14F);
            this.bso.Properties.Appearance.Options.UseFont = true;
            this.bso.Size = new Size(300, 28);
            this.bso.TabIndex = 0;
            this.bso.KeyDown += new KeyEventHandler(this.tedtBarcode_KeyDown);
            this.lblSeller.Location = new Point(390, 15);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Text = "导购员";
            this.bsu.Location = new Point(440, 12);
            this.bsu.Name = "bsu";
            this.bsu.Size = new Size(140, 24);
            this.bsu.TabIndex = 1;
            this.lblFlowNo.Location = new Point(600, 15);
            this.lblFlowNo.Name = "lblFlowNo";
            this.lblFlowNo.Text = "流水号";
            this.bJ7bBiiSvM.Location = new Point(650, 15);
            this.bJ7bBiiSvM.Name = "bJ7bBiiSvM";
            this.xkJbnM1Hib.Location = new Point(930, 10);
            this.xkJbnM1Hib.Name = "xkJbnM1Hib";
            this.xkJbnM1Hib.Size = new Size(80, 28);
            this.xkJbnM1Hib.TabStop = false;
            this.xkJbnM1Hib.Text = "帮助";
            // 
            // RYCvRCgt51 (member panel)
            // 
            this.RYCvRCgt51.Controls.Add(this.lblCard);
            this.RYCvRCgt51.Controls.Add(this.UybvMvjsUv);
            this.RYCvRCgt51.Controls.Add(this.btnClearMember);
            this.RYCvRCgt51.Controls.Add(this.lblPoint);
            this.RYCvRCgt51.Controls.Add(this.TD9vlFIP2V);
            this.RYCvRCgt51.Controls.Add(this.btnExchange);
            this.RYCvRCgt51.Controls.Add(this.cpYvdLCAXW);
            this.RYCvRCgt51.Dock = DockStyle.Top;
            this.RYCvRCgt51.Name = "RYCvRCgt51";
            this.RYCvRCgt51.Size = new Size(1024, 40);
            this.lblCard.Location = new Point(12, 12);
            this.lblCard.Name = "lblCard";
            this.lblCard.Text = "会员卡";
            this.UybvMvjsUv.Location = new Point(70, 8);
            this.UybvMvjsUv.Name = "UybvMvjsUv";
            this.UybvMvjsUv.Size = new Size(160, 24);
            this.UybvMvjsUv.TabIndex = 2;
            this.UybvMvjsUv.ButtonClick += new ButtonPressedEventHandler(this.btnSearchCardNo_ButtonClick);
            this.UybvMvjsUv.KeyDown += new KeyEventHandler(this.tdcinPutMemberNo_TxKeyDown);
            this.btnClearMember.Location = new Point(236, 8);
            this.btnClearMember.Name = "btnClearMember";
            this.btnClearMember.Size = new Size(50, 24);
            this.btnClearMember.TabStop = false;
            this.btnClearMember.Text = "清除";
            this.btnClearMember.Click += new EventHandler(this.btnClearMember_Click);
            this.lblPoint.Location = new Point(300, 12);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Text = "积分";
            this.TD9vlFIP2V.Location = new Point(335, 8);
            this.TD9vlFIP2V.Name = "TD9vlFIP2V";
            this.TD9vlFIP2V.Size = new Size(100, 24);
            this.TD9vlFIP2V.TabIndex = 3;
            this.TD9vlFIP2V.EditValueChanged += new EventHandler(this.PointEdit_ValueChanged);
            this.btnExchange.Location = new Point(441, 8);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.Size = new Size(80, 24);
            this.btnExchange.TabStop = false;
            this.btnExchange.Text = "积分抵扣";
            this.btnExchange.Click += new EventHandler(this.PointExchange_Validated);
            this.cpYvdLCAXW.Location = new Point(530, 12);
            this.cpYvdLCAXW.Name = "cpYvdLCAXW";
            // 
            // panelPay
            // 
            this.panelPay.Controls.Add(this.nwqb7sFflR);
            this.panelPay.Controls.Add(this.NMYbOqNfAq);
            this.panelPay.Controls.Add(this.NlBvK2Tqgt);
            this.panelPay.Controls.Add(this.yKSvuHmlqb);
            this.panelPay.Controls.Add(this.lblDue);
            this.panelPay.Controls.Add(this.VHNbT4Cxa2);
            this.panelPay.Controls.Add(this.lblPayType);
            this.panelPay.Controls.Add(this.RdQvmkrWjC);
            this.panelPay.Controls.Add(this.lblReceived);
            this.panelPay.Controls.Add(this.kTJbSpEdOL);
            this.panelPay.Controls.Add(this.lblChange);
            this.panelPay.Controls.Add(this.f4ybrfth9S);
            this.panelPay.Controls.Add(this.bsq);
            this.panelPay.Controls.Add(this.bsw);
            this.panelPay.Controls.Add(this.bsp);
            this.panelPay.Dock = DockStyle.Right;
            this.panelPay.Name = "panelPay";
            this.panelPay.Size = new Size(300, 500);
            this.nwqb7sFflR.Location = new Point(12, 12);
            this.nwqb7sFflR.Name = "nwqb7sFflR";
            this.NMYbOqNfAq.Location = new Point(12, 36);
            this.NMYbOqNfAq.Name = "NMYbOqNfAq";
            this.NlBvK2Tqgt.Location = new Point(12, 60);
            this.NlBvK2Tqgt.Name = "NlBvK2Tqgt";
            this.yKSvuHmlqb.Location = new Point(12, 84);
            this.yKSvuHmlqb.Name = "yKSvuHmlqb";
            this.lblDue.Location = new Point(12, 120);
            this.lblDue.Name = "lblDue";
            this.lblDue.Text = "应收";
            this.VHNbT4Cxa2.Location = new Point(90, 112);
            this.VHNbT4Cxa2.Name = "VHNbT4Cxa2";
            this.VHNbT4Cxa2.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.VHNbT4Cxa2.Properties.Appearance.Options.UseFont = true;
            this.VHNbT4Cxa2.Properties.ReadOnly = true;
            this.VHNbT4Cxa2.Size = new Size(196, 36);
            this.VHNbT4Cxa2.TabIndex = 4;
            this.lblPayType.Location = new Point(12, 166);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Text = "结账方式";
            this.RdQvmkrWjC.Location = new Point(90, 162);
            this.RdQvmkrWjC.Name = "RdQvmkrWjC";
            this.RdQvmkrWjC.Size = new Size(196, 24);
            this.RdQvmkrWjC.TabIndex = 5;
            this.lblReceived.Location = new Point(12, 208);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Text = "实收(F3)";
            this.kTJbSpEdOL.Location = new Point(90, 200);
            this.kTJbSpEdOL.Name = "kTJbSpEdOL";
            this.kTJbSpEdOL.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.kTJbSpEdOL.Properties.Appearance.Options.UseFont = true;
            this.kTJbSpEdOL.Size = new Size(196, 36);
            this.kTJbSpEdOL.TabIndex = 6;
            this.kTJbSpEdOL.Leave += new EventHandler(this.edtReceivedMoney_TextChanged);
            this.lblChange.Location = new Point(12, 258);
            this.lblChange.Name = "lblChange";
            this.lblChange.Text = "找零";
            this.f4ybrfth9S.Location = new Point(90, 250);
            this.f4ybrfth9S.Name = "f4ybrfth9S";
            this.f4ybrfth9S.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.f4ybrfth9S.Properties.Appearance.Options.UseFont = true;
            this.f4ybrfth9S.Properties.ReadOnly = true;
            this.f4ybrfth9S.Size = new Size(196, 36);
            this.f4ybrfth9S.TabIndex = 7;
            this.bsq.Location = new Point(12, 310);
            this.bsq.Name = "bsq";
            this.bsq.Size = new Size(130, 36);
            this.bsq.TabStop = false;
            this.bsq.Text = "整单打折(/)";
            this.bsq.Click += new EventHandler(this.btnDiscount_Click);
            this.bsw.Location = new Point(156, 310);
            this.bsw.Name = "bsw";
            this.bsw.Size = new Size(130, 36);
            this.bsw.TabStop = false;
            this.bsw.Text = "备注(Ctrl+B)";
            this.bsw.Click += new EventHandler(this.Memo_Click);
            this.bsp.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.bsp.Appearance.Options.UseFont = true;
            this.bsp.Location = new Point(12, 360);
            this.bsp.Name = "bsp";
            this.bsp.Size = new Size(274, 56);
            this.bsp.TabIndex = 8;
            this.bsp.Text = "收款(F4)";
            this.bsp.Click += new EventHandler(this.btnOK_Click);
            // 
            // IcxbkLt80s (sale grid)
            // 
            this.IcxbkLt80s.ContextMenuStrip = this.aksbX2qoUo;
            this.IcxbkLt80s.Dock = DockStyle.Fill;
            this.IcxbkLt80s.MainView = this.Ud7be8fmDB;
            this.IcxbkLt80s.Name = "IcxbkLt80s";
            this.IcxbkLt80s.TabIndex = 9;
            this.IcxbkLt80s.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.Ud7be8fmDB });
            this.Ud7be8fmDB.GridControl = this.IcxbkLt80s;
            this.Ud7be8fmDB.Name = "Ud7be8fmDB";
            this.Ud7be8fmDB.OptionsBehavior.Editable = false;
            this.Ud7be8fmDB.OptionsView.ShowGroupPanel = false;
            this.aksbX2qoUo.Name = "aksbX2qoUo";
            // 
            // k3xbYgewfr, Mcev4ar7Pr: the count columns of the two grids; their field names are
            // among the hidden column names, so the views keep their automatic columns.
            // 
            this.k3xbYgewfr.Name = "k3xbYgewfr";
            this.Mcev4ar7Pr.Name = "Mcev4ar7Pr";
            // 
            // bsx (goods picker)
            // 
            this.bsx.ContextMenuStrip = this.DRAvo5Doad;
            this.bsx.Dock = DockStyle.Bottom;
            this.bsx.MainView = this.aLDvNQhVuJ;
            this.bsx.Name = "bsx";
            this.bsx.Size = new Size(724, 200);
            this.bsx.TabIndex = 10;
            this.bsx.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.aLDvNQhVuJ });
            this.bsx.Visible = false;
            this.aLDvNQhVuJ.GridControl = this.bsx;
            this.aLDvNQhVuJ.Name = "aLDvNQhVuJ";
            this.aLDvNQhVuJ.OptionsBehavior.Editable = false;
            this.aLDvNQhVuJ.OptionsView.ShowGroupPanel = false;
            this.DRAvo5Doad.Items.AddRange(new ToolStripItem[] { this.Hw3vgHdWIS });
            this.DRAvo5Doad.Name = "DRAvo5Doad";
            this.Hw3vgHdWIS.Name = "Hw3vgHdWIS";
            this.Hw3vgHdWIS.Text = "选择商品";
            // 
            // bsv (tray icon)
            // 
            this.cmTray.Items.AddRange(new ToolStripItem[] { this.miTrayShow, this.Mjev1ev5xx, this.miTrayExit });
            this.cmTray.Name = "cmTray";
            this.miTrayShow.Name = "miTrayShow";
            this.miTrayShow.Text = "显示";
            this.miTrayShow.Click += new EventHandler(this.NotifyIcon_Click);
            this.Mjev1ev5xx.Name = "Mjev1ev5xx";
            this.Mjev1ev5xx.Text = "帮助";
            this.miTrayExit.Name = "miTrayExit";
            this.miTrayExit.Text = "退出";
            this.miTrayExit.Click += new EventHandler(this.LockScreen_Click);
            this.bsv.BalloonTipIcon = ToolTipIcon.Info;
            this.bsv.ContextMenuStrip = this.cmTray;
            this.bsv.Icon = SystemIcons.Application;
            this.bsv.Visible = false;
            this.bsv.MouseDoubleClick += new MouseEventHandler(this.NotifyIcon_MouseClick);
            // 
            // dlgPos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.IcxbkLt80s);
            this.Controls.Add(this.bsx);
            this.Controls.Add(this.panelPay);
            this.Controls.Add(this.RYCvRCgt51);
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
            ((System.ComponentModel.ISupportInitialize)(this.IcxbkLt80s)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ud7be8fmDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aLDvNQhVuJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UybvMvjsUv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TD9vlFIP2V.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VHNbT4Cxa2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdQvmkrWjC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kTJbSpEdOL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f4ybrfth9S.Properties)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.RYCvRCgt51.ResumeLayout(false);
            this.RYCvRCgt51.PerformLayout();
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
            if (!IsNullOrEmpty(aGJ1KALkRi))
                PrintPos(aGJ1KALkRi);
        }

        /// <summary>
        /// 库存不足的处理
        /// </summary>
        public void ShowLibNegMsg(string strNo, double dcCount)
        {
            if (!SysCfg.m_bAlarmWhenGoodsNeg || IsSpecialGoods(strNo))
                return;
            double libCount = GetRemainent(strNo);
            // No warning when stock covers the required quantity, including an exact match.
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
            DataTable dt = IcxbkLt80s.DataSource as DataTable;
            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256216)].ToString() != barcode)
                {
                    i++;
                    continue;
                }
                foreach (int selected in Ud7be8fmDB.GetSelectedRows())
                    UnselectGridRow(Ud7be8fmDB, selected);
                // A data source position is not a row handle once the grid is sorted.
                int rowHandle = GetRowHandle(Ud7be8fmDB, i);
                SelectGridRow(Ud7be8fmDB, rowHandle);
                SetFocusedRowHandle(Ud7be8fmDB, rowHandle);
                return row;
            }
            return null;
        }

        /// <summary>
        /// Shows the serial number the next sale will be saved under.
        /// </summary>
        private void RefreshTip()
        {
            bJ7bBiiSvM.Text = (string)GetNewFlowNo();
        }

        private void barFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetFullScreen(IsChecked(f0kbJDTHpl));
        }

        private void SetFullScreen(bool full)
        {
            f0kbJDTHpl.Caption = full ? "退出全屏" : "全屏模式";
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
            string strValue = e.NewValue.ToString();
            decimal result;
            if (ContainsText(strValue, "C") || !decimal.TryParse(strValue, out result))
                SetCancel(e, true);
        }

        private void edtReceivedMoney_GotFocus(object sender, EventArgs e)
        {
            SelectAllText(kTJbSpEdOL);
        }

        /// <summary>
        /// F7: a return from the till.
        /// </summary>
        private void ShowPosReturnDialog()
        {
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
            gi.折扣率 = 100;
            gi.参与打折 = 0;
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
            if (SelectRowByBarcode("积分抵扣") != null)
                DeleteCurRow(false);
            GoodsInfo gi = new GoodsInfo();
            gi.编号 = "积分抵扣";
            gi.品名 = gi.编号;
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
