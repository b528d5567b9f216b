/*
 * A single shared entry point that hands a view, its context menu and a layout key to
 * DevColumnConfig, which restores and saves the layout and adds the column-settings menu item.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 表格布局管理，转到 DevColumnConfig
    /// </summary>
    public class GridViewLayoutManager
    {
        private static readonly GridViewLayoutManager s_instance = new GridViewLayoutManager();

        public static GridViewLayoutManager Instance
        {
            get { return s_instance; }
        }

        public void Attach(BaseView view, ContextMenuStrip menu, string strKey)
        {
            // Attaching the same menu twice adds a second menu item.
            DevColumnConfig.Instance.InitGridColumnConfig(view, menu, strKey);
        }
    }
}
