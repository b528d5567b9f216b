namespace ZalneNex.Msg
{
    /// <summary>
    /// 消息处理接口
    /// </summary>
    public interface IMsgHandler
    {
        /// <summary>
        /// Show takes no arguments, so an implementer must already hold what it shows.
        /// </summary>
        void Show();
    }
}
