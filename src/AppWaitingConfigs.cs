using System.Threading;

namespace obriTro
{
    /// <summary>
    /// The database check run by Main.数据检查: ForegroundStart starts it, DoWaitAll waits for its result.
    /// </summary>
    public static class AppWaitingConfigs
    {
        public class ForegroundWork
        {
            private Thread m_thread;
            private bool m_bResult;

            public void ForegroundStart()
            {
                m_thread = new Thread(() => m_bResult = Data.DataMgr.Instance.ValidateDb());
                m_thread.IsBackground = true;
                m_thread.Start();
            }

            public bool Wait()
            {
                m_thread.Join();
                return m_bResult;
            }
        }

        public static readonly ForegroundWork m_interfaceForegroundMain = new ForegroundWork();

        public static bool DoWaitAll()
        {
            return m_interfaceForegroundMain.Wait();
        }
    }
}
