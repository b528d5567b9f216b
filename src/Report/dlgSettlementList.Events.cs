/*
 * Event handlers for a settlement statistics list form. Quick period choices fill the begin and
 * end date editors, and reset restores the default query. Menu items open, view, delete, print,
 * export or filter settlements in a banded grid. The query handlers and the new-settlement handler
 * end with RefreshTheData so the grid reloads. _loaded is held false while query controls are set
 * in code, and deletion runs every selected row in one transaction that commits or rolls back as a
 * whole.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using ZalneNex;
using ZalneNex.Interface;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// 收银员结算统计列表对话框
    /// </summary>
    public partial class dlgSettlementList : DevExpress.XtraEditors.XtraForm, 
        IRefresh, IPrint, IExport
    {
        /// <summary>
        /// 处理按日期快速查询的请求
        /// </summary>
        private void OnQuickDateChanged(object sender, EventArgs e)
        {
            // The old _loaded value is saved so the flag is false while the editors are set below.
            // It is restored only if it was true, so a false flag stays false.
            bool bl = _loaded;
            if (bl)
            {
                _loaded = false;
            }
            // A null text skips all date changes, but the editors' enabled state is still updated
            // and the data still refreshed.
            string dt = (string)GetText(comboBoxPeriod);
            int n;
            if (dt != null)
            {
                // The text-to-case lookup is built only on first use and stored in h.ctq, so later
                // calls reuse that dictionary.
                if (h.ctq == null)
                {
                    Dictionary<string, int> d = new Dictionary<string, int>(7);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43426), 0);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43434), 1);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43446), 2);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43454), 3);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43462), 4);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43470), 5);
                    d.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43478), 6);
                    h.ctq = d;
                }
                // Seven texts map to 0 through 6, but the switch handles only 0 to 5. Value 6, or
                // a text not in the dictionary, leaves both dates unchanged.
                if (h.ctq.TryGetValue(dt, out n))
                {
                    switch (n)
                    {
                        case 0:
                            object now = GetNow();
                            SetEditValue(dateEditEnd, now);
                            SetEditValue(dateEditBegin, now);
                            break;
                        case 1:
                            // GetNow is read twice, so the begin is 30 days before the first
                            // reading and the end is the second reading.
                            SetEditValue(dateEditBegin, GetNow().AddDays(-30));
                            SetEditValue(dateEditEnd, GetNow());
                            break;
                        case 2:
                            SetEditValue(dateEditBegin, ParseDate(GetNow().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43486))));
                            // The end is the begin plus one month minus one day: March 1 gives
                            // April 1, then March 31.
                            SetEditValue(dateEditEnd, ((DateTime)GetEditValue(dateEditBegin)).AddMonths(1).AddDays(-1));
                            break;
                        case 3:
                            // Same as the case above, but the current date is moved one month back
                            // before formatting and parsing.
                            SetEditValue(dateEditBegin, ParseDate(GetNow().AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43510))));
                            SetEditValue(dateEditEnd, ((DateTime)GetEditValue(dateEditBegin)).AddMonths(1).AddDays(-1));
                            break;
                        case 4:
                            // Integer division maps the month to the first month of its quarter:
                            // for August, (8 - 1) / 3 = 2, and 2 * 3 + 1 = 7.
                            int date = (GetNow().Month - 1) / 3 * 3 + 1;
                            // That month number replaces a marker in the formatted current date,
                            // and the result is parsed as the begin.
                            string start = (string)ReplaceText(GetNow().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43534)), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43558), date.ToString());
                            SetEditValue(dateEditBegin, ParseDate(start));
                            // July 1 gives October 1, then September 30.
                            SetEditValue(dateEditEnd, ((DateTime)GetEditValue(dateEditBegin)).AddMonths(3).AddDays(-1));
                            break;
                        case 5:
                            SetEditValue(dateEditBegin, ParseDate(GetNow().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43566))));
                            // January 1 gives the next January 1 minus one day, December 31.
                            SetEditValue(dateEditEnd, ((DateTime)GetEditValue(dateEditBegin)).AddYears(1).AddDays(-1));
                            break;
                    }
                }
            }
            // Each editor is enabled only when the period text equals its given text, and disabled
            // for every other choice.
            SetEnabled(dateEditBegin, TextEquals(GetText(comboBoxPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43590)));
            SetEnabled(dateEditEnd, TextEquals(GetText(comboBoxPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43598)));
            if (bl)
            {
                _loaded = true;
            }
            // The reload happens after the flag is restored, whether or not any date changed.
            RefreshTheData(null, EventArgs.Empty);
        }

        private void OnResetQuery(object sender, EventArgs e)
        {
            // Unlike the quick-date handler, the flag is set true at the end unconditionally.
            _loaded = false;
            // This field is only cleared when IsAdmin() holds; the other one is always cleared.
            if (IsAdmin())
            {
                SetText(comboBoxHandler, "");
            }
            SetText(textEditGoodsNo, "");
            SetComboText(comboBoxPeriod, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43606));
            _loaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void OnShiftChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void OnPaymentOpen(object sender, EventArgs e)
        {
            ShowNewSettlement(GetMain());
            // The refresh runs after the new-settlement call returns.
            RefreshTheData(null, EventArgs.Empty);
        }

        private void OnViewDetail(object sender, EventArgs e)
        {
            OnViewPayment();
        }

        /// <summary>
        /// 显示指定收银员的结算统计详情
        /// </summary>
        private void OnViewPayment()
        {
            if (!HasPowerWithMsg(obriTro.Data.PowerType.系统管理_交班结算统计))
            {
                return;
            }
            DataRow row = (DataRow)GetFocusedDataRow(bandedGridView);
            // With no focused data row, for example in an empty grid, nothing is opened.
            if (row == null) return;
            long fId = (long)GetRowValue(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43614));
            ShowSettlement(fId);
        }

        private void OnOpenSettlementItem(object sender, EventArgs e)
        {
            OpenShiftSettlement(GetMain());
        }

        private void OnSettleStatDeleteSelected(object sender, EventArgs e)
        {
            if (!HasPowerWithMsg(obriTro.Data.PowerType.系统管理_交班结算删除))
            {
                return;
            }
            // The checks run in order: permission, non-empty selection, CanUse, then confirmation.
            // Any failure ends the method before the transaction starts.
            if (GetSelectedRowsCount(bandedGridView) == 0)
            {
                MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43622));
                return;
            }
            if (!CanUse(GetMain())) return;
            // 待确认，然后再删除
            if (!MsgQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43656))) return;
            bool ok = true;
            int[] array = (int[])GetSelectedRows(bandedGridView);
            int first = array[0];
            DataRow row;
            long fId;
            // All deletions share one transaction, so one failure also undoes the rows already
            // deleted in this loop.
            BeginTrans(GetDataMgr());
            for (int index = 0; index < array.Length; index++)
            {
                // Rows are read by handle before any refresh, so the handles still match the grid
                // as it was when the rows were selected.
                row = (DataRow)GetDataRow(bandedGridView, array[index]);
                fId = (long)GetRowValue(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43692));
                if (!DeleteSettlementInfo(fId))
                {
                    ok = false;
                    break;
                }
            }
            if (ok)
            {
                Commit(GetDataMgr());
                RefreshAllForm(GetMain());
                // Focus moves above the first selected handle: deleting rows 4 and 5 focuses
                // handle 3, and deleting row 0 gives -1.
                SetFocusedRowHandle(bandedGridView, first - 1);
                MsgSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43700));
            }
            else
            {
                // On failure, no refresh is done.
                Rollback(GetDataMgr());
                MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43714));
            }
        }

        #region 报表打印代码
        public void Print(bool bPreview)
        {
            // The form's own text is the title for both print and export.
            PrintGrid(gridControl, GetText(this));
        }

        public void Export()
        {
            ExportGrid(gridControl, GetText(this));
        }

        private void OnPrintItem(object sender, EventArgs e)
        {
            Print(true);
        }

        private void OnExportItem(object sender, EventArgs e)
        {
            Export();
        }
        #endregion

        /// <summary>
        /// Connects the seven context-menu items to their handlers, so it must run after the items
        /// exist.
        /// </summary>
        public void InitPopMenu()
        {
            AddClick(toolStripMenuItem1, new EventHandler(this.OnOpenSettlementItem));
            AddClick(toolStripMenuItem2, new EventHandler(OnPaymentOpen));
            AddClick(toolStripMenuItem3, new EventHandler(OnViewDetail));
            AddClick(toolStripMenuItem4, new EventHandler(this.OnSettleStatDeleteSelected));
            AddClick(toolStripMenuItem5, new EventHandler(this.OnPrintItem));
            AddClick(toolStripMenuItem6, new EventHandler(this.OnExportItem));
            AddClick(toolStripMenuItem7, new EventHandler(this.OnFilterItem));
        }

        private void OnFilterItem(object sender, EventArgs e)
        {
            ToggleAutoFilterRow(bandedGridView);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and when it exists.
            // Base disposal runs in every case.
            if (disposing && components != null)
            {
                DisposeContainer(components);
            }
            BaseDispose(this, disposing);
        }
    }
}
