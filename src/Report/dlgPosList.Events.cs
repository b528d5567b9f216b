/*
 * Handles the events of a grid-based sales list dialog: date-range presets, filter reset, search,
 * deletion, receipt printing, export and a per-row flag toggle. The date-range and reset handlers
 * adjust the filter editors with isLoaded cleared, then call RefreshTheData once. Deletion and
 * flag toggling wrap their database writes in a transaction on the data manager: BeginTrans first,
 * then Commit on success or Rollback on failure. InitPopMenu must run once to connect the
 * context-menu items to these handlers.
 */
namespace obriTro.Report
{
    using System;
    using System.Data;
    using DevExpress.XtraEditors;
    using ZalneNex;
    using ZalneNex.Dev;
    using ZalneNex.Interface;
    using ZalneNex.Utility;
    using obriTro.Data;

    public partial class dlgPosList : XtraForm, IRefresh, IPrint, IExport
    {
        // Methods
        private void DateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is turned off only if it was on, and restored under the same condition, so
            // the form leaves this handler with isLoaded as it found it.
            bool wasLoaded = this.isLoaded;
            if (wasLoaded)
            {
                this.isLoaded = false;
            }
            // Each preset fills both date editors. A label not listed here leaves the current
            // dates unchanged.
            switch (this.cboDateRange.Text)
            {
                case "毛":
                    this.dteBegin.EditValue = DateTime.Now.Date;
                    // The end is one second before tomorrow's midnight, so today 00:00:00 to
                    // 23:59:59 is covered.
                    this.dteEnd.EditValue = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                    break;

                case "蘉":
                    this.dteBegin.EditValue = DateTime.Now.AddDays(-30).Date;
                    this.dteEnd.EditValue = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                    break;

                case "䔘":
                    // Formatting to a date string and parsing it back drops the time of day. The
                    // range runs from today to one second before the same day next month.
                    this.dteBegin.EditValue = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).Date;
                    this.dteEnd.EditValue = ((DateTime) this.dteBegin.EditValue).AddMonths(1).AddSeconds(-1);
                    break;

                case "㌫":
                    // The start is today's date one month back, with no time part. The end is one
                    // second before today's date.
                    this.dteBegin.EditValue = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                    this.dteEnd.EditValue = ((DateTime) this.dteBegin.EditValue).AddMonths(1).AddSeconds(-1);
                    break;

                case "崮":
                {
                    // This gives the first month of the current quarter. For May (5): (5-1)/3*3+1
                    // = 4, so the range is April 1 00:00:00 to June 30 23:59:59.
                    int firstMonth = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                    // The start is the first day of that month in the current year.
                    string start = new DateTime(DateTime.Now.Year, firstMonth, 1).ToString("yyyy-MM-dd");
                    this.dteBegin.EditValue = Convert.ToDateTime(start);
                    this.dteEnd.EditValue = ((DateTime) this.dteBegin.EditValue).AddMonths(3).AddSeconds(-1);
                    break;
                }

                case "䄩":
                    this.dteBegin.EditValue = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    this.dteEnd.EditValue = ((DateTime) this.dteBegin.EditValue).AddYears(1).AddSeconds(-1);
                    break;
            }
            // Only the "丳" choice lets the user edit the dates by hand. Every preset locks them.
            this.dteBegin.Enabled = this.cboDateRange.Text == "丳";
            this.dteEnd.Enabled = this.cboDateRange.Text == "丳";
            if (wasLoaded)
            {
                this.isLoaded = true;
            }
            this.RefreshTheData(null, EventArgs.Empty);
        }

        private void Filter_Click(object sender, EventArgs e)
        {
            this.Filter();
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            // Clearing isLoaded while the fields are reset lets the refresh at the end run once,
            // with all the new values in place.
            this.isLoaded = false;
            this.cboSeller.Text = "";
            this.cboPayType.Text = "";
            this.cboOperator.Text = "";
            this.txtGoodsNo.Text = "";
            this.cboDateRange.Text = "毛";
            this.LcheckEdit_DealbyMemo.Checked = true;
            this.LcheckEdit.Checked = true;
            this.isLoaded = true;
            this.RefreshTheData(null, EventArgs.Empty);
        }

        private void FindClear_Click(object sender, EventArgs e)
        {
            this.gridView.ApplyFindFilter("");
        }

        private void Find_Click(object sender, EventArgs e)
        {
            this.gridView.ShowFindPanel();
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            // Each guard exits before anything is written: permission, a selection, CanUse on the
            // main form, then the user's confirmation.
            if (!HasPowerWithMsg(PowerType.商品销售_删除))
            {
                return;
            }
            if (this.gridView.SelectedRowsCount == 0)
            {
                MsgError("");
                return;
            }
            if (!CanUse(GetMain()))
            {
                return;
            }
            if (!MsgQuestion(""))
            {
                return;
            }
            bool succeeded = true;
            int[] selectedRows = this.gridView.GetSelectedRows();
            // The first selected handle is kept so focus can be moved near it after the rows are
            // gone. For example, handle 5 means focus goes to 4.
            int firstRow = selectedRows[0];
            // All deletions share one transaction, so one failure undoes the rows already deleted
            // in this loop.
            BeginTrans(GetDataMgr());
            for (int i = 0; i < selectedRows.Length; i++)
            {
                DataRow row = this.gridView.GetDataRow(selectedRows[i]);
                string number = row["交易编号"].ToString();
                // The loop stops at the first number DeletePosInfo rejects.
                if (!DeletePosInfo(number))
                {
                    succeeded = false;
                    break;
                }
            }
            if (!succeeded)
            {
                Rollback(GetDataMgr());
                MsgError("");
                return;
            }
            Commit(GetDataMgr());
            // RefreshAllForm runs only after Commit, so other open forms reload data that includes
            // the deletions.
            RefreshAllForm(GetMain());
            this.gridView.FocusedRowHandle = firstRow - 1;
            MsgSuccess("");
        }

        public void Print(bool bPreview)
        {
            // The grid is printed under the form's title text.
            PrintGrid(this.gridControl, this.Text);
        }

        public void Export()
        {
            ExportGrid(this.gridControl, this.Text);
        }

        private void Print_Click(object sender, EventArgs e)
        {
            this.Print(true);
        }

        private void Export_Click(object sender, EventArgs e)
        {
            this.Export();
        }

        private void Help_Click(object sender, EventArgs e)
        {
            ShowHelp(GetHelpManager(), this, HelpType.销售统计);
        }

        /// <summary>
        /// Each call adds the handlers again. Calling it twice would run every menu action twice
        /// per click.
        /// </summary>
        public void InitPopMenu()
        {
            this.mnuViewGoods.Click += new EventHandler(this.ViewGoods_Click);
            this.mnuPrintReceipt.Click += new EventHandler(this.PrintReceipt_Click);
            this.mnuFind.Click += new EventHandler(this.Find_Click);
            this.mnuFindClear.Click += new EventHandler(this.FindClear_Click);
            this.mnuDelete.Click += new EventHandler(this.Delete_Click);
            this.mnuHelp.Click += new EventHandler(this.Help_Click);
            this.mnuPrint.Click += new EventHandler(this.Print_Click);
            this.mnuExport.Click += new EventHandler(this.Export_Click);
            this.mnuColumnSetting.Click += new EventHandler(this.ColumnSetting_Click);
        }

        private void ColumnSetting_Click(object sender, EventArgs e)
        {
            this.gridView.ColumnsCustomization();
        }

        private void ViewGoods_Click(object sender, EventArgs e)
        {
            // Having no focused row is a silent no-op here. The receipt handler shows an error in
            // that case.
            DataRow row = this.gridView.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            string barcode = row["交易编号"].ToString();
            ShowPosDetail(barcode);
        }

        private void PrintReceipt_Click(object sender, EventArgs e)
        {
            if (!HasPowerWithMsg(PowerType.商品销售_打印小票))
            {
                return;
            }
            DataRow row = this.gridView.GetFocusedDataRow();
            if (row == null)
            {
                MsgError("");
                return;
            }
            string number = row["交易编号"].ToString();
            DoPrintPOS(number);
        }

        private void SwitchState_Click(object sender, EventArgs e)
        {
            int[] selectedRows = this.gridView.GetSelectedRows();
            bool succeeded = true;
            if (selectedRows.Length == 0)
            {
                return;
            }
            // The ids are built with a leading comma, which is removed after the loop. For
            // example, A and B give ",A,B", then "A,B".
            string ids = "";
            for (int i = 0; i < selectedRows.Length; i++)
            {
                DataRow row = this.gridView.GetDataRow(selectedRows[i]);
                if (row == null)
                {
                    continue;
                }
                string id = row["交易编号"] as string;
                ids = ids + "," + id;
                // The unboxing cast requires the column to hold a long. The flag then flips
                // between 0 and 1 (0→1, 1→0) in the bound table before anything is saved.
                long state = (long) row["CustomProperty"];
                row["CustomProperty"] = 1L - state;
            }
            ids = ids.Remove(0, 1);
            BeginTrans(GetDataMgr());
            // SaveRecordTag receives the whole comma-separated list in one call, inside the
            // transaction.
            succeeded = SaveRecordTag(ids);
            if (!succeeded)
            {
                Rollback(GetDataMgr());
                (this.gridControl.DataSource as DataTable).RejectChanges();
                return;
            }
            Commit(GetDataMgr());
            PlayOKSound();
        }
    }
}
