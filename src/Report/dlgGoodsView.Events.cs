/*
 * Drives a goods list form: it turns a period choice into a From/To date range, resets the query
 * fields, opens goods records, deletes selected goods and wires up the right-click menu. Date
 * changes and resets end in one call to RefreshTheData, while edits to other query conditions only
 * call Filter. Deletions run in one database transaction on the grid's selected rows, and the grid
 * refreshes only after a commit. The isLoaded flag is held false while several editors change
 * together and is set back once they are done.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;


using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.BandedGrid;

using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraCharts;

using ZalneNex.Interface;


namespace obriTro.Report
{
    public partial class dlgGoodsView : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        #region 内部父方法
        /// <summary>
        /// Maps the period text to a case number and sets dteFrom and dteTo, then enables the date
        /// editors only for one particular period text. It always ends with RefreshTheData, even
        /// when no case matched.
        /// </summary>
        private void Init(object e, EventArgs f)
        {
            // Remembers whether the form was loaded, so the flag is set back to true only if it
            // was true on entry.
            bool suspended = isLoaded;
            if (suspended)
            {
                isLoaded = false;
            }
            string period = (string)GetText(cboPeriod);
            if (period != null)
            {
                // The period-to-case dictionary is built on first use and kept in h.ctw, so later
                // calls only look the text up. A text not in it, or the entry mapped to 6, which
                // has no case, leaves both dates as they were.
                if (h.ctw == null)
                {
                    Dictionary<string, int> periods = new Dictionary<string, int>(7);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130786), 0);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130794), 1);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130806), 2);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130814), 3);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130822), 4);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130830), 5);
                    periods.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130838), 6);
                    h.ctw = periods;
                }
                int index;
                if (h.ctw.TryGetValue(period, out index))
                {
                    switch (index)
                    {
                        case 0:
                            object today = Today();
                            SetEditValue(dteTo, today);
                            SetEditValue(dteFrom, today);
                            break;
                        case 1:
                            // From is 30 days before today and To is today.
                            DateTime now = Today();
                            SetEditValue(dteFrom, (object)now.AddDays(-30d));
                            SetEditValue(dteTo, (object)Today());
                            break;
                        case 2:
                            DateTime thisMonth = Today();
                            // From is today formatted with a pattern and parsed back. To is one
                            // month after From, less a day, so a From on the 1st of a 31-day month
                            // gives a To on the 31st.
                            SetEditValue(dteFrom, (object)ParseDate(thisMonth.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130846))));
                            SetEditValue(dteTo, (object)((DateTime)GetEditValue(dteFrom)).AddMonths(1).AddDays(-1d));
                            break;
                        case 3:
                            // Same as the case above but starts from a day one month back.
                            DateTime lastMonth = Today().AddMonths(-1);
                            SetEditValue(dteFrom, (object)ParseDate(lastMonth.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130870))));
                            SetEditValue(dteTo, (object)((DateTime)GetEditValue(dteFrom)).AddMonths(1).AddDays(-1d));
                            break;
                        case 4:
                            DateTime current = Today();
                            // Integer division rounds the month down to the first month of its
                            // quarter. For month 8, (8 - 1) / 3 = 2, and 2 * 3 + 1 = 7.
                            int quarterMonth = (current.Month - 1) / 3 * 3 + 1;
                            DateTime quarterDate = Today();
                            // Replaces a marker in the formatted date text with the quarter's
                            // first month before parsing. To is three months after From, less a
                            // day.
                            string quarterStart = (string)ReplaceText(quarterDate.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130894)), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130918), quarterMonth.ToString());
                            SetEditValue(dteFrom, (object)ParseDate(quarterStart));
                            SetEditValue(dteTo, (object)((DateTime)GetEditValue(dteFrom)).AddMonths(3).AddDays(-1d));
                            break;
                        case 5:
                            // To is one year after From, less a day.
                            SetEditValue(dteFrom, (object)ParseDate(Today().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130926))));
                            SetEditValue(dteTo, (object)((DateTime)GetEditValue(dteFrom)).AddYears(1).AddDays(-1d));
                            break;
                    }
                }
            }
            // Each editor compares the period against its own literal, so the two editors could
            // differ in whether they are enabled.
            SetEnabled(dteFrom, TextEquals(GetText(cboPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130950)));
            SetEnabled(dteTo, TextEquals(GetText(cboPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130958)));
            if (suspended)
            {
                isLoaded = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// Clears the text filters, restores the default period and the stock check boxes, then
        /// reloads once.
        /// </summary>
        private void ResetQuery(object e, EventArgs f)
        {
            // The flag stays false across all the resets and is set to true before the single
            // refresh below.
            isLoaded = false;
            SetText(cboCategory, "");
            SetText(cboSpec, "");
            SetText(cboSupplier, "");
            SetText(cboUnit, "");
            SetText(txtName, "");
            SetEditValue(txtCode, null);
            SetText(cboPeriod, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130966));
            SetChecked(chkBelowAlarm, false);
            SetText(txtRemark, "");
            SetChecked(chkInStock, true);
            SetChecked(chkZeroStock, true);
            isLoaded = true;
            RefreshTheData(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Condition edits only refilter the data that is already loaded, with no new query.
        /// </summary>
        private void Condition_Changed(object e, System.EventArgs f)
        {
            Filter();
        }

        /// <summary>
        /// With no focused row, an empty code is still passed to EditGoods.
        /// </summary>
        private void OpenFocusedGoods(object e, EventArgs f)
        {
            string code = "";
            System.Data.DataRow row = (System.Data.DataRow)GetFocusedRow(gridView1);
            if (row != null)
            {
                code = GetRowValue(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130974)).ToString();
            }
            EditGoods(GetMain(), code);
        }

        /// <summary>
        /// Same as OpenFocusedGoods but reads its own column and opens GoodsIn.
        /// </summary>
        private void OpenFocusedGoodsByCode(object e, EventArgs f)
        {
            string code = "";
            System.Data.DataRow row = (System.Data.DataRow)GetFocusedRow(gridView1);
            if (row != null)
            {
                code = GetRowValue(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130982)).ToString();
            }
            GoodsIn(GetMain(), code);
        }

        private void MainAction_Click(object e, EventArgs f)
        {
            AddGoods(GetMain());
        }

        /// <summary>
        /// Runs these checks in order before any change: delete permission, at least one selected
        /// row, CanUse on the main form, and the user's confirmation. Any failing check returns
        /// with nothing deleted.
        /// </summary>
        private void DeleteGoods(object e, EventArgs f)
        {
            if (!obriTro.Data.DataUser.HasPowerWithMsg(obriTro.Data.PowerType.商品管理_删除))
            {
                return;
            }
            if (GetSelectedCount(gridView1) == 0)
            {
                ZalneNex.Dev.PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130990));
                return;
            }
            if (!CanUse(GetMain()))
            {
                return;
            }
            if (!ZalneNex.Dev.PublicFunc.MsgQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131024)))
            {
                return;
            }
            bool succeeded = true;
            int[] selectedRows = (int[])GetSelectedRows(gridView1);
            // Focus goes to the row above the first selected one. For selected rows 5 and 6 this
            // gives 4, and it gives -1 when row 0 is selected.
            int focusRow = selectedRows[0] - 1;
            int topRow = GetTopRow(gridView1);
            BeginTrans(GetDb());
            for (int i = 0; i < selectedRows.Length; i++)
            {
                System.Data.DataRow row = (System.Data.DataRow)GetRow(gridView1, selectedRows[i]);
                string code = GetRowValue(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131198)).ToString();
                // Special goods are reported and skipped. They do not fail the transaction, so the
                // other rows can still be deleted.
                if (IsSpecialGoods(code))
                {
                    ZalneNex.Dev.PublicFunc.MsgError(FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131206), code));
                    continue;
                }
                // The first failed delete stops the loop. The rollback then undoes every delete
                // already made in this transaction.
                if (!DeleteGoodsInfo((long)GetRowValue(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131240))))
                {
                    succeeded = false;
                    break;
                }
            }
            if (!succeeded)
            {
                Rollback(GetDb());
                ZalneNex.Dev.PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131262));
                return;
            }
            // The commit comes before RefreshAllForm so the refreshed forms read the committed
            // data.
            Commit(GetDb());
            RefreshAllForm(GetMain());
            RestoreFocusedRow(gridView1, focusRow, topRow);
            MsgSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131248));
        }

        /// <summary>
        /// Prints the grid with the form's text as the title, whatever bPreview holds.
        /// </summary>
        public void Print(bool bPreview)
        {
            PrintGrid(gridControl1, GetText(this));
        }

        public void Export()
        {
            ExportGrid(gridControl1, GetText(this));
        }

        private void Print_Click(object e, EventArgs f)
        {
            Print(true);
        }

        #endregion

        /// <summary>
        /// Attaches the menu items to their handlers. Each call adds the handlers again, so calling
        /// it twice makes every item fire twice.
        /// </summary>
        public void InitPopMenu()
        {
            mnuQuery.Click += new System.EventHandler(Query_Click);
            mnuSalesDetail.Click += new System.EventHandler(ShowSalesDetail);
            mnuAddGoods.Click += new System.EventHandler(MainAction_Click);
            mnuEditGoods.Click += new System.EventHandler(OpenFocusedGoods);
            mnuGoodsIn.Click += new System.EventHandler(OpenFocusedGoodsByCode);
            mnuStatInStock.Click += new System.EventHandler(StatInStock_Click);
            mnuDelete.Click += new System.EventHandler(DeleteGoods);
            mnuAdjustStock.Click += new System.EventHandler(AdjustStock_Click);
            mnuPrint.Click += new System.EventHandler(Print_Click);
            mnuExport.Click += new System.EventHandler(Export_Click);
            mnuCopy.Click += new System.EventHandler(GridSetting_Click);
        }

        private void GridSetting_Click(object e, EventArgs f)
        {
            CopyGrid(gridView1);
        }

        /// <summary>
        /// Needs the sales-detail permission and a focused row. The focused row's column value
        /// becomes the tab title.
        /// </summary>
        private void ShowSalesDetail(object e, EventArgs f)
        {
            if (!obriTro.Data.DataUser.HasPowerWithMsg(obriTro.Data.PowerType.商品销售_明细)) return;
            System.Data.DataRow drFocuse = (System.Data.DataRow)GetFocusedRow(gridView1);
            if (drFocuse == null) return;
            string strTabTitle = GetRowValue(drFocuse, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131286)).ToString();
            // Both date editors must hold DateTime values, or these casts throw.
            DateTime time1 = (DateTime)dteFrom.EditValue;
            DateTime time2 = (DateTime)dteTo.EditValue;
            // For one period text the start becomes DateTime.MinValue, so the detail has no lower
            // date bound.
            if (TextEquals(GetText(cboPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131294)))
            {
                time1 = DateTime.MinValue;
            }
            ShowPosDetail(time1, time2, strTabTitle);
        }
    }
}
