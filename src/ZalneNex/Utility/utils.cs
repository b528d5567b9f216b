/*
 * Thin forwarders: grid view setup goes to DevFunc.InitGrid, and filling a combo box with member
 * types goes to ThisPublic.InitMemberTypeInfo.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex.Dev;

namespace ZalneNex.Utility
{
    /// <summary>
    /// 界面初始化，转到 DevFunc / ThisPublic
    /// </summary>
    public static class utils
    {
        public static void InitGridView(GridView view)
        {
            DevFunc.InitGrid(view);
        }

        /// <summary>
        /// 下拉框中填入会员类别
        /// </summary>
        public static void LoadUserType(ComboBoxEdit combo)
        {
            ThisPublic.InitMemberTypeInfo(combo);
        }
    }
}
