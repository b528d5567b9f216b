/*
 * Event handlers and helpers for the POS sale dialog. Button clicks act on the focused row of the
 * sale grid. A special row with barcode "_zero" collects rounding amounts: it is added to on a
 * sale and overwritten with negated values on a return. SelectRowByBarcode both finds that row and
 * moves the grid's selection and focus onto it, so each zero-row update also changes the focused
 * row. The file also holds a stock-shortage warning, the full-screen toggle and input checks for
 * the quantity editor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using obriTro.Data;
using ZalneNex;
using DevExpress.XtraEditors.Controls;
using obriTro.Eom;
using DevExpress.XtraGrid.Columns;

namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        protected void Print()
        {
            // Shows the last flow number when one is set; an empty value leads to the print-format
            // prompt instead.
            if (m_sLastFlowNo != "")
                myDbhelper.ShowMessageBox(m_sLastFlowNo);
            else
            {
                System.Windows.Forms.MessageBox.Show("请先指定打印格式！");
            }
        }

        private void AddZeroRow(double free, double qty, double amt)
        {
            // The zero row is only kept up when the SysCfg.is抹零 setting is on.
            if (!SysCfg.is抹零)
                return;

            DataRow zeroRow = SelectRowByBarcode("_zero");
            // A new zero row starts with its totals at zero, so the additions below start from
            // nothing.
            if (zeroRow == null)
            {
                zeroRow = NewGoodsRow("_zero");
                zeroRow["trf"] = 0d;
                zeroRow["qty"] = 0;
                zeroRow["damt"] = 100d;
                zeroRow["ramt"] = 0d;
                zeroRow["cashqty"] = 0;
                zeroRow["free"] = 0;
                zeroRow["cash"] = 0;
                zeroRow["cardamt"] = 0;
                zeroRow["wx"] = 0;
                zeroRow["totalamt"] = 0;
                zeroRow["lirun"] = 0;
            }

            // qty, cashqty, cash, totalamt and lirun add to what the row already holds, but free
            // is overwritten. For example, cash 0.3 with qty 0.5 and free 0.2 becomes 0.3 + 0.5 -
            // 0.2 = 0.6.
            zeroRow["trf"] = 1;
            zeroRow["qty"] = (double)zeroRow["qty"] + qty;
            zeroRow["damt"] = 100d;
            zeroRow["ramt"] = 0d;
            zeroRow["cashqty"] = (double)zeroRow["cashqty"] + qty;
            zeroRow["free"] = free;
            zeroRow["cash"] = (double)zeroRow["cash"] + qty - free;
            zeroRow["cardamt"] = 0;
            zeroRow["wx"] = 0;
            zeroRow["totalamt"] = (double)zeroRow["totalamt"] + amt;
            zeroRow["lirun"] = (double)zeroRow["lirun"] + amt;
            RecalcRow(zeroRow, false, true);
        }

        private void SetReturnZeroRow(double qty, double amt)
        {
            // Unlike AddZeroRow, this is skipped when offline and replaces the row's values rather
            // than adding to them. For example, qty 0.4 and amt 0.4 give qty, cashqty and cash of
            // -0.4, and totalamt and lirun of -0.4.
            if (SysCfg.GetOffLine)
                return;

            DataRow zeroRow = SelectRowByBarcode("_zero");
            if (zeroRow == null)
                zeroRow = NewGoodsRow("_zero");

            zeroRow["trf"] = 1;
            zeroRow["qty"] = -qty;
            zeroRow["damt"] = 100d;
            zeroRow["ramt"] = 0d;
            zeroRow["cashqty"] = -qty;
            zeroRow["free"] = 0d;
            zeroRow["cash"] = -qty;
            zeroRow["cardamt"] = 0;
            zeroRow["wx"] = 0;
            zeroRow["totalamt"] = -amt;
            zeroRow["lirun"] = -amt;
            RecalcRow(zeroRow, false, true);
        }

        /// <summary>
        /// 库存不足的处理
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="dcCount"></param>
       public void ShowLibNegMsg( string strNo,double dcCount)
        { 
            double libCount;
            string strMsg;
            // The warning is shown only if the alarm setting is on, the goods are stock-tracked
            // and stock is below the needed count. For example, a stock of 3 against a need of 5
            // shows the message, while a stock of 5 does not.
            if (!SysCfg.m_bAlarmWhenGoodsNeg)
                return;
            if (IsNoStockGoods(strNo))
                return;
            libCount = GetLibCount(strNo);
            if (libCount >= dcCount)
                return;  
            strMsg = string.Format("商品{0}库存不足，当前库存{1}，需要数量{2}", strNo, libCount, dcCount);
            myDbhelper.ShowMessageBox(strMsg);
        }

        private DataRow SelectRowByBarcode(string barcode)
        {                    
            DataTable dt = gridSale.DataSource as DataTable;

            // i counts the position in the DataTable, which GetRowHandle maps to the grid's row
            // handle.
            int i = 0;

            foreach (DataRow row in dt.Rows)
            {
                if (row["barcode"].ToString() != barcode)
                {
                    i++;
                    continue;
                }

                // Clears any existing selection so that only the matched row ends up selected and
                // focused.
                foreach (int selected in gridViewSale.GetSelectedRows())
                {
                    gridViewSale.UnselectRow(selected);
                }
                int rowHandle = gridViewSale.GetRowHandle(i);
                gridViewSale.SelectRow(rowHandle);
                gridViewSale.FocusedRowHandle = rowHandle;

                // Returns the first match. Null means no row has the barcode, and then the
                // selection is left unchanged.
                return row;
            }
            return null;
        }

        private void RefreshTip()
        {
            lblFlowNoValue.Text = GetModeText();
        }

        private void barFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The bar item's checked state decides the mode, and SetFullScreen updates the caption
            // to match.
            SetFullScreen(barFullScreen.Checked);
        }

        private void SetFullScreen(bool full)
        {
            barFullScreen.Caption = full ? "退出全屏" : "全屏模式";
            if (full)
            {
                // The window is first returned to a normal, bordered state, then the border is
                // removed and it is maximized again, so the maximized size uses the borderless
                // style.
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.TopMost = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.TopMost = true;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
        }

        private void txtQty_EditValueChanging(object sender, ChangingEventArgs e)
        {
            string strValue;
            
            decimal result = 0;
            strValue = e.NewValue.ToString();
            // Any value containing "C" is rejected before parsing.
            if (strValue.Contains("C"))
            {
                    e.Cancel = true;
                    return;
            }
            // A value that does not parse as a decimal is also rejected. For example, "12.5" is
            // accepted, but "abc" and an empty string are cancelled.
            if (!decimal.TryParse(strValue, out result))
            {
                e.Cancel = true;
            }
        }

        private void FocusSearchEdit(object sender, EventArgs e)
        {
            tedtBarcode.Focus();
        }

        private void FocusTextEdit(object sender, EventArgs e)
        {
            edtReceivedMoney.Focus();
        }

        private void btnAddQty_Click(object sender, System.EventArgs e)
        {
            DataRow row;                    
            row = gridViewSale.GetFocusedDataRow();
            // With no focused row, the click does nothing.
            if (row == null)
                return;
            ChangeQty(row, 1);
        }

        private void btnSubQty_Click(object sender, System.EventArgs e)
        {
            DataRow row = gridViewSale.GetFocusedDataRow();
            if (row == null)
                return;
            ChangeQty(row, -1);
        }

        private void btnCheckout_Click(object sender, System.EventArgs e)
        {
            Checkout(true);
        }

        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            // The return is allowed only with the 商品销售_退货 permission, and the tip label is
            // refreshed only when getTh reports true.
            if (isCheckPower(PowerType.商品销售_退货))
            {
                if (getTh(false))
                    RefreshTip();
                return;
            }
            
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DataRow dr;
            dr = gridViewSale.GetFocusedDataRow();
            if (dr == null)
                return;
            DeleteRow(dr);                
        }     
    }
}
