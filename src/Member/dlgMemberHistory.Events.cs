/*
 * Handles user events for a grid of records that can be filtered by date range, member fields,
 * goods name and two status checkboxes. Date range choices fill the begin and end editors and
 * refresh the data, and the other filter controls call Filter. Deleting selected rows runs inside
 * one transaction on GetDb() that is either committed as a whole or rolled back. Print, export,
 * copy, detail and ticket actions act on the grid or its focused row, and InitPopMenu wires the
 * context menu items to these handlers.
 */
using DevExpress.XtraEditors;
using ZalneNex.Interface;
using System;
using System.Data;
using obriTro.Data;

namespace obriTro.Member
{
    public partial class dlgMemberHistory : XtraForm, IRefresh, IPrint, IExport
    {
    #region 事件
        /// <summary>
        /// Maps the chosen range name to begin and end dates, enables the date editors only for one
        /// range choice, then refreshes the data.
        /// </summary>
        private void DateRangeChanged(object sender, EventArgs e)
        {
            // Remembers whether bInitial was set on entry, because the flag is cleared while the
            // editors change and is restored only in that case.
            bool bAutoSearch = bInitial;
            if (bAutoSearch)
                bInitial = false;

            string strTemp = cboDateRange.Text;
            if (strTemp != null)
            {
                switch (strTemp)
                {
                    case "自选":
                        // For a custom range both editors start at the current moment, and the
                        // user then edits them.
                        dteBegin.EditValue = dteEnd.EditValue = DateTime.Now;
                        break;
                    case "近一月":
                        // This is a rolling 30 days, not a calendar month.
                        dteBegin.EditValue = DateTime.Now.AddDays(-30d);
                        dteEnd.EditValue = DateTime.Now;
                        break;
                    case "本月":
                        dteBegin.EditValue = ParseDate(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278284)));
                        // The month end is the begin date plus one month minus one day, so a begin
                        // of 1 February gives 28 or 29 February.
                        dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddMonths(1).AddDays(-1d);
                        break;
                    case "近三月":
                        // From the first of the month two months back to the end of this month.
                        dteBegin.EditValue = ParseDate(DateTime.Now.AddMonths(-2).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278308)));
                        dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddMonths(3).AddDays(-1d);
                        break;
                    case "本季":
                        {
                            // Finds the first month of the current quarter, for example August: (8
                            // - 1) / 3 = 2, times 3 = 6, plus 1 = 7.
                            int iMonth = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                            string strBegin = DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278332))
                                    + PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278356) + iMonth.ToString();
                            dteBegin.EditValue = ParseDate(strBegin);
                            // A quarter beginning on 1 July ends on 30 September.
                            dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddMonths(3).AddDays(-1d);
                        }
                        break;
                    case "本年":
                        dteBegin.EditValue = ParseDate(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278364)));
                        // A year beginning on 1 January ends on 31 December.
                        dteEnd.EditValue = ((DateTime)dteBegin.EditValue).AddYears(1).AddDays(-1d);
                        break;
                    case "当天":
                        dteBegin.EditValue = dteEnd.EditValue = DateTime.Now;
                        break;
                }
            }

            // Both editors are enabled only when the combo text equals the given string, so the
            // other ranges keep their computed dates read-only.
            SetEnabled(dteBegin, TextEquals(cboDateRange.Text, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278388)));
            SetEnabled(dteEnd, TextEquals(cboDateRange.Text, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278396)));
            if (bAutoSearch)
                bInitial = true;
            // The refresh runs on every range change, including choices that match no case,
            // because then the date editors keep their old values.
            RefreshTheData(null, EventArgs.Empty);
        }

        private void SearchEventToRefresh(object sender, EventArgs e)
        {
            Filter();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clearing bInitial while every filter is reset, then setting it again, leaves a
            // single RefreshTheData call at the end to load the reset view.
            bInitial = false;
            cboMemberType.EditValue = "";
            txtFilterMemberNo.EditValue = "";
            txtMemberName.EditValue = "";
            txtGoodsName.EditValue = "";
            SetSelectedItem(cboDateRange, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278404));
            // Both status boxes are checked, so no status is filtered out.
            chkInvalid.Checked = true;
            chkNormal.Checked = true;
            bInitial = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void tsmAutoSize_Click(object sender, EventArgs e)
        {
            OpenGoodsStockIn(GetMain(), "");
        }

        private void tsmInterleaved_Click(object sender, EventArgs e)
        {
            OpenCashier(GetMain());
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            // The checks run in this order: permission first, then a non-empty selection, then
            // CanUse, then a confirmation prompt.
            if (!HasPowerWithMsg(PowerType.商品销售_删除))
                return;
            if (GetSelectedRowsCount(gridView) == 0)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278412));
                return;
            }
            if (!CanUse(GetMain()))
                return;
            if (!AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278452)))
                return;

            bool bSuccess = true;
            int[] iRows = gridView.GetSelectedRows();
            // The first selected handle is kept so that focus can be moved next to it after the
            // rows are gone.
            int iFirstRow = iRows[0];
            // The same GetDb() object is passed here, on success, and on failure. The whole loop is
            // bracketed by these calls.
            BeginTrans(GetDb());
            for (int i = 0; i < iRows.Length; i++)
            {
                DataRow drRow = gridView.GetDataRow(iRows[i]);
                string strCode = drRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278494)].ToString();
                // The loop stops at the first failed delete, and the rollback below then undoes
                // any rows already deleted in this transaction.
                if (!DeletePosInfo(strCode))
                {
                    bSuccess = false;
                    break;
                }
            }

            if (bSuccess)
            {
                Commit(GetDb());
                // Other open forms are refreshed only after the commit, so they reload data that
                // has been saved.
                RefreshAllForm(GetMain());
                SetFocusedRowHandle(gridView, iFirstRow - 1);
                ShowSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278504));
            }
            else
            {
                Rollback(GetDb());
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278518));
            }
        }

        public void Print(bool bPreview)
        {
            PrintGrid(gridControl, this.Text);
        }

        public void Export()
        {
            ExportGrid(gridControl, this.Text);
        }

        private void tsmPrint_Click(object sender, EventArgs e)
        {
            Print(true);
        }

        private void tsmToExcel_Click(object sender, EventArgs e)
        {
            Export();
        }

        /// <summary>
        /// Each call adds the handlers again, so it should run once per form. Otherwise every menu
        /// item would run its action more than once.
        /// </summary>
        public void InitPopMenu()
        {
            mnuSaleDetail.Click += new EventHandler(tsmDetail_Click);
            mnuPrintTicket.Click += new EventHandler(tsmOpenRecord_Click);
            mnuCashier.Click += new EventHandler(tsmInterleaved_Click);
            mnuGoodsIn.Click += new EventHandler(tsmAutoSize_Click);
            mnuDelete.Click += new EventHandler(tsmDelete_Click);
            mnuPrint.Click += new EventHandler(tsmPrint_Click);
            mnuExport.Click += new EventHandler(tsmToExcel_Click);
            mnuCopy.Click += new EventHandler(tsmToggleFooter_Click);
        }

        private void tsmToggleFooter_Click(object sender, EventArgs e)
        {
            CopyGrid(gridView);
        }

        private void tsmDetail_Click(object sender, EventArgs e)
        {
            if (!HasPowerWithMsg(PowerType.商品销售_明细))
                return;
            // With no focused row the detail action does nothing, while the ticket action below
            // shows an error.
            DataRow drRow = gridView.GetFocusedDataRow();
            if (drRow == null)
                return;
            string strName = drRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278542)].ToString();
            ShowPosDetail(strName);
        }

        private void tsmOpenRecord_Click(object sender, EventArgs e)
        {
            DataRow drRow = gridView.GetFocusedDataRow();
            if (drRow == null)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278552));
                return;
            }
            string strName = drRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278592)].ToString();
            PrintPos(strName);
        }

        private void DetailShortcut(object sender, EventArgs e)
        {
            // Runs through the menu item, so the permission check in tsmDetail_Click applies to
            // the shortcut as well.
            PerformClick(mnuSaleDetail);
        }

        private void AutoCheckedChanged(object sender, EventArgs e)
        {
            // If at least one status box is still checked, the grid is filtered again. If the user
            // has just unchecked the last one, chkInvalid is checked again so that at least one
            // status stays selected.
            if (chkInvalid.Checked || chkNormal.Checked)
            {
                Filter();
                return;
            }
            chkInvalid.Checked = true;
        }

        private void AutoCheckChanged(object sender, EventArgs e)
        {
            if (chkInvalid.Checked || chkNormal.Checked)
            {
                Filter();
                return;
            }
            // Mirrors AutoCheckedChanged, but re-checks chkNormal instead, so the box restored is
            // the one the handler is attached to.
            chkNormal.Checked = true;
        }
    #endregion
    }
}
