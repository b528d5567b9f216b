/*
 * Gives dlgPosReturn a setup step whose only action is one call to fnfun.UpgradeDB_AddColumn with
 * fixed table, column and type arguments.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;


using ZalneNex.Dev;
using ZalneNex;
using ZalneNex.Sys;

using System.Data.SQLite;
using DevExpress.XtraEditors.DXErrorProvider;

using obriTro.frmReport;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.POS {
    public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Has no parameters or state, so each call just repeats the same single call below.
        /// </summary>
        private void init_FMain()
        {
            fnfun.UpgradeDB_AddColumn("tfmain", "retbillno", "C(20)");
        }
    }
}
