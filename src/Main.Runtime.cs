/*
 * Gathers Main's short helpers for rights checks, opening child windows, start and exit steps, and
 * registration. Each helper hands off to DataUser, the dialog classes, Ini, DataMgr or the
 * registration classes. Registration state is kept in m_bRegistered, which RegStatus sets and
 * IsTrialMode reads. The window state goes to the ini key sys/window_state on save and is read
 * back at start.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex.Msg;
using ZalneNex.Reg;
using ZalneNex.Utility;
using obriTro.Data;

namespace obriTro
{
    /// <summary>
    /// Main members called by MainForm.cs and Main.MenuEvents/Commands/DataCommands.cs, joined to the classes that do the work.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// Start of this session; trial use is counted from here.
        /// </summary>
        private readonly DateTime m_dtStart = DateTime.Now;
        /// <summary>
        /// Stays false until RegStatus runs, so calling IsTrialMode before any registration check
        /// reports trial mode.
        /// </summary>
        private bool m_bRegistered;

        /// <summary>
        /// Status-bar texts read by MainForm.cs.
        /// </summary>
        private static class Lang
        {
            public static class StatusBar
            {
                public const string cur_user = "当前用户：";
                public const string system_exit = "确定要退出";
            }
        }

        #region 权限
        /// <summary>
        /// GetPower and IsPower both go to HasPowerWithMsg, while HasPower goes to
        /// DataUser.HasPower.
        /// </summary>
        private bool GetPower(PowerType ptType) { return DataUser.HasPowerWithMsg(ptType); }
        private bool HasPower(PowerType ptType) { return DataUser.HasPower(ptType); }
        private bool IsPower(PowerType ptType) { return DataUser.HasPowerWithMsg(ptType); }
        private bool IsAdmin() { return DataUser.IsAdmin(); }
        private bool GetSuperPower() { return DataUser.HasAdminPowerWithMsg(); }
        #endregion

        #region 打开窗体
        public void ShowModalChild(Form dlg)
        {
            dlg.ShowDialog(this);
        }
        /// <summary>
        /// The OpenSp overloads are picked by argument type: a goods number string or a record id
        /// long.
        /// </summary>
        private void OpenSpIn(string strNo) { Basic.dlgGoodsIn.Show(strNo); }
        private void OpenSpMody(long nID) { Basic.dlgGoodsIn.Show(nID); }
        private void OpenSpModify(string strNo) { Basic.dlgGoods.Show(strNo); }
        private void OpenSpModify(long nID) { Basic.dlgGoodsOut.Show(nID); }
        private void OpenSpOut(string strNo) { Basic.dlgGoodsOut.Show(strNo); }
        /// <summary>
        /// With no argument this opens the POS window; the bool overload below opens the return
        /// window instead.
        /// </summary>
        private void OpenSpOut() { POS.dlgPos.Show(); }
        private void OpenSpOut(bool bNeedRender) { POS.dlgPosReturn.Show(bNeedRender); }
        private void OpenSpType() { ShowModalChild(new Basic.dlgGoodsType()); }
        private void OpenSalesManager() { ShowModalChild(new Basic.dlgSalesManager()); }
        private bool OpenMemberCharge(long nEditID, long nMemberID) { return Member.dlgMemberRecharge.Show(nEditID, nMemberID); }
        private void OpenParamConfig() { SysManage.dlgConfig.Show(); }
        private void DoAction交班结算_Show(long nID) { Basic.dlgSettlement.Show(nID); }
        private bool HasBirthdayMember() { return Member.dlgMemberBirthday.NeedToShow(); }
        private void OpenUrl(string strUrl) { ZalneNex.PublicFunc.ExecWeb(strUrl); }
        #endregion

        #region 其他窗体调用
        public void OpenCashDrawer() { POS.Print.BoxHandler.OpenBox(); }

        /// <summary>
        /// Re-applies the settings that the main window shows (after 参数配置 saves them).
        /// </summary>
        public void ApplyConfig() { SetTabCloseMode(); }

        /// <summary>
        /// Read from the clock on each access, so it gives the current time, not a stored
        /// settlement date.
        /// </summary>
        public DateTime SettleDate { get { return DateTime.Now; } }

        /// <summary>
        /// Flow number of the current POS document (set by the return window).
        /// </summary>
        public string m_pos_flow_id = "";
        /// <summary>
        /// Freeze flag read with Boolean.Parse by the return window; DoFreeze does nothing.
        /// </summary>
        public string m_doFreeze = bool.FalseString;
        #endregion

        #region 启动与退出
        private static void SetFrameNetStyle(Main frm)
        {
            // EnableFormSkins applies to the whole application, whatever form is passed in.
            DevExpress.Skins.SkinManager.EnableFormSkins();
        }

        private void LoadLanguage()
        {
            // Sets only the UI culture, which decides the localized resources that load; number
            // and date formats follow CurrentCulture, which stays as it is.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
        }

        private FormWindowState LoadLocalConfig()
        {
            // Reads the state as an integer and falls back to Maximized when the key is missing.
            return (FormWindowState)new Ini().ReadInteger("sys", "window_state", (int)FormWindowState.Maximized);
        }

        private void ApplyLocalConfig(FormWindowState state)
        {
            // A saved Minimized state would start the app hidden on the taskbar, so it opens as
            // Normal; Maximized and Normal pass through unchanged.
            this.WindowState = state == FormWindowState.Minimized ? FormWindowState.Normal : state;
        }

        private void SaveSettings()
        {
            // Stores the state as it is at this moment, so closing while minimized saves
            // Minimized, which the next start turns into Normal.
            new Ini().WriteInteger("sys", "window_state", (int)this.WindowState);
        }

        private void InitRuntime()
        {
            RegCheck();
            VisitSite();
        }

        private void InitMainMenu()
        {
            InitSkins();
        }

        private void StartVersionCheck(NewVersionChecker checker) { checker.Init(); }
        private void StartImeCheck(ImePatchChecker checker) { checker.Init(); }

        private string GetLogContext()
        {
            // Gives the user name and machine name, for example "Admin @ POS01".
            return string.Format("{0} @ {1}", DataUser.CurrentUser.姓名, Environment.MachineName);
        }
        private void WriteLoginLog(string strContext) { WriteLog("登录：" + strContext); }
        private void WriteLogoutLog(string strContext) { WriteLog("退出：" + strContext); }
        private void WriteLog(string strMsg) { Logger.Instance.Info(strMsg); }

        private DialogResult ShowBackupDialog()
        {
            // On Yes, the backup runs before the result is returned; No skips it, and Cancel is
            // left for the caller to act on.
            DialogResult result = XtraMessageBox.Show(this, "退出前是否备份数据库？", DevHelper.AppCaption,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                BackupDatabase(GetDatabase());
            return result;
        }

        private bool ConfirmExit(string strMsg)
        {
            return XtraMessageBox.Show(this, strMsg, DevHelper.AppCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private DataMgr GetDatabase() { return DataMgr.Instance; }
        private void BackupDatabase(DataMgr db) { db.Backup(); }
        private void CloseDatabase(DataMgr db) { db.CloseDb(); }
        #endregion

        #region 注册
        /// <summary>
        /// Registered through VerifyHandler; only a dongle registration touches the dongle.
        /// </summary>
        private bool RegStatus()
        {
            int nType = VerifyHandler.ReadRegType();
            // -1 means no registration record. The dongle is probed only for type 0, so every
            // other type passes false to IsReg; type 0 with the dongle present passes true.
            m_bRegistered = nType != -1 && VerifyHandler.IsReg(nType == 0 && VerifyHandler.IsDogExist());
            return m_bRegistered;
        }

        /// <summary>
        /// A registered install, or an unregistered one inside RegCommon's trial days.
        /// </summary>
        private bool ValidAuthCode()
        {
            // RegStatus runs first and refreshes m_bRegistered; because || short-circuits, CanUse
            // is asked only when RegStatus fails.
            return RegStatus() || RegCommon.Instance.CanUse(false);
        }

        private bool IsTrialMode() { return !m_bRegistered; }

        /// <summary>
        /// Counts from m_dtStart, which is set when the form object is built; a form built at
        /// 10:00:00 and asked at 10:01:30 gives 90.
        /// </summary>
        private long GetUsedSeconds() { return (long)(DateTime.Now - m_dtStart).TotalSeconds; }

        private void ShowExpiredNotice()
        {
            XtraMessageBox.Show("试用版的本次使用时间已到，该功能需要注册后才能继续使用，请注册正式版！", DevHelper.AppCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string GetRegID()
        {
            string strID = RegCommon.Instance.ReadRegID();
            // An empty stored id makes this call SaveRegID and return its result; otherwise the
            // stored id is returned.
            return strID == "" ? RegCommon.Instance.SaveRegID() : strID;
        }

        private string GetRegUser(bool bServer)
        {
            // Unregistered installs get DataConst.UNKNOWN_USER; bServer is only passed on to
            // VerifyHandler.GetUserName.
            return RegStatus() ? VerifyHandler.GetUserName(bServer) : DataConst.UNKNOWN_USER;
        }

        /// <summary>
        /// A registered install keeps its registration id record.
        /// </summary>
        private void CheckFileExist()
        {
            // Only an empty stored id leads to SaveRegID, whose result is copied into
            // SysCfg.m_strRegID; when an id is already stored, SysCfg is left unchanged.
            if (RegCommon.Instance.ReadRegID() == "")
                SysCfg.m_strRegID = RegCommon.Instance.SaveRegID();
        }

        /// <summary>
        /// The register item stays open while unregistered.
        /// </summary>
        private bool Check(bool bReg)
        {
            // When registered, the item is disabled and captioned 已注册. When unregistered, it is
            // enabled but keeps its current caption. bReg is returned unchanged, so the call can
            // sit inside a condition.
            this.TkwbfWZMP0.Enabled = !bReg;
            if (bReg)
                this.TkwbfWZMP0.Caption = "已注册";
            return bReg;
        }
        #endregion
    }
}
