/*
 * Applies count, discount and special-goods commands to the sale grid, either from key presses on
 * the grid or from a typed command whose first character picks the action. Both paths share
 * helpers: count changes recompute the row value, which must stay above zero, and discount changes
 * write a rate or an amount into the row before calling RecalcGoodsPrice. RecalculateAllDiscounts
 * spreads the values left in dlgDisaccount by the last discount dialog over every discountable
 * row, so that dialog must have run first.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data;
using ZalneNex.Dev;
using ZalneNex;
using obriTro.Data;

namespace obriTro.POS
{
    public partial class dlgPos : XtraForm
    {

        /// <summary>
        /// 通过按键增删改数量
        /// </summary>
        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            DataRow dr = gridViewSale.GetFocusedDataRow();
            // Up on a row whose focused handle is zero or less hands focus back to the barcode
            // box; this runs before the null check, so it also works on an empty grid.
            if (e.KeyCode == Keys.Up && GetFocusedRowHandle(gridViewSale) <= 0)
                SelectControl(tedtBarcode);
            if (dr == null)
                return;

            WriteConsole(e.KeyCode.ToString());

            double step;
            // Plus and minus, on the main keyboard or the keypad, set a step of one. Divide or
            // question opens the discount dialog, and delete or decimal removes the row; both end
            // the handler. Any other key does nothing.
            switch (e.KeyCode)
            {
                case Keys.Oemplus:
                case Keys.Add:
                    step = 1d;
                    break;
                case Keys.OemMinus:
                case Keys.Subtract:
                    step = -1d;
                    break;
                case Keys.OemQuestion:
                case Keys.Divide:
                    ApplyDiscount(dr);
                    return;
                case Keys.Delete:
                case Keys.Decimal:
                    DeleteCurRow(true);
                    return;
                default:
                    return;
            }

            double count = (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254992)] + step;
            // A step that would bring the count to zero or below is refused with an error and the
            // row is left unchanged; for example, count 1 with minus gives 0 and is rejected.
            if (count <= 0d)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255000));
                return;
            }
            dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255020)] = count;
            // After the new count is stored, the row price is recalculated, and ShowLibNegMsg is
            // given the row's key text and the new count.
            ChangeSinglePrice(dr, true);
            ShowLibNegMsg(dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255028)].ToString(), count);
        }

        /// <summary>
        /// Returns true when the command was handled. Returns false for an unknown first character,
        /// a missing focused row where one is needed, or an argument that does not parse, is
        /// negative or yields zero money. Input must have at least one character, because input[0]
        /// is read directly.
        /// </summary>
        private bool ExecuteInputCommand(string input)
        {
            char command = input[0];
            string argument = "";
            if (input.Length > 1)
                argument = input.Substring(1);

            DataRow dr = gridViewSale.GetFocusedDataRow();
            switch (command)
            {
                case '+':
                case '-':
                    {
                        if (dr == null)
                            return false;
                        if (argument == "")
                            argument = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255036);
                        double count;
                        if (!double.TryParse(argument, out count))
                            return false;
                        if (command == '-')
                            count = -count;
                        ChangeItemCount(dr, count);
                        return true;
                    }
                case '*':
                    {
                        // This branch works without a focused row: dr is replaced by the row found
                        // for a fixed barcode, whose values only seed cost, money and point.
                        dr = SelectRowByBarcode(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255052));
                        double cost = 0d, money = 0d, point = 0d;
                        if (dr != null)
                        {
                            cost = (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255072)];
                            money = (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255082)];
                            point = (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255090)];
                        }
                        if (argument == "")
                        {
                            // A bare "*" opens the special-goods dialog with zeros and takes its
                            // three results; a false result from the dialog returns false.
                            if (!ShowAddSpecialGoods(0d, 0d, 0d))
                                return false;
                            cost = dlgAddSpecialGoods.m_dbCost;
                            money = dlgAddSpecialGoods.m_dbMoney;
                            point = dlgAddSpecialGoods.m_dbPoint;
                        }
                        else
                        {
                            double value = 0d;
                            if (!double.TryParse(argument, out value))
                                return false;
                            if (value < 0d)
                                return false;
                            // A typed value becomes the money alone; for example, "*12.5" adds
                            // special goods with cost 0, money 12.5 and point 0.
                            cost = 0d;
                            money = value;
                            point = 0d;
                        }
                        // Zero money is refused, whichever source it came from.
                        if (money == 0d)
                            return false;
                        AddSpecialGoods(cost, money, point);
                        return true;
                    }
                case '/':
                    {
                        if (dr == null)
                            return false;
                        if (argument == "")
                        {
                            ApplyDiscount(dr);
                            return true;
                        }
                        // A typed discount needs the sale-discount permission. When it is missing,
                        // the helper has shown its message, and true is returned so the input
                        // counts as handled.
                        if (!HasPowerWithMsg(PowerType.商品销售_销售打折))
                            return true;
                        double discount = 0d;
                        if (!double.TryParse(argument, out discount))
                            return false;
                        if (discount < 0d)
                            return false;
                        dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255042)] = discount;
                        // The typed value is stored as a rate, so RecalcGoodsPrice gets true, as
                        // the other rate call sites do.
                        RecalcGoodsPrice(dr, true, true);
                        return true;
                    }
                default:
                    return false;
            }
        }

        private void ApplyDiscount(DataRow dr)
        {
            if (!HasPowerWithMsg(PowerType.商品销售_销售打折))
                return;

            // Only rows whose flag column holds 1 may be discounted; any other row gets an error.
            long flag = (long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255098)];
            if (flag != 1L)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255110));
                return;
            }

            // The dialog is seeded with the sum of two row columns and a third row value; a false
            // result leaves the row untouched.
            if (!ShowDisaccount((double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255146)] + (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255156)],
                    (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255164)], true))
                return;

            // The config switch decides whether the dialog's rate or its resulting amount is
            // stored, and the same switch is passed on so RecalcGoodsPrice reads the matching
            // value.
            if (SysCfg.m_bUseDiscountRateInPos)
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255174)] = dlgDisaccount.m_dcDiscount;
            else
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255184)] = dlgDisaccount.m_dcRealMoney;
            RecalcGoodsPrice(dr, SysCfg.m_bUseDiscountRateInPos, true);
        }

        /// <summary>
        /// Rows are recalculated with false as the third argument inside the loops, and totals are
        /// refreshed once at the end through CalcTotal.
        /// </summary>
        private void RecalculateAllDiscounts()
        {
            DataTable table = gridSale.DataSource as DataTable;

            if (SysCfg.m_bUseDiscountRateInPos)
            {
                foreach (DataRow row in table.Rows)
                {
                    if ((long)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255192)] != 1L)
                        continue;
                    row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255204)] = dlgDisaccount.m_dcDiscount;
                    RecalcGoodsPrice(row, true, false);
                }
            }
            else
            {
                // In amount mode, rows not flagged 1 keep their value and are summed into
                // otherMoney, and the key of the last flagged row is remembered. With no flagged
                // row, the method returns without calling CalcTotal.
                double otherMoney = 0d;
                string lastKey = "";
                double assigned = 0d;

                foreach (DataRow row in table.Rows)
                {
                    if ((long)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255214)] == 1L)
                        lastKey = row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255234)].ToString();
                    else
                        otherMoney += (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255226)];
                }

                if (lastKey == "")
                    return;

                // The share of the target left for flagged rows becomes a percentage; for example,
                // total 100, target 90 and otherMoney 20 give (90-20)/(100-20)*100 = 87.5.
                double rate = RoundValue((dlgDisaccount.m_dcRealMoney - otherMoney) / (dlgDisaccount.m_dcTotalMoney - otherMoney) * 100d);

                foreach (DataRow row in table.Rows)
                {
                    if ((long)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255242)] != 1L)
                        continue;
                    // Rows are matched by key text, so if two discountable rows share the last key
                    // both take the amount branch.
                    if (row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255254)].ToString() != lastKey)
                    {
                        row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255262)] = rate;
                        RecalcGoodsPrice(row, true, false);
                    }
                    else
                    {
                        // The last discountable line gets the amount still unassigned, so any
                        // rounding remainder lands on it rather than being lost.
                        double money = RoundValue(dlgDisaccount.m_dcRealMoney - otherMoney - assigned);
                        row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255272)] = money;
                        RecalcGoodsPrice(row, false, false);
                    }
                    // assigned sums the column read from each flagged row after its recalculation,
                    // and the last row's amount is reduced by that sum.
                    assigned += (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255280)];
                }
            }

            CalcTotal();
        }

        private void ChangeItemCount(DataRow dr, double step)
        {
            // Unlike the key handler, this passes the new count through RoundValue with 3 before
            // the zero check, so the rounded value is what gets stored.
            double count = (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255288)] + step;
            count = RoundValue(count, 3);
            if (count <= 0d)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255296));
                return;
            }
            dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255316)] = count;
            ChangeSinglePrice(dr, true);
            ShowLibNegMsg(dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(255324)].ToString(), count);
        }
    }
}
