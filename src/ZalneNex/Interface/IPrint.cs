/*
 * Contract for a child form that can print, with or without preview.
 */
namespace ZalneNex.Interface
{
    /// <summary>
    /// 可打印的子窗体（主窗体“打印”菜单调用）
    /// </summary>
    public interface IPrint
    {
        void Print(bool bPreview);
    }
}
