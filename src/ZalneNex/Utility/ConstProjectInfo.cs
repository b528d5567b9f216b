/*
 * Holds two constant names, both with the same text, for other code to use.
 */
namespace ZalneNex.Utility
{
    /// <summary>
    /// 工程信息：日志配置文件名及其节名
    /// </summary>
    public static class ConstProjectInfo
    {
        public const string strRegKeyName = "obriTro";
        public const string strAppRegKeyName = "obriTro";
    }
}
