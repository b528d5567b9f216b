/*
 * Contract for a child form that reloads its data; the signature fits EventHandler.
 */
using System;

namespace ZalneNex.Interface
{
    /// <summary>
    /// 可刷新的子窗体（主窗体“刷新”菜单调用）
    /// </summary>
    public interface IRefresh
    {
        void RefreshTheData(object sender, EventArgs e);
    }
}
