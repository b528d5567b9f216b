/*
 * Returns true when a mutex with the given name already exists; otherwise this process creates and
 * owns it.
 */
using System.Threading;

namespace ZalneNex.Utility
{
    /// <summary>
    /// 程序单实例：以命名互斥量判断是否已有实例在运行
    /// </summary>
    public static class AppSingle
    {
        // 保持引用，互斥量在进程结束前一直存在
        private static Mutex s_mutex;

        public static bool IsMutextExist(string strName)
        {
            bool bCreatedNew;
            s_mutex = new Mutex(true, strName, out bCreatedNew);
            return !bCreatedNew;
        }
    }
}
