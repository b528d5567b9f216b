using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;


using ZalneNex.Dev;
using ZalneNex;
using ZalneNex.Sys;

using System.Data.SQLite;

using obriTro.frmReport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace obriTro.POS {
    partial class dlgPosReturn
    {
       

    }

   
}
