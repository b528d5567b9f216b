/*
 * Keeps the POS sale grid's per-row prices and the sale totals in step after a line is deleted,
 * focused or has its count edited, or after a member price is chosen. Each handler reads the
 * focused DataRow and rewrites its derived fields through ChangeSinglePrice or RecalcGoodsPrice.
 * CalcTotal then sums fields over every row of the grid's DataTable into form-level accumulators
 * and calls RefreshAmounts. The row methods must write their fields before CalcTotal runs, or the
 * totals are summed from stale row values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using obriTro.Data;
using obriTro.POS.Print;
using System.Drawing.Printing;
using DevExpress.Data; 
namespace obriTro.POS
{
    /// <summary>
    /// POS下单主界面
    /// </summary>
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        #region 删除当前行
        /// <summary>
        /// 删除当前行
        /// </summary>
        /// <param name="bCheckNum"></param>
        private void DeleteCurRow(bool bCheckNum)
        {
            // An empty grid returns here, before FocusedRowHandle is used to fetch a row.
            if (gridViewSale.RowCount == 0)
            {
                return;
            }
            DataRow row = (DataRow)gridViewSale.GetRow(gridViewSale.FocusedRowHandle);
            // A null row ends the method without deleting anything.
            if (row == null)
            {
                return;
            }
            if (bCheckNum)
            {
                // When the check is on, a line whose field is empty is left in place and the totals
                // are not redone.
                if (row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255332)] == DBNull.Value)
                    return;
            }
            // The row is removed first and the totals are redone afterwards, so the accumulators
            // no longer count the deleted line.
            DeleteGridRow(gridViewSale, gridViewSale.FocusedRowHandle);
            CalcTotal();
        }
        #endregion

        #region 商品列表获得焦点 显示当前选中的商品信息
        /// <summary>
        /// 商品列表获得焦点 显示当前选中的商品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Same guards as DeleteCurRow: an empty grid or a null focused row leaves the caption
            // unchanged.
            if (gridViewSale.RowCount == 0)
            {
                return;
            }
            DataRow row = (DataRow)gridViewSale.GetRow(gridViewSale.FocusedRowHandle);
            if (row == null)
            {
                return;
            }
            string strPrice = row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255354)].ToString();
            double dbPrice = Convert.ToDouble(strPrice);
            // The caption is a fixed prefix followed by the price in a fixed number format.
            barPrice.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255362) + dbPrice.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255382));
        }
        #endregion

        #region 数量修改
        private void OnNumberChanged(object sender, EventArgs e)
        {
            // The event handler holds no logic of its own, so the count edit can also be started
            // without an event.
            UpdateCurRowNumber();
        }

        /// <summary>
        /// The focused row's count is offered to ShowEditCount, and only a positive result is
        /// written back and priced.
        /// </summary>
        private void UpdateCurRowNumber()
        {
            DataRow row = (DataRow)gridViewSale.GetRow(gridViewSale.FocusedRowHandle);
            if (row == null)
            {
                return;
            }
            // This unboxing cast needs the cell to hold a double; any other boxed type throws
            // InvalidCastException.
            double dbNum = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255396)];
            dbNum = ShowEditCount(dbNum);
            // A result of 0 or less leaves the row and the totals untouched.
            if (dbNum > 0)
            {
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255404)] = dbNum;
                // Passing true makes ChangeSinglePrice finish with CalcTotal, so the totals follow
                // the new count.
                ChangeSinglePrice(row, true);
                ShowLibNegMsg(row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255412)].ToString(), dbNum);
            }
        }
        #endregion

        #region 重算
        /// <summary>
        /// 重算
        /// </summary>
        /// <param name="row"></param>
        /// <param name="bByRate"></param>
        /// <param name="bCalcTotal"></param>
        private void RecalcGoodsPrice(DataRow row, bool bByRate, bool bCalcTotal)
        {
            double dbNum = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255420)];
            // By rate: price = base × rate / 100, then line value = price × dbNum; e.g. 20 × 85 /
            // 100 = 17, and 17 × 3 = 51.
            if (bByRate)
            {
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255428)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255438)] * (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255446)] / 100.0);
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255456)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255464)] * dbNum);
            }
            else
            {
                // Otherwise the rate is worked back from the line value: 45 / RoundValue(20 × 3) ×
                // 100 = 75.
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255474)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255484)]
                    / RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255492)] * dbNum) * 100.0);
                // With a count of exactly 1, the price is copied from the line value, with no
                // extra rounding step; otherwise it is rebuilt as base × rate / 100, e.g. 20 × 75
                // / 100 = 15.
                if (dbNum == 1)
                {
                    row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255500)] = row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255510)];
                }
                else
                {
                    row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255518)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255528)] * (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255536)] / 100.0);
                }
            }
            // This field is replaced by GetPosRowMoney applied to another row field, and the
            // difference fields below are built on it.
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255546)] = GetPosRowMoney((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255554)]);
            // Difference between a per-unit field scaled by dbNum and a row field; e.g.
            // RoundValue(20 × 3) − 45 = 15.
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255562)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255572)] * dbNum) - (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255580)];
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255606)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255614)] - RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255622)] * dbNum));
            // Only rows whose flag field equals 1 get the extra quotient field, rounded.
            if ((long)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255632)] == 1L)
            {
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255644)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255652)] / (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255660)]);
            }
            // Callers that reprice many rows can pass false and call CalcTotal once at the end.
            if (bCalcTotal)
            {
                CalcTotal();
            }
        }
        #endregion

        #region 计算会员价格
        /// <summary>
        /// 计算会员价格
        /// </summary>
        /// <param name="row"></param>
        private void Cul_MemberPrice(DataRow row, bool bCalcTotal)
        {
            double dbMemPriceByRate = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255672)];
            double dbMemPrice_Final = dbMemPriceByRate;
            // 100 marks that no member rate was chosen; the rate is then derived from the prices
            // at the end.
            double dbMemRateFinal = 100;
            // With no member, the final price stays at the base value, and the rate works out to
            // base / base × 100 = 100.
            if (m_member != null)
            {
                bool bSpecial = (long)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255680)] == 1L;
                double dbMemPrice = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255692)];
                // Rate price = base × member discount / 100; e.g. 50 × 90 / 100 = 45.
                double dbRatePrice = RoundValue(dbMemPriceByRate * m_member.会员折扣 / 100.0);
                // Rate only, with the flag set: use the rate price. Member price only: use the
                // row's member price, whatever the flag. Both, with the flag set:
                // ThisPublic.GetGoodsPrice picks one. Any other mix keeps the base price.
                if (m_member.使用会员价 == 0 && m_member.使用折扣率 > 0 && bSpecial)
                {
                    dbMemPrice_Final = dbRatePrice;
                    dbMemRateFinal = m_member.会员折扣;
                }
                else if (m_member.使用会员价 > 0 && m_member.使用折扣率 == 0)
                {
                    dbMemPrice_Final = dbMemPrice;
                }
                else if (m_member.使用会员价 > 0 && m_member.使用折扣率 > 0 && bSpecial)
                {
                    bool bUseRate = false;
                    // GetGoodsPrice returns the chosen price and sets bUseRate through ref; only
                    // when it is true is the member discount kept as the rate.
                    dbMemPrice_Final = ThisPublic.GetGoodsPrice(dbMemPrice, dbRatePrice, ref bUseRate);
                    if (bUseRate)
                    {
                        dbMemRateFinal = m_member.会员折扣;
                    }
                }
            }
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255702)] = dbMemPrice_Final;
            // With no rate chosen, the rate field is derived from the prices; e.g. member price 40
            // on base 50 gives 40 / 50 × 100 = 80.
            if (dbMemRateFinal == 100)
            {
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255712)] = RoundValue(dbMemPrice_Final / dbMemPriceByRate * 100.0);
            }
            else
            {
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255722)] = dbMemRateFinal;
            }
            // The new price is pushed through ChangeSinglePrice so the row's value fields match
            // it.
            ChangeSinglePrice(row, bCalcTotal);
        }
        #endregion

        #region 切换 单价显示 金额显示
        /// <summary>
        /// 切换 单价显示 金额显示
        /// </summary>
        /// <param name="row"></param>
        /// <param name="bCalcTotal"></param>
        private void ChangeSinglePrice(DataRow row, bool bCalcTotal)
        {
            double dbNum;
            dbNum = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255732)];
            // Line value = unit price × count, rounded; e.g. 12.5 × 4 = 50.
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255740)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255748)] * dbNum);
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255758)] = GetPosRowMoney((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255766)]);
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255774)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255784)] * dbNum) - (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255792)];
            row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255800)] = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255808)] - RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255816)] * dbNum);
            if ((long)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255826)] == 1L)
            {
                row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255838)] = RoundValue((double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255846)] / (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255854)]);
            }
            if (bCalcTotal)
            {
                CalcTotal();
            }
        }
        #endregion

        #region 总额计算
        /// <summary>
        /// 总额计算
        /// </summary>
        private void CalcTotal()
        {
            // Every accumulator is zeroed first, so repeated calls recompute the totals rather
            // than add to them.
            m_bFirstMaling = true;
            m_dbMaLing = 0;
            m_dbRound = 0;
            m_dbQuantity = 0;
            m_dbTotalBeforeDiscount = 0;
            m_dbGoodsMoney = 0;
            m_dbProfit = 0;
            m_dbDiscount = 0;
            m_dbTotalPoint = 0;
            m_dbTaxMoney = 0;
            // The loop reads the grid's bound DataTable directly, so it covers every row, not only
            // the rows visible in the view.
            DataTable dt = gridSale.DataSource as DataTable;
            foreach (DataRow rom in dt.Rows)
            { 
                m_dbQuantity += (double)rom[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255866)];
                m_dbGoodsMoney += (double)rom[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255874)];
                m_dbProfit += (double)rom[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255882)];
                m_dbDiscount += (double)rom[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255890)];
                m_dbTotalPoint += (double)rom[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255900)];
            }
            // Rounding is applied once to the sums rather than to each row.
            m_dbGoodsMoney = RoundValue(m_dbGoodsMoney);
            m_dbDiscount = RoundValue(m_dbDiscount);
            // Total before discount adds the summed discount back; e.g. 90 + 10 = 100.
            m_dbTotalBeforeDiscount = m_dbGoodsMoney + m_dbDiscount;
            m_dbAfterTax = m_dbGoodsMoney;
            // Tax = goods money × the language settings' m_dbTax. Only 价外税 adds it on top, e.g.
            // 100 + 100 × 0.06 = 106; any other taxed type leaves m_dbAfterTax at the goods money.
            if (m_posTaxType != TaxType.无)
            {
                //税额 
                m_dbTaxMoney = RoundValue(m_dbGoodsMoney * ((LangManage)GetLangManage()).m_dbTax);
                if (m_posTaxType == TaxType.价外税)
                {
                    m_dbAfterTax = m_dbGoodsMoney + m_dbTaxMoney;//税后金额
                }
            }
            m_dbShouldPay = GetPosShouldPay(m_dbAfterTax);

            // m_dbRound holds whatever GetPosShouldPay took off; e.g. 106.37 paid as 106.30 leaves
            // 0.07.
            m_dbRound = m_dbAfterTax - m_dbShouldPay;
            edtPoint.EditValue = ToDecimal(GetPosTotalPoint(m_dbTotalPoint));
            // Points are read back from the editor, so m_dbTotalPoint matches the value shown
            // after GetPosTotalPoint and the decimal conversion.
            m_dbTotalPoint = ToDouble((decimal)edtPoint.EditValue);
            // The amounts are refreshed only after every total above is set.
            RefreshAmounts(false);
        }
        #endregion


    }
}
