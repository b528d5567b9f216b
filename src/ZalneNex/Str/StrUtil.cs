namespace ZalneNex.Str
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StrUtil
    {
        /// <summary>
        /// 连接两段文字
        /// </summary>
        public static string CombinString(string strFirst, string strSecond)
        {
            return strFirst + strSecond;
        }
    }
}
