/*
 * Holds a constant default skin name for the message forms.
 */
namespace ZalneNex.Msg
{
    /// <summary>
    /// 消息窗体的常量
    /// </summary>
    public static class Constants
    {
        public const string skinDefaultSkinName = "DevExpress Style";
    }
}
