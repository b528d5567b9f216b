/*
 * Shows a borderless startup window that runs an IWaitingBase's Init on a background thread and
 * displays its progress. The constructor points the worker's ProgressMsg delegate at
 * OnProgressMsg, and the worker reports through SendMsg, which moves each message onto the UI
 * thread. A one-second timer shows the time elapsed since Load. An error message stops the timer
 * and shows the cancel button; any other non-plain message closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Runtime.CompilerServices;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using obriTro;
using obriTro.Data;
using ZalneNex;
using ZalneNex.DlForm;
using m_Console = ZalneNex.PublicFunc;

namespace SplashWindow
{
    public class SplashDlg : global::DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private Label 当前用户;
        private Label lblPassword;
        private Label labStart;
        private System.Windows.Forms.Timer timer1;
        private Label labNow;
        private Label labError;
        private ProgressBarControl progressBarControl1;
        private SimpleButton labCanel;
        private PanelControl panel1;
        /// <summary>
        /// Holds the single instance, created on the first GetInstance call; later calls ignore
        /// their argument and return this one.
        /// </summary>
        private static SplashDlg m_SplashDlg;
        private Thread m_Thread;
        private DateTime m_Starttime;
        private IWaitingBase fThread;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #region 代码中生成的 Windows 窗体设计器
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SplashDlg));
            this.components = new global::System.ComponentModel.Container();
            this.当前用户 = new global::System.Windows.Forms.Label();
            this.lblPassword = new global::System.Windows.Forms.Label();
            this.labStart = new global::System.Windows.Forms.Label();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labCanel = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.labNow = new global::System.Windows.Forms.Label();
            this.labError = new global::System.Windows.Forms.Label();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.当前用户.BackColor = global::System.Drawing.Color.Transparent;
            this.当前用户.ForeColor = global::System.Drawing.Color.Blue;
            this.当前用户.Location = new global::System.Drawing.Point(208, 75);
            this.当前用户.Name = ("label1");
            this.当前用户.Size = new global::System.Drawing.Size(156, 14);
            this.当前用户.TabIndex = 3;
            this.当前用户.Text = ("当前用户");
            this.当前用户.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = global::System.Drawing.Color.Transparent;
            this.lblPassword.Location = new global::System.Drawing.Point(161, 75);
            this.lblPassword.Name = ("lblPassword");
            this.lblPassword.Size = new global::System.Drawing.Size(35, 14);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = ("系统密码");
            // 
            // label2
            // 
            this.labStart.AutoSize = true;
            this.labStart.BackColor = global::System.Drawing.Color.Transparent;
            this.labStart.Location = new global::System.Drawing.Point(20, 129);
            this.labStart.Name = ("label2");
            this.labStart.Size = new global::System.Drawing.Size(59, 14);
            this.labStart.TabIndex = 3;
            this.labStart.Text = ("初始化···");
            // 
            // labError
            // 
            this.labError.AutoSize = true;
            this.labError.BackColor = global::System.Drawing.Color.Transparent;
            this.labError.Location = new global::System.Drawing.Point(18, 75);
            this.labError.Name = ("labError");
            this.labError.Size = new global::System.Drawing.Size(55, 14);
            this.labError.TabIndex = 3;
            this.labError.Text = ("labError");
            // 
            // labNow
            // 
            this.labNow.AutoSize = true;
            this.labNow.BackColor = global::System.Drawing.Color.Transparent;
            this.labNow.ForeColor = global::System.Drawing.Color.Blue;
            this.labNow.Location = new global::System.Drawing.Point(96, 129);
            this.labNow.Name = ("labNow");
            this.labNow.Size = new global::System.Drawing.Size(107, 14);
            this.labNow.TabIndex = 3;
            this.labNow.Text = ("欢迎使用 星意象进销存 信息管理系统");
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new global::System.Drawing.Point(13, 95);
            this.progressBarControl1.Name = ("progressBarControl1");
            this.progressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.Size = new global::System.Drawing.Size(373, 21);
            this.progressBarControl1.TabIndex = 5;
            // 
            // labCanel
            // 
            this.labCanel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.labCanel.Location = new global::System.Drawing.Point(322, 126);
            this.labCanel.Name = ("labCanel");
            this.labCanel.Size = new global::System.Drawing.Size(64, 23);
            this.labCanel.TabIndex = 6;
            this.labCanel.Text = ("取 消");
            // 
            // panel1
            // 
            this.panel1.ContentImage = ((global::System.Drawing.Image)(resources.GetObject(("panel1.ContentImage"))));
            this.panel1.Controls.Add(this.labCanel);
            this.panel1.Controls.Add(this.labError);
            this.panel1.Controls.Add(this.progressBarControl1);
            this.panel1.Controls.Add(this.labStart);
            this.panel1.Controls.Add(this.labNow);
            this.panel1.Controls.Add(this.当前用户);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Location = new global::System.Drawing.Point(1, 1);
            this.panel1.Name = ("panel1");
            this.panel1.Size = new global::System.Drawing.Size(406, 227);
            this.panel1.TabIndex = 7;
            // 
            // SplashDlg
            // 
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject(("$this.Icon"))));
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(408, 230);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Name = ("SplashDlg");
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ("");
            this.Load += new global::System.EventHandler(this.SplashDlg_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(IWaitingBase form)
        {
            // ShowDialog blocks, so Show returns only once the window has closed, either from a
            // progress message or from the cancel button.
            GetInstance(form).ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SplashDlg GetInstance(IWaitingBase form)
        {
            if (null == m_SplashDlg)
                m_SplashDlg = new SplashDlg(form);

            return m_SplashDlg;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SplashDlg(IWaitingBase form)
        {
            this.InitializeComponent();
            this.fThread = form;
            // This has to be set before Load starts the worker, because SendMsg invokes this
            // delegate.
            this.fThread.ProgressMsg = new SplashProgressDelegate(this.OnProgressMsg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SplashDlg_Load(object sender, EventArgs e)
        {
            labCanel.Visible = false;
            Image img = SysCfg.GetAppImage_Login();
            if (img != null)
                panel1.ContentImage = img;
            FormDrag.AddForm(this, new Point(0, 0));

            // The panel fills almost the whole client area (406x227 inside 408x230), so its mouse
            // events are passed on to the form's own handlers.
            panel1.MouseDown += panel1_MouseDown;
            panel1.MouseMove += panel1_MouseMove;

            this.m_Thread = new Thread(new ThreadStart(this.ThreadProc));
            // As a background thread, it does not keep the process alive after the window closes.
            this.m_Thread.IsBackground = true;
            this.m_Thread.Start();
            timer1.Enabled = true;
            // Load and the timer's ticks both run on the UI thread, so the start time is set
            // before the first tick reads it.
            this.m_Starttime = DateTime.Now;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ThreadProc()
        {
            // Init receives this window so the worker can report through SendMsg.
            this.fThread.Init(this);
            
            MethodBase errFunc = MethodInfo.GetCurrentMethod();

            m_Console.ShowConsole(errFunc, "Thread Failed.");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProgressMsg(MsgType msgType, string msg, int nProgress)
        {
            // The progress value is applied before the switch, so every message type updates it.
            this.progressBarControl1.EditValue = nProgress;
            switch (msgType)
            {
                case MsgType.mtMsg:
                    this.labNow.Text = msg;
                    return;
                case MsgType.mtError:
                    // This stops the elapsed-time display; the revealed button has DialogResult
                    // Cancel, so clicking it closes the modal dialog.
                    this.timer1.Enabled = false;
                    this.labNow.Text = msg;
                    this.labCanel.Visible = true;
                    return;
                default:
                    break;
            }
            // Only message types other than mtMsg and mtError reach this point.
            this.Close();
            System.Console.WriteLine(this.m_Thread.IsAlive);
            MethodBase errFunc = MethodInfo.GetCurrentMethod();
            m_Console.ShowConsole(errFunc, "Init Process Failed.");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMsg(MsgType msg, string text, int nProgress)
        {
            // BeginInvoke queues the call without waiting, so the worker is not blocked, and the
            // delegate then runs on the UI thread, where the controls may be touched.
            base.BeginInvoke(this.fThread.ProgressMsg, new object[]
			{
				msg,
				text,
				nProgress
			});
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan timeSpan = DateTime.Now.Subtract(this.m_Starttime);
            // For example, 125 elapsed seconds give num 2 and Seconds 5, so the text reads "时间 2 分
            // 5 秒". Under one minute, the minutes part is left empty.
            int num = (int)Math.Truncate(timeSpan.TotalMinutes);
            this.当前用户.Text = string.Format("时间 {0}{1}", ((num > 0) ? (num.ToString() + " 分 ") : ""), timeSpan.Seconds.ToString() + " 秒");
        }
    }
}
