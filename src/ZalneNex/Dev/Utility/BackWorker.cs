/*
 * Runs the eWorker handlers on a new background thread each time Start is called, passing the
 * arguments stored at construction. The handlers' bool result is ignored, and handlers must be
 * subscribed before the thread reaches Run.
 */
using System.Threading;

namespace ZalneNex.Dev.Utility
{
    /// <summary>
    /// 后台线程：Start 后在后台线程上以构造时的参数调用 eWorker
    /// </summary>
    public class BackWorker
    {
        public delegate bool WorkerHandler(object sender, params object[] args);

        public event WorkerHandler eWorker;

        private readonly object[] m_args;

        public BackWorker(params object[] args)
        {
            m_args = args;
        }

        public void Start()
        {
            Thread thread = new Thread(Run);
            // 后台线程不阻止程序退出
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            // Copies the event to a local so a handler removed on another thread between the check
            // and the call cannot cause a null call.
            WorkerHandler handler = eWorker;
            if (handler != null)
            {
                handler(this, m_args);
            }
        }
    }
}
