/*
 * Handles row actions and filter check boxes for the list form. The memo command edits the focused
 * row's memo in the memo dialog and writes the entered text back. A double-click reuses the
 * view-goods menu command. Two check boxes drive filtering while keeping at least one of them
 * checked.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalneNex;
using PnA8VSXB33PdQc1VSG;

using obriTro.POS;

namespace obriTro.Report
{
    public partial class dlgPosList : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        private void getPosMemoToolStripMenuItem_Click(object e, EventArgs f)
        {
            DataRow m = (DataRow)GetFocusedDataRow(this.gridView);
            // With no focused row, an error message is shown and nothing else happens.
            if (m == null)
            {
                MsgError(sCJM2APY4OnJbXUZW9.cup(333222));
                return;
            }

            string o = GetRowValue(m, sCJM2APY4OnJbXUZW9.cup(333262)).ToString();
            bool bD = ShowPosMemo(o, false, "");
            // The row is updated only when ShowPosMemo returns true, and the new text is read from
            // the dialog's static m_strInputMemo.
            if (bD)
            {
                SetRowValue(m, sCJM2APY4OnJbXUZW9.cup(333272), obriTro.POS.dlgPosMemo.m_strInputMemo);
            }
        }

        private void gridView_DoubleClick(object e, EventArgs f)
        {
            PerformClick(this.mnuViewGoods);
        }

        private void LcheckEdit_DealbyMemo_CheckedChanged(object e, EventArgs f)
        {
            if (IsChecked(this.LcheckEdit_DealbyMemo) || IsChecked(this.LcheckEdit))
            {
                this.Filter();
                return;
            }

            // Unchecking the last checked box is undone by checking it again, so one filter option
            // always stays on. Filter is not called on this path.
            SetChecked(this.LcheckEdit_DealbyMemo, true);
        }

        void LcheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (IsChecked(this.LcheckEdit_DealbyMemo) || IsChecked(this.LcheckEdit))
            {
                Filter();
                return;
            }

            // The same rule as the other handler, applied to this box.
            SetChecked(this.LcheckEdit, true);
        }

        private void LtoolStripButton_help_Click(object sender, EventArgs e)
        {

        }

        private void LHintPaint(object sender, PaintEventArgs e)
        {

        }
    }
}
