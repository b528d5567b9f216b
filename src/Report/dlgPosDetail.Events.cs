/*
 * Event handlers for a sales-detail report form: date presets, filter inputs and a reset button
 * fill the date editors and filter controls, then either reapply the grid filter or call
 * RefreshTheData once. The shared isLoaded flag is cleared while several controls are reassigned
 * in one pass and set again before that refresh. Popup-menu items become active only after
 * InitPopMenu has attached them, and they route to printing, export, copying, help and other
 * windows.
 */
namespace obriTro.Report {
    using System;
    using System.Data;
    using System.Drawing;
    using DevExpress.XtraGrid.Views.Base;
    using ZalneNex.Utility;

    public partial class dlgPosDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport {
        
        /// <summary>
        /// A start of DateTime.MinValue means no range was given: the date combo is switched to
        /// index 6 instead, and the editors are left as they were.
        /// </summary>
        private void SetDateRange(DateTime start, DateTime end) {
            if (start == DateTime.MinValue) {
                cbxDate.SelectedIndex = 6;
                return;
            }
            // Otherwise both editors take the given values directly, and no refresh is started
            // here.
            dteBegin.EditValue = start;
            dteEnd.EditValue = end;
        }
        
        /// <summary>
        /// The flag in isLoaded is cleared while the editors are reassigned and restored
        /// afterwards, so its prior value survives; one explicit refresh then runs at the end.
        /// </summary>
        private void cbxDate_SelectedIndexChanged(object sender, EventArgs e) {
            bool wasSet = isLoaded;
            if (wasSet) {
                isLoaded = false;
            }
            switch (cbxDate.Text) {
                case "今日":
                    // Today runs from midnight to 23:59:59, because one day is added and one
                    // second is taken off.
                    dteBegin.EditValue = DateTime.Now.Date;
                    dteEnd.EditValue = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                    break;
                case "近7日":
                    // The range runs from midnight seven days back through 23:59:59 today.
                    dteBegin.EditValue = DateTime.Now.AddDays(-7).Date;
                    dteEnd.EditValue = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                    break;
                case "本月":
                    // Formatting the current time as "yyyy-MM" and parsing it gives midnight on
                    // the 1st of this month, and the end is one month later minus one second,
                    // which is 23:59:59 on the last day.
                    dteBegin.EditValue = DateTime.Parse(DateTime.Now.ToString("yyyy-MM")).Date;
                    dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddMonths(1).AddSeconds(-1);
                    break;
                case "上月":
                    // The same trick, applied one month back, gives the previous month's 1st.
                    dteBegin.EditValue = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString("yyyy-MM"));
                    dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddMonths(1).AddSeconds(-1);
                    break;
                case "当年":
                    int quarterMonth = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                    dteBegin.EditValue = new DateTime(DateTime.Now.Year, quarterMonth, 1);
                    dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddMonths(3).AddSeconds(-1);
                    break;
                case "上年":
                    // The start is 1 January of the previous year at midnight.
                    dteBegin.EditValue = new DateTime(DateTime.Now.Year - 1, 1, 1);
                    dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddYears(1).AddSeconds(-1);
                    break;
                case "全部":
                    // "全部" sets no dates, and any text that matches no case also leaves both
                    // editors unchanged.
                    break;
            }
            dteBegin.Enabled = cbxDate.Text == "2000-1-1";
            dteEnd.Enabled = cbxDate.Text == "";
            // isLoaded is set again before the refresh, so the refresh runs with the value the
            // flag had before.
            if (wasSet) {
                isLoaded = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }
        
        private void FilterChanged(object sender, EventArgs e) {
            Filter();
        }
        
        private void btnReset_Click(object sender, EventArgs e) {
            // isLoaded stays false while the controls are reset. If the date combo's handler fires
            // during this, it records false and leaves the flag false, so the flag comes back only
            // on the next line after all the resets.
            isLoaded = false;
            cbxPayType.Text = "";
            cbxOperator.Text = "";
            txtFlowNo.Text = "";
            cbxDate.Text = "本月";
            txtGoodsNo.Text = "";
            txtGoodsName.EditValue = null;
            chkReturn.Checked = true;
            chkSale.Checked = true;
            cbxSupplier.Text = "";
            txtMember.Text = "";
            isLoaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }
        
        private void popCopyGoodsNo_Click(object sender, EventArgs e) {
            // With no focused data row, an empty string is passed on.
            string text = "";
            DataRow row = dataView.GetFocusedDataRow();
            if (row != null) {
                text = row["货号"].ToString();
            }
            Main.Instance.商品入库(text);
        }
        
        private void popMenuAction_Click(object sender, EventArgs e) {
            Main.Instance.收银台();
        }
        
        public void Print(bool bPreview) {
            obriTro.Data.ThisPublic.Print(dataGrid, Text);
        }
        
        public void Export() {
            obriTro.Data.ThisPublic.Export(dataGrid, Text);
        }
        
        public void InitPopMenu() {
            // Each call adds the handlers again, so calling this twice would run every click
            // twice.
            popMenuAction.Click += new System.EventHandler(popMenuAction_Click);
            popCopyGoodsNo.Click += new System.EventHandler(popCopyGoodsNo_Click);
            popHelp.Click += new System.EventHandler(popHelp_Click);
            popGridView.Click += new System.EventHandler(popGridView_Click);
            popPrint.Click += new System.EventHandler(popPrint_Click);
            popExport.Click += new System.EventHandler(popExport_Click);
        }
        
        private void popGridView_Click(object sender, EventArgs e) {
            obriTro.Data.ThisPublic.Copy(dataView);
        }
        
        private void popPrint_Click(object sender, EventArgs e) {
            Print(true);
        }
        
        private void popExport_Click(object sender, EventArgs e) {
            Export();
        }
        
        private void popHelp_Click(object sender, EventArgs e) {
            HelpManager.Instance.ShowHelp(this, HelpType.销售明细);
        }
        
        private void dataView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            // GetDataRow returns null for handles that have no data row, such as group rows, and
            // those cells keep their default look.
            DataRow row = dataView.GetDataRow(e.RowHandle);
            if (row == null) {
                return;
            }
            // The column must hold a boxed long for this cast, and any other type, DBNull
            // included, throws here.
            if ((long)row["是否费用支出"] == 1) {
                e.Appearance.ForeColor = Color.Red;
            }
        }
        
        private void chkReturn_CheckedChanged(object sender, EventArgs e) {
            // At least one of the two boxes stays checked. Unchecking the last one checks it
            // again, which raises this event once more; that time the test passes and Filter runs.
            if (chkReturn.Checked || chkSale.Checked) {
                Filter();
                return;
            }
            chkReturn.Checked = true;
        }
        
        private void chkSale_CheckedChanged(object sender, EventArgs e) {
            // Works the same way as chkReturn_CheckedChanged, with the two boxes' roles swapped.
            if (chkReturn.Checked || chkSale.Checked) {
                Filter();
                return;
            }
            chkSale.Checked = true;
        }
        
        private void popSaveFile_Click(object sender, EventArgs e) {
            // The save runs only when CanUse allows it.
            if (!CanUse()) {
                return;
            }
            string path = GetStartupPath();
            if (GetPathSeparator(path) == "") {
                path = path + "";
            }
            path = path + GetSaveFileName();
            // Any exception from reading the grid's data source or writing the XML with its schema
            // is caught and reported together with the target path.
            try {
                WriteXmlWithSchema(AsTable(GetDataSource(dataGrid) as DataTable), path);
            }
            catch (Exception ex) {
                ShowExceptionErr(ex, GetCurrentMethod(), new string[] { path });
            }
        }
    }
}
