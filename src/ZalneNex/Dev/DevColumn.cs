using DevExpress.XtraGrid.Columns;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 库中的表格列（GridColumn）
    /// </summary>
    public class DevColumn : GridColumn
    {
    }
}
