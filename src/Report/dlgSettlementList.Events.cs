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
            // The flag is saved and cleared while both date editors are set, so their change
            // events do not each trigger a query; it is put back before the single refresh at the
            // end.
            bool bl = _loaded;
            if (bl)
            {
                _loaded = false;
            }
            string dt = (string)cIs3uLM6iAQFQLLKoFv(comboBoxPeriod);
            int n;
            if (dt != null)
            {
                if (h.ctq == null)
                {
                    // The preset lookup table is built once on first use and cached in h.ctq for
                    // later calls.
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
                // A preset text not in the table changes no dates, but the editors are still
                // updated below and the data is refreshed.
                if (h.ctq.TryGetValue(dt, out n))
                {
                    switch (n)
                    {
                        case 0:
                            object now = tq7xAoMnuTU4WdxncZI();
                            k1T5ZdM3LVge1KCVY1Z(dateEditEnd, now);
                            k1T5ZdM3LVge1KCVY1Z(dateEditBegin, now);
                            break;
                        case 1:
                            k1T5ZdM3LVge1KCVY1Z(dateEditBegin, tq7xAoMnuTU4WdxncZI().AddDays(-30));
                            k1T5ZdM3LVge1KCVY1Z(dateEditEnd, tq7xAoMnuTU4WdxncZI());
                            break;
                        case 2:
                            k1T5ZdM3LVge1KCVY1Z(dateEditBegin, NcGpkqMPVuSC0lVmcww(tq7xAoMnuTU4WdxncZI().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43486))));
                            // Month end is found by adding one month to the first of the month and
                            // stepping back a day, which copes with months of 28 to 31 days.
                            k1T5ZdM3LVge1KCVY1Z(dateEditEnd, ((DateTime)vc77BaM96GmVSlX7vWU(dateEditBegin)).AddMonths(1).AddDays(-1));
                            break;
                        case 3:
                            k1T5ZdM3LVge1KCVY1Z(dateEditBegin, NcGpkqMPVuSC0lVmcww(tq7xAoMnuTU4WdxncZI().AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43510))));
                            k1T5ZdM3LVge1KCVY1Z(dateEditEnd, ((DateTime)vc77BaM96GmVSlX7vWU(dateEditBegin)).AddMonths(1).AddDays(-1));
                            break;
                        case 4:
                            // Start month of the current quarter: (Month - 1) / 3 * 3 + 1, so
                            // August gives (8 - 1) / 3 * 3 + 1 = 7 and December gives 10.
                            int date = (tq7xAoMnuTU4WdxncZI().Month - 1) / 3 * 3 + 1;
                            string start = (string)ti5PFmM0tvmnlQM6xKm(tq7xAoMnuTU4WdxncZI().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43534)), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43558), date.ToString());
                            k1T5ZdM3LVge1KCVY1Z(dateEditBegin, NcGpkqMPVuSC0lVmcww(start));
                            // Quarter end is the day before three months after the quarter start,
                            // so a start of July 1 ends on September 30.
                            k1T5ZdM3LVge1KCVY1Z(dateEditEnd, ((DateTime)vc77BaM96GmVSlX7vWU(dateEditBegin)).AddMonths(3).AddDays(-1));
                            break;
                        case 5:
                            k1T5ZdM3LVge1KCVY1Z(dateEditBegin, NcGpkqMPVuSC0lVmcww(tq7xAoMnuTU4WdxncZI().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43566))));
                            k1T5ZdM3LVge1KCVY1Z(dateEditEnd, ((DateTime)vc77BaM96GmVSlX7vWU(dateEditBegin)).AddYears(1).AddDays(-1));
                            break;
                    }
                }
            }
            // Runs for every selection, including a null one, after the date values are set.
            yBidAKMSNyc6vRaZr8i(dateEditBegin, pP8AK9M4wTd5HgQ6ps7(cIs3uLM6iAQFQLLKoFv(comboBoxPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43590)));
            yBidAKMSNyc6vRaZr8i(dateEditEnd, pP8AK9M4wTd5HgQ6ps7(cIs3uLM6iAQFQLLKoFv(comboBoxPeriod), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43598)));
            // Only restore the flag if it was set on entry, so a caller that had already
            // suppressed refreshes keeps it suppressed.
            if (bl)
            {
                _loaded = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }

        private void OnResetQuery(object sender, EventArgs e)
        {
            // Refreshes are suppressed while the filters are cleared and the preset reset, then
            // one refresh runs at the end.
            _loaded = false;
            // This field is only cleared when ne() holds; the other one is always cleared.
            if (ne())
            {
                UkjL7BMDHmSm6N7r2sb(comboBoxHandler, "");
            }
            UkjL7BMDHmSm6N7r2sb(textEditGoodsNo, "");
            OKh3DBMHKxCD5dVorHZ(comboBoxPeriod, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43606));
            _loaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void OnShiftChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void OnPaymentOpen(object sender, EventArgs e)
        {
            A8WTgqMyYTJPtpC9Wju(vIDb3eMYNfOr48OXNnW());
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
            // Without the statistics permission the detail view silently does nothing.
            if (!UtJrZFM8hkw9rCjnEvR(obriTro.Data.PowerType.系统管理_交班结算统计))
            {
                return;
            }
            DataRow row = (DataRow)uwBn9RMmQvJWty094FY(bandedGridView);
            // No focused row means nothing to show.
            if (row == null) return;
            long fId = (long)A15yrvMaschyiyro1pX(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43614));
            nj(fId);
        }

        private void OnOpenSettlementItem(object sender, EventArgs e)
        {
            NKSrOmojaVEYKDkgsHx(vIDb3eMYNfOr48OXNnW());
        }

        private void OnSettleStatDeleteSelected(object sender, EventArgs e)
        {
            // Deleting needs its own permission, separate from the one for viewing.
            if (!UtJrZFM8hkw9rCjnEvR(obriTro.Data.PowerType.系统管理_交班结算删除))
            {
                return;
            }
            // With no rows selected a message is shown and nothing is touched.
            if (pwUaweobQjGQBokAEoB(bandedGridView) == 0)
            {
                XATOawoveVbXy4uZt1d(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43622));
                return;
            }
            if (!bDHl1Yo1wfarwD0EZaT(vIDb3eMYNfOr48OXNnW())) return;
            // 待确认，然后再删除
            if (!I50jNpodsUbrNZFrZFb(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43656))) return;
            bool ok = true;
            // The first selected handle is kept so that focus can move to the row just above it
            // after the delete.
            int[] array = (int[])mNREjEoGPVmptUSTFBB(bandedGridView);
            int first = array[0];
            DataRow row;
            long fId;
            // All selected records are deleted in one transaction; the first failure stops the
            // loop and rolls everything back, so either all are removed or none are.
            tMHSFroJxQ7VBbq2AAo(iUroe4MemOiyGiW0qem());
            for (int index = 0; index < array.Length; index++)
            {
                row = (DataRow)nk(bandedGridView, array[index]);
                fId = (long)A15yrvMaschyiyro1pX(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43692));
                if (!dYuvLOoDOEN43LffJxP(fId))
                {
                    ok = false;
                    break;
                }
            }
            if (ok)
            {
                // The reload and the focus move happen only after a commit, so the grid never
                // shows a half-applied delete.
                MEiVh7oVH0yHyscH6Wd(iUroe4MemOiyGiW0qem());
                wxZo3CoOBBGHejVac1i(vIDb3eMYNfOr48OXNnW());
                // When the first selected row was at the top, first - 1 is -1.
                XiaJ98oRjDmnQ0JlJyy(bandedGridView, first - 1);
                rcr2kQoW6Pjv8ehWivb(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43700));
            }
            else
            {
                // On failure the transaction is rolled back and the grid is left as it was.
                NL3h55olarxBu8fxrKO(iUroe4MemOiyGiW0qem());
                XATOawoveVbXy4uZt1d(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(43714));
            }
        }

        #region 报表打印代码
        /// <summary>
        /// bPreview is not used; printing always goes through the same call.
        /// </summary>
        public void Print(bool bPreview)
        {
            b4NNaYoZRyrOkSjnNRV(gridControl, cIs3uLM6iAQFQLLKoFv(this));
        }

        public void Export()
        {
            GqRWDaoA5sGvnZxhy1q(gridControl, cIs3uLM6iAQFQLLKoFv(this));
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

        public void InitPopMenu()
        {
            nl(toolStripMenuItem1, new EventHandler(this.OnOpenSettlementItem));
            nl(toolStripMenuItem2, new EventHandler(OnPaymentOpen));
            nl(toolStripMenuItem3, new EventHandler(OnViewDetail));
            nl(toolStripMenuItem4, new EventHandler(this.OnSettleStatDeleteSelected));
            nl(toolStripMenuItem5, new EventHandler(this.OnPrintItem));
            nl(toolStripMenuItem6, new EventHandler(this.OnExportItem));
            nl(toolStripMenuItem7, new EventHandler(this.OnFilterItem));
        }

        private void OnFilterItem(object sender, EventArgs e)
        {
            AK5ZtjoSx9O7UfwkGY0(bandedGridView);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path,
            // before the base class cleans up.
            if (disposing && components != null)
            {
                WlGyAooucHKsoY1tADP(components);
            }
            nm(this, disposing);
        }
    }
}
