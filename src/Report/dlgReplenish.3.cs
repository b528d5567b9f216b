#region 命名空间

using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZalneNex;
using ZalneNex.Dev;

using obriTro.Data;

#endregion

namespace obriTro.Report
{
    public partial class dlgReplenish : XtraForm
    {
        /// <summary>
        /// Both handlers and Dispose are kept out of inlining; this form is partial, so the grid,
        /// button and tc fields are declared in its other part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export()
        {
            indBllDlCommDevexpress.ExportControlToExcel(dd8bF6UI2T, this.Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            while (true)
            {
                if (false == MsgBox.ShowYesNo("是否根据建议生成进货单？")) break;

                // Snapshot of the grid's current view, so the rows processed follow whatever
                // filter and sort the user applied.
                DataTable da = (dd8bF6UI2T.DataSource as DataTable).DefaultView.ToTable();
                int count = 0;
                bool added = true;

                DataCRUD.Db.Open();
                DataCRUD.Db.BeginTransaction();

                IEnumerator IDRow = da.Rows.GetEnumerator();
                try
                {
                    while (IDRow.MoveNext())
                    {
                        DataRow k = (DataRow)(IDRow.Current);
                        double MLast = (double)k[2];
                        // Rows with a zero suggestion are skipped and not counted; negative
                        // suggestions pass through and are counted without creating a record.
                        if (0 == MLast) continue;

                        String key = k[0].ToString();
                        double costPrice = 0;
                        double price = 0;
                        // 有问题，不加入
                        if (false == ThisPublic.GetCostPrice(key, ref costPrice, ref price, -1)) continue;
                        // The grid's cost column overrides the looked-up cost; only the sale price
                        // from the lookup is kept.
                        costPrice = (double)k[3];

                        if (MLast > 0)
                        {
                            long keyID = (long)k[1];
                            bool ok = true;
                            added = DataCRUD.AddLibIn(keyID, key, MLast, costPrice, price,
                                "日建议", ref ok);
                        }
                        // One failed insert stops the loop and, below, rolls back every record
                        // already added in this transaction.
                        if (false == added) break;
                        count++;
                    }
                }
                finally
                {
                    IDisposable disposable = IDRow as IDisposable;
                    if (disposable != null) disposable.Dispose();
                }

                if (added)
                {
                    DataCRUD.Db.Commit();
                    String pl = "形成的日进货建议表" + count;
                    MsgBox.ShowOK(pl);
                    // The button is disabled after a commit so the same suggestions cannot be
                    // written twice.
                    V67bWrKv0e.Enabled = false;
                }
                else
                {
                    DataCRUD.Db.Rollback();
                    MsgBox.ShowError("生成进货建议失败");
                }
                break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (tc != null))
            {
                tc.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
