/*
 * Keeps a grid layout per key in an XML file under a Layout folder beside the program. The layout
 * is restored when a view is attached and saved when the grid's window handle is destroyed. For
 * grid views with a context menu, it also adds a column-settings item and records which items went
 * into which menu, so ClearPopup can take them out again. One shared instance holds that record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 表格列设置：按键名保存和恢复列布局，并在右键菜单中加入“列设置”
    /// </summary>
    public class DevColumnConfig
    {
        private static readonly DevColumnConfig s_instance = new DevColumnConfig();

        public static DevColumnConfig Instance
        {
            get { return s_instance; }
        }

        // 每个菜单加入的菜单项，供 ClearPopup 移除
        private readonly Dictionary<ContextMenuStrip, List<ToolStripItem>> m_items = new Dictionary<ContextMenuStrip, List<ToolStripItem>>();

        private static string GetLayoutFile(string strKey)
        {
            // For example, key "Sale" gives Layout\Sale.xml under StartupPath, so the key must be
            // usable as a file name.
            return Path.Combine(Path.Combine(Application.StartupPath, "Layout"), strKey + ".xml");
        }

        public void InitGridColumnConfig(BaseView view, ContextMenuStrip menu, string strKey)
        {
            string strFile = GetLayoutFile(strKey);
            if (File.Exists(strFile))
            {
                // Only an existing file is read; on first use the designer layout stays.
                view.RestoreLayoutFromXml(strFile);
            }
            // 窗体关闭（表格窗口销毁）时保存布局
            view.GridControl.HandleDestroyed += delegate(object sender, EventArgs e)
            {
                // The folder is created on the first save; CreateDirectory does nothing when it
                // already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(strFile));
                view.SaveLayoutToXml(strFile);
            };

            GridView gridView = view as GridView;
            // Layout restore and save apply to any view; the menu item needs a GridView because it
            // calls ShowCustomization.
            if (menu == null || gridView == null)
            {
                return;
            }
            // Each call adds another item, even to a menu already set up, and each item is
            // recorded for ClearPopup.
            ToolStripItem item = menu.Items.Add("列设置", null, delegate(object sender, EventArgs e) { gridView.ShowCustomization(); });
            List<ToolStripItem> items;
            if (!m_items.TryGetValue(menu, out items))
            {
                items = new List<ToolStripItem>();
                m_items.Add(menu, items);
            }
            items.Add(item);
        }

        /// <summary>
        /// 移除 InitGridColumnConfig 加入菜单的菜单项
        /// </summary>
        public void ClearPopup(ContextMenuStrip menu)
        {
            List<ToolStripItem> items;
            if (!m_items.TryGetValue(menu, out items))
            {
                return;
            }
            foreach (ToolStripItem item in items)
            {
                menu.Items.Remove(item);
            }
            // Dropping the entry lets a later InitGridColumnConfig start a fresh list for this
            // menu.
            m_items.Remove(menu);
        }

        /// <summary>
        /// 表格中该字段所在列的字段名，没有该列时为原字段名
        /// </summary>
        public static string GetCurColName(GridView view, string strField)
        {
            GridColumn col = view.Columns[strField];
            // When no column is found, strField comes back unchanged.
            return col == null ? strField : col.FieldName;
        }
    }
}
