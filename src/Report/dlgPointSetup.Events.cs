/*
 * Event handlers for a dialog with two grids bound to DataTables whose rows carry a used flag. The
 * handlers flip that flag on focused or selected rows, or set it on every row in a table's default
 * view, and they adjust related cells when gridView2 is edited. On OK, each row of the second
 * grid's table is passed to SaveGoodsPointPrice inside one DataMgr transaction. The _blFlagEdit
 * field keeps the cell-changed handler from running again while it is writing cells.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

using System.Data;
using DevExpress.XtraGrid.Columns;

using ZalneNex;

namespace obriTro.Report
{
    public partial class dlgPointSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets the "used" column to flag on each selected row, in gridView1 when titleOnly is true
        /// and in gridView2 otherwise. With no selection it shows a message and changes nothing.
        /// </summary>
        private void FilterWiter(bool flag, bool titleOnly)
        {
            GridView m;
            if (!titleOnly)
                m = gridView2;
            else
                m = gridView1;
            // GetSelectedRows returns row handles, and GetDataRow maps each handle back to its
            // DataRow.
            int[] i = m.GetSelectedRows();
            if (i.Length == 0)
            {
                XtraMessageBox.Show("No rows are selected.");
                return;
            }
            foreach (int k in i)
            {
                DataRow r = (DataRow)m.GetDataRow(k);
                r["used"] = flag;
            }
        }

        /// <summary>
        /// Inverts the used flag on the focused row of gridView1 and does nothing when no row is
        /// focused. The cast expects a bool in that cell.
        /// </summary>
        private void btnAllSel_Click(object sender, EventArgs e)
        {
            DataRow r = (DataRow)gridView1.GetFocusedDataRow();
            if (r != null)
            {
                bool used = (bool)r[Txt.Column_Used];
                r[Txt.Column_Used] = !used;
            }
        }

        /// <summary>
        /// The same toggle, applied to the focused row of gridView2.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            DataRow r = (DataRow)gridView2.GetFocusedDataRow();
            if (r != null)
            {
                bool used = (bool)r[Txt.Column_Used];
                r[Txt.Column_Used] = !used;
            }
        }

        private void checkPointOption_CheckedChanged(object sender, EventArgs e)
        {
            // The calc editor is enabled only while checkEdit1 is unchecked.
            calcEdit1.Enabled = !checkEdit1.Checked;
        }

        private void checkPointFreAll_CheckedChanged(object sender, EventArgs e)
        {
            // Any RowFilter on the table's DefaultView limits which rows receive checkEdit3's
            // state.
            DataTable t = gridControl1.DataSource as DataTable;
            foreach (DataRowView r in t.DefaultView)
                r[Txt.Column_Used] = checkEdit3.Checked;
        }

        private void checkPointShowNumber_CheckedChanged(object sender, EventArgs e)
        {
            // The same bulk set for the second grid's table, driven by checkEdit4.
            DataTable t = gridControl2.DataSource as DataTable;
            foreach (DataRowView r in t.DefaultView)
                r[Txt.Column_Used] = checkEdit4.Checked;
        }

        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The flag is set before other cells are written, so a nested call made during those
            // writes returns at once.
            if (_blFlagEdit)
                return;
            _blFlagEdit = true;

            DataRow r = (DataRow)gridView2.GetDataRow(e.RowHandle);
            if (e.Column.FieldName == Txt.Column_WinPl)
            {
                // Editing the win value marks the row used and stores a rounded whole number: 2.6
                // becomes 3, and 0 or -5 becomes 1. Math.Round rounds halves to even, so 2.5
                // becomes 2. Values that are not double leave the row unchanged.
                if (e.Value is double)
                {
                    r[Txt.Column_Used] = true;
                    double d = (double)e.Value;
                    if (d <= 0)
                        r[Txt.Column_Win] = 1.0;
                    else
                        r[Txt.Column_Win] = Math.Round(d);
                }
            }
            else if (e.Column.FieldName == Txt.Column_IsShowItem)
            {
                // Checking the show item sets the show value to 1.0, and unchecking it clears the
                // value to DBNull.
                bool flag = (bool)e.Value;
                if (flag)
                    r[Txt.Column_ShowPl] = 1.0;
                else
                    r[Txt.Column_ShowPl] = System.DBNull.Value;
            }
            // Refreshes the grid so it shows the cells written straight to the DataRow.
            gridView2.RefreshData();
            _blFlagEdit = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable t = gridControl2.DataSource as DataTable;
            if (t.Rows.Count == 0)
            {
                XtraMessageBox.Show("There is nothing to save.");
                return;
            }
            // The loop stops at the first row whose save returns false. That case, or any
            // exception, rolls back every row already written.
            obriTro.Data.DataMgr.Instance.BeginTrans();
            bool ok = true;
            try
            {
            foreach (DataRow r in t.Rows)
            {
                bool used = (bool)r[Txt.Column_Used];
                double pl = 0d;
                // Rows not marked used are saved with 0 as their value.
                if (used)
                    pl = (double)r[Txt.Column_Win];
                if (!SaveGoodsPointPrice(r[Txt.Column_Id].ToString(), used, pl))
                {
                    ok = false;
                    break;
                }
            }
            }
            catch (Exception)
            {
                ok = false;
            }
            if (ok)
            {
                obriTro.Data.DataMgr.Instance.Commit();
                XtraMessageBox.Show("The settings have been saved.");
            }
            else
            {
                obriTro.Data.DataMgr.Instance.Rollback();
                XtraMessageBox.Show("The settings could not be saved.");
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            Filter();
        }

        private void btnFilterRight_Click(object sender, EventArgs e)
        {
            FilterRight();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // is disposed.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
