using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

using System.Data;
using DevExpress.XtraGrid.Columns;

using ZalneNex;
using ZalneNex.DType;

namespace obriTro.Report
{
    public partial class dlgPointSetup : DevExpress.XtraEditors.XtraForm
    {
        private void FilterWiter(bool flag, bool titleOnly)
        {
            GridView m;
            if (!titleOnly)
                m = rKDbjwJLjN;
            else
                m = jmQZ6QCJH;
            // Marks or clears every selected row in the chosen view; with no selection it warns
            // and changes nothing.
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

        private void btnAllSel_Click(object sender, EventArgs e)
        {
            // Flips the used flag of the focused row only, despite the button name.
            DataRow r = (DataRow)jmQZ6QCJH.GetFocusedDataRow();
            if (r != null)
            {
                bool used = (bool)r[Txt.Column_Used];
                r[Txt.Column_Used] = !used;
            }
        }

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            DataRow r = (DataRow)rKDbjwJLjN.GetFocusedDataRow();
            if (r != null)
            {
                bool used = (bool)r[Txt.Column_Used];
                r[Txt.Column_Used] = !used;
            }
        }

        private void checkPointOption_CheckedChanged(object sender, EventArgs e)
        {
            aws.Enabled = !okUf8uZ0O.Checked;
        }

        private void checkPointFreAll_CheckedChanged(object sender, EventArgs e)
        {
            DataTable t = jiNpymkIH.DataSource as DataTable;
            // Only rows that pass the current view filter are changed, so bulk marking follows
            // what the user sees.
            foreach (DataRowView r in t.DefaultView)
                r[Txt.Column_Used] = awt.Checked;
        }

        private void checkPointShowNumber_CheckedChanged(object sender, EventArgs e)
        {
            DataTable t = KMczjADG0.DataSource as DataTable;
            foreach (DataRowView r in t.DefaultView)
                r[Txt.Column_Used] = awu.Checked;
        }

        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (GbKJXioTW)
                return;
            // The flag guards against re-entry: the writes below raise CellValueChanged again on
            // this view, and without it the handler would recurse.
            GbKJXioTW = true;

            DataRow r = (DataRow)rKDbjwJLjN.GetDataRow(e.RowHandle);
            if (e.Column.FieldName == Txt.Column_WinPl)
            {
                // Setting a rate also marks the row as used; a value that is not a double leaves
                // the row unchanged.
                if (e.Value is double)
                {
                    r[Txt.Column_Used] = true;
                    double d = (double)e.Value;
                    // A zero or negative rate becomes 1; a positive one is rounded to a whole
                    // number, so 2.6 is stored as 3.
                    if (d <= 0)
                        r[Txt.Column_Win] = 1.0;
                    else
                        r[Txt.Column_Win] = Math.Round(d);
                }
            }
            else if (e.Column.FieldName == Txt.Column_IsShowItem)
            {
                bool flag = (bool)e.Value;
                if (flag)
                    r[Txt.Column_ShowPl] = 1.0;
                else
                    r[Txt.Column_ShowPl] = System.DBNull.Value;
            }
            rKDbjwJLjN.RefreshData();
            GbKJXioTW = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable t = KMczjADG0.DataSource as DataTable;
            if (t.Rows.Count == 0)
            {
                XtraMessageBox.Show("There is nothing to save.");
                return;
            }
            // All rows are saved in one transaction, so the first failed save stops the loop and
            // rolls back every earlier save.
            Glb.Db.BeginTransaction();
            bool ok = true;
            foreach (DataRow r in t.Rows)
            {
                bool used = (bool)r[Txt.Column_Used];
                // Unused rows are saved with a rate of 0, and their Win value is never read.
                double pl = 0d;
                if (used)
                    pl = (double)r[Txt.Column_Win];
                if (!SavePoint(r[Txt.Column_Id].ToString(), used, pl))
                {
                    ok = false;
                    break;
                }
            }
            if (ok)
            {
                Glb.Db.Commit();
                XtraMessageBox.Show("The settings have been saved.");
            }
            else
            {
                Glb.Db.Rollback();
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
            // Components are disposed only when called from Dispose, not from the finalizer.
            if (disposing && BeSyHGuGm != null)
                BeSyHGuGm.Dispose();
            base.Dispose(disposing);
        }
    }
}
