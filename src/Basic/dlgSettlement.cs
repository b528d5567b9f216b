using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using ZalneNex;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;

namespace obriTro.Basic
{
    /// <summary>
    /// 结算新增修改
    /// </summary>
    public partial class dlgSettlement : obriTro.Temp.dlgBaseAddEdit
    {
    }
}
