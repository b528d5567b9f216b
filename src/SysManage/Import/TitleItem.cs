/*
 * Holds one column's header title and whether that column may be empty; the constructor sets both
 * public, writable fields.
 */
using System;
using System.Windows.Forms;
namespace obriTro.SysManage.Import
{
    /// <summary>
    /// 一列表头对象
    /// </summary>
    public class TitleItem
    {
        public String Title = "";
        public bool AllowEmpty = true;

        public TitleItem(String strTitle, bool bAllowEmpty)
        {
            Title = strTitle;
            AllowEmpty = bAllowEmpty;
        }
    }
}
