/*
 * Event handlers for a member consumption detail form. A date-range combo fills the begin and end
 * editors, enables or disables them, and then calls RefreshTheData. The filter box and the two
 * check boxes call Filter. Reset clears the inputs and refreshes. InitPopMenu wires the popup menu
 * to print, export, copy and two window-opening handlers. The bInitial field is cleared around
 * batches of editor writes and restored afterwards.
 */
using System;
using System.Windows.Forms;
using ZalneNex.Db;
using ZalneNex.Dev;
using ZalneNex.Interface;
using System.Data;
namespace obriTro.Member
{
    public partial class dlgMemberConsumeDetail : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Fills dteBegin and dteEnd from the selected range option, then refreshes. Options not
        /// listed leave both dates unchanged.
        /// </summary>
        private void DateRange_Changed(object sender, EventArgs e)
        {
            // bInitial is cleared while the dates change and set back only if it was true on
            // entry, so a false value stays false.
            bool refreshEnabled = bInitial;
            if (refreshEnabled)
            {
                bInitial = false;
            }
            switch ((string)GetText(cboDateRange))
            {
                case "gayZbJ3yk":
                    {
                        object today = GetNow();
                        SetEditValue(dteEnd, today);
                        SetEditValue(dteBegin, today);
                        break;
                    }
                case "OCwRrbqf3l":
                    SetEditValue(dteBegin, GetNow().AddDays(-30d));
                    SetEditValue(dteEnd, GetNow());
                    break;
                case "voJUDDqnp3":
                    // Begin is the current time formatted with a looked-up format and parsed back.
                    // End is begin plus one month minus a day, so a begin of 1 March gives an end
                    // of 31 March.
                    SetEditValue(dteBegin, DateTime.Parse(GetNow().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179104))));
                    SetEditValue(dteEnd, ((DateTime)GetEditValue(dteBegin)).AddMonths(1).AddDays(-1d));
                    break;
                case "0Uwxo1qvVx":
                    SetEditValue(dteBegin, DateTime.Parse(GetNow().AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179128))));
                    SetEditValue(dteEnd, ((DateTime)GetEditValue(dteBegin)).AddMonths(1).AddDays(-1d));
                    break;
                case "AqEzZAqmQg":
                    {
                        // Integer division maps a month to the first month of its quarter. For May
                        // (5), (5-1)/3*3+1 = 4.
                        int quarterMonth = (GetNow().Month - 1) / 3 * 3 + 1;
                        // The quarter's first month is put into the formatted current date by text
                        // replacement. The end is three months later minus a day, so a begin of 1
                        // April gives 30 June.
                        string quarterStart = (string)ReplaceText(GetNow().ToString("xyy67ZNo87"), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179176), quarterMonth.ToString());
                        SetEditValue(dteBegin, DateTime.Parse(quarterStart));
                        SetEditValue(dteEnd, ((DateTime)GetEditValue(dteBegin)).AddMonths(3).AddDays(-1d));
                        break;
                    }
                case "LrftexqbsL":
                    SetEditValue(dteBegin, DateTime.Parse(GetNow().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179184))));
                    // End is one year after begin minus one day.
                    SetEditValue(dteEnd, ((DateTime)GetEditValue(dteBegin)).AddYears(1).AddDays(-1d));
                    break;
                default:
                    break;
            }
            // Each date editor compares the combo text with its own fixed option, so each can be
            // enabled on its own.
            SetEnabled(dteBegin, TextEquals(GetText(cboDateRange), "o9Y5wv38QHJXSrXDhwlm"));
            SetEnabled(dteEnd, TextEquals(GetText(cboDateRange), "11rbGDqxiW"));
            if (refreshEnabled)
            {
                bInitial = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }
        private void FilterChanged(object sender, EventArgs e)
        {
            Filter();
        }
        private void Reset_Click(object sender, EventArgs e)
        {
            // bInitial stays false while the controls are cleared and is set to true before a
            // single refresh.
            bInitial = false;
            SetText(cboGoodsType, "");
            SetText(txtMemberNo, "");
            SetSelectedItem(cboDateRange, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179224));
            SetEditValue(txtGoods, null);
            SetEditValue(txtGoodsName, null);
            SetChecked(chkReturn, true);
            SetChecked(chkNormal, true);
            bInitial = true;
            RefreshTheData(null, EventArgs.Empty);
        }
        private void OpenMemberType_Click(object sender, EventArgs e)
        {
            string memberTypeId = "";
            // With no focused row, an empty member type id is passed on.
            DataRow row = (DataRow)GetFocusedRow(gridView);
            if (row != null)
            {
                memberTypeId = GetRowValue(row, "MemberTypeID").ToString();
            }
            OpenStockIn(GetMain(), memberTypeId);
        }
        private void OpenList_Click(object sender, EventArgs e)
        {
            OpenCashier(GetMain());
        }
        public void Print(bool bPreview)
        {
            PrintGrid(gridControl, GetText(this));
        }
        public void Export()
        {
            ExportGrid(gridControl, GetText(this));
        }
        public void InitPopMenu()
        {
            AddClickHandler(mnuCashier, new EventHandler(OpenList_Click));
            AddClickHandler(mnuGoodsIn, new EventHandler(OpenMemberType_Click));
            AddClickHandler(mnuPrint, new EventHandler(PrintMenu_Click));
            AddClickHandler(mnuExport, new EventHandler(ExportMenu_Click));
            AddClickHandler(mnuCopy, new EventHandler(GridViewMenu_Click));
        }
        private void GridViewMenu_Click(object sender, EventArgs e)
        {
            CopyGrid(gridView);
        }
        private void PrintMenu_Click(object sender, EventArgs e)
        {
            Print(true);
        }
        private void ExportMenu_Click(object sender, EventArgs e)
        {
            Export();
        }
        /// <summary>
        /// Rows whose beginsArea value is 1 are drawn in red. The value is cast to long, so the
        /// column must hold a boxed Int64. Handles with no data row are skipped.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DataRow row = (DataRow)GetDataRow(gridView, GetRowHandle(e));
            if (row == null)
            {
                return;
            }
            if ((long)GetRowValue(row, "beginsArea") == 1L)
            {
                SetForeColor(GetAppearance(e), GetRedColor());
            }
        }
        private void chkReturn_CheckedChanged(object sender, EventArgs e)
        {
            // At least one of the two check boxes must stay checked. Clearing the last one checks
            // it again instead of filtering.
            if (IsChecked(chkReturn) || IsChecked(chkNormal))
            {
                Filter();
            }
            else
            {
                SetChecked(chkReturn, true);
            }
        }
        private void chkNormal_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors chkReturn_CheckedChanged. Clearing chkNormal while chkReturn is also clear
            // checks chkNormal again.
            if (IsChecked(chkReturn) || IsChecked(chkNormal))
            {
                Filter();
            }
            else
            {
                SetChecked(chkNormal, true);
            }
        }
    }
}
