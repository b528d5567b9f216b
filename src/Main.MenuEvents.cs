/*
 * Handles the main ribbon form's skin choice, its status-bar timer with an hourly notice, the
 * close-button mode of its MDI tabs, and the routing of ribbon and menu clicks to the form's
 * action methods. InitSkins fills the skin list, wires OnSkinItemClick and then restores the saved
 * choice through SetDefaultSkin. SetDefaultSkin and OnSkinItemClick both end in ApplySkin. The
 * skin list position is the shared state: it is stored under the "sys"/"skin_index" INI key and
 * read back at startup. VisitSite starts the one-second timer whose ticks run OnTimerTick until
 * StopTimer stops it.
 */
using System;
using System.Management;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using ZalneNex.Utility;
using log4net;


namespace obriTro
{
    public partial class Main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// 窗体关闭模式
        /// </summary>
        public void SetTabCloseMode()
        {
            // Chooses between two DevExpress close-button display modes for the MDI tab pages,
            // based on the m_bClosePage setting.
            if (Data.SysCfg.m_bClosePage)
            {
                this.tabbedMdiManager.ClosePageButtonShowMode = ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
                return;
            }
            this.tabbedMdiManager.ClosePageButtonShowMode = ClosePageButtonShowMode.Default;
        }

        #region 换肤设置

        /// <summary>
        /// 换肤设置
        /// </summary>
        private void InitSkins()
        {
            // Skin names are added in the order SkinManager.Default enumerates them. The stored
            // skin_index is a position in this list, so a change in that order makes a saved index
            // point at a different skin.
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                this.barSkinList.Strings.Add(skin.SkinName);
            }
            // "默认" is appended last, so its index equals the number of registered skins.
            // SetDefaultSkin falls back to it.
            this.barSkinList.Strings.Add("默认");
            // The handler is attached before the saved skin is restored, so later clicks save and
            // apply the chosen position.
            this.barSkinList.ListItemClick += OnSkinItemClick;
            SetDefaultSkin();
        }

        /// <summary>
        /// 设置默认皮肤
        /// </summary>
        private void SetDefaultSkin()
        {
            int index;
            Ini ini = new Ini();
            // -1 is returned when the key is absent, for example on first run.
            index = ini.ReadInteger("sys", "skin_index", -1);
            // A missing or out-of-range index falls back to "默认". With 39 registered skins the
            // list has 40 entries, so a saved 45 gives IndexOf("默认") = 39.
            if (index == -1 || index >= this.barSkinList.Strings.Count)
                index = this.barSkinList.Strings.IndexOf("默认");

            this.barSkinList.ItemIndex = index;
            ApplySkin(index);
        }

        /// <summary>
        /// 皮肤选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSkinItemClick(object sender, ListItemClickEventArgs e)
        {
            Ini ini;
            ini = new Ini();
            // The clicked position is saved before it is applied, so the next start restores this
            // choice through SetDefaultSkin.
            ini.WriteInteger("sys", "skin_index", e.Index);
            ApplySkin(e.Index);
        }


        /// <summary>
        /// 皮肤设置
        /// </summary>
        /// <param name="index"></param>
        private void ApplySkin(int index)
        {
            string skinName;
            // The list entry is read by position. The index must already be inside the list, which
            // SetDefaultSkin's range check and the list's own click ensure.
            skinName = Convert.ToString(this.barSkinList.Strings[index]);
            // The "DevExpress Style" entry is applied as "DevExpress Dark Skin", while the list
            // and the saved index keep the original position. Every other name, including "默认", is
            // passed through unchanged.
            if (skinName.Equals("DevExpress Style"))
                skinName = "DevExpress Dark Skin";
            this.skinLookAndFeel.LookAndFeel.SkinName = skinName;
        }
        #endregion

        #region 访问网站
        /// <summary>
        /// 启动定时器并访问网站
        /// </summary>
        void VisitSite()
        {
            string url;
            // Each tick refreshes the status caption and runs the hourly check below.
            this.timerStatus.Interval = 1000;// 1000 === 1秒
            // The handler is added with +=, and each call to VisitSite adds one more subscription.
            // After two calls, OnTimerTick would run twice per tick.
            this.timerStatus.Tick += new System.EventHandler(OnTimerTick);
            this.timerStatus.Enabled = true;
            // The site visit happens only when EnableTimerWeb is set. The timer is started either
            // way.
            if (Data.SysCfg.EnableTimerWeb)
            {
                // The query string joins the computer name, the registered user name and the
                // registration code as plain text. The values are not escaped.
                url = ResString.GetVisitSiteUrl("?user=" + ZalneNex.Public.GetComputerName()+"&name="+ Data.SysCfg.m_strRegUser+"&code="+ Data.SysCfg.m_strRegID);
                ZalneNex.Public.StartProcess(40000, url);
            }
        }

        /// <summary>
        /// 刷新状态栏并整点报时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerTick(object sender, System.EventArgs e)
        {
            DateTime minuteNow, secondNow;
            string text;
            // The caption is rewritten on every tick, not only once.
            this.barSiteStatus.Caption ="访问http://www.shop-vendor.example!";
            // The hourly notice runs only when m_bUseHourTip is enabled.
            if (Data.SysCfg.m_bUseHourTip)
            {
                minuteNow = DateTime.Now;
                // The notice fires only on a tick that reads minute 0 and then second 0. A tick at
                // 14:00:00 shows "14时", while ticks at 14:00:01 or 14:59:00 show nothing.
                if (minuteNow.Minute == 0)
                {
                    secondNow = DateTime.Now;
                    if (secondNow.Second == 0)
                    {
                        // DateTime.Hour is the 24-hour value from 0 to 23, so midnight is shown as
                        // "0时".
                        text = "现在是北京时间 "+DateTime.Now.Hour+"时";
                        ShowNotify(text);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 停止定时器
        /// </summary>
        private void StopTimer()
        {
            // Stopping the timer leaves the Tick subscriptions in place. Enabling it again resumes
            // OnTimerTick.
            this.timerStatus.Stop();
        }

        #region 菜单事件

        private void barGoodsBrowse_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The browse view is opened with an empty flag array.
            商品浏览(new bool[0]);
        }

        private void barGoodsIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty string is passed, as with barGoodsOut.
            商品入库("");
        }

        private void barCashier_ItemClick(object sender, ItemClickEventArgs e)
        {
            收银台();
        }

        private void barReturn_ItemClick(object sender, ItemClickEventArgs e)
        {
            退货();
        }

        private void barSaleStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            销售统计();
        }

        private void barSaleDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            销售明细();
        }

        private void barSaleAnalysis_ItemClick(object sender, ItemClickEventArgs e)
        {
            销售分析();
        }

        private void barSaleStatList_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // Positions 0 to 4 map to the five statistics views, and any other index does nothing.
            // Position 0 opens the same view as barSaleAnalysis.
            switch (e.Index)
            {
                case 0:
                    销售分析();
                    break;
                case 1:
                    销售分类统计();
                    break;
                case 2:
                    销售日月统计();
                    break;
                case 3:
                    导购销售统计();
                    break;
                case 4:
                    商品销售统计();
                    break;
            }
        }

        private void barInStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            入库统计();
        }

        private void barGoodsOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            商品出库("");
        }

        private void barOutStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            出库统计();
        }

        private void barGoodsManageList_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // Positions 0 to 4 are handled, and any other index does nothing. Position 2 calls
            // 保质期提醒 with false, as barBirthday does with 生日提醒.
            switch (e.Index)
            {
                case 0:
                    供货商管理();
                    break;
                case 1:
                    商品补货();
                    break;
                case 2:
                    保质期提醒(false);
                    break;
                case 3:
                    商品类别管理();
                    break;
                case 4:
                    导购员管理();
                    break;
            }
        }

        private void barConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            配置();
        }

        private void barChangePassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            修改密码();
        }

        private void barUserManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            用户管理();
        }

        private void barRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            刷新();
        }

        private void barItemE_ItemClick(object sender, ItemClickEventArgs e)
        {
            导出();
        }

        private void barItemD_ItemClick(object sender, ItemClickEventArgs e)
        {
            打印();
        }

        private void barExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            退出();
        }

        /// <summary>
        /// The plain menu's exit and the ribbon's exit both go through 退出.
        /// </summary>
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            退出();
        }

        private void barImportList_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // Only position 0 imports goods. Every other position imports member data.
            if (e.Index != 0)
            {
                导入会员信息();
                return;
            }
            导入商品信息();
        }

        private void barDataList_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // Position 0 runs 数据初始化. Any other position runs 数据检查.
            if (e.Index != 0)
            {
                数据检查();
                return;
            }
            数据初始化();
        }

        private void barBackupRestore_ItemClick(object sender, ItemClickEventArgs e)
        {
            备份还原();
        }

        private void barShiftSettle_ItemClick(object sender, ItemClickEventArgs e)
        {
            交班结算();
        }

        private void barShiftStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            交班统计();
        }

        private void barStockCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            库存盘点();
        }

        private void barCheckStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            盘点统计();
        }

        private void barGoodsPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            商品积分设置();
        }

        private void barGoodsSplit_ItemClick(object sender, ItemClickEventArgs e)
        {
            商品拆装();
        }

        private void barGoodsSettingList_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // Position 0 opens the same points setting as barGoodsPoints. Any other position opens
            // the discount setting.
            if (e.Index != 0)
            {
                商品折扣设置();
                return;
            }
            商品积分设置();
        }

        private void barAddMember_ItemClick(object sender, ItemClickEventArgs e)
        {
            增加会员();
        }

        private void barMemberInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            会员信息();
        }

        private void barMemberConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            会员配置();
        }

        private void barPointsHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            积分历史();
        }

        private void barConsumeDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            消费明细();
        }

        private void barIncomeDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            收支明细();
        }

        private void barDiscount_ItemClick(object sender, ItemClickEventArgs e)
        {
            折扣设置();
        }

        private void barMemberRecharge_ItemClick(object sender, ItemClickEventArgs e)
        {
            会员充值();
        }

        private void barRechargeStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            充值统计();
        }

        private void barBirthday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Calls 生日提醒 with false, matching the flag used for 保质期提醒 in the goods list.
            生日提醒(false);
        }

        /// <summary>
        /// The menu and ribbon help entries share 帮助, and the two about entries share 关于.
        /// </summary>
        private void menuHelp_Click(object sender, System.EventArgs e)
        {
            帮助();
        }

        private void menuAbout_Click(object sender, System.EventArgs e)
        {
            关于();
        }

        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            帮助();
        }

        private void barAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            关于();
        }

        private void barBuy_ItemClick(object sender, ItemClickEventArgs e)
        {
            购买软件();
        }

        private void barRegister_ItemClick(object sender, ItemClickEventArgs e)
        {
            注册认证();
        }

        private void barService_ItemClick(object sender, ItemClickEventArgs e)
        {
            客户服务();
        }

        private void barWebsite_ItemClick(object sender, ItemClickEventArgs e)
        {
            官方网站();
        }

        private void barFeedback_ItemClick(object sender, ItemClickEventArgs e)
        {
            留言反馈();
        }

        private void barCheckUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            检查更新();
        }

        private void barTutorial_ItemClick(object sender, ItemClickEventArgs e)
        {
            帮助教程();
        }

        #endregion
    }
}
