using DevExpress.XtraGrid.Views.Grid;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 库中的表格视图（GridView）
    /// </summary>
    public class DevGrid : GridView
    {
    }
}
