/*
 * Data-management commands on the main ribbon form: each public method first checks rights,
 * through IsAdmin or IsPower with a PowerType, and returns at once if they fail, then opens a
 * modal dialog or an MDI child. Data init and data check close every child window and click
 * barRefresh, but only when their dialog returns OK. The two imports call RefreshAllForm however
 * their form closes. The data check hands dlg_eProgressFunc to a background-worker dialog as its
 * work step. The shelf-life reminder reports whether it opened its window, so an auto-run caller
 * can tell.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Dev.Utility;
using obriTro.Data;
using ZalneNex.Utility;

namespace obriTro
{
    public partial class Main : RibbonForm
    {
        /// <summary>
        /// 购买软件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 购买软件()
        {
            // The purchase dialog has no rights check, and its result is ignored.
            var dlg = new SysManage.dlgBuy();
            dlg.ShowDialog();
        } 
        
        /// <summary>
        /// 数据初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 数据初始化()
        {
            // Only an admin may reach the init dialog; anyone else gets a silent return with no
            // message.
            if (!IsAdmin())
            {
                return;
            }
            var dlgInit = new SysManage.dlgInit();
            if (dlgInit.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Child windows are closed before barRefresh is clicked, so none stays open over data
            // the init dialog has just changed. This runs only when the dialog returns OK.
            CloseAllChild();
            barRefresh.PerformClick();
        }

        /// <summary>
        /// 数据检查
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 数据检查()
        {
            if (!IsAdmin())
            {
                return;
            }
            var dlg = new dlgBackWorker();

            // The dialog's title and messages are set before ShowDialog, because the dialog shows
            // them while it runs.
            dlg.m_strTitleInit = "正在检查数据库...";
            dlg.m_strMsgInit = "正在检查数据库，请稍候...";

            dlg.m_strMsgSucceed = "数据一切正常";
            dlg.m_strMsgFailed = "数据存在异常，继续使用该帐套可能造成数据错误";
            dlg.m_strMsgRunning = "正在返回……";

            dlg.m_strTitleForm = "安全检查";
            // The work step is attached before ShowDialog, so the dialog has a step to run once it
            // is open.
            dlg.eProgressFunc += new dlgBackWorker.ProgressFuncDelegate(dlg_eProgressFunc);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Same order as after data init: close every child window first, then click
            // barRefresh. This is skipped unless the check dialog returns OK.
            CloseAllChild();
            barRefresh.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool dlg_eProgressFunc()
        {
            // The foreground interface is started first, and DoWaitAll's result is passed back
            // unchanged as this step's result.
            AppWaitingConfigs.m_interfaceForegroundMain.ForegroundStart();

            return AppWaitingConfigs.DoWaitAll();
        }

        /// <summary>
        /// 导入商品信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 导入商品信息()
        {
            if (!IsAdmin())
            {
                return;
            }
            var frm = new SysManage.Import.frmImportSelect_Goods();
            frm.ShowDialog();

            // RefreshAllForm runs whatever ShowDialog returns, so open forms are refreshed even if
            // the import is cancelled.
            RefreshAllForm();
        }

        /// <summary>
        /// 导入会员信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 导入会员信息()
        {
            if (!IsAdmin())
            {
                return;
            }
            var frm = new SysManage.Import.frmImportSelect_Member();
            frm.ShowDialog();

            // As with goods import, the refresh runs even if the member import form is cancelled.
            RefreshAllForm();
        }

        /// <summary>
        /// 交班结算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 交班结算()
        {
            if (!IsPower(PowerType.系统管理_交班结算))
            {
                return;
            }

            // The settlement window is opened with the value 0L.
            DoAction交班结算_Show(0L);
        }
        /// <summary>
        /// 交班统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 交班统计()
        {
            if (!IsPower(PowerType.系统管理_交班结算统计))
            {
                return;
            }

            // ShowMdiChild gets only the form's type.
            ShowMdiChild(typeof(Report.dlgSettlementList));
        }
        /// <summary>
        /// 库存盘点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 库存盘点()
        {
            if (!IsPower(PowerType.系统管理_盘点增加))
            {
                return;
            }

            // This opens the same form type as the stocktaking statistics command below, but it
            // checks a different right.
            ShowMdiChild(typeof(Report.dlgStocktaking));
        }
        /// <summary>
        /// 盘点统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 盘点统计()
        {
            if (!IsPower(PowerType.系统管理_盘点统计))
            {
                return;
            }

            // Same form type as the stocktaking command above, opened here under the statistics
            // right.
            ShowMdiChild(typeof(Report.dlgStocktaking));
        }

        /// <summary>
        /// 商品积分设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 商品积分设置()
        {
            if (!IsPower(PowerType.系统管理_商品积分设置))
            {
                return;
            }

            ShowMdiChild(typeof(Report.dlgPointSetup));
        }

        /// <summary>
        /// 商品折扣设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 商品折扣设置()
        {
            if (!IsPower(PowerType.系统管理_商品折扣设置))
            {
                return;
            }

            ShowMdiChild(typeof(Report.dlgGoodsDiscountSetup));
        }

        /// <summary>
        /// 备份还原
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 备份还原()
        {
            if (!IsPower(PowerType.系统管理_手动备份))
            {
                return;
            }

            ShowMdiChild(typeof(Report.dlgBackup));
        }

        /// <summary>
        /// 商品拆装
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 商品拆装()
        {
            if (!IsPower(PowerType.系统管理_商品拆装))
            {
                return;
            }
            // The unboxing dialog runs without a refresh afterwards, unlike the import commands.
            var frm = new SysManage.dlgUnbox();
            frm.ShowDialog();
        }

        /// <summary>
        /// 保质期提醒
        /// </summary>
        /// <returns>返回：是否显示该界面</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool 保质期提醒(bool bAutoRun)
        {
            // The result stays true on a manual call and on an auto-run whose setting is on; every
            // false path returns before the window is shown.
            bool bReturn = true;

            if (bAutoRun)
            {
                // For example, an auto-run by a user with the right, where
                // GetAuto_goodsQuality_reminded returns false, returns false here and shows
                // nothing.
                if (!IsPower(PowerType.商品管理_保质期提醒))
                {
                    return false;
                }
                bReturn = ClsConfigSql.GetAuto_goodsQuality_reminded();
                if (!bReturn)
                {
                    return false;
                }
            }
            else if (!IsPower(PowerType.商品管理_保质期提醒))
            {
                return false;
            }

            ShowMdiChild(typeof(SysManage.goods_quality.frmGoodsQualityReminded));
            return bReturn;
        }
    }
}
