namespace ZalneNex.Interface
{
    /// <summary>
    /// 可导出的子窗体（主窗体“导出”菜单调用）
    /// </summary>
    public interface IExport
    {
        void Export();
    }
}
