/*
 * Reads and writes string values under HKEY_CURRENT_USER: named values in a subkey of Software,
 * and entries in the per-user Run key, which Windows starts at logon. Each call opens and disposes
 * its own key. Reads open keys read-only and leave their output alone when the key or value is
 * missing. Writes use CreateSubKey, which creates any missing key.
 */
using Microsoft.Win32;

namespace ZalneNex.Utility
{
    /// <summary>
    /// 注册表读写（当前用户 Software 下的分节，以及开机自动运行项）
    /// </summary>
    public static class Regs
    {
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// 读取 Software\strSection 下的值；不存在时 strValue 不变
        /// </summary>
        public static void ReadItem(string strSection, string strName, ref string strValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + strSection))
            {
                // OpenSubKey gives null for a missing key, which is handled the same way as a
                // missing value.
                object value = key == null ? null : key.GetValue(strName);
                if (value != null)
                {
                    // ToString turns values that are not strings into text, so a DWORD holding 1
                    // reads as "1".
                    strValue = value.ToString();
                }
            }
        }

        public static void WriteItem(string strSection, string strName, string strValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + strSection))
            {
                key.SetValue(strName, strValue);
            }
        }

        /// <summary>
        /// 开机自动运行项的路径，没有时返回空串
        /// </summary>
        public static string ReadRunItem(string strName)
        {
            string strValue = "";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_KEY))
            {
                object value = key == null ? null : key.GetValue(strName);
                if (value != null)
                {
                    strValue = value.ToString();
                }
            }
            return strValue;
        }

        /// <summary>
        /// 设置或删除开机自动运行项
        /// </summary>
        public static void RunItem(string strName, bool bRun, string strPath)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                if (bRun)
                {
                    key.SetValue(strName, strPath);
                }
                else
                {
                    // false makes deleting a value that is absent do nothing instead of throwing.
                    key.DeleteValue(strName, false);
                }
            }
        }
    }
}
