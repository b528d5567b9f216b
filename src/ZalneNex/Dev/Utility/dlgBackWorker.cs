/*
 * Modal progress dialog that runs eProgressFunc on a background thread once the form loads. The
 * caller fills the six message fields and subscribes eProgressFunc before showing it. Load copies
 * in the title and first texts. The worker thread sends label changes back to the UI thread with
 * BeginInvoke. ShowResult stops the marquee, fills or empties the bar and enables the button,
 * whose click closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ZalneNex.Dev.Utility
{
    /// <summary>
    /// 进度对话框：在后台线程上运行 eProgressFunc，显示各阶段的提示，
    /// 完成后显示结果；成功时以 OK 关闭，否则以 Cancel 关闭
    /// </summary>
    public class dlgBackWorker : DevExpress.XtraEditors.XtraForm
    {
        public delegate bool ProgressFuncDelegate();

        public event ProgressFuncDelegate eProgressFunc;

        public string m_strTitleForm = "";
        public string m_strTitleInit = "";
        public string m_strMsgInit = "";
        public string m_strMsgRunning = "";
        public string m_strMsgSucceed = "";
        public string m_strMsgFailed = "";

        private Label labTitle;
        private Label labMsg;
        private ProgressBar progressBar;
        private Button btnOk;
        /// <summary>
        /// Result read by btnOk_Click; written by ShowResult on the UI thread.
        /// </summary>
        private bool m_bSucceed;

        public dlgBackWorker()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.labMsg = new Label();
            this.progressBar = new ProgressBar();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.labTitle.Location = new Point(12, 12);
            this.labTitle.Size = new Size(360, 20);
            this.labMsg.Location = new Point(12, 40);
            this.labMsg.Size = new Size(360, 40);
            this.progressBar.Location = new Point(12, 86);
            this.progressBar.Size = new Size(360, 18);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.btnOk.Location = new Point(297, 114);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Enabled = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.ClientSize = new Size(384, 151);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.dlgBackWorker_Load);
            this.ResumeLayout(false);
        }

        private void dlgBackWorker_Load(object sender, EventArgs e)
        {
            this.Text = m_strTitleForm;
            labTitle.Text = m_strTitleInit;
            labMsg.Text = m_strMsgInit;
            Thread thread = new Thread(ThreadProc);
            thread.IsBackground = true;
            thread.Start();
        }

        private void ThreadProc()
        {
            // Controls must be changed on the UI thread, so the change is queued with BeginInvoke;
            // the window handle this needs exists by the time Load runs.
            BeginInvoke(new MethodInvoker(delegate { labMsg.Text = m_strMsgRunning; }));
            bool bSucceed = false;
            try
            {
                ProgressFuncDelegate func = eProgressFunc;
                // A missing subscriber counts as failure, and so does an exception, which is
                // reported and leaves bSucceed false.
                bSucceed = func != null && func();
            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod());
            }
            BeginInvoke(new MethodInvoker(delegate { ShowResult(bSucceed); }));
        }

        private void ShowResult(bool bSucceed)
        {
            m_bSucceed = bSucceed;
            labMsg.Text = bSucceed ? m_strMsgSucceed : m_strMsgFailed;
            progressBar.Style = ProgressBarStyle.Blocks;
            // Value means nothing in Marquee style, so the style is switched first; the bar then
            // shows full on success and empty on failure.
            progressBar.Value = bSucceed ? progressBar.Maximum : 0;
            btnOk.Enabled = true;
            btnOk.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; OK tells the caller the work succeeded.
            this.DialogResult = m_bSucceed ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
