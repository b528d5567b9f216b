/*
 * Drives the goods-out detail report form. The date-range combo fills the two date editors. The
 * reset button clears the filter editors. The context-menu items open, edit, delete, print, export
 * or copy goods-out records through the grid's focused or selected rows. The canRefresh flag is
 * shared across these handlers and is cleared during bulk editor changes so that RefreshTheData
 * runs once at the end. InitPopMenu must run before any menu item responds, because it attaches
 * their Click handlers. The static helpers at the end each cast their argument and forward one
 * call.
 */
using System;
using System.Windows.Forms;

namespace obriTro.Report {
    public partial class dlgGoodsOutDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport {
        private void cboDateRange_SelectedIndexChanged(object e, EventArgs f) {
            // Clear canRefresh while the date editors are set, so handlers gated on it do not refresh
            // once per date change. It is put back only if it was set on entry, and one refresh
            // runs at the end.
            bool savedFlag = canRefresh;
            if (savedFlag) {
                canRefresh = false;
            }
            // Each listed period sets both editors from the current clock. The custom entry, and
            // any text not listed, leaves the editors as they are.
            string period = cboDateRange.Text;
            switch (period) {
            case "今天":
                // Both editors get the current time of day as well as the date.
                dtCheckBegin.DateTime = dtCheckEnd.DateTime = DateTime.Now;
                break;
            case "最近30天":
                dtCheckBegin.DateTime = DateTime.Now.AddDays(-30);
                dtCheckEnd.DateTime = DateTime.Now;
                break;
            case "本月":
                // Formatting with a literal day of 01 and parsing back gives midnight on the 1st
                // of this month. The end is one day before the same day next month, so the 1st of
                // February in a leap year gives the 29th.
                dtCheckBegin.DateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01"));
                dtCheckEnd.DateTime = dtCheckBegin.DateTime.AddMonths(1).AddDays(-1);
                break;
            case "上月":
                // AddMonths(-1) runs before formatting, so in January the year rolls back with the
                // month to December.
                dtCheckBegin.DateTime = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-1"));
                dtCheckEnd.DateTime = dtCheckBegin.DateTime.AddMonths(1).AddDays(-1);
                break;
            case "本季度":
                DateTime toDay = DateTime.Now;
                // Integer division maps a month to the first month of its quarter. Month 8 gives
                // (7/3)*3+1 = 7, so the range runs from the 1st of July to the 30th of September.
                int toDayMonth = (toDay.Month - 1) / 3 * 3 + 1;
                DateTime month = DateTime.Now;
                // The year is formatted first, and the '#' marker is then replaced by the
                // quarter's first month number.
                string dateString = month.ToString("yyyy-#-1").Replace("#", toDayMonth.ToString());
                dtCheckBegin.DateTime = DateTime.Parse(dateString);
                dtCheckEnd.DateTime = dtCheckBegin.DateTime.AddMonths(3).AddDays(-1);
                break;
            case "本年":
                dtCheckBegin.DateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-01-01"));
                dtCheckEnd.DateTime = dtCheckBegin.DateTime.AddYears(1).AddDays(-1);
                break;
            case "自定义":
                break;
            }
            // The editors are editable only for the custom entry, so preset ranges cannot be
            // hand-adjusted.
            dtCheckBegin.Enabled = cboDateRange.Text == "自定义";
            dtCheckEnd.Enabled = cboDateRange.Text == "自定义";
            if (savedFlag) {
                canRefresh = true;
            }
            // This refresh is called directly, so it runs even when canRefresh was clear on entry.
            RefreshTheData(null, EventArgs.Empty);
        }

        private void btnReset_Click(object e, EventArgs f) {
            // The fields are reset with canRefresh cleared so each edit does not trigger its own refresh.
            // A single refresh follows.
            canRefresh = false;
            cbxClientName.Text = "";
            cbbGoodsUnit.Text = "";
            cbbGoodsPlace.Text = "";
            cbxGoodsName.Text = "";
            txtOutNumber.Text = "";
            txtRemark.EditValue = null;
            cboDateRange.Text = "客户";
            // Unlike the date-range handler, this sets the flag true unconditionally instead of
            // restoring its earlier value.
            canRefresh = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void btnQuery_Click(object e, EventArgs f) {
            Refresh();
        }

        private void toolStripGoodsOutMenuItem_Click(object e, EventArgs f) {
            string @string = "";
            // With no focused row, an empty id is passed, the same argument the add item uses.
            var dataRow = gridView1.GetFocusedDataRow();
            if (dataRow != null) {
                @string = dataRow["ProID"].ToString();
            }
            Main.Instance.商品出库(@string);
        }

        private void EditFocusedGoodsOut(object e, EventArgs f) {
            var dataRow = gridView1.GetFocusedDataRow();
            if (dataRow == null) {
                return;
            }
            if (!Main.Instance.CanUse()) {
                return;
            }
            // The unboxing cast requires the ProID column to hold Int64 values, otherwise it
            // throws InvalidCastException.
            long num = (long)dataRow["ProID"];
            Main.Instance.修改出库(num);
        }

        private void toolStripAddMenuItem_Click(object e, EventArgs f) {
            Main.Instance.商品出库("");
        }

        private void toolStripDeleteMenuItem_Click(object e, EventArgs f) {
            // The guards run in order: permission, selection, availability, then confirmation. Any
            // refusal returns before a transaction is opened.
            if (!obriTro.Data.DataUser.HasPowerWithMsg(obriTro.Data.PowerType.商品出库_删除)) {
                return;
            }
            if (gridView1.SelectedRowsCount == 0) {
                ZalneNex.PublicFunc.MsgError("你没有选择任何记录");
                return;
            }
            if (!Main.Instance.CanUse()) {
                return;
            }
            if (!ZalneNex.PublicFunc.MsgQuestion("您确实要删除已选中的记录吗")) {
                return;
            }
            // Stays true only if every selected record was deleted.
            bool flag3 = true;
            int[] indices = gridView1.GetSelectedRows();
            // The first selected handle is kept so focus can be placed near it after the reload.
            var firstIndex = indices[0];
            // All deletes share one transaction. The first failure stops the loop, and the
            // rollback undoes the deletes that already succeeded.
            obriTro.Data.DataMgr.Instance.BeginTrans();
            var length = indices.Length;
            for (var i = 0; i < length; i++) {
                // Rows are read by handle inside the loop, before RefreshAllForm reloads the grid,
                // so the handles still point at the selected rows.
                var dataRow = gridView1.GetDataRow(indices[i]);
                var id = (long)dataRow["ProID"];
                if (!obriTro.Data.DataCRUD.DeleteGoodsOut(id)) {
                    flag3 = false;
                    break;
                }
            }
            if (!flag3) {
                obriTro.Data.DataMgr.Instance.Rollback();
                ZalneNex.PublicFunc.MsgError("删除出库单据失败");
                return;
            }
            obriTro.Data.DataMgr.Instance.Commit();
            Main.Instance.RefreshAllForm();
            // Focus moves to the row just above the first deleted one, so handle 5 becomes 4.
            gridView1.FocusedRowHandle = firstIndex - 1;
            ZalneNex.PublicFunc.MsgSuccess("出库单据已经删除");
        }

        public void Print(bool bPreview) {
            // The grid and the form caption are passed on, with the caption used as the output
            // title.
            obriTro.Data.ThisPublic.Print(gridControl1, Text);
        }

        public void Export() {
            obriTro.Data.ThisPublic.Export(gridControl1, Text);
        }

        private void toolStripPrintMenuItem_Click(object e, EventArgs f) {
            Print(true);
        }

        private void toolStripExportMenuItem_Click(object e, EventArgs f) {
            Export();
        }

        /// <summary>
        /// Each call adds another subscription, so calling this twice would make every menu click
        /// run its handler twice.
        /// </summary>
        public void InitPopMenu() {
            toolStripAddMenuItem.Click += new EventHandler(toolStripAddMenuItem_Click);
            toolStripGoodsOutMenuItem.Click += new EventHandler(toolStripGoodsOutMenuItem_Click);
            toolStripEditMenuItem.Click += new EventHandler(EditFocusedGoodsOut);
            toolStripDeleteMenuItem.Click += new EventHandler(toolStripDeleteMenuItem_Click);
            toolStripPrintMenuItem.Click += new EventHandler(toolStripPrintMenuItem_Click);
            toolStripExportMenuItem.Click += new EventHandler(toolStripExportMenuItem_Click);
            toolStripCopyMenuItem.Click += new EventHandler(toolStripCopyMenuItem_Click);
        }

        private void toolStripCopyMenuItem_Click(object e, EventArgs f) {
            obriTro.Data.ThisPublic.Copy(gridView1);
        }

        private void CopySelectedTitles(object e, EventArgs f) {
            // Each row flagged Selected appends a tab and its Title. The leading tab is then
            // stripped, so titles A and B give "\tA\tB", which becomes "A\tB".
            string clipboardText = "";
            var dataTable = gridControl1.DataSource as System.Data.DataTable;
            foreach (System.Data.DataRow dataRow in dataTable.Rows) {
                if (!((bool)dataRow["Selected"]))
                    continue;

                clipboardText = clipboardText + string.Format("\t{0}", dataRow["Title"]);
            }

            // An empty result means no row was flagged, which is reported as an error instead of
            // touching the clipboard.
            if (clipboardText.Length != 0) {
                clipboardText = clipboardText.Substring(1);
                Clipboard.SetText(clipboardText);
            }
            else {
                ZalneNex.PublicFunc.MsgError("你没有选择任何记录");
            }
        }

        private void btnCbxHelp_Click(object e, EventArgs f) {
            // The button's Tag holds the help text, which is shown as-is.
            ZalneNex.PublicFunc.MsgInformation((string)this.btnCbxHelp.Tag);
        }


        /// <summary>
        /// Each helper below casts its argument to one type and makes a single call or property
        /// read on it.
        /// </summary>
        internal static void DisposeObject(object e) {
            ((System.IDisposable)e).Dispose();
        }

        /// <summary>
        /// NoInlining keeps this call as its own frame so the JIT does not fold it into its
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object e, bool f) {
            ((dlgGoodsOutDetail)e).Dispose(f);
        }

        internal static bool ReturnTrue() {
            return true;
        }

        internal static bool ReturnFalse() {
            return false;
        }

        internal static void BeginInitOf(System.Object e) {
            ((System.ComponentModel.ISupportInitialize)e).BeginInit();
        }

        internal static void SuspendControlLayout(System.Object e) {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        /// <summary>
        /// The properties object is returned typed as object, so callers must cast it back before
        /// use.
        /// </summary>
        internal static System.Object GetTextEditProperties(System.Object e) {
            return ((DevExpress.XtraEditors.TextEdit)e).Properties;
        }

        internal static System.Object GetComboProperties(System.Object e) {
            return ((DevExpress.XtraEditors.ComboBoxEdit)e).Properties;
        }

        internal static System.Object GetDateEditProperties(System.Object e) {
            return ((DevExpress.XtraEditors.DateEdit)e).Properties;
        }

        internal static System.Object GetVistaTimeProperties(System.Object e) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)e).VistaTimeProperties;
        }

        internal static void SuspendFormLayout(System.Object e) {
            ((DevExpress.XtraEditors.XtraForm)e).SuspendLayout();
        }
    }
}
