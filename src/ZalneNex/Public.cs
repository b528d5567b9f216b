/*
 * Helpers that return the machine name and open a file or link in its associated program under a
 * time limit.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace ZalneNex
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class Public
    {
        public static string GetComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// 启动进程（打开网址），nTimeout 毫秒后仍未退出则结束它
        /// </summary>
        public static void StartProcess(int nTimeout, string strFile)
        {
            Process process;
            try { process = Process.Start(strFile); }
            catch (System.ComponentModel.Win32Exception) { return; } // no program to open it
            // Process.Start returns null when no new process is started, for example when an
            // already running program takes the file.
            if (process == null)
            {
                return;
            }
            // A background thread does the waiting so the caller returns at once; a process still
            // running after nTimeout milliseconds is killed.
            Thread thread = new Thread(delegate()
            {
                if (!process.WaitForExit(nTimeout))
                {
                    process.Kill();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
