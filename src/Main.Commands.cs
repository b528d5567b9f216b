/*
 * Holds the command handlers of the main ribbon form that menu and ribbon items call. Most
 * handlers check a permission with GetPower and return early if it is denied. They then do one of
 * three things: open a form from Interface.GetForm through ShowMdiChild, show a dialog through
 * ShowModalChild, or call an Open* helper. Refresh, export and print act on MDI children through
 * the IRefresh, IExport and IPrint interfaces and skip forms that do not implement them. Member
 * recharge takes its member from an already open dlgMemberList, so that list must be open and have
 * a selection first.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using ZalneNex.Interface;
using System.Linq;
using obriTro.SysManage;
using obriTro.Data;
using ZalneNex.Appex;
using obriTro.Member;
using obriTro.Forms;

namespace obriTro
{
    public partial class Main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region 状态条
        //实现皮肤的切换
        private void picItem_ItemClick(object sender, ListItemClickEventArgs e)
        {
            string strName = "";
            // Only list indices 0 and 1 map to a skin name; any other index returns before
            // SetSkinStyle, so the current skin stays.
            switch (e.Index)
            {
                case 0:
                    strName = "DevExpress Style";
                    break;
                case 1:
                    strName = "DevExpress Style";
                    break;
                default:
                    return;
            }
            // Setting the style on UserLookAndFeel.Default affects every control that uses the
            // default look and feel, not just this form.
            UserLookAndFeel.Default.SetSkinStyle(strName);
        }
        #endregion


        public void 留言反馈()
        {
            OpenUrl(ResString.BbsAddress);
        }

        public void 官方网站()
        {
            OpenUrl(ResString.WebUrl);
        }

        public void 客户服务()
        {
            dlgService dlg = new dlgService();
            ShowModalChild(dlg);
        }
        //注册//软件注册
        public void 注册认证()
        {
            dlgReg dlg = new dlgReg();
            ShowModalChild(dlg);
        }

        public void 修改密码()
        {
            dlgPassword dlg = new dlgPassword();
            ShowModalChild(dlg);
        }

        public void 退出()
        {
            Close();
        }

        public void 关于()
        {
            dlgAbout dlg = new dlgAbout();
            ShowModalChild(dlg);
        }

        public void 帮助()
        {
            // The help lookup is rooted at Application.StartupPath and opens the 欢迎使用 topic, with
            // this form as owner.
            ZalneNex.Utility.frmMain.OpenHelp(Application.StartupPath, this, ZalneNex.Utility.HelpType.欢迎使用);
        }


        //提供给主菜单中的 的“刷新”菜单项调用的方法
        public void 刷新()
        {
            // Every MDI child is visited, but only those implementing IRefresh are reloaded;
            // RefreshTheData receives a null sender and EventArgs.Empty.
            foreach (Form frmChild in MdiChildren)
            {
                IRefresh iChild = frmChild as IRefresh;
                if (iChild != null)
                    iChild.RefreshTheData(null, EventArgs.Empty);
            }
        }


        //提供给主菜单中的 “导出”菜单项调用的方法
        private void 导出()
        {
            // Export targets only the active child; with no child open ActiveMdiChild is null, the
            // cast yields null and nothing happens.
            Form frmChild = ActiveMdiChild;
            IExport iChild = frmChild as IExport;
            if (iChild != null)
            {
                iChild.Export();
            }
        }

        //提供给主菜单中的 “打印”菜单项调用的方法
        private void 打印()
        {
            Form frmChild = ActiveMdiChild;

            // As with export, a null or non-IPrint active child makes this a no-op.
            IPrint iChild = frmChild as IPrint;
            if (iChild != null)
            {
                // Print is always called with true here.
                iChild.Print(true);
            }
        }

        /// <summary>
        /// 帮助  --> 帮助信息
        /// </summary>
        public void 帮助教程()
        {
            // The form is resolved by the class-name resource plus a numeric id and hosted as an
            // MDI child; the same pattern repeats for the report views below.
            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554459));
        }

        /// <summary>
        /// 帮助  --> 自动更新
        /// </summary>
        public void 检查更新()
        {
            dlgUpdate dlg = new dlgUpdate();
            ShowModalChild(dlg);
        }
        /// <summary>
        /// 显示欢迎页
        /// </summary>
        public void Welcome()
        {
            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554659));
        }

        /// <summary>
        /// 商品_浏览
        /// </summary>
        public void 商品浏览(params bool[] bMsg)
        {
            // The optional flag picks the permission check: a call with no arguments (Length 0) or
            // 商品浏览(true) goes through GetPower, while 商品浏览(false) uses HasPower instead.
            if (bMsg.Length > 0 && !bMsg[0])
            {
                if (!HasPower(PowerType.商品管理_统计))
                {
                    return;
                }
            }
            else if (!GetPower(PowerType.商品管理_统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554521));
        }

        public void 修改商品(string strNo)
        {
            if (!GetPower(PowerType.商品管理_修改))
            {
                return;
            }
            // The string overload of OpenSpModify takes the item number; 修改出库 below calls an
            // overload that takes a long ID.
            OpenSpModify(strNo);
        }

        /// <summary>
        /// 商品_入库
        /// </summary>
        public void 商品入库(string strNo)
        {
            if (!GetPower(PowerType.商品入库_添加))
            {
                return;
            }

            OpenSpIn(strNo);
        }

        public void 修改入库(long nID)
        {
            if (!GetPower(PowerType.商品入库_修改))
            {
                return;
            }

            // Editing a stock-in record goes through OpenSpMody, a different helper from the
            // OpenSpModify overloads.
            OpenSpMody(nID);
        }

        /// <summary>
        /// 商品_销售
        /// </summary>
        public void 收银台()
        {
            if (!GetPower(PowerType.商品销售_收银台))
            {
                return;
            }

            OpenSpOut();

            // RefreshAllForm runs once OpenSpOut returns, whatever happened inside it, so open
            // views are reloaded after a visit to the register.
            RefreshAllForm();
        }

        public void 退货()
        {
            if (!GetPower(PowerType.商品销售_退货))
            {
                return;
            }

            // Returns reuse the register helper with false as its argument; 商品出库 calls a string
            // overload of the same name.
            OpenSpOut(false);

            RefreshAllForm();
        }

        /// <summary>
        /// 商品_销售统计
        /// </summary>
        public void 销售统计()
        {
            if (!GetPower(PowerType.商品销售_统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554655));
        }

        /// <summary>
        /// 商品_销售明细
        /// </summary>
        public void 销售明细()
        {
            if (!GetPower(PowerType.商品销售_明细))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554578));
        }

        /// <summary>
        /// 商品_销售分析图表
        /// </summary>
        public void 销售分析()
        {
            if (!GetPower(PowerType.商品销售_图形分析))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554464));
        }

        /// <summary>
        /// 商品_销售分类统计
        /// </summary>
        public void 销售分类统计()
        {
            if (!GetPower(PowerType.商品销售_分类统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554654));
        }

        /// <summary>
        /// 商品_销售日月统计
        /// </summary>
        public void 销售日月统计()
        {
            if (!GetPower(PowerType.商品销售_日月统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554653));
        }

        /// <summary>
        /// 商品_导购销售统计
        /// </summary>
        public void 导购销售统计()
        {
            if (!GetPower(PowerType.商品销售_导购统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554519));
        }

        /// <summary>
        /// 商品_商品销售统计
        /// </summary>
        public void 商品销售统计()
        {
            if (!GetPower(PowerType.商品销售_商品销售统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554460));
        }

        /// <summary>
        /// 商品_入库统计
        /// </summary>
        public void 入库统计()
        {
            if (!GetPower(PowerType.商品入库_统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554590));
        }

        public void 商品出库(string strNo)
        {
            if (!GetPower(PowerType.商品出库_添加))
            {
                return;
            }
            OpenSpOut(strNo);
        }
        public void 修改出库(long nID)
        {
            if (!GetPower(PowerType.商品出库_修改))
            {
                return;
            }

            // Outbound edits pass the record ID to the long overload of OpenSpModify.
            OpenSpModify(nID);
        }
        public void 出库统计()
        {
            if (!GetPower(PowerType.商品出库_统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554520));
        }


        public void 供货商管理()
        {
            if (!GetPower(PowerType.供货商_统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554596));
        }

        public void 商品类别管理()
        {
            if (!GetPower(PowerType.商品管理_类别管理))
            {
                return;
            }

            OpenSpType();
        }

        public void 导购员管理()
        {
            if (!GetPower(PowerType.商品管理_导购员管理))
            {
                return;
            }

            OpenSalesManager();
        }
        /// <summary>
        /// 商品_补货
        /// </summary>
        public void 商品补货()
        {
            if (!GetPower(PowerType.商品入库_补货))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554473));
        }

        #region 会员管理


        public void 会员信息()
        {

            if (!GetPower(PowerType.会员管理_浏览))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554570));
        }


        /// <summary>
        /// 会员_增加
        /// </summary>
        public void 增加会员()
        {

            dlgMember dlg;
            // The check is inverted here: the dialog is created and shown only when permission is
            // granted, with no early return.
            if (GetPower(PowerType.会员管理_添加))
            {
                dlg = new dlgMember();
                ShowModalChild(dlg);
            }
        }

        public void 积分历史()
        {

            if (!GetPower(PowerType.会员管理_积分历史))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554604));
        }

        public void 消费明细()
        {

            if (!GetPower(PowerType.会员管理_消费明细))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554569));
        }


        /// <summary>
        /// 会员_充值
        /// </summary>
        public void 会员充值()
        {
            if (!GetPower(PowerType.会员管理_会员充值))
            {
                return;
            }

            // Zero means no member is selected; the check below treats any value of 0 or less as
            // none.
            long nMemberID = 0;
            dlgMemberList dlg = null;

            // The first open dlgMemberList supplies the selection and the loop stops there. If
            // several lists are open, only the first one in MdiChildren order counts.
            foreach (Form frmChild in MdiChildren)
            {
                dlg = frmChild as dlgMemberList;
                if (dlg != null)
                {
                    nMemberID = dlg.SelectID;
                    break;
                }
            }

            // This covers both no member list being open (nMemberID stays 0) and a list with
            // nothing selected. nMemberID can only become positive after a list was found, so dlg
            // is non-null past this check.
            if (nMemberID <= 0)
            {
                WaitClose.ShowMark(ResString.NotFindRcdMemberChrge);
                return;
            }

            // The recharge helper gets 0 as its first argument plus the selected member ID. A
            // false result skips the refresh of the list.
            if (!OpenMemberCharge(0, nMemberID))
            {
                return;
            }

            // Only the list the member ID came from is reloaded, not the other MDI children.
            dlg.RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// 会员_充值统计
        /// </summary>
        public void 充值统计()
        {
            if (!GetPower(PowerType.会员管理_充值统计))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554470));
        }



        /// <summary>
        /// 会员_进出账统计
        /// </summary>
        public void 收支明细()
        {
            if (!GetPower(PowerType.会员管理_收支明细))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554585));
        }
        //会员_配置
        public void 会员配置()
        {
            dlgMemberConfig dlg;
            if (!GetPower(PowerType.会员管理_配置))
            {
                return;
            }
            dlg = new dlgMemberConfig();

            ShowModalChild(dlg);
        }

        public bool 生日提醒(bool bAutoRun)
        {
            // In the manual path bShow stays true, so a user with permission always gets the form,
            // even with no birthdays.
            bool bShow = true;

            // Auto-run uses HasPower and then shows the form only when HasBirthdayMember reports a
            // match. For example, auto-run with no birthday members returns false and opens
            // nothing.
            if (bAutoRun)
            {
                if (!HasPower(PowerType.会员管理_生日提醒))
                {
                    return false;
                }

                bShow = HasBirthdayMember();
            }
            else if (!GetPower(PowerType.会员管理_生日提醒))
            {
                return false;
            }

            if (bShow)
                ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554545));

            // The return value tells the caller whether the reminder form was opened. It is also
            // false when permission is denied in either path.
            return bShow;
        }

        //会员->折扣设置
        public void 折扣设置()
        {
            if (!GetPower(PowerType.会员管理_折扣设置))
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554474));
        }
        #endregion


        #region 配置

        public void 配置()
        {
            if (!GetPower(PowerType.系统管理_参数配置))
            {
                return;
            }

            // Parameter configuration is opened through its own helper rather than through
            // Interface.GetForm.
            OpenParamConfig();
        }


        #endregion

        public void 用户管理()
        {
            // User management is gated by GetSuperPower instead of a PowerType entry, unlike the
            // other commands.
            if (!GetSuperPower())
            {
                return;
            }

            ShowMdiChild(Interface.GetForm(ResString.FormClass, 33554668));
        }
    }
}
