/*
 * Turns the replenishment grid's suggested quantities into stock-in records inside one database
 * transaction, and exports the grid to Excel. The button handler copies the grid's visible rows,
 * looks up each item's prices, and calls DataCRUD.AddLibIn for positive quantities. If an add
 * fails, the walk stops and the transaction rolls back; otherwise it commits and the button is
 * disabled.
 */
#region 命名空间

using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZalneNex;
using ZalneNex.Dev;
using PublicFunc = ZalneNex.Dev.PublicFunc;

using obriTro.Data;

#endregion

namespace obriTro.Report
{
    public partial class dlgReplenish : XtraForm
    {
        /// <summary>
        /// Both handlers and Dispose are kept out of inlining; this form is partial, so the grid,
        /// button and components fields are declared in its other part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export()
        {
            // The form caption is used as the export name.
            indBllDlCommDevexpress.ExportControlToExcel(gridControl2, this.Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The loop body runs at most once; break gives an early exit when the user declines
            // the prompt.
            while (true)
            {
                if (false == PublicFunc.MsgQuestion("是否根据建议生成进货单？")) break;

                // DefaultView.ToTable copies only the rows visible under the grid's current filter
                // and sort.
                DataTable da = (gridControl2.DataSource as DataTable).DefaultView.ToTable();
                int count = 0;
                bool added = true;


                DataMgr.Instance.BeginTrans();

                IEnumerator IDRow = da.Rows.GetEnumerator();
                try
                {
                    while (IDRow.MoveNext())
                    {
                        DataRow k = (DataRow)(IDRow.Current);
                        // Columns read here are 0 item key, 1 numeric ID, 2 suggested quantity and
                        // 3 cost price; a zero quantity skips the row.
                        double MLast = (double)k[2];
                        if (0 == MLast) continue;

                        String key = k[0].ToString();
                        double costPrice = 0;
                        double price = 0;
                        // 有问题，不加入
                        if (false == ThisPublic.GetCostPrice(key, ref costPrice, ref price, -1)) continue;
                        // The grid's cost replaces the looked-up cost, while the price from
                        // GetCostPrice is kept.
                        costPrice = (double)k[3];

                        if (MLast > 0)
                        {
                            long keyID = (long)k[1];
                            added = DataCRUD.AddLibIn(keyID, key, MLast, costPrice, price,
                                "日建议");
                        }
                        // A false from AddLibIn ends the walk and leaves added false, so the block
                        // below rolls back.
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
                    DataMgr.Instance.Commit();
                    // The message reports how many rows reached count++, so three such rows end
                    // the text with 3.
                    String pl = "形成的日进货建议表" + count;
                    PublicFunc.MsgSuccess(pl);
                    simpleButton1.Enabled = false;
                }
                else
                {
                    DataMgr.Instance.Rollback();
                    PublicFunc.MsgError("生成进货建议失败");
                }
                break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
