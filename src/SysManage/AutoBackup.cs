/*
 * Runs a lazily created singleton that polls once a second on a background worker until stopped.
 * Each pass backs up the database once the configured number of whole minutes has passed since
 * Start or the previous backup, and, when automatic cleaning is enabled, cleans old backup files
 * on the first pass and again at the first second of each day. Start sets the running flag and
 * launches the loop; Stop only clears that flag, so the loop ends on its next check. Errors in a
 * pass are reported and the loop carries on.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Management;

using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Dev;
using ZalneNex.Dev.Utility;

using obriTro.Data;

namespace obriTro.SysManage
{
    /// <summary>
    /// 自动备份类
    /// 日期：2012-06-16
    /// </summary>
    public class AutoBackup
    {        
        private static AutoBackup mInstance;
        /// <summary>
        /// 当前实例
        /// </summary>
        public static AutoBackup Instance
        {
            get
            {
                // Created on first access with no locking.
                if (mInstance == null)
                    mInstance = new AutoBackup();
                return mInstance;
            }
        }

        private bool mbKeepRuning;
        private DateTime startTime;
        private BackWorker worker;
        /// <summary>
        /// Starts false so the first pass with cleaning enabled cleans at once, whatever the time
        /// of day.
        /// </summary>
        private bool mbCanBackup;
        private AutoBackup()
        {
            Navigation.Reg(this);
        }

        /// <summary>
        /// 开始定时器
        /// </summary>
        public void Start()
        {
            // A repeated Start while running is ignored, so only one loop is launched.
            if (mbKeepRuning)
                return;

            startTime = DateTime.Now;
            mbKeepRuning = true;

            //线程备份
            worker = new BackWorker();
            worker.eWorker += new BackWorker.WorkerHandler(doBackup);
            worker.Start();
        }
        private bool doBackup(object sender, params object[] args)
        {
            TimeSpan ts;
            while (mbKeepRuning)
            {
                // E.g. interval 30, started at 10:00; at 10:30:05 TotalMinutes is 30.08, truncated
                // to 30, which meets 30, so a backup runs and the timer restarts.
                ts = DateTime.Now.Subtract(startTime);
                try
                {
                    //每1秒钟检查一次                
                    if (SysCfg.m_bUseBackupTiming &&
                        Math.Truncate(ts.TotalMinutes) >= SysCfg.m_nBackupTimingInterval)
                    {
                        //备份数据库
                        startTime = DateTime.Now;
                        DataMgr.Instance.Backup();
                    }

                    if (SysCfg.m_bAutoCleanBackupFile)
                    {
                        // After the first clean, this only passes when the loop happens to run
                        // during second 0 of the day.
                        if (!mbCanBackup ||
                            Math.Truncate(DateTime.Now.TimeOfDay.TotalSeconds) == 0)
                        {
                            DataMgr.Instance.Backup_Clean();
                            mbCanBackup = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ZalneNex.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod());
                }

                // Sleeping after each pass means Stop takes effect within about one second.
                Thread.Sleep(1000);
            }

            worker = null;
            return true;
        }
        /// <summary>
        /// 停止定时器
        /// </summary>
        public void Stop()
        {
            mbKeepRuning = false;
        }
    }
}
