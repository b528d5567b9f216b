/*
 * Main window of the application and container for its tabbed MDI child forms, reachable from
 * elsewhere through the static Instance. Loading applies local settings, builds the menu, runs
 * optional version and input-method checks, shows expiry and birthday alarms when permitted, logs
 * the login and shows the tray icon. Closing may ask to back up or confirm, then logs out, saves
 * settings, closes every child and the database. Public helpers refresh, close and open child
 * windows, and registration and trial checks decide whether the program may run.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTabbedMdi;
using DevExpress.LookAndFeel;


using ZalneNex.Msg;
using ZalneNex.Utility;
using ZalneNex.Reg;
using ZalneNex;
using ZalneNex.Dev;

using obriTro.Data;


namespace obriTro
{
    public partial class Main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Set by the constructor to the newest Main, so it is null until a Main has been
        /// constructed.
        /// </summary>
        public static Main Instance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_instance; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_instance = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Main()
        {
            // Assigned before InitializeComponent and the later steps, so code they reach already
            // finds this form through Main.Instance.
            Main.Instance = this;
            this.timerStatus = new System.Windows.Forms.Timer();
            InitializeComponent();
            SetFrameNetStyle(this);
            LoadLanguage();
            new DevLocalization();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Main_Load(object sender, EventArgs e)
        {
            // The local configuration is applied first, so SysCfg flags read later in this method
            // reflect it.
            ApplyLocalConfig(LoadLocalConfig());
            InitRuntime();
            this.Text = DevHelper.AppCaption;
            InitMainMenu();
            if (SysCfg.m_bUpdateInform)
            {
                StartVersionCheck(new NewVersionChecker(this, null));
            }
            if (SysCfg.m_bImeInform)
            {
                StartImeCheck(new ImePatchChecker());
            }
            // Records whether either alarm was shown; Welcome runs only when neither was, e.g. an
            // expiry alarm returning true suppresses Welcome.
            bool bAlarmShown = false;
            // Called with a new one-element bool array only when the statistics permission is
            // defined.
            if (PowerSystem.IsPowerDefine(PowerType.商品管理_统计))
                商品浏览(new bool[1]);
            if (SysCfg.m_bUseExpirationAlarm)
            {
                // The && short-circuits, so 保质期提醒 runs only when the permission is defined and its
                // true result alone counts as shown.
                if (PowerSystem.IsPowerDefine(PowerType.商品管理_保质期提醒) && 保质期提醒(true))
                    bAlarmShown = true;
            }

            if (SysCfg.m_bUseBirthdayAlarm)
            {
                if (PowerSystem.IsPowerDefine(PowerType.会员管理_生日提醒) && 生日提醒(true))
                    bAlarmShown = true;
            }
            if (!bAlarmShown)
                Welcome();
            WriteLoginLog(GetLogContext());
            ShowWelcome();
            this.barCurrentUser.Caption = ZalneNex.Str.StrUtil.CombinString(Lang.StatusBar.cur_user, DataUser.CurrentUser.姓名);
            SetTabCloseMode();
            ShowTrayIcon();
            // Set last, so if any earlier step throws the flag stays false and the close prompt is
            // skipped.
            m_bLoaded = true;
        }



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ShowWelcome() { DevHelper.ShowWelcome(DataUser.CurrentUser, this,HelpType.欢迎使用); }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt only appears for a user close after Main_Load has finished, because
            // m_bLoaded is set as the last step of loading. A close from Windows shutdown, the
            // task manager or code skips it.
            if (e.CloseReason == CloseReason.UserClosing && this.m_bLoaded)
            {
                // With both auto backup and the backup alarm on, the backup dialog takes the place
                // of the exit confirmation; only Cancel keeps the window open, any other result
                // continues closing.
                if (SysCfg.m_bAutoBackup && SysCfg.m_bAlarmBackup)
                {
                    if (ShowBackupDialog() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Otherwise a plain confirmation is shown; on acceptance with auto backup on,
                    // the database is backed up without asking.
                    if (!ConfirmExit(ZalneNex.Str.StrUtil.CombinString(Lang.StatusBar.system_exit, DevHelper.AppCaption)))
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (SysCfg.m_bAutoBackup)
                        BackupDatabase(GetDatabase());
                }
            }

            // Runs for every close that was not cancelled, user or not; the database is closed
            // only after all child forms have been asked to close.
            WriteLogoutLog(GetLogContext());
            SaveSettings();
            CloseAllChild();
            CloseDatabase(GetDatabase());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RegCheck()
        {
            // m becomes true only when the registration status holds and the auth code is valid;
            // an invalid code returns false at once, skipping the log and Check.
            bool m = false;
            this.TkwbfWZMP0.Enabled = false;
            this.TkwbfWZMP0.Caption = "软件注册";
            // The registration user is read and stored before the status check, whether or not the
            // status check then succeeds.
            SysCfg.m_strRegUser = (string)GetRegUser(true);
            if (RegStatus())
            {
                if (!ValidAuthCode())
                    return false;
                m = true;
                CheckFileExist();
            }
            WriteLog(string.Format("注册状态：{0}", m));
            // Check receives the computed status and its result is what callers get.
            return Check(m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool PrepareReg()
        {
            // SysCfg.m_strRegID is filled only when the auth code is valid; otherwise the user
            // gets a message and false.
            if (ValidAuthCode ())
            {
                SysCfg.m_strRegID = (string)GetRegID();
                return true;
            }
            else
            {
                XtraMessageBox.Show("系统尚未注册，请先进行注册，或者获取到授权文件进行激活，谢谢");
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CanUse()
        {
            // Outside trial mode use is always allowed. In trial mode up to 300 used seconds pass,
            // e.g. 300 gives true while 301 shows the expired notice and gives false.
            if (!IsTrialMode())
                return true;
            long value = GetUsedSeconds();
            if (value <= 300)
                return true;
            else
            {
                ShowExpiredNotice();
                return false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DoFreeze()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void Sleep(int nSecound)
        {
            // -1 is passed straight to Thread.Sleep, which blocks indefinitely; any other value is
            // seconds, e.g. 5 sleeps 5000 ms on the calling thread.
            if (nSecound == -1)
                Thread.Sleep(-1);
            else
                Thread.Sleep(nSecound * 1000);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            // Outside POS mode every message is first passed to DlgMonitor with this window's
            // handle; the base handler then always runs.
            if (!SysCfg.m_bIsPos)
                DlgMonitor.DoDogMonitor(this.Handle, ref m);
            base.WndProc(ref m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ShowTrayIcon()
        {
            trayIcon.Visible = true;

        }
        #region 公共外部调用函数

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshAllForm()
        {
            // The child array is read once; only children implementing IRefresh are refreshed,
            // each with a null sender.
            Form[] frm = this.MdiChildren;
            int i = 0;
            while (true)
            {
                if (i >= frm.Length)
                    break;
                Form dlg = frm[i];

                ZalneNex.Interface.IRefresh IRef = dlg as ZalneNex.Interface.IRefresh;
                if (IRef != null)
                {
                    IRef.RefreshTheData(null, EventArgs.Empty);
                }
                ++i;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshActiveForm()
        {
            // ActiveMdiChild is null when no child is open, and the cast gives null for a child
            // without IRefresh; both cases do nothing.
            ZalneNex.Interface.IRefresh IRef = this.ActiveMdiChild as ZalneNex.Interface.IRefresh;
            if (IRef != null)
            {
                IRef.RefreshTheData(null, EventArgs.Empty);
            }
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshOtherForm(Form send)
        {
            Form[] frm = this.MdiChildren;
            for (int i = 0; i < frm.Length; ++i)
            {
                Form dlg = frm[i];

                ZalneNex.Interface.IRefresh IRef = dlg as ZalneNex.Interface.IRefresh;
                // Compared by reference, so only the exact instance passed as send is skipped;
                // other instances of the same form type are still refreshed.
                if ((object)IRef == (object)send)
                    continue;
                if (IRef != null)
                {
                    IRef.RefreshTheData(null, EventArgs.Empty);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseAllChild()
        {
            // The array is taken before closing starts; a child that cancels its own close stays
            // open and nothing here checks for it.
            Form[] frm = this.MdiChildren;
            for (int i = 0; i < frm.Length ; i++)
            {
                Form f = frm[i];
                f.Close();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseAllOtherChild()
        {
            Form[] frm = this.MdiChildren;
            for (int i = 0; i < frm.Length; i++)
            {
                Form f = frm[i];
                // The active child is the one kept open; with no active child every child is
                // closed.
                if (this.ActiveMdiChild == f)
                    continue;
                f.Close();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowMdiChild(Type dlgType)
        {
            // An open child of exactly dlgType, not a subclass, is focused instead of creating
            // another instance.
            Form[] children = this.MdiChildren;
            for (int j = 0; j < children.Length; ++j)
            {
                if (children[j].GetType() == dlgType)
                {
                    children[j].Focus();
                    return;
                }
            }
            // Needs a public parameterless constructor; a type that is not a Form gives null and
            // the method returns without showing anything.
            Form dlg = Activator.CreateInstance(dlgType) as Form;
            if (dlg == null)
                return;
            dlg.MdiParent = this;
            dlg.Show();

            // The page for the new child is taken as the last in Pages. Its icon is scaled to
            // 16x16 and its title padded with spaces to eight characters, e.g. a two-character
            // title gets six spaces while longer titles stay unchanged.
            XtraMdiTabPage xTabPage = this.tabbedMdiManager.Pages[this.tabbedMdiManager.Pages.Count - 1];
            Bitmap bmp = new Bitmap(dlg.Icon.ToBitmap(), 16, 16);
            xTabPage.Image = bmp;
            while (xTabPage.Text.Length < 8)
                xTabPage.Text = xTabPage.Text + " ";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowMdiChild(Form dlg)
        {
            // No duplicate check here, so two instances of one form type open as two tabs; the
            // page handling matches the Type overload.
            dlg.MdiParent = this;
            dlg.Show();
            XtraMdiTabPage xTabPage = this.tabbedMdiManager.Pages[this.tabbedMdiManager.Pages.Count - 1];
            Bitmap bmp = new Bitmap(dlg.Icon.ToBitmap(), 16, 16);
            xTabPage.Image = bmp;
            while (xTabPage.Text.Length < 8)
                xTabPage.Text = xTabPage.Text + " ";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowNotify(string strText)
        {
            // The tray balloon uses the application caption as its title and passes 100 as the
            // timeout in milliseconds.
            this.trayIcon.ShowBalloonTip(100, DevHelper.AppCaption, strText, ToolTipIcon.Info);
        }
        #endregion//公共外部调用函数
    }
}
