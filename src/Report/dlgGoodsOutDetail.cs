using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex;
using ZalneNex.Interface;
using DevExpress.Data;
 
using ZalneNex.Db;
using ZalneNex.Dev;

namespace obriTro.Report
{
    public partial class dlgGoodsOutDetail : XtraForm, IRefresh, IPrint, IExport
    {
    }
}
