/*
 * Holds constant caption strings for drop-down list edit boxes, which callers read directly.
 */
namespace ZalneNex.Dev.Temp
{
    /// <summary>
    /// 下拉列表编辑框的文字
    /// </summary>
    public static class StringResource
    {
        public const string NullText_AllCaption = "全部";
        public const string DefaultValue_AllCaption = "";
        public const string NullText_AddNewCaption = "新增";
    }
}
