using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        private void edt_maling_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Enter) //回车确认实收数
            {
                kTJbSpEdOL.Select();
                return;
            }
            if (key != Keys.Subtract && key != Keys.OemMinus)
            {
                return;
            }
            // The minus key treats Shw1hyCHru + m_dbMaLing as the unrounded amount, so pressing it
            // again recomputes from that sum instead of stacking on an earlier rounding.
            double total = Math.Abs(Shw1hyCHru + m_dbMaLing);
            double maling = ShowPreferential(total, m_dbMaLing);
            // If ShowPreferential returns the amount already applied, nothing changes and the refresh below is
            // skipped.
            if (maling == m_dbMaLing)
            {
                return;
            }
            // Shw1hyCHru and m_dbMaLing are written together so their sum stays equal to the total
            // before rounding.
            Shw1hyCHru = total - maling;
            m_dbMaLing = maling;
            RefreshAmounts(true);
        }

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
                result = TruncateValue(Shw1hyCHru + m_dbMaLing);
                m_bFirstMaling = false;
            }
            else
            {
                result = TruncateValue((Shw1hyCHru + m_dbMaLing) * 10d) / 10d;
                m_bFirstMaling = true;
            }
            // If rounding leaves the amount unchanged, m_dbMaLing and the display are left as they
            // are.
            if (result == Shw1hyCHru)
            {
                return;
            }
            // The rounded-off part is measured from the unrounded sum, not from the previous
            // result. With a sum of 12.37 and a result of 12.3, m_dbMaLing becomes 0.07.
            m_dbMaLing = Math.Abs(Shw1hyCHru + m_dbMaLing - result);
            Shw1hyCHru = result;
            RefreshAmounts(true);
        }

        private void edtReceivedMoney_TextChanged(object sender, EventArgs e)
        {
            double result = 0;
            // An empty field is refilled before parsing, so the parse below never sees an empty
            // string.
            if (kTJbSpEdOL.Text.Trim() == "")
            {
                kTJbSpEdOL.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254924);
            }
            // When parsing fails, only ErrorText is set. result stays 0, so the field is rewritten
            // as 0 and the change is computed from that.
            if (double.TryParse(kTJbSpEdOL.Text.Trim(), out result) == false)
            {
                kTJbSpEdOL.ErrorText = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254930);
            }
            double cost = Shw1hyCHru;
            // With a member card whose balance is below the amount due, and cash short of that
            // amount, only the part the balance does not cover counts as due in cash. For example,
            // with 50 due, a balance of 30 and 20 cash, the cost is 20 and the change is 0.
            if (result < Shw1hyCHru && isU1QKxgyt != null && isU1QKxgyt.账户余额 < Shw1hyCHru)
            {
                cost = Shw1hyCHru - isU1QKxgyt.账户余额;
            }
            // Writing Text from inside its own TextChanged raises the event again, and the handler
            // runs once more with the reformatted value.
            kTJbSpEdOL.Text = result.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254956));
            f4ybrfth9S.Text = (result - cost).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254968));
        }

        private void edit_折扣_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            XtraMessageBox.Show(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254906));
        }

        private void SetReceivedMoneyToTotal()
        {
            kTJbSpEdOL.Text = Shw1hyCHru.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254980));
            kTJbSpEdOL.Select();
        }

        private void dlgPos_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Enter:
                    // Enter in the barcode field or in bsx is left to that control's own handling.
                    if (bso.Focused || bsx.Focused)
                    {
                        return;
                    }
                    if (IcxbkLt80s.Focused)
                    {
                        kTJbSpEdOL.Select();
                    }
                    break;
                case Keys.Escape:
                    // Escape backs out one step at a time: it first closes bsx, then clears the
                    // barcode, then leaves full screen, and only after all that closes the form.
                    if (bsx.Focused)
                    {
                        bsx.Visible = false;
                        bso.Text = "";
                        bso.Select();
                    }
                    else if (bso.Text.Trim() != "")
                    {
                        bso.Text = "";
                        bso.Select();
                    }
                    else if (obriTro.Data.SysCfg.m_bPosFullScreen)
                    {
                        f0kbJDTHpl.Checked = false;
                    }
                    else
                    {
                        this.Close();
                    }
                    break;
                case Keys.Up:
                    if (bsx.Focused || bso.Focused)
                    {
                        break;
                    }
                    if (UybvMvjsUv.Focused)
                    {
                        bso.Select();
                    }
                    else if (kTJbSpEdOL.Focused)
                    {
                        VHNbT4Cxa2.Select();
                    }
                    else if (!IcxbkLt80s.Focused)
                    {
                        IcxbkLt80s.Select();
                    }
                    break;
                case Keys.Right:
                    if (UybvMvjsUv.Focused)
                    {
                        kTJbSpEdOL.Focus();
                        kTJbSpEdOL.SelectAll();
                    }
                    else if (bso.Focused)
                    {
                        bsu.Focus();
                        bsu.SelectAll();
                    }
                    break;
                case Keys.Down:
                    if (!bsx.Focused && !IcxbkLt80s.Focused)
                    {
                        IcxbkLt80s.Select();
                    }
                    break;
                case Keys.Left:
                    if (kTJbSpEdOL.Focused || bso.Focused)
                    {
                        UybvMvjsUv.Focus();
                        UybvMvjsUv.SelectAll();
                    }
                    else if (bsu.Focused)
                    {
                        bso.Focus();
                        bso.SelectAll();
                    }
                    break;
                case Keys.L:
                    if (obriTro.Data.SysCfg.m_bIsPos && e.Control)
                    {
                        Lock(false);
                    }
                    break;
                case Keys.Add:
                case Keys.Oemplus:
                    if (kTJbSpEdOL.Focused || VHNbT4Cxa2.Focused || f4ybrfth9S.Focused)
                    {
                        // Handled stops the plus sign from being typed into the money fields.
                        e.Handled = true;
                        UnionPayIndependent();
                    }
                    break;
                case Keys.Divide:
                case Keys.OemQuestion:
                    // The divide and slash keys are ignored while the barcode field has focus.
                    if (bso.Focused)
                    {
                        return;
                    }
                    if (!IcxbkLt80s.Focused)
                    {
                        bsq.PerformClick();
                    }
                    break;
                case Keys.F2:
                    bso.Select();
                    break;
                case Keys.F3:
                    SetReceivedMoneyToTotal();
                    break;
                case Keys.F4:
                    bsp.PerformClick();
                    break;
                case Keys.F6:
                    IcxbkLt80s.Select();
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

            // Ctrl shortcuts are checked after the switch above, so Ctrl+L runs Lock through the
            // switch before this block is reached.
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
                        bsw.PerformClick();
                        return;
                }
            }
        }

        private void tedtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Enter)
            {
                string code = bso.Text.Trim();
                // Enter on an empty barcode moves focus on to the received-money field so payment
                // can be typed.
                if (code == "")
                {
                    kTJbSpEdOL.Focus();
                    kTJbSpEdOL.SelectAll();
                    return;
                }
                // When ExecuteInputCommand returns true, the code counts as handled and the field is
                // cleared. Otherwise mCheckGoodsContent takes it, and the text is left in place.
                if (ExecuteInputCommand(code))
                {
                    bso.Text = "";
                    return;
                }
                mCheckGoodsContent(code);
                return;
            }
            if (key == Keys.Escape)
            {
                bso.Text = "";
                return;
            }
            if (key == Keys.Delete)
            {
                DeleteCurRow(true);
            }
        }
    }
}
