using System.Windows.Forms;
using obriTro.Data.Model;
using obriTro.Data;
using ZalneNex;
using ZalneNex.Dev;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace obriTro.Basic
{
    /// <summary>
    /// 采购入库
    /// </summary>
    public partial class dlgGoodsIn : obriTro.Temp.dlgBaseAddEdit
    {
    }
}
