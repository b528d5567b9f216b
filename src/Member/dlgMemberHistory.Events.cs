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
        /// Auto-search is switched off while both dates are rewritten, so the intermediate edits do
        /// not each trigger a query. It is restored only if it was on before, and a single refresh
        /// runs at the end.
        /// </summary>
        private void DateRangeChanged(object sender, EventArgs e)
        {
            bool bAutoSearch = I1dbckOGKq;
            if (bAutoSearch)
                I1dbckOGKq = false;

            string strTemp = n6ZtHA8dp.Text;
            if (strTemp != null)
            {
                switch (strTemp)
                {
                    case "自选":
                        vpDpNViJl.EditValue = N4XMyjqe4.EditValue = DateTime.Now;
                        break;
                    case "当天":
                        vpDpNViJl.EditValue = DateTime.Now.AddDays(-30d);
                        N4XMyjqe4.EditValue = DateTime.Now;
                        break;
                    case "本月":
                        vpDpNViJl.EditValue = ParseDate(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278284)));
                        // The end is one month after the start, minus one day, so it lands on the
                        // last day of that month, including 28 or 29 for February.
                        N4XMyjqe4.EditValue = ((DateTime)vpDpNViJl.EditValue).AddMonths(1).AddDays(-1d);
                        break;
                    case "本季":
                        vpDpNViJl.EditValue = ParseDate(DateTime.Now.AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278308)));
                        N4XMyjqe4.EditValue = ((DateTime)vpDpNViJl.EditValue).AddMonths(1).AddDays(-1d);
                        break;
                    case "本年":
                        {
                            // This rounds the current month down to the first month of its
                            // quarter. For example, month 8 gives (7 / 3) * 3 + 1 = 7.
                            int iMonth = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                            string strBegin = DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278332))
                                    + PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278356) + iMonth.ToString();
                            vpDpNViJl.EditValue = ParseDate(strBegin);
                            // The end date is three months after the start, minus one day. For
                            // example, a 7/1 start ends on 9/30.
                            N4XMyjqe4.EditValue = ((DateTime)vpDpNViJl.EditValue).AddMonths(3).AddDays(-1d);
                        }
                        break;
                    case "近三月":
                        vpDpNViJl.EditValue = ParseDate(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278364)));
                        N4XMyjqe4.EditValue = ((DateTime)vpDpNViJl.EditValue).AddYears(1).AddDays(-1d);
                        break;
                    case "近一月":
                        break;
                }
            }

            // Both date editors are updated from the preset text after the switch. This happens
            // even when no case matched.
            SetEnabled(vpDpNViJl, TextEquals(n6ZtHA8dp.Text, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278388)));
            SetEnabled(N4XMyjqe4, TextEquals(n6ZtHA8dp.Text, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278396)));
            if (bAutoSearch)
                I1dbckOGKq = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void SearchEventToRefresh(object sender, EventArgs e)
        {
            Filter();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filters are reset with auto-search off, so clearing each field does not fire its
            // own refresh. The explicit call below then refreshes once.
            I1dbckOGKq = false;
            mxcb1YdA4k.EditValue = "";
            kb9bHEV9Tx.EditValue = "";
            sDdbFsi5LL.EditValue = "";
            wi5yQ8HCQ.EditValue = "";
            SetSelectedItem(n6ZtHA8dp, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278404));
            WONVY2SkY.Checked = true;
            IlQx4vrCq.Checked = true;
            I1dbckOGKq = true;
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
            // The checks run in a fixed order: permission, then a non-empty selection, then the
            // grid-level check, then user confirmation. Nothing is touched until all of them pass.
            if (!HasPowerWithMsg(PowerType.商品销售_删除))
                return;
            if (GetSelectedRowsCount(VsgYO6eKX) == 0)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278412));
                return;
            }
            if (!CanUse(GetMain()))
                return;
            if (!AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278452)))
                return;

            bool bSuccess = true;
            int[] iRows = VsgYO6eKX.GetSelectedRows();
            int iFirstRow = iRows[0];
            // The same GetDb() object is passed here, on success, and on failure. The whole loop is
            // bracketed by these calls.
            BeginTrans(GetDb());
            for (int i = 0; i < iRows.Length; i++)
            {
                DataRow drRow = VsgYO6eKX.GetDataRow(iRows[i]);
                string strCode = drRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278494)].ToString();
                // The loop stops at the first code that fails. Rows after it are not attempted,
                // and the failure branch below runs.
                if (!DeletePosInfo(strCode))
                {
                    bSuccess = false;
                    break;
                }
            }

            if (bSuccess)
            {
                Commit(GetDb());
                RefreshAllForm(GetMain());
                // Focus moves to the row before the first deleted one. When that first row is 0,
                // the value passed is -1.
                SetFocusedRowHandle(VsgYO6eKX, iFirstRow - 1);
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
            PrintGrid(lcYoQUI0K, this.Text);
        }

        public void Export()
        {
            ExportGrid(lcYoQUI0K, this.Text);
        }

        private void tsmPrint_Click(object sender, EventArgs e)
        {
            Print(true);
        }

        private void tsmToExcel_Click(object sender, EventArgs e)
        {
            Export();
        }

        public void InitPopMenu()
        {
            TfAXYjiZs.Click += new EventHandler(tsmDetail_Click);
            k4x5gxc3D.Click += new EventHandler(tsmOpenRecord_Click);
            sFKeSh4v4.Click += new EventHandler(tsmInterleaved_Click);
            TApUQOc3A.Click += new EventHandler(tsmAutoSize_Click);
            rxGqp7lvw.Click += new EventHandler(tsmDelete_Click);
            UG788opP1.Click += new EventHandler(tsmPrint_Click);
            MPIPyakAh.Click += new EventHandler(tsmToExcel_Click);
            byi.Click += new EventHandler(tsmToggleFooter_Click);
        }

        private void tsmToggleFooter_Click(object sender, EventArgs e)
        {
            CopyGrid(VsgYO6eKX);
        }

        private void tsmDetail_Click(object sender, EventArgs e)
        {
            // The permission is checked before the focused row is read. A missing row returns
            // silently here, while opening a record warns the user instead.
            if (!HasPowerWithMsg(PowerType.商品销售_明细))
                return;
            DataRow drRow = VsgYO6eKX.GetFocusedDataRow();
            if (drRow == null)
                return;
            string strName = drRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(278542)].ToString();
            ShowPosDetail(strName);
        }

        private void tsmOpenRecord_Click(object sender, EventArgs e)
        {
            DataRow drRow = VsgYO6eKX.GetFocusedDataRow();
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
            PerformClick(TfAXYjiZs);
        }

        private void AutoCheckedChanged(object sender, EventArgs e)
        {
            // At least one of the two checkboxes must stay checked. If the user clears the last
            // one, it is checked again, which raises this event once more and runs Filter with a
            // valid state.
            if (WONVY2SkY.Checked || IlQx4vrCq.Checked)
            {
                Filter();
                return;
            }
            WONVY2SkY.Checked = true;
        }

        /// <summary>
        /// This mirrors AutoCheckedChanged but restores the other checkbox, so each handler
        /// re-checks its own box.
        /// </summary>
        private void AutoCheckChanged(object sender, EventArgs e)
        {
            if (WONVY2SkY.Checked || IlQx4vrCq.Checked)
            {
                Filter();
                return;
            }
            IlQx4vrCq.Checked = true;
        }
    #endregion
    }
}
