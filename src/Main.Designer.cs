using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTabbedMdi;
using obriTro.Properties;

namespace obriTro
{
    partial class Main
    {
        /// <summary>
        /// Tabbed MDI manager: every MDI child is shown as a tab page.
        /// </summary>
        private XtraTabbedMdiManager tabbedMdiManager;
        /// <summary>
        /// Status bar caption: current user.
        /// </summary>
        private BarStaticItem barCurrentUser;
        /// <summary>
        /// Status bar caption rewritten by the timer.
        /// </summary>
        private BarStaticItem barSiteStatus;
        private NotifyIcon trayIcon;
        /// <summary>
        /// Register item (软件注册).
        /// </summary>
        private BarButtonItem TkwbfWZMP0;
        /// <summary>
        /// Skin list, filled by InitSkins.
        /// </summary>
        private BarListItem barSkinList;
        private System.Windows.Forms.Timer timerStatus;
        /// <summary>
        /// Refresh item; clicked after data init or check.
        /// </summary>
        private BarButtonItem barRefresh;
        private DevExpress.LookAndFeel.DefaultLookAndFeel skinLookAndFeel;
        private static Main m_instance;
        /// <summary>
        /// Set as the last step of Main_Load.
        /// </summary>
        private bool m_bLoaded;

        private BarButtonItem barGoodsBrowse, barGoodsIn, barInStat, barGoodsOut, barOutStat;
        private BarButtonItem barCashier, barReturn, barSaleStat, barSaleDetail, barSaleAnalysis;
        private BarListItem barGoodsManageList, barSaleStatList, barImportList, barDataList, barGoodsSettingList;
        private BarButtonItem barAddMember, barMemberInfo, barMemberRecharge, barMemberConfig, barDiscount;
        private BarButtonItem barPointsHistory, barConsumeDetail, barIncomeDetail, barRechargeStat, barBirthday;
        private BarButtonItem barConfig, barChangePassword, barUserManage, barBackupRestore;
        private BarButtonItem barShiftSettle, barShiftStat, barStockCheck, barCheckStat, barGoodsPoints, barGoodsSplit;
        private BarButtonItem barItemE, barItemD, barExit;
        private BarButtonItem barHelp, barTutorial, barAbout, barCheckUpdate, barBuy, barService, barWebsite, barFeedback;
        private ToolStripMenuItem menuHelp, menuAbout, menuExit;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new RibbonControl();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.tabbedMdiManager = new XtraTabbedMdiManager(this.components);
            this.skinLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.trayIcon = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedMdiManager)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            // 商品管理
            this.barGoodsBrowse = NewButton("商品浏览", Resources.main_32, this.barGoodsBrowse_ItemClick);
            this.barGoodsIn = NewButton("商品入库", Resources.import, this.barGoodsIn_ItemClick);
            this.barInStat = NewButton("入库统计", Resources.Pie_Chart1, this.barInStat_ItemClick);
            this.barGoodsOut = NewButton("商品出库", Resources.dealing_out, this.barGoodsOut_ItemClick);
            this.barOutStat = NewButton("出库统计", Resources.Pie_Chart1, this.barOutStat_ItemClick);
            this.barGoodsManageList = NewList("商品管理", Resources.config_16, this.barGoodsManageList_ListItemClick,
                "供货商管理", "商品补货", "保质期提醒", "商品类别管理", "导购员管理");
            this.barCashier = NewButton("收银台", Resources.pos_32, this.barCashier_ItemClick);
            this.barReturn = NewButton("退货", Resources.money_yen, this.barReturn_ItemClick);
            this.barSaleStat = NewButton("销售统计", Resources.Pie_Chart1, this.barSaleStat_ItemClick);
            this.barSaleDetail = NewButton("销售明细", Resources.consume_detail_32, this.barSaleDetail_ItemClick);
            this.barSaleAnalysis = NewButton("销售分析", Resources.Pie_Chart1, this.barSaleAnalysis_ItemClick);
            this.barSaleStatList = NewList("统计分析", Resources.Pie_Chart1, this.barSaleStatList_ListItemClick,
                "销售分析", "销售分类统计", "销售日月统计", "导购销售统计", "商品销售统计");
            // 会员管理
            this.barAddMember = NewButton("增加会员", Resources.member_add_32, this.barAddMember_ItemClick);
            this.barMemberInfo = NewButton("会员信息", Resources.mmeber_32, this.barMemberInfo_ItemClick);
            this.barMemberRecharge = NewButton("会员充值", Resources.money_32, this.barMemberRecharge_ItemClick);
            this.barMemberConfig = NewButton("会员配置", Resources.member_config_32, this.barMemberConfig_ItemClick);
            this.barDiscount = NewButton("折扣设置", Resources.money_yen, this.barDiscount_ItemClick);
            this.barPointsHistory = NewButton("积分历史", Resources.point_history_32, this.barPointsHistory_ItemClick);
            this.barConsumeDetail = NewButton("消费明细", Resources.consume_detail_32, this.barConsumeDetail_ItemClick);
            this.barIncomeDetail = NewButton("收支明细", Resources.money_32, this.barIncomeDetail_ItemClick);
            this.barRechargeStat = NewButton("充值统计", Resources.Pie_Chart1, this.barRechargeStat_ItemClick);
            this.barBirthday = NewButton("生日提醒", Resources.Alarm_32, this.barBirthday_ItemClick);
            // 系统管理
            this.barConfig = NewButton("参数配置", Resources.config_16, this.barConfig_ItemClick);
            this.barChangePassword = NewButton("修改密码", Resources.unlock, this.barChangePassword_ItemClick);
            this.barUserManage = NewButton("用户管理", Resources.account_32, this.barUserManage_ItemClick);
            this.barBackupRestore = NewButton("备份还原", Resources.backup_48, this.barBackupRestore_ItemClick);
            this.barImportList = NewList("数据导入", Resources.import, this.barImportList_ListItemClick,
                "导入商品信息", "导入会员信息");
            this.barDataList = NewList("数据维护", Resources.init, this.barDataList_ListItemClick,
                "数据初始化", "数据检查");
            this.barShiftSettle = NewButton("交班结算", Resources.交班结算, this.barShiftSettle_ItemClick);
            this.barShiftStat = NewButton("交班统计", Resources.交班统计, this.barShiftStat_ItemClick);
            this.barStockCheck = NewButton("库存盘点", Resources.库存盘点, this.barStockCheck_ItemClick);
            this.barCheckStat = NewButton("盘点统计", Resources.盘点统计, this.barCheckStat_ItemClick);
            this.barGoodsPoints = NewButton("商品积分设置", Resources.商品积分设置, this.barGoodsPoints_ItemClick);
            this.barGoodsSplit = NewButton("商品拆装", Resources._69, this.barGoodsSplit_ItemClick);
            this.barGoodsSettingList = NewList("商品设置", Resources.config_16, this.barGoodsSettingList_ListItemClick,
                "商品积分设置", "商品折扣设置");
            this.barRefresh = NewButton("刷新", Resources.refresh_32, this.barRefresh_ItemClick);
            this.barItemE = NewButton("导出", Resources.export_excel, this.barItemE_ItemClick);
            this.barItemD = NewButton("打印", Resources.Print32, this.barItemD_ItemClick);
            this.barExit = NewButton("退出", Resources.退出, this.barExit_ItemClick);
            // 帮助
            this.barHelp = NewButton("帮助", Resources.help1, this.barHelp_ItemClick);
            this.barTutorial = NewButton("帮助教程", Resources.help_example16, this.barTutorial_ItemClick);
            this.barAbout = NewButton("关于", Resources.info, this.barAbout_ItemClick);
            this.barCheckUpdate = NewButton("检查更新", Resources.update, this.barCheckUpdate_ItemClick);
            this.TkwbfWZMP0 = NewButton("软件注册", Resources.unlock, this.barRegister_ItemClick);
            this.barBuy = NewButton("购买软件", Resources.buy, this.barBuy_ItemClick);
            this.barService = NewButton("客户服务", Resources.tel_32, this.barService_ItemClick);
            this.barWebsite = NewButton("官方网站", Resources.homepage, this.barWebsite_ItemClick);
            this.barFeedback = NewButton("留言反馈", Resources.qq_32, this.barFeedback_ItemClick);
            this.barSkinList = NewList("皮肤", Resources.skin, null);

            this.ribbonPage1 = NewPage("商品管理");
            this.ribbonPageGroup1 = NewGroup(this.ribbonPage1, "商品", this.barGoodsBrowse, this.barGoodsIn, this.barInStat, this.barGoodsOut, this.barOutStat, this.barGoodsManageList);
            this.ribbonPageGroup2 = NewGroup(this.ribbonPage1, "销售", this.barCashier, this.barReturn, this.barSaleStat, this.barSaleDetail, this.barSaleAnalysis, this.barSaleStatList);
            this.ribbonPage2 = NewPage("会员管理");
            this.ribbonPageGroup3 = NewGroup(this.ribbonPage2, "会员", this.barAddMember, this.barMemberInfo, this.barMemberRecharge, this.barMemberConfig, this.barDiscount);
            this.ribbonPageGroup4 = NewGroup(this.ribbonPage2, "会员统计", this.barPointsHistory, this.barConsumeDetail, this.barIncomeDetail, this.barRechargeStat, this.barBirthday);
            this.ribbonPage3 = NewPage("系统管理");
            this.ribbonPageGroup5 = NewGroup(this.ribbonPage3, "系统", this.barConfig, this.barChangePassword, this.barUserManage, this.barBackupRestore, this.barImportList, this.barDataList);
            this.ribbonPageGroup6 = NewGroup(this.ribbonPage3, "交班与盘点", this.barShiftSettle, this.barShiftStat, this.barStockCheck, this.barCheckStat);
            this.ribbonPageGroup7 = NewGroup(this.ribbonPage3, "商品设置", this.barGoodsPoints, this.barGoodsSplit, this.barGoodsSettingList);
            this.ribbonPageGroup8 = NewGroup(this.ribbonPage3, "窗口", this.barRefresh, this.barItemE, this.barItemD, this.barExit);
            this.ribbonPage4 = NewPage("帮助");
            this.ribbonPageGroup9 = NewGroup(this.ribbonPage4, "帮助", this.barHelp, this.barTutorial, this.barAbout, this.barCheckUpdate);
            this.ribbonPageGroup10 = NewGroup(this.ribbonPage4, "服务", this.TkwbfWZMP0, this.barBuy, this.barService, this.barWebsite, this.barFeedback);
            this.ribbonPageGroup11 = NewGroup(this.ribbonPage4, "外观", this.barSkinList);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            // 
            // ribbonStatusBar1
            // 
            this.barCurrentUser = new BarStaticItem();
            this.barSiteStatus = new BarStaticItem();
            this.ribbonControl1.Items.Add(this.barCurrentUser);
            this.ribbonControl1.Items.Add(this.barSiteStatus);
            this.ribbonStatusBar1.ItemLinks.Add(this.barCurrentUser);
            this.ribbonStatusBar1.ItemLinks.Add(this.barSiteStatus);
            this.ribbonStatusBar1.Dock = DockStyle.Bottom;
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            // 
            // tabbedMdiManager
            // 
            this.tabbedMdiManager.MdiParent = this;
            // 
            // contextMenuStrip1: menuHelp, menuAbout, menuExit
            // 
            this.menuHelp = new ToolStripMenuItem("帮助", null, this.menuHelp_Click);
            this.menuAbout = new ToolStripMenuItem("关于", null, this.menuAbout_Click);
            this.menuExit = new ToolStripMenuItem("退出", null, this.menuExit_Click);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.menuHelp, this.menuAbout, this.toolStripSeparator1, this.menuExit });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.trayIcon.Icon = this.Icon;
            this.trayIcon.Text = "obriTro";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.IsMdiContainer = true;
            this.Name = "Main";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new FormClosingEventHandler(this.Main_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedMdiManager)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BarButtonItem NewButton(string caption, Image glyph, ItemClickEventHandler click)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = caption;
            item.LargeGlyph = glyph;
            item.ItemClick += click;
            this.ribbonControl1.Items.Add(item);
            return item;
        }

        private BarListItem NewList(string caption, Image glyph, ListItemClickEventHandler click, params string[] entries)
        {
            BarListItem item = new BarListItem();
            item.Caption = caption;
            item.LargeGlyph = glyph;
            item.Strings.AddRange(entries);
            if (click != null)
                item.ListItemClick += click;
            this.ribbonControl1.Items.Add(item);
            return item;
        }

        private RibbonPage NewPage(string text)
        {
            RibbonPage page = new RibbonPage(text);
            this.ribbonControl1.Pages.Add(page);
            return page;
        }

        private RibbonPageGroup NewGroup(RibbonPage page, string text, params BarItem[] items)
        {
            RibbonPageGroup group = new RibbonPageGroup(text);
            foreach (BarItem item in items)
                group.ItemLinks.Add(item);
            page.Groups.Add(group);
            return group;
        }
    }
}
