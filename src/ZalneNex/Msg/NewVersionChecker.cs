/*
 * Checks an update server for a newer release of the running program and reports how the check
 * went as integer state codes. Init starts a WinForms timer, and its first tick calls Check, which
 * starts a background thread that sends an asynchronous HTTP request for the version INI file.
 * ResponseCallback handles both downloads in turn. It saves each text body to a temp file, parses
 * the version file into the public fields and, when the server version is newer, requests the
 * release notes through this same callback. Each outcome goes through OnCheck to the parent
 * control's UI thread, where the default handler opens the update dialog for state 5.
 */
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZalneNex.Utility;
using System.IO;
using obriTro;

namespace ZalneNex.Msg
{
    /// <summary>
    /// State codes sent to the handler: -1 for an exception, 1 for a non-OK status, 2 for a
    /// non-text body, 3 for incomplete version info, 4 when already current, and 5 when a newer
    /// version's notes are loaded.
    /// </summary>
    public class NewVersionChecker
    {
        /// <summary>
        /// 程序当前版本
        /// </summary>
        private readonly string m_strCurVersion = obriTro.Data.SysCfg.AssemblyVersion;
        /// <summary>
        /// 自动检查的时间间隔
        /// </summary>
        private readonly int m_nCheckTimeSpan = 2 * 60 * 1000;// 2分钟
        /// <summary>
        /// 提供最新版本信息的Url
        /// </summary>
        private readonly string m_strUrl = UpdateServer + "/version/Stromat.ini";
        /// <summary>
        /// 更新说明的Url
        /// </summary>
        private readonly string m_strContentUrl = UpdateServer + "/version/feedback.jsp";
        /// <summary>
        /// 更新服务器地址（配置文件 [update] server）
        /// </summary>
        private static string UpdateServer
        {
            // The INI lookup runs on every access, but the two URL field initializers read it only
            // once, when the instance is constructed.
            get { return new Ini().IniReadValue("update", "server", "http://updates.example"); }
        }
        /// <summary>
        /// 有新版本
        /// </summary>
        public string m_strNewVersion = "";
        /// <summary>
        /// 发布日期
        /// </summary>
        public string m_strDate = "";
        /// <summary>
        /// 下载链接
        /// </summary>
        public string m_strDownloadLink = "";
        /// <summary>
        /// 信息窗口链接
        /// </summary>
        private string m_strMoreInfoLink = "";
        /// <summary>
        /// 更新说明内容
        /// </summary>
        public string m_strContent = "";
        /// <summary>
        /// 检查的定时器
        /// </summary>
        private Timer m_tmrTimerCheck;
        /// <summary>
        /// 检查过程中的反馈
        /// </summary>
        /// <param name="nState"></param>
        public delegate void CheckDelegate(int nState);
        /// <summary>
        /// 检查过程中的反馈
        /// </summary>
        public event CheckDelegate m_eCheckHandler;
        /// <summary>
        /// 对应的父控件
        /// </summary>
        public Control m_parent;
        /// <summary>
        /// 所属窗体的构造函数
        /// </summary>
        /// <param name="parent">所属父窗体</param>
        /// <param name="handler">检查过程中的委托</param>
        public NewVersionChecker(Control parent, CheckDelegate handler)
        {
            m_parent = parent;
            m_eCheckHandler += handler;
            // The event is still null here only when the caller passed null, so OnMessage becomes
            // the fallback handler. A caller that supplies its own handler must react to state 5
            // itself.
            if (m_eCheckHandler == null)
            {
                m_eCheckHandler += new CheckDelegate(OnMessage);
            }
            m_strContent = "";
        }
        private void OnMessage(int e)
        {
            // State 5 is raised only after the release notes have been read into m_strContent.
            if (e == 5)
            {//发现新版本
                UpdateNewsRefresh();
            }
        }
        /// <summary>
        /// 初始化检查 
        /// </summary>
        public void Init()
        {
            m_tmrTimerCheck = new Timer();
            m_tmrTimerCheck.Interval = m_nCheckTimeSpan;
            m_tmrTimerCheck.Tick += new EventHandler(m_tmrTimerCheck_Tick);
            m_tmrTimerCheck.Enabled = true;
        }
        /// <summary>
        /// 定时过到，停止定时，准备检查
        /// </summary>
        private void m_tmrTimerCheck_Tick(object sender, EventArgs e)
        {
            // Disabling the timer on the first tick makes the automatic check run once; nothing in
            // this class turns it back on.
            m_tmrTimerCheck.Enabled = false;
            Check();
        }
        /// <summary>
        /// 更新了 Update！
        /// </summary>
        private void UpdateNewsRefresh()
        {
            dlgMsgUpdate dlgUpdate = new dlgMsgUpdate();
            dlgUpdate.Content = m_strContent;
            dlgUpdate.DownloadLinkFree = m_strDownloadLink;
            dlgUpdate.MoreInfoLink = m_strMoreInfoLink;
            string strMsg = string.Format("A new version {0} ({1}) was found via DL_Script! \n\n It's recommended that you update to the newest version.", m_strNewVersion, m_strDate);
            dlgMsg.Show("Congratulations!!", strMsg, dlgUpdate);

        }
        /// <summary>
        /// 检查所有
        /// </summary>
        public void Check()
        {
            // A separate thread keeps request creation off the UI thread. Being a background
            // thread, it will not keep the process alive at exit.
            System.Threading.Thread thrdCheck;
            thrdCheck = new System.Threading.Thread(DoCheck);
            thrdCheck.IsBackground = true;
            thrdCheck.Start();
        }
        /// <summary>
        /// 检查更新
        /// </summary>
        private void DoCheck()
        {
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(m_strUrl);
            try
            {
                // BeginGetResponse returns at once, so this catch covers only failures in starting
                // the request. Later failures surface in ResponseCallback.
                httpReq.BeginGetResponse(new AsyncCallback(ResponseCallback), httpReq);
            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, MethodInfo.GetCurrentMethod(), m_strUrl);
                OnCheck(-1);
            }


        }
        /// <summary>
        /// 异步返回回调
        /// </summary>
        /// <param name="asynResult"></param>
        private void ResponseCallback(IAsyncResult asynResult)
        {
            // This callback serves both the version-file request and the chained release-notes
            // request.
            if (asynResult.IsCompleted)
            {
                HttpWebRequest httpReq = asynResult.AsyncState as HttpWebRequest;
                try
                {
                    HttpWebResponse httpResp = httpReq.EndGetResponse(asynResult) as HttpWebResponse;
                    if (httpResp.StatusCode == HttpStatusCode.OK)
                    {
                        if (httpResp.ContentType.Contains("text"))
                        {//文本文件
                            Stream httpResponseStream = (Stream)httpResp.GetResponseStream();
                            int nReadSize = 0;
                            // The buffer starts at the reported ContentLength, or 4096 bytes when
                            // none is given. It doubles whenever it fills, so each Read always has
                            // free space. For example, a 5000-byte body with no length fills 4096
                            // bytes, grows to 8192, takes the remaining 904, and then Read returns
                            // 0.
                            byte[] buf = new byte[httpResp.ContentLength > 0 ? (int)httpResp.ContentLength : 4096];
                            int nRead;
                            while ((nRead = httpResponseStream.Read(buf, nReadSize, buf.Length - nReadSize)) > 0)
                            {
                                nReadSize += nRead;
                                if (nReadSize == buf.Length)
                                {
                                    Array.Resize(ref buf, buf.Length * 2);
                                }
                            }
                            httpResponseStream.Close();
                            httpResp.Close();
                            //保存至磁盘
                            string strLocal = Path.GetTempPath().TrimEnd(new char[] { '\\' });
                            // The file name comes from the current time to the second, and
                            // FileMode.Create overwrites any existing file with that name.
                            string strLocalFilePath = string.Format("{0}\\{1}.zip", strLocal, DateTime.Now.ToString("DL_Msg_yyyyMMdd_HHmmss"));
                            FileStream fs = new FileStream(strLocalFilePath, FileMode.Create, FileAccess.ReadWrite);
                            fs.Write(buf, 0, nReadSize);
                            fs.Close();
                            // The request URI tells the two downloads apart; any URI other than
                            // the version URL is handled as the release notes.
                            if (httpReq.RequestUri.ToString() == m_strUrl)
                            {//版本信息文件
                                // LoadCheckFile may already have overwritten some public fields
                                // before it reports a missing key.
                                if (!LoadCheckFile(strLocalFilePath))
                                {//版本信息不完整
                                    OnCheck(3);
                                    return;
                                }
                                // Only a strictly newer server version leads on to the notes
                                // request. For example, current 1.2.10 against server 1.2.9
                                // compares 10 with 9, gives a positive result and reports state 4.
                                if (CompareVersion(m_strCurVersion, m_strNewVersion) < 0)
                                {//发现新版本，获取更新说明
                                    httpReq = WebRequest.Create(m_strContentUrl) as HttpWebRequest;
                                    // The response comes back into this same method, and the URI
                                    // check above sends it to the release-notes branch.
                                    httpReq.BeginGetResponse(new AsyncCallback(ResponseCallback), httpReq);
                                }
                                else
                                {//已经是最新版
                                    OnCheck(4);
                                }
                                return;
                            }
                            //更新说明
                            StreamReader sr = new StreamReader(strLocalFilePath, Encoding.Default);
                            // The notes are decoded with the system default encoding, not with a
                            // charset from the response.
                            m_strContent = sr.ReadToEnd();
                            sr.Close();
                            OnCheck(5);
                        }
                        else
                        {//不是文本文件
                            OnCheck(2);
                        }
                    }
                    else
                    {//服务器无资源
                        OnCheck(1);
                    }
                    return;
                }
                catch (Exception e)
                {
                    PublicFunc.ShowExceptionErr(e, MethodInfo.GetCurrentMethod());
                    OnCheck(-1);
                    return;
                }
            }
        }
        /// <summary>
        /// 激发检查事件
        /// </summary>
        /// <param name="nState"></param>
        private void OnCheck(int nState)
        {            
            // Without a window handle, BeginInvoke on the control cannot run, so the state is
            // dropped. BeginInvoke queues the handler on the UI thread without making this network
            // thread wait.
            if (m_parent.IsHandleCreated)
            {
                m_parent.BeginInvoke(m_eCheckHandler, nState);
            }

        }
        /// <summary>
        /// 读取版本信息文件
        /// </summary>
        /// <param name="strFilePath">版本信息文件的路径</param>
        /// <returns>信息完整返回true，否则返回false</returns>
        private bool LoadCheckFile(string strFilePath)
        {
            // Every key must be present and non-blank; the first empty one returns false. Earlier
            // values stay stored, trimmed.
            Ini ini = new ZalneNex.Utility.Ini(strFilePath);
            string strTmp = ini.IniReadValue("ZALNENEX_Version", "Version");//程序版本
            if (strTmp.Trim() == "")
            {
                return false;
            }
            m_strNewVersion = strTmp.Trim();
            strTmp = ini.IniReadValue("ZALNENEX_Version", "UpdateDate");//更新日期
            if (strTmp.Trim() == "")
            {
                return false;
            }
            m_strDate = strTmp.Trim();
            strTmp = ini.IniReadValue("ZALNENEX_Version", "DownloadLink1");//下载链接
            if (strTmp.Trim() == "")
            {//没有可用的链接
                return false;
            }
            m_strDownloadLink = strTmp.Trim();
            strTmp = ini.IniReadValue("ZALNENEX_Version", "MoreInfoLink");//更多说明链接
            if (strTmp.Trim() == "")
            {
                return false;
            }
            m_strMoreInfoLink = strTmp.Trim();
            return true;
        }
        /// <summary>
        /// 按数字逐段比较版本号
        /// </summary>
        private static int CompareVersion(string strA, string strB)
        {
            // Returns a negative value when strA is older, zero when equal and positive when
            // newer; callers use only the sign.
            string[] a = strA.Split('.');
            string[] b = strB.Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                // A missing segment counts as "0", so "1.2" and "1.2.0" compare equal.
                string sa = i < a.Length ? a[i].Trim() : "0";
                string sb = i < b.Length ? b[i].Trim() : "0";
                int x, y;
                // Segments are compared as integers when both parse, so 10 ranks above 9.
                // Otherwise they fall back to ordinal string order, where "1a" ranks below "1b".
                int nCmp = (int.TryParse(sa, out x) && int.TryParse(sb, out y)) ? x.CompareTo(y) : string.CompareOrdinal(sa, sb);
                if (nCmp != 0)
                {
                    // The first differing segment decides the result; later segments are never
                    // examined.
                    return nCmp;
                }
            }
            return 0;
        }

    }
}
