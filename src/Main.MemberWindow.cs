/*
 * Builds and runs the main ribbon window of a member-management program. The constructor runs
 * InitializeComponent and then a fixed chain of Init methods: InitForm attaches images and groups
 * to the ribbon pages and fills the tray-style tool strip, InitBarItem sets shortcut texts,
 * descriptions and checks, InitLogicPage hides pages by permission, InitNotify sets caption and
 * tray icon, InitSkin applies a skin, and finally the form becomes the MDI parent. Main_Load then
 * applies date formats, loads configuration, starts version and IME checks and starts automatic
 * backup. Main_FormClosing undoes that: it confirms, backs up, stops automatic backup and closes
 * the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Localization;

using ZalneNex.Msg;
using ZalneNex.Reg;
using ZalneNex.Utility;
using ZalneNex.Interface;

using obriTro.SysManage;
using obriTro.Data;
using obriTro.Properties;

namespace obriTro
{
    public partial class Main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void InitBarItem()
        {
            // Only these seven items get a display string, built by GetShortcutText from their
            // ShortcutKeys; the other items keep their default display.
            baiMemberConfig.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiMemberConfig.ShortcutKeys);
            baiAccountPwd.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiAccountPwd.ShortcutKeys);
			baiViewMember.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiViewMember.ShortcutKeys);
			baiCharge.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiCharge.ShortcutKeys);
			baiMemberCount.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiMemberCount.ShortcutKeys);
			baiPosConsumeDetail.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiPosConsumeDetail.ShortcutKeys);
            baiActivate.ShortcutKeyDisplayString = eMethods.GetShortcutText(baiActivate.ShortcutKeys);

            // Each item is passed together with its own Name, so renaming an item in the designer
            // changes what SetItemName receives.
            eMethods.SetItemName(baiMemberConfig.Name, baiMemberConfig);
            eMethods.SetItemName(baiAccountPwd.Name, baiAccountPwd);
            eMethods.SetItemName(baiCompanyInfo.Name, baiCompanyInfo);
            eMethods.SetItemName(baiSysCommunity.Name, baiSysCommunity);
            eMethods.SetItemName(baiBackup.Name, baiBackup);
            eMethods.SetItemName(baiMoveClean.Name, baiMoveClean);
            eMethods.SetItemName(baiSysCount.Name, baiSysCount);
			eMethods.SetItemName(baiDataStruct.Name, baiDataStruct);
			eMethods.SetItemName(baiDataTransport.Name, baiDataTransport);
            eMethods.SetItemName(baiSwitchUser.Name, baiSwitchUser);
            eMethods.SetItemName(baiQuitMain.Name, baiQuitMain);
			eMethods.SetItemName(baiViewMember.Name, baiViewMember);
			eMethods.SetItemName(baiCharge.Name, baiCharge);
			eMethods.SetItemName(baiViewShareCard.Name, baiViewShareCard);
			eMethods.SetItemName(baiMemberCount.Name, baiMemberCount);
			eMethods.SetItemName(baiMemberDetail.Name, baiMemberDetail);
			eMethods.SetItemName(baiPosConsumeDetail.Name, baiPosConsumeDetail);
			eMethods.SetItemName(baiPointHistory.Name, baiPointHistory);
            eMethods.SetItemName(baiActivate.Name, baiActivate);
            eMethods.SetItemName(baiAbout.Name, baiAbout);

            baiMemberConfig.Description = "设置会员卡类型，设置类型优惠、设置门店优惠";
            baiAccountPwd.Description = "维护门店核算口令";
            baiCompanyInfo.Description = "维护门店基本信息";
            baiSysCommunity.Description = "系统设置";
            baiBackup.Description = "对系统数据进行手动备份";
            baiMoveClean.Description = "对系统数据进行手动下线清理";
            baiSysCount.Description = "对系统数据进行手动上线结算";
            baiDataStruct.Description = "设置数据结构";
            baiDataTransport.Description = "数据导入/导出";
            baiSwitchUser.Description = "切换其他登录帐户";
            baiQuitMain.Description = "退出会员系统";
			baiViewMember.Description = "查看会员信息";
			baiCharge.Description = "会员充值、挂失、解挂、消费、退款";
			baiViewShareCard.Description = "查看共享会员卡";
			baiMemberCount.Description = "会员统计";
			baiMemberDetail.Description = "查看会员消费明细";
			baiPosConsumeDetail.Description = "查看离线消费记录";
			baiPointHistory.Description = "会员积分换取历史记录";
            // The text depends on whether IsDogExist returns true at construction time; plugging
            // or removing the lock later does not refresh it.
            baiActivate.Description = ZalneNex.Reg.VerifyHandler.IsDogExist() ? "智能加密锁，该菜单无效" : "软件注册或程序升级";
            baiAbout.Description = "关于程序";

            baiSplash.Description = "开机动画";
            baiSkin.Description = "设置皮肤";
			baiAutoBackup.Description = "设置自动备份";
			// The stored AutoBackupItem number is used directly as an image index, so the config
			// value must be a valid position in the item's image list.
			baiAutoBackup.ImageIndex = CfgHelper.GetCfgInt(CfgSys.AutoBackupItem);

			// The chained assignment turns on check display for both the splash and about items.
			baiSplash.ShowChecks = baiAbout.ShowChecks =  true;
            // Only a stored Splash value of exactly 1 checks the item; 0 or any other number
            // leaves it unchecked. SetCheckIcon runs after Checked is set, so it sees the final
            // state.
            baiSplash.Checked = CfgHelper.GetCfgInt(CfgSys.Splash) == 1;
			eMethods.SetCheckIcon(baiSplash);
        }
		private void InitGkToolStripItem()
		{
			gkMax.Name = "gkMax";
			gkMin.Name = "gkMin";
			gkMax.Text = "最大化窗口 ";
			gkMin.Text = "最小化窗口 ";
			// Both items share one size and font through chained assignment.
			gkMax.Size = gkMin.Size = new System.Drawing.Size(143, 22);
			gkMax.Font = gkMin.Font = new System.Drawing.Font("微软雅黑", 9F);
			// Handlers are appended, not replaced, so calling this method a second time would run
			// each handler twice per click.
			gkMax.Click += new System.EventHandler(Native.OnReStore);
			gkMin.Click += new System.EventHandler(Native.OnMinMax);
			csGeek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { gkMax, gkMin });
		}
		private void InitRibbonPage()
		{
            // Some images are reused: money_32 serves both rpgGeneralDetail and rpgThunder.
            Image imgSystem = Resources.account_32;
            Image imgMemberMgr = Resources.config_16;
            Image imgMemberConsume = Resources.commit_32;

            Image imgGeneralDetail = Resources.money_32;
            Image imgGeneralConsume = Resources.qq_32;
            Image imgShareCard = Resources.tel_32;
            Image imgImportData = Resources.IconImportOne_32;
            Image imgStorageMgr = Resources.barcode_32;

            Image imgThunder = Resources.mmeber_16;
            Image imgMemberCommit = Resources.money_32;
            Image imgMemberData = Resources.member_count_32;

            Image imgFunctionData = Resources.table_32;
            Image imgProfit = Resources.update;
            Image imgChart = Resources.buy_16;

			rpgSystem.Image = imgSystem;
			rpMemberMgr.Image = imgMemberMgr;
			rpgMemberConsume.Image = imgMemberConsume;

			rpgGeneralDetail.Image = imgGeneralDetail;
			rpgGeneralConsume.Image = imgGeneralConsume;
			rpgShareCard.Image = imgShareCard;
			rpgImportData.Image = imgImportData;
			rpgStorageMgr.Image = imgStorageMgr;

            rpgMemberLevel.Image = imgThunder;
            rpgThunder.Image = imgMemberCommit;
            rpgMemberData.Image = imgMemberData;

            rpgFunctionData.Image = imgFunctionData;
            rpgPowerData.Image = imgProfit;
            rpgCharts.Image = imgChart;
		}

        private void InitLogicPage()
        {
            // Permissions are read once, during construction; a later change of user does not
            // bring these pages back or hide them again.
            if (!DataUser.HasPower(PowerType.Function_Analysis)) 
                ribbonPage4.Visible = false;
            if (!DataUser.HasPower(PowerType.Function_Charts))
                ribbonPage5.Visible = false;
        }
		private void InitRibbonPageGroup()
		{
            // Groups are attached before their Name and Text are set below, and each group goes to
            // exactly one page.
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { 
				rpgSystem,
            });
			this.ribbonPage2.Groups.AddRange(new RibbonPageGroup[] { 
                rpMemberMgr,
                rpgMemberConsume
            });
			this.ribbonPage3.Groups.AddRange(new RibbonPageGroup[] {  
                rpgGeneralDetail,
                rpgGeneralConsume,
                rpgShareCard,
                rpgImportData,
                rpgStorageMgr
            });
			this.ribbonPage4.Groups.AddRange(new RibbonPageGroup[] {
                rpgMemberLevel,
                rpgThunder,
                rpgMemberData
            });
			this.ribbonPage5.Groups.AddRange(new RibbonPageGroup[] {
                rpgFunctionData,
                rpgPowerData,
                rpgCharts
            });

			// The page Names differ from the field names (ribbonPage1 becomes "rpRibbonPage"), so
			// any lookup by Name must use these strings.
			this.ribbonPage1.Name = "rpRibbonPage";
			this.ribbonPage1.Text = "主 页";
			this.ribbonPage2.Name = "rpFunction";
			this.ribbonPage2.Text = "会员管理";
			this.ribbonPage3.Name = "rpWareHouse";
			this.ribbonPage3.Text = "日常操作";
			this.ribbonPage4.Name = "rpPowerAllot";
			this.ribbonPage4.Text = "数据统计";
			this.ribbonPage5.Name = "rpGrade";
			this.ribbonPage5.Text = "其他分析";
			
			rpgSystem.Name = "rpgSystem";
			rpgSystem.Text = "系统程序 ";
			rpMemberMgr.Name = "rpMemberMgr";
			rpMemberMgr.Text = "会员管理 ";
			rpgMemberConsume.Name = "rpgMemberConsume";
			rpgMemberConsume.Text = "查看消费 ";
			rpgGeneralDetail.Name = "rpgGeneralDetail";
			rpgGeneralDetail.Text = "会员管理 ";
			rpgGeneralConsume.Name = "rpgGeneralConsume";
			rpgGeneralConsume.Text = "查看消费 ";
			
			rpgShareCard.Name = "rpgShareCard";
			rpgShareCard.Text = "共享会员卡 ";
			rpgImportData.Name = "rpgImportData";
			rpgImportData.Text = "导入数据 ";
			rpgStorageMgr.Name = "rpgStorageMgr";
			rpgStorageMgr.Text = "存储管理 ";
			rpgMemberLevel.Name = "rpgMemberLevel";
			rpgMemberLevel.Text = "会员等级 ";
			
			rpgThunder.Name = "rpgThunder";
			rpgThunder.Text = "会员消费 ";
			rpgMemberData.Name = "rpgMemberData";
			rpgMemberData.Text = "会员数据 ";
			rpgFunctionData.Name = "rpgFunctionData";
			rpgFunctionData.Text = "功能统计 ";
			
			rpgPowerData.Name = "rpgPowerData";
			rpgPowerData.Text = "操作历史 ";
			rpgCharts.Name = "rpgCharts";
			rpgCharts.Text = "直表图形 ";
		}
		private void InitXtraTabbedMdi()
		{
			// Runs last in the constructor, after all ribbon setup, to make this form the parent
			// of the tabbed MDI manager.
			this.xdmMdiManager.MdiParent = this;
		}
		private void InitNotify()
		{
			// This caption carries a prefix and the version text as it stands before Main_Load
			// loads the configuration; Main_Load later overwrites Text without the prefix.
			this.Text = @"会员管理系统 - " + SysCfg.AppCaptionVersionNo;
			this.nfIcon.ContextMenuStrip = this.csShow;
			this.nfIcon.Icon = this.Icon;
			// The tray text copies the caption now, so it keeps the prefixed form even after
			// Main_Load changes the window caption.
			this.nfIcon.Text = this.Text;

			this.csShow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsNewConsume});
			this.tsNewConsume.Name = "newconsume";
			this.tsNewConsume.Text = @"开始会员消费";

			// The single tray menu entry routes its click to tsNewConsume_Click.
			this.tsNewConsume.Click += new EventHandler(tsNewConsume_Click);
		}
		private void InitSkin()
		{
			// "Blue" is only the starting skin; SetSkin replaces it at run time.
			defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
		}
		private void InitForm()
		{
			// Gives the first three ribbon images the string keys "1", "2" and "3" so items can
			// refer to them by key.
			this.ribbonImages.Images.SetKeyName(0, "1");
			this.ribbonImages.Images.SetKeyName(1, "2");
			this.ribbonImages.Images.SetKeyName(2, "3");

            InitRibbonPage();
            InitRibbonPageGroup();
			InitGkToolStripItem();
        }

		private void InitVars()
		{
        }
        public Main()
        {
            InitializeComponent();

			// InitBarItem and InitLogicPage run after InitForm, so the ribbon pages already hold
			// their groups when items and page visibility are set.
			InitVars();
			InitForm();
			InitBarItem();
			InitLogicPage();
			InitNotify();
			InitSkin();
			
			InitXtraTabbedMdi();
        }
		private void Main_Load(object sender, EventArgs e)
		{
            // Print preview text is localised, and logging is set up before any of the checks
            // below can run.
            PreviewLocalizer.Active = new ZalneNex.Dev.PrintChinaLocaliser();
            Logger.Initialize();

			// The current culture object is changed in place, so every later long or short date
			// and time formatting on this thread uses these patterns; a read-only culture would
			// throw InvalidOperationException here.
			CultureInfo ci = CultureInfo.CurrentCulture;
			ci.DateTimeFormat.LongDatePattern = "yyyy年MM月dd日";
			ci.DateTimeFormat.LongTimePattern = "HH时mm分ss秒";

			ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
			ci.DateTimeFormat.ShortTimePattern = "HH:mm:ss";

			// Free variables are loaded first so the caption below uses the version text from the
			// loaded configuration.
			Data.SysCfg.LoadFreeVariables();
			this.Text = Data.SysCfg.AppCaptionVersionNo;

			//检查新版本
			NewVersionChecker vc = new NewVersionChecker();
			vc.Init();

			ImePatchChecker ipc = new ImePatchChecker();
			ipc.Init();
			
			// The account password item is hidden here at load rather than in InitBarItem, so it
			// is briefly visible only before the form loads.
			if (!DataUser.HasPower(PowerType.Function_AccountSetup))
            {
                baiAccountPwd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
			
            // Backup variables are refreshed before the automatic backup starts, so its first run
            // uses the current settings.
            Data.DataMgr.Instance.UpdateBackupVar();

            AutoBackup.Instance.Start();
		}
		private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When the close comes from Application.Exit, the backup confirmation dialog is
			// skipped; for any other reason a result other than OK cancels the close.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				if (dlgBackupConfirm.DoBackup() != DialogResult.OK)
				{
					e.Cancel = true;
					return;
				}
			}

			// Any answer other than true, including a dismissed dialog, keeps the window open.
			if (ZalneNex.Dev.PublicFunc.MsgQuestion("是否要退出本系统？") != true)
			{
				e.Cancel = true;
				return;
			}

			// The final backup runs while the database connection is still open, before CloseDb is
			// called.
			Data.DataMgr.Instance.Backup();	//最后做一次备份

			AutoBackup.Instance.Stop();	//停止自动备份线程

			//关闭数据库连接
			ZalneNex.Db.Sqlite eSqlite = ZalneNex.Db.Sqlite.Instance as ZalneNex.Db.Sqlite;
			// ZalneNex.Db.Sqlite.Instance must be a ZalneNex.Db.Sqlite, or the as cast yields null and
			// this line throws. If CloseDb returns false, the window stays open with auto backup
			// already stopped. Closing again repeats both prompts and the final backup.
			e.Cancel = !eSqlite.CloseDb();
		}
		#region 启用与禁用
		/// <summary>
		/// Both this method and DeActivateCreateItem disable the create-member item; they differ
		/// only in the hint text shown.
		/// </summary>
		private void ActivateCreateItem()
		{
			this.baiCreateMember.Enabled = false;
			this.baiCreateMember.Hint = @"演示版不含该项！";
		}
		private void DeActivateCreateItem()
		{
			this.baiCreateMember.Enabled = false;
			this.baiCreateMember.Hint = @"软件未注册，请购买正版！";
		}
		#endregion

		#region 获取用户名
		/// <summary>
		/// 注册
		/// </summary>
		/// <param name="bDogExist">是否安装了加密狗：服务器调用时true，客户机调用时false</param>
        public bool IsReg(bool bDogExist)
        {
			// The result bReg is true only when a lock is present and its verification passes;
			// bDogExist does not change that result.
			string strUserName = VerifyHandler.GetUserName(bDogExist);
			bool bReg = VerifyHandler.IsDogExist() && VerifyHandler.DoDogVerify() ;

			// With bDogExist false, each check runs a second time and shows its own error, so a
			// missing lock can produce two messages in a row.
			if (!bDogExist)
			{
				if (!VerifyHandler.IsDogExist())
					ZalneNex.Dev.PublicFunc.MsgError(@"没有检测到智能加密锁，时限注册功能|购买正版并安装智能加密锁，以注册，>>>");
				if (!VerifyHandler.DoDogVerify())
					ZalneNex.Dev.PublicFunc.MsgError(@"智能加密锁验证失败，时限注册功能|如已购买智能加密锁，请安装智能加密锁|安装后，若仍然不能注册，请联系示例科技，>>>");
			}
			return bReg;
        }
		#endregion
		
		#region 启动监测

        public void Init()
        {
			// Start-up monitoring is delegated entirely to DlgMonitor.InitMonitor.
			DlgMonitor.InitMonitor();
        }
		#endregion
		
        #region SetSkin
        public void SetSkin(string strSkin)
        {
            // Changing the shared look-and-feel component reskins every control that follows it,
            // replacing the "Blue" set in InitSkin.
            defaultLookAndFeel1.LookAndFeel.SkinName = strSkin;
        }
		#endregion

		#region AboutProductInfo
		private void AboutProductInfo()
		{
			// Shows the product information dialog through dlgDeluxeInfo.
			dlgDeluxeInfo.ShowDeluxe();
		}
		#endregion

        private void Wait(int t)
        {
            // Blocks the calling thread for t milliseconds; called from the UI thread, the window
            // stops repainting for that time.
            System.Threading.Thread.Sleep(t);
        }
    }
}
