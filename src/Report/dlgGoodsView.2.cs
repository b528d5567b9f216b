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
        private void Init(object e, EventArgs f)
        {
            // Clears the flag while the date editors are set, so that each change does not trigger
            // its own reload, then restores its previous value and refreshes once at the end.
            bool suspended = TTGbsaMSb8;
            if (suspended)
            {
                TTGbsaMSb8 = false;
            }
            string period = (string)Tg9kakbWjBtExYVHINLZ(kThbvIZVJ9);
            if (period != null)
            {
                // The text to index lookup is built on first use and then reused on later calls.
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
                // A period text that is not in the lookup leaves both dates as they are, but the
                // editors' enabled state is still updated below.
                if (h.ctw.TryGetValue(period, out index))
                {
                    switch (index)
                    {
                        case 0:
                            object today = aqe();
                            do0ApmbRoOQOWKQlMXP8(aov, today);
                            do0ApmbRoOQOWKQlMXP8(l4OZ7o0Ml, today);
                            break;
                        case 1:
                            DateTime now = aqe();
                            do0ApmbRoOQOWKQlMXP8(l4OZ7o0Ml, (object)now.AddDays(-30d));
                            do0ApmbRoOQOWKQlMXP8(aov, (object)aqe());
                            break;
                        case 2:
                            DateTime thisMonth = aqe();
                            do0ApmbRoOQOWKQlMXP8(l4OZ7o0Ml, (object)aqf(thisMonth.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130846))));
                            // The month end is derived from the start date that was just written
                            // back, so the start must be set first; a start of February 1 gives
                            // February 28 or 29.
                            do0ApmbRoOQOWKQlMXP8(aov, (object)((DateTime)qx9icibW1BhqHK7Rak7x(l4OZ7o0Ml)).AddMonths(1).AddDays(-1d));
                            break;
                        case 3:
                            DateTime lastMonth = aqe().AddMonths(-1);
                            do0ApmbRoOQOWKQlMXP8(l4OZ7o0Ml, (object)aqf(lastMonth.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130870))));
                            do0ApmbRoOQOWKQlMXP8(aov, (object)((DateTime)qx9icibW1BhqHK7Rak7x(l4OZ7o0Ml)).AddMonths(1).AddDays(-1d));
                            break;
                        case 4:
                            DateTime current = aqe();
                            // Rounds the current month down to the first month of its quarter:
                            // month 8 gives (8-1)/3*3+1 = 7, and month 12 gives 10.
                            int quarterMonth = (current.Month - 1) / 3 * 3 + 1;
                            DateTime quarterDate = aqe();
                            string quarterStart = (string)UpuFX4bWrrPZEOahVGgw(quarterDate.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130894)), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130918), quarterMonth.ToString());
                            do0ApmbRoOQOWKQlMXP8(l4OZ7o0Ml, (object)aqf(quarterStart));
                            // The quarter ends one day before the start of the next quarter: a
                            // start of July 1 plus three months minus one day gives September 30.
                            do0ApmbRoOQOWKQlMXP8(aov, (object)((DateTime)qx9icibW1BhqHK7Rak7x(l4OZ7o0Ml)).AddMonths(3).AddDays(-1d));
                            break;
                        case 5:
                            do0ApmbRoOQOWKQlMXP8(l4OZ7o0Ml, (object)aqf(aqe().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130926))));
                            do0ApmbRoOQOWKQlMXP8(aov, (object)((DateTime)qx9icibW1BhqHK7Rak7x(l4OZ7o0Ml)).AddYears(1).AddDays(-1d));
                            break;
                    }
                }
            }
            // Each date editor's state depends on the selected period text, and this runs even
            // when no period is selected.
            w1Bo9JbWkXPK5g2eTjts(l4OZ7o0Ml, aqd(Tg9kakbWjBtExYVHINLZ(kThbvIZVJ9), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130950)));
            w1Bo9JbWkXPK5g2eTjts(aov, aqd(Tg9kakbWjBtExYVHINLZ(kThbvIZVJ9), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130958)));
            if (suspended)
            {
                TTGbsaMSb8 = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }

        private void ResetQuery(object e, EventArgs f)
        {
            // Clears the flag during the reset, so that clearing each filter control does not
            // start a reload of its own; a single refresh follows at the end.
            TTGbsaMSb8 = false;
            apr(VniTlwMqp, "");
            apr(Qxy07FXhw, "");
            apr(aou, "");
            apr(ohiCwZ5ye, "");
            apr(RZXX5uBcU, "");
            do0ApmbRoOQOWKQlMXP8(h1MGEWt7d, null);
            YF7GtJbWs9jiKe2ywKrX(kThbvIZVJ9, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130966));
            hCPCAkbWeHegUB7ccsxw(aow, false);
            apr(apb, "");
            hCPCAkbWeHegUB7ccsxw(ERNbNxUPqb, true);
            hCPCAkbWeHegUB7ccsxw(Z7MbSB4xqN, true);
            TTGbsaMSb8 = true;
            RefreshTheData(null, System.EventArgs.Empty);
        }

        private void Condition_Changed(object e, System.EventArgs f)
        {
            Filter();
        }

        private void OpenFocusedGoods(object e, EventArgs f)
        {
            string code = "";
            // With no focused row the code stays empty, and the code is still passed on to open
            // the record.
            System.Data.DataRow row = (System.Data.DataRow)NbULOZbWtoThI9byA6yg(F2SxiR2T2);
            if (row != null)
            {
                code = H4o8iVbR9OH83dJSBh3O(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130974)).ToString();
            }
            aRPaHFbWK559AroZk765(naI57jbWB3btDmxCqCa4(), code);
        }

        private void OpenFocusedGoodsByCode(object e, EventArgs f)
        {
            string code = "";
            System.Data.DataRow row = (System.Data.DataRow)NbULOZbWtoThI9byA6yg(F2SxiR2T2);
            if (row != null)
            {
                code = H4o8iVbR9OH83dJSBh3O(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130982)).ToString();
            }
            WBpEKXbWXqbo6gOiixuB(naI57jbWB3btDmxCqCa4(), code);
        }

        private void MainAction_Click(object e, EventArgs f)
        {
            BwfPMKbWQv5Gh0NRtQYK(naI57jbWB3btDmxCqCa4());
        }

        private void DeleteGoods(object e, EventArgs f)
        {
            // Requires the delete permission before any other check or prompt is shown.
            if (!ZdBybcbWFoTIspdQI17G(obriTro.Data.PowerType.商品管理_删除))
            {
                return;
            }
            // Stops with a message when no row is selected, which also keeps the first selected
            // handle read below from going out of range.
            if (xTJtFLbWiUkBDJfRRyme(F2SxiR2T2) == 0)
            {
                OSx8PUbWg0I2doDkFecc(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(130990));
                return;
            }
            if (!RCowdlbWCsds815WxjCo(naI57jbWB3btDmxCqCa4()))
            {
                return;
            }
            if (!dEuLlnbWNLuM8UPShOVx(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131024)))
            {
                return;
            }
            bool succeeded = true;
            int[] selectedRows = (int[])tlrN3DbWnLYlasQA9h4R(F2SxiR2T2);
            // Takes the first selected handle minus one, so that after the delete and refresh the
            // row above the removed block receives the focus again.
            int focusRow = selectedRows[0] - 1;
            // Captures the top visible row before the delete, so the scroll position can be
            // restored after the refresh.
            int topRow = apz(F2SxiR2T2);
            // Every row delete below runs inside one transaction, so a single failure rolls back
            // all deletes in the batch.
            ea9FwCbW3gDhYWnKHngm(qM8q2qbWGcPCiPhCBdlR());
            for (int i = 0; i < selectedRows.Length; i++)
            {
                System.Data.DataRow row = (System.Data.DataRow)IIpGOBbRPgZVNj8ALc88(F2SxiR2T2, selectedRows[i]);
                string code = H4o8iVbR9OH83dJSBh3O(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131198)).ToString();
                // A row that fails this check only raises a message and is skipped, and the
                // remaining rows are still deleted.
                if (aqg(code))
                {
                    OSx8PUbWg0I2doDkFecc(ViATZ1bRzZvNaYT6rqN6(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131206), code));
                    continue;
                }
                // The first delete that returns false stops the loop, and the whole transaction is
                // rolled back below.
                if (!LNLeTAbW7UBYDMkqRtIe((long)H4o8iVbR9OH83dJSBh3O(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131240))))
                {
                    succeeded = false;
                    break;
                }
            }
            if (!succeeded)
            {
                yxj5tRbWwYRmHDH0BUwq(qM8q2qbWGcPCiPhCBdlR());
                OSx8PUbWg0I2doDkFecc(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131262));
                return;
            }
            // The commit happens only when no row failed, and the list is reloaded only after the
            // commit.
            JxeifWbWTl751XgCEg9q(qM8q2qbWGcPCiPhCBdlR());
            HMVQYKbWEKNljaZOhT3B(naI57jbWB3btDmxCqCa4());
            // Restores the focus and top row captured before the delete, after the grid has been
            // reloaded.
            sEV3uxbWDj0mIdNfCF2H(F2SxiR2T2, focusRow, topRow);
            aqh(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131248));
        }

        public void Print(bool bPreview)
        {
            // The preview flag is not passed on, so printing behaves the same no matter which
            // value the caller gives.
            cQUBFxbWfX8IStrY9Baa(bTOLM6SkH, Tg9kakbWjBtExYVHINLZ(this));
        }

        public void Export()
        {
            euo8etbWLRtmy50kLb9B(bTOLM6SkH, Tg9kakbWjBtExYVHINLZ(this));
        }

        private void Print_Click(object e, EventArgs f)
        {
            Print(true);
        }

        private void Export_Click(object e, EventArgs f)
        {
            Export();
        }

        #endregion

        public void InitPopMenu()
        {
            // Attaches every menu and toolbar handler, so it must run only once per form, or each
            // click would fire its handler several times.
            vtGbYlepBk.Click += new System.EventHandler(j3CWr4kyH);
            aoz.Click += new System.EventHandler(ShowSalesDetail);
            S4tbr781MO.Click += new System.EventHandler(MainAction_Click);
            GJ0bJLVoPL.Click += new System.EventHandler(OpenFocusedGoods);
            gOHbxPKh8X.Click += new System.EventHandler(OpenFocusedGoodsByCode);
            ebBbMY5ScW.Click += new System.EventHandler(pkpcysxhy);
            hX9bH81cAG.Click += new System.EventHandler(DeleteGoods);
            PhebVDpXoi.Click += new System.EventHandler(WAQVlOxyZ);
            DklbWmQxvh.Click += new System.EventHandler(Print_Click);
            WCVbeEUPGS.Click += new System.EventHandler(Export_Click);
            smyb63HDPJ.Click += new System.EventHandler(GridSetting_Click);
        }

        private void GridSetting_Click(object e, EventArgs f)
        {
            SefGgibWPphFZAm1aVhW(F2SxiR2T2);
        }

        private void ShowSalesDetail(object e, EventArgs f)
        {
            // Requires the sales detail permission, and does nothing when no row has the focus.
            if (!ZdBybcbWFoTIspdQI17G(obriTro.Data.PowerType.商品销售_明细)) return;
            System.Data.DataRow drFocuse = (System.Data.DataRow)NbULOZbWtoThI9byA6yg(F2SxiR2T2);
            if (drFocuse == null) return;
            string strTabTitle = H4o8iVbR9OH83dJSBh3O(drFocuse, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131286)).ToString();
            // Both editors are expected to hold a DateTime at this point, because the casts throw
            // on a null value.
            DateTime time1 = (DateTime)l4OZ7o0Ml.EditValue;
            DateTime time2 = (DateTime)aov.EditValue;
            // For this period selection the start date becomes DateTime.MinValue, which takes away
            // the lower bound of the detail range.
            if (wUkJcgbWbMSliHChq96g(Tg9kakbWjBtExYVHINLZ(kThbvIZVJ9), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(131294)))
            {
                time1 = DateTime.MinValue;
            }
            UqV06KbW9Acxx4a7lW19(time1, time2, strTabTitle);
        }
    }
}
