/*
 * Handles keyboard input for the point-of-sale dialog: rounding off the amount due, recomputing
 * change while the received amount is typed, and mapping function, arrow, Escape and Ctrl keys to
 * focus moves and actions. Rounding works on the shared fields m_dbShouldPay and m_dbMaLing, whose
 * sum stands for the amount before rounding, plus the m_bFirstMaling toggle, and each change that
 * alters them ends in RefreshAmounts(true). The form-level handler dlgPos_KeyDown steps aside for
 * Enter in the barcode field or goods grid, where tedtBarcode_KeyDown sends a code to
 * ExecuteInputCommand first and to mCheckGoodsContent only if that returns false.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Enter jumps to the received-money field; minus asks ShowPreferential for a new rounding
        /// amount on the whole total. Example: m_dbShouldPay 98 and m_dbMaLing 2 give total 100,
        /// and a returned 5 leaves m_dbShouldPay 95 and m_dbMaLing 5.
        /// </summary>
        private void edt_maling_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Enter) //回车确认实收数
            {
                edtReceivedMoney.Select();
                return;
            }
            if (key != Keys.Subtract && key != Keys.OemMinus)
            {
                return;
            }
            // The minus key treats m_dbShouldPay + m_dbMaLing as the unrounded amount, so pressing it
            // again recomputes from that sum instead of stacking on an earlier rounding.
            double total = Math.Abs(m_dbShouldPay + m_dbMaLing);
            // ShowPreferential gets the rebuilt total and the amount now applied, and its return
            // value becomes the new rounding amount.
            double maling = ShowPreferential(total, m_dbMaLing);
            // If ShowPreferential returns the amount already applied, nothing changes and the refresh below is
            // skipped.
            if (maling == m_dbMaLing)
            {
                return;
            }
            // m_dbShouldPay and m_dbMaLing are written together so their sum stays equal to the total
            // before rounding.
            m_dbShouldPay = total - maling;
            m_dbMaLing = maling;
            RefreshAmounts(true);
        }

        /// <summary>
        /// The minus key toggles between two uses of TruncateValue on m_dbShouldPay + m_dbMaLing;
        /// the other keys are ignored.
        /// </summary>
        private void RoundMaLing_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key != Keys.Subtract && key != Keys.OemMinus)
            {
                return;
            }
            double result = 0;
            // Presses alternate: the first applies TruncateValue to the full amount, the next applies it at
            // one decimal place (times 10, then divided by 10), and the flag flips each time.
            if (m_bFirstMaling)
            {
                result = TruncateValue(m_dbShouldPay + m_dbMaLing);
                m_bFirstMaling = false;
            }
            else
            {
                // With a total of 12.34, TruncateValue is given 123.4 and its result is divided by
                // 10, so a return of 123 gives a new amount due of 12.3.
                result = TruncateValue((m_dbShouldPay + m_dbMaLing) * 10d) / 10d;
                m_bFirstMaling = true;
            }
            // The flag has already flipped at this point, so a press that changes nothing still
            // makes the next press use the other mode.
            if (result == m_dbShouldPay)
            {
                return;
            }
            // m_dbMaLing becomes the non-negative gap between the old total and the new amount
            // due, e.g. 12.34 − 12.3 gives 0.04.
            m_dbMaLing = Math.Abs(m_dbShouldPay + m_dbMaLing - result);
            m_dbShouldPay = result;
            RefreshAmounts(true);
        }

        /// <summary>
        /// Empty text is refilled before parsing; if parsing fails, ErrorText is set and result
        /// keeps the 0 that TryParse gives on failure, so that 0 is what gets written back and used
        /// for change.
        /// </summary>
        private void edtReceivedMoney_TextChanged(object sender, EventArgs e)
        {
            double result = 0;
            if (edtReceivedMoney.Text.Trim() == "")
            {
                edtReceivedMoney.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254924);
            }
            if (double.TryParse(edtReceivedMoney.Text.Trim(), out result) == false)
            {
                edtReceivedMoney.ErrorText = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254930);
            }
            double cost = m_dbShouldPay;
            // A member's balance lowers what must be paid in cash only when the amount received is
            // short and the balance alone cannot cover the bill. Example: due 100, balance 30 and
            // received 70 give cost 70 and change 0; a balance of 100 or more leaves cost at 100.
            if (result < m_dbShouldPay && m_member != null && m_member.账户余额 < m_dbShouldPay)
            {
                cost = m_dbShouldPay - m_member.账户余额;
            }
            // The received text is rewritten in a fixed format, and when the formatted text
            // differs from what was typed this raises TextChanged again.
            edtReceivedMoney.Text = result.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254956));
            edtChange.Text = (result - cost).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254968));
        }

        /// <summary>
        /// The button on the discount editor only shows a message; no amount is changed here.
        /// </summary>
        private void edit_折扣_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            XtraMessageBox.Show(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254906));
        }

        /// <summary>
        /// Bound to F3: copies the amount due into the received field, so TextChanged recomputes
        /// change, then moves focus there.
        /// </summary>
        private void SetReceivedMoneyToTotal()
        {
            edtReceivedMoney.Text = m_dbShouldPay.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254980));
            edtReceivedMoney.Select();
        }

        /// <summary>
        /// Form-wide keys are handled in two passes: the switch below takes single keys, and a
        /// second switch afterwards takes Ctrl combinations, so Ctrl with a digit or B acts even
        /// though the first switch has no case for it.
        /// </summary>
        private void dlgPos_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Enter:
                    // Enter in the barcode field or in gridGoods is left to that control's own handling.
                    if (tedtBarcode.Focused || gridGoods.Focused)
                    {
                        return;
                    }
                    if (gridSale.Focused)
                    {
                        edtReceivedMoney.Select();
                    }
                    break;
                case Keys.Escape:
                    // Escape backs out one step at a time: it first closes gridGoods, then clears the
                    // barcode, then leaves full screen, and only after all that closes the form.
                    if (gridGoods.Focused)
                    {
                        gridGoods.Visible = false;
                        tedtBarcode.Text = "";
                        tedtBarcode.Select();
                    }
                    else if (tedtBarcode.Text.Trim() != "")
                    {
                        tedtBarcode.Text = "";
                        tedtBarcode.Select();
                    }
                    else if (obriTro.Data.SysCfg.m_bPosFullScreen)
                    {
                        barFullScreen.Checked = false;
                    }
                    else
                    {
                        this.Close();
                    }
                    break;
                case Keys.Up:
                    // Up is left to the goods grid and the barcode field; elsewhere it steps from
                    // member number to barcode, from received money to amount due, and otherwise
                    // into the sale grid.
                    if (gridGoods.Focused || tedtBarcode.Focused)
                    {
                        break;
                    }
                    if (tdcinPutMemberNo.Focused)
                    {
                        tedtBarcode.Select();
                    }
                    else if (edtReceivedMoney.Focused)
                    {
                        edtShouldPay.Select();
                    }
                    else if (!gridSale.Focused)
                    {
                        gridSale.Select();
                    }
                    break;
                case Keys.Right:
                    // Right and Left move focus among member number, received money, barcode and
                    // seller, selecting the text so typing replaces it.
                    if (tdcinPutMemberNo.Focused)
                    {
                        edtReceivedMoney.Focus();
                        edtReceivedMoney.SelectAll();
                    }
                    else if (tedtBarcode.Focused)
                    {
                        cboSeller.Focus();
                        cboSeller.SelectAll();
                    }
                    break;
                case Keys.Down:
                    if (!gridGoods.Focused && !gridSale.Focused)
                    {
                        gridSale.Select();
                    }
                    break;
                case Keys.Left:
                    if (edtReceivedMoney.Focused || tedtBarcode.Focused)
                    {
                        tdcinPutMemberNo.Focus();
                        tdcinPutMemberNo.SelectAll();
                    }
                    else if (cboSeller.Focused)
                    {
                        tedtBarcode.Focus();
                        tedtBarcode.SelectAll();
                    }
                    break;
                case Keys.L:
                    // Ctrl+L locks only when SysCfg.m_bIsPos is set; L without Ctrl does nothing
                    // here.
                    if (obriTro.Data.SysCfg.m_bIsPos && e.Control)
                    {
                        Lock(false);
                    }
                    break;
                case Keys.Add:
                case Keys.Oemplus:
                    // Plus starts UnionPayIndependent only while one of the three amount fields
                    // has focus, so the key acts normally everywhere else.
                    if (edtReceivedMoney.Focused || edtShouldPay.Focused || edtChange.Focused)
                    {
                        e.Handled = true;
                        UnionPayIndependent();
                    }
                    break;
                case Keys.Divide:
                case Keys.OemQuestion:
                    // Divide or question mark in the barcode field is left as typed input; outside
                    // the sale grid it clicks the discount button.
                    if (tedtBarcode.Focused)
                    {
                        return;
                    }
                    if (!gridSale.Focused)
                    {
                        btnDiscount.PerformClick();
                    }
                    break;
                case Keys.F2:
                    tedtBarcode.Select();
                    break;
                case Keys.F3:
                    SetReceivedMoneyToTotal();
                    break;
                case Keys.F4:
                    btnOK.PerformClick();
                    break;
                case Keys.F6:
                    gridSale.Select();
                    break;
                case Keys.F7:
                    ShowPosReturnDialog();
                    break;
                case Keys.F8:
                    OpenCashBox();
                    break;
                case Keys.F9:
                    this.Print();
                    break;
            }

            // Ctrl+L also reaches this switch, but only the listed keys act here, each one
            // returning right after its action.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D1:
                    case Keys.NumPad1:
                        Checkout();
                        return;
                    case Keys.D2:
                    case Keys.NumPad2:
                        LoadPendingOrder();
                        return;
                    case Keys.D3:
                    case Keys.NumPad3:
                        CancelPendingOrder();
                        return;
                    case Keys.B:
                        btnMemo.PerformClick();
                        return;
                }
            }
        }

        /// <summary>
        /// Enter on an empty barcode moves to the received-money field, Escape clears the text, and
        /// Delete removes the current sale row while leaving the typed text alone.
        /// </summary>
        private void tedtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Enter)
            {
                string code = tedtBarcode.Text.Trim();
                if (code == "")
                {
                    edtReceivedMoney.Focus();
                    edtReceivedMoney.SelectAll();
                    return;
                }
                // When ExecuteInputCommand returns true, the code counts as handled and the field is
                // cleared. Otherwise mCheckGoodsContent takes it, and the text is left in place.
                if (ExecuteInputCommand(code))
                {
                    tedtBarcode.Text = "";
                    return;
                }
                // mCheckGoodsContent gets the trimmed code, and the field is not cleared after
                // this call.
                mCheckGoodsContent(code);
                return;
            }
            if (key == Keys.Escape)
            {
                tedtBarcode.Text = "";
                return;
            }
            if (key == Keys.Delete)
            {
                DeleteCurRow(true);
            }
        }
    }
}
