/*
 * Maps help topics to page paths under one root help address and opens them with WinForms
 * Help.ShowHelp. The single instance is built on first use of Instance, and its constructor fills
 * the topic-to-page table. SetHelp and its aliases register an object with a topic: a Form gets an
 * F1 (HelpRequested) handler, and any other control or tool strip item gets a Click handler. Both
 * handlers look the sender up in the per-object table and build the root plus "?sub=" plus the
 * page. ShowHelp opens a topic directly, with no registration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalneNex.Utility
{
    public class HelpManager
    {
        /// <summary>
        /// 单实件
        /// </summary>
        private static HelpManager _Instance = null;
        /// <summary>
        /// The first read runs the constructor, which fills every topic entry; later reads return
        /// that same object.
        /// </summary>
        public static HelpManager Instance
        {
            // NoInlining tells the JIT never to inline this getter into its callers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (_Instance == null)
                {
                    _Instance = new HelpManager();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 帮助url根地址
        /// </summary>
        string demandUrl;
        /// <summary>
        /// 各帮助菜单url
        /// </summary>
        Dictionary<HelpType, string> typeUrl;
        /// <summary>
        /// 各子窗体的帮助设置
        /// </summary>
        Dictionary<object, string> dicOfClassUrl;

        /// <summary>
        /// 帮助管理器
        /// </summary>
        protected HelpManager()
        {
            #region 各子窗体的帮助设置
            // Starts empty and is keyed by the registered object itself. Only Add and AddClick
            // fill it, and the two event handlers read it.
            dicOfClassUrl = new Dictionary<object, string>();
            #endregion

            #region 各帮助菜单url
            // Dictionary.Add throws ArgumentException on a repeated key, so listing a topic twice
            // would make the constructor throw and Instance fail.
            typeUrl = new Dictionary<HelpType, string>();
            // Every request passes this root as the help URL and appends "?sub=" plus the topic's
            // relative page.
            demandUrl = @"http://www.helpsite.example/help/index.shtml";
            //欢迎使用
            typeUrl.Add(HelpType.欢迎使用, @"help/home/welcome.html");
            //功能简介
            typeUrl.Add(HelpType.功能简介, @"help/home/intro.html");
            //检测更新
            typeUrl.Add(HelpType.检测更新, @"help/home/upgrade.html");
            //登录
            typeUrl.Add(HelpType.登录, @"help/login/login.html");
            //修改密码
            typeUrl.Add(HelpType.修改密码, @"help/login/changePwd.html");
            //用户管理
            typeUrl.Add(HelpType.用户管理, @"help/login/addAndDeleteUser.html");
            //快捷方式
            typeUrl.Add(HelpType.快捷键, @"help/login/shortCut.html");
            //商品浏览
            typeUrl.Add(HelpType.商品浏览, @"help/goodsPage/showAllGoodsInformation.html");
            //商品浏览查询
            typeUrl.Add(HelpType.商品浏览查询, @"help/goodsPage/selectGoodsInformation.html");
            //商品入库
            typeUrl.Add(HelpType.商品入库, @"help/inLibrary/inLibraryOperation.html");
            //出库统计
            typeUrl.Add(HelpType.出库统计, @"help/outLibrary/outLibrarySortCount.html");
            //商品出库
            typeUrl.Add(HelpType.商品出库, @"help/outLibrary/outLibraryOperation.html");
            //商品类别管理
            typeUrl.Add(HelpType.商品类别管理, @"help/goodsPage/goodsSortManager.html");
            //供货商增加
            typeUrl.Add(HelpType.供货商增加, @"help/supplier/AddSupplier.html");
            //供货商统计
            typeUrl.Add(HelpType.供货商统计, @"help/supplier/sortCount.html");
            //销售分类统计
            typeUrl.Add(HelpType.销售分类统计, @"help/salesCount/salesSortCount.html");
            //入库统计
            typeUrl.Add(HelpType.入库统计, @"help/inLibrary/sortCount.html");
            //销售退货
            typeUrl.Add(HelpType.销售退货, @"help/sellingGoods/sellingReturn.htm");
            //导入商品信息
            typeUrl.Add(HelpType.导入商品信息, @"help/goodsPage/importGoods.html");
            //数据库初始化
            typeUrl.Add(HelpType.数据库初始化, @"help/login/initDB.html");
            //技术支持
            typeUrl.Add(HelpType.技术支持, @"help/home/support.html");
            //其他功能
            typeUrl.Add(HelpType.其他功能, @"help/other/other.html");
            //保质期提醒
            typeUrl.Add(HelpType.保质期提醒, @"help/other/expireTip.html");
            //商品补货
            typeUrl.Add(HelpType.商品补货, @"help/other/goodsReplenish.html");
            //商品拆装
            typeUrl.Add(HelpType.商品拆装, @"help/other/goodsConversion.html");
            //商品积分设置
            typeUrl.Add(HelpType.商品积分设置, @"help/other/goodsWholeness.html");
            //会员生日提醒
            typeUrl.Add(HelpType.会员生日提醒, @"help/other/birthdayTip.html");
            //商品折扣设置
            typeUrl.Add(HelpType.商品折扣设置, @"help/other/goodsSale.html");
            //会员折扣设置
            typeUrl.Add(HelpType.会员折扣设置, @"help/other/MemberRegular.html");
            //参数配置
            typeUrl.Add(HelpType.参数配置, @"help/other/options.html");
            //自定义语言
            typeUrl.Add(HelpType.参数配置_自定义语言, @"help/other/language.html");
            //备份还原_备份
            typeUrl.Add(HelpType.备份还原_备份, @"help/other/backup.html");
            //备份还原_还原
            typeUrl.Add(HelpType.备份还原_还原, @"help/other/restore.html");
            //备份还原_升级
            typeUrl.Add(HelpType.备份还原_升级, @"help/home/firstStart.html");
            //会员增加
            typeUrl.Add(HelpType.会员增加, @"help/vip/vipSignUp.html");
            //会员信息
            typeUrl.Add(HelpType.会员信息, @"help/vip/showVipInformation.html");
            //会员充值
            typeUrl.Add(HelpType.会员充值, @"help/vip/vipRecharge.html");
            //会员配置
            typeUrl.Add(HelpType.会员配置, @"help/vip/vipOptions.html");
            //导入会员信息
            typeUrl.Add(HelpType.导入会员信息, @"help/vip/importVip.html");
            //会员积分历史
            typeUrl.Add(HelpType.会员积分历史, @"help/vip/vipCreditTimeline.html");
            //会员消费明细
            typeUrl.Add(HelpType.会员消费明细, @"help/vip/vipSellingDetail.html");
            //会员充值统计
            typeUrl.Add(HelpType.会员充值统计, @"help/vip/vipChargeStatistics.html");
            //会员查询
            typeUrl.Add(HelpType.会员查询, @"help/vip/vipSelect.html");
            //会员收支明细
            typeUrl.Add(HelpType.会员收支明细, @"help/vip/vipPayDetail.html");
            //交班统计
            typeUrl.Add(HelpType.交班统计, @"help/salesCount/stopWorkStatist.html");
            //交班结算
            typeUrl.Add(HelpType.交班结算, @"help/pos/accountingBeforeStopWork.html");
            //收银台
            typeUrl.Add(HelpType.收银台, @"help/pos/pos.html");
            //销售统计
            typeUrl.Add(HelpType.销售统计, @"help/salesCount/salesCount.html");
            //销售明细查询
            typeUrl.Add(HelpType.销售明细查询, @"help/salesCount/salesCountDetail.html");
            //销售明细
            typeUrl.Add(HelpType.销售明细, @"help/salesCount/salesDetail.html");
            //销售分析
            typeUrl.Add(HelpType.销售分析, @"help/salesCount/salesStatisticsAnalyse.html");
            //销售日月统计
            typeUrl.Add(HelpType.销售日月统计, @"help/salesCount/MoneyByTime.html");
            //导购销售统计
            typeUrl.Add(HelpType.导购销售统计, @"help/salesCount/guideSellStatist.html");
            //商品销售统计
            typeUrl.Add(HelpType.商品销售统计, @"help/salesCount/goodsSellStatist.html");
            //导购员管理
            typeUrl.Add(HelpType.导购员管理, @"help/pos/guideManager.html");
            //库存盘点
            typeUrl.Add(HelpType.库存盘点, @"help/storeCheck/inventory.html");
            //盘点统计
            typeUrl.Add(HelpType.盘点统计, @"help/storeCheck/statistics.html");
            //联合结账
            typeUrl.Add(HelpType.联合结账, @"help/pos/jointPayment.html");
            //如何购买
            typeUrl.Add(HelpType.如何购买, @"help/home/howToBuy.html");
            //注册认证
            typeUrl.Add(HelpType.注册认证, @"help/home/register.html");
            // 各界面控件的帮助指向所在界面的页面
            foreach (HelpType ht in new HelpType[] { HelpType.CodeHelp, HelpType.Example_Code, HelpType.Example_ManName,
                HelpType.SalesMan, HelpType.Button_LookUpMappingItems, HelpType.Simple_EditGoodsCode, HelpType.Button_AddSpecialProduct,
                HelpType.Button_DeleteProduct, HelpType.Button_ChangeMermberInfo, HelpType.Button_ChangePOSLable, HelpType.Button_CloseTable,
                HelpType.Button_AutoOpenPOS, HelpType.Button_OpenCashDrawerAndPrintTR, HelpType.Button_Example_Discount,
                HelpType.Button_DisappointDiscount, HelpType.Button_Exit, HelpType.Button_Order, HelpType.SpinEdit_PosBackQty,
                HelpType.SpinEdit_PosBackMoney, HelpType.SpinEdit_PointsAdjusting, HelpType.SpinEdit_PosOverallDiscount,
                HelpType.SpinEdit_PosPoint, HelpType.SpinEdit_PosMemberPointAll, HelpType.SpinEdit_PosTotal })
            {
                // These control-level topics reuse the page already stored for 销售退货, so this loop
                // must run after that entry is added, or the indexer throws KeyNotFoundException.
                // For example, Button_Exit ends up with "help/sellingGoods/sellingReturn.htm".
                typeUrl.Add(ht, typeUrl[HelpType.销售退货]);
            }
            // Normal and Module both copy the 入库统计 page, "help/inLibrary/sortCount.html", which
            // must already be in the table.
            typeUrl.Add(HelpType.Normal, typeUrl[HelpType.入库统计]);
            typeUrl.Add(HelpType.Module, typeUrl[HelpType.入库统计]);
            foreach (HelpType ht in new HelpType[] { HelpType.Excel, HelpType.Html, HelpType.Rtf, HelpType.Text })
            {
                // Excel, Html, Rtf and Text each copy the page stored for 出库统计,
                // "help/outLibrary/outLibrarySortCount.html".
                typeUrl.Add(ht, typeUrl[HelpType.出库统计]);
            }
            #endregion
        }
        /// <summary>
        /// 保存窗体和帮助菜单的键值对
        /// </summary>
        public void Add(object obj,HelpType htType)
        {
            // A repeated registration of the same object is ignored, so the first topic wins and
            // the F1 handler is attached at most once. A topic with no table entry throws
            // KeyNotFoundException. The object must be a Control for the cast below.
            if (!dicOfClassUrl.ContainsKey(obj))
            {
                dicOfClassUrl.Add(obj, typeUrl[htType]);
                ((Control)obj).HelpRequested += new HelpEventHandler(HelpManager_HelpRequested);
            }
        }
        /// <summary>
        /// 保存窗体和帮助菜单的键值对-点击方式触发
        /// </summary>
        public void AddClick(object obj, HelpType htType)
        {
            // As in Add, the first registration of an object decides its page, and later calls
            // with another topic change nothing.
            if (dicOfClassUrl.ContainsKey(obj))
            {
                return;
            }
            // The entry is stored before the type checks, so an object that is neither a Control
            // nor a ToolStripItem is recorded but gets no handler.
            dicOfClassUrl.Add(obj, typeUrl[htType]);
            // ToolStripItem does not derive from Control, so each type needs its own branch to
            // reach its Click event.
            if (obj is Control)
            {
                ((Control)obj).Click += new EventHandler(HelpManager_Click);
            }
            else if (obj is ToolStripItem)
            {
                ((ToolStripItem)obj).Click += new EventHandler(HelpManager_Click);
            }
        }
        /// <summary>
        /// 窗体按 F1 打开帮助；其他控件和菜单项点击时打开
        /// </summary>
        public void SetHelp(object obj, HelpType htType)
        {
            // Form derives from Control, so the cast in Add holds. A form opens help on F1, and
            // every other object opens it on click.
            if (obj is Form)
            {
                Add(obj, htType);
            }
            else
            {
                // Labels, buttons and menu items go through AddClick, which accepts both Control
                // and ToolStripItem.
                AddClick(obj, htType);
            }
        }
        /// <summary>
        /// These aliases all forward to SetHelp, so each behaves the same whichever name a caller
        /// uses.
        /// </summary>
        public void SetFormHelp(object obj, HelpType htType) { SetHelp(obj, htType); }
        public void SetHelpLabel(object obj, HelpType htType) { SetHelp(obj, htType); }
        public void SetHelpButton(object obj, HelpType htType) { SetHelp(obj, htType); }
        public void SetItemHelp(object obj, HelpType htType) { SetHelp(obj, htType); }
        public void BindHelp(object obj, HelpType htType) { SetHelp(obj, htType); }
        /// <summary>
        /// 帮助菜单开启-点击调用
        /// </summary>
        private void HelpManager_Click(object sender, EventArgs hlpevent)
        {
            string sReq;//帮助菜单url
            // A sender that was never registered opens nothing.
            if (!dicOfClassUrl.ContainsKey(sender))
            {
                return;
            }
            // For a sender registered with 收银台, the string is the root followed by
            // "?sub=help/pos/pos.html".
            sReq = demandUrl + "?sub=" + dicOfClassUrl[sender];
            // A ToolStripItem sender is not a Control, so it takes the else branch and has no
            // parent control.
            if (sender is Control)
            {
                // The root goes in as the help URL and the full string goes in as the keyword
                // argument of this ShowHelp overload.
                Help.ShowHelp((Control)sender, demandUrl, sReq);
            }
            else
            {
                // With a null parent, the help is shown with no owning control.
                Help.ShowHelp(null, demandUrl, sReq);
            }
        }
        /// <summary>
        /// 帮助菜单开启-子窗体点击F1调用
        /// </summary>
        private void HelpManager_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string sReq;//帮助菜单url
            // The dictionary is checked again here because the handler receives only the sender
            // object.
            if (!dicOfClassUrl.ContainsKey(sender))
            {
                return;
            }
            sReq = demandUrl + "?sub=" + dicOfClassUrl[sender];
            // Add wires this handler only onto Controls, so the "as" cast normally yields the form
            // that raised F1.
            Help.ShowHelp(sender as Control, demandUrl, sReq);
        }
        /// <summary>
        /// 请求帮助
        /// </summary>
        public void ShowHelp(Control sender, HelpType htType)
        {
            //帮助菜单url
            string sReq = demandUrl+"?sub=" + typeUrl[htType];
            // Needs no prior registration, since the page comes straight from the topic table. A
            // topic without an entry throws KeyNotFoundException before any help opens.
            Help.ShowHelp(sender, demandUrl, sReq);
        }
    }
}
