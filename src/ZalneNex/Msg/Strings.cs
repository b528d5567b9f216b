namespace ZalneNex.Msg
{
    /// <summary>
    /// 消息窗体的文字
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// 标题格式，{0} 为标题
        /// </summary>
        public const string strMsgTitle = "{0}";
    }
}
