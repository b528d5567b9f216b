/*
 * Runs the return form's typed commands, toolbar buttons and settlement. A short command string is
 * parsed into a quantity change, a price or discount on the focused grid row, or a special item.
 * Settling builds a PosInfo whose totals and grid rows are negated, then saves it and the seller
 * in one transaction. Because the rows are negated in place, a failed save must flip them back
 * before another try. A successful save stores the flow number that Print reads later.
 */
using System;
using System.Windows.Forms;
using obriTro.Data;
using obriTro.Data.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using obriTro.POS.Print;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data.dsViewTableAdapters;
using obriTro.BasicInfo;

namespace obriTro.POS
{
    public partial class dlgPosReturn : XtraForm
    {
        /// <summary>
        /// The first character picks the command and the rest is its argument, so strCmd must not
        /// be empty. Returns false for an unknown flag, no focused row, or unparsable or negative
        /// input. For example "-3" gives flag '-' and strVal "3", so ChangeQty gets -3.
        /// </summary>
        private bool ProcessCommand(string strCmd)
        {
            char flag = strCmd[0];
            string strVal = "";
            if (strCmd.Length > 1)
                strVal = strCmd.Substring(1);

            DataRow row = gvDetail.GetFocusedDataRow();
            switch (flag)
            {
                case '+':
                case '-':
                    {
                        if (row == null)
                            return false;
                        // A bare "+" or "-" steps the quantity by one, the same as the quantity
                        // buttons.
                        if (strVal == "")
                            strVal = "1";

                        double val = 0;
                        if (!double.TryParse(strVal, out val))
                            return false;
                        if (flag == '-')
                            val = -val;

                        ChangeQty(row, val);
                        return true;
                    }
                case '/':
                    {
                        if (row == null)
                            return false;
                        // A bare "/" opens the discount dialog instead of setting a price.
                        if (strVal == "")
                        {
                            DiscountRow(row);
                            return true;
                        }

                        double dbPrice = 0;
                        if (!double.TryParse(strVal, out dbPrice))
                            return false;
                        if (dbPrice < 0)
                            return false;

                        // The typed value replaces the unit price, and the row totals are then
                        // recomputed by CalcRow.
                        row["price"] = dbPrice;
                        CalcRow(row, true, true);
                        return true;
                    }
                case '*':
                    {
                        // Cost, price and point start from the goods row found by this barcode, or
                        // stay zero if none is found.
                        DataRow goods = FindGoodsByBarcode("special");
                        double dbCost = 0;
                        double dbMoney = 0;
                        double dbPoint = 0;
                        if (goods != null)
                        {
                            dbCost = (double)goods["curcost"];
                            dbMoney = (double)goods["curprice"];
                            dbPoint = (double)goods["point"];
                        }

                        if (strVal == "")
                        {
                            // A bare "*" asks for cost, money and point in a dialog that opens
                            // with zeros; cancelling aborts the command.
                            if (!dlgAddSpecialGoods.ShowAddSpecialGoods(0d, 0d, 0d))
                                return false;
                            dbCost = dlgAddSpecialGoods.m_dbCost;
                            dbMoney = dlgAddSpecialGoods.m_dbMoney;
                            dbPoint = dlgAddSpecialGoods.m_dbPoint;
                        }
                        else
                        {
                            // A typed amount becomes the item's money, with cost and point set to
                            // zero, so "*12.5" adds an item worth 12.5.
                            double dbInput = 0;
                            if (!double.TryParse(strVal, out dbInput))
                                return false;
                            if (dbInput < 0)
                                return false;
                            dbCost = 0;
                            dbMoney = dbInput;
                            dbPoint = 0;
                        }

                        // A zero amount is rejected, so "*0" or a dialog left at zero adds
                        // nothing.
                        if (dbMoney == 0)
                            return false;

                        AddSpecialGoods(dbCost, dbMoney, dbPoint);
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns silently without the discount permission, and with a message when candiscount is
        /// not 1. The dialog is given money plus discountmoney as the undiscounted amount: money 80
        /// and discountmoney 20 pass 100. The config flag decides whether the rate or the final
        /// money is written, and the same flag goes to CalcRow.
        /// </summary>
        private void DiscountRow(DataRow row)
        {
            if (!DataUser.HasPower(PowerType.商品销售_销售打折))
                return;

            long canDiscount = (long)row["candiscount"];
            if (canDiscount != 1)
            {
                XtraMessageBox.Show("该商品不允许打折！");
                return;
            }

            if (!dlgDisaccount.ShowDisaccount((double)row["money"] + (double)row["discountmoney"], (double)row["curcost"], true))
                return;

            if (SysCfg.m_bUseDiscountRateInPos)
                row["discount"] = dlgDisaccount.m_dcDiscount;
            else
                row["realmoney"] = dlgDisaccount.m_dcRealMoney;

            CalcRow(row, SysCfg.m_bUseDiscountRateInPos, true);
        }

        private void btnSettle_Click(object sender, EventArgs e)
        {
            if (!CheckHasGoods())
                return;

            // DoEvents lets the wait cursor appear before the save blocks the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            // BuildPosInfo negates the grid rows, so it runs only once per attempt and before the
            // transaction.
            PosInfo info = BuildPosInfo();
            DataBase.BeginTransaction(DataBase.Default);
            // The && short-circuits, so the seller is not added when AddPosInfo fails, and either
            // failure rolls back both.
            if (DataPos.AddPosInfo(info) && DataGuider.Add(txtSeller.Text.Trim()))
            {
                DataBase.CommitTransaction(DataBase.Default);
                // The flow number is kept so that Print, automatic or manual, can find this bill.
                m_strLastFlowNo = info.流水号;
                if (!SysCfg.m_bManualPrint)
                    this.Print();
                MsgBox.ShowInfo("退货成功！");
                this.DialogResult = DialogResult.OK;
                return;
            }

            DataBase.RollbackTransaction(DataBase.Default);
            // The rows were negated for saving, so they go back to their entered signs before
            // another attempt.
            DataTable dt = gridDetail.DataSource as DataTable;
            foreach (DataRow row in dt.Rows)
            {
                row["qty"] = -(double)row["qty"];
                row["money"] = -(double)row["money"];
                row["discountmoney"] = -(double)row["discountmoney"];
                row["profit"] = -(double)row["profit"];
                row["point"] = -(double)row["point"];
            }
            XtraMessageBox.Show("退货保存失败！");
            txtCode.Focus();
        }

        /// <summary>
        /// Puts an error on the barcode box instead of showing a message box when the grid is
        /// empty.
        /// </summary>
        private bool CheckHasGoods()
        {
            DataTable dt = gridDetail.DataSource as DataTable;
            if (dt.Rows.Count != 0)
                return true;

            txtCode.ErrorText = "请先输入退货商品！";
            return false;
        }

        /// <summary>
        /// Each call draws a new serial number and negates every form total. The tax rate is set
        /// only when the tax type is not 不含税. Member ID and points are set only for a member ID
        /// above zero. Receivable and received both get -m_dbShouldPay: with 50 due, both are -50.
        /// </summary>
        private PosInfo BuildPosInfo()
        {
            DataTable dt = gridDetail.DataSource as DataTable;
            PosInfo info = new PosInfo();
            info.流水号 = DataPos.NewSerialNo();
            info.收银员 = DataUser.CurrentUser.姓名;
            info.数量 = -m_dbQuantity;
            info.金额 = -m_dbTotalBeforeDiscount;
            info.折扣额 = -m_dbDiscount;
            info.商品额 = -m_dbGoodsMoney;
            info.计税方式 = m_posTaxType;
            info.税额 = -m_dbTaxMoney;
            if (info.计税方式 != TaxType.不含税)
                info.税率 = LangManage.Instance.m_dbTax;
            info.税后额 = -m_dbAfterTax;
            info.应收 = -m_dbShouldPay;
            info.实收 = -m_dbShouldPay;
            info.利润 = -m_dbProfit;
            info.导购员 = txtSeller.Text.Trim();
            info.备注 = m_strMemo;
            info.类型 = PosType.退货;
            if (m_nMemberID > 0)
            {
                info.会员ID = m_nMemberID;
                info.积分 = -m_dbTotalPoint;
            }

            // The checkbox sends the whole amount to either the 储值卡 field or the 现金 field, never
            // split between them.
            info.付款方式 = chkStoreCard.Checked ? PayType.储值卡 : PayType.现金;
            if (info.付款方式 == PayType.储值卡)
                info.储值卡 = -m_dbShouldPay;
            else
                info.现金 = -m_dbShouldPay;

            // Negates the grid rows in place, so after this call the bound table shows the saved
            // signs. On the failure path the settle handler turns the rows back to their entered
            // signs.
            foreach (DataRow row in dt.Rows)
            {
                row["qty"] = -(double)row["qty"];
                row["money"] = -(double)row["money"];
                row["discountmoney"] = -(double)row["discountmoney"];
                row["profit"] = -(double)row["profit"];
                row["point"] = -(double)row["point"];
            }

            // The bound grid table itself is attached as the detail.
            info.DataPosDetail = dt;
            return info;
        }

        private void barFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The caption is chosen from Checked as it stands after the click, so it names the
            // action that will come next.
            SetFullScreen(barFullScreen.Checked);
            barFullScreen.Caption = barFullScreen.Checked ? "退出全屏" : "全屏显示";
        }

        private void SetFullScreen(bool bFullScreen)
        {
            if (bFullScreen)
            {
                // TopMost is turned off while the border and window state change, then turned back
                // on for the borderless maximized window.
                this.TopMost = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
                this.TopMost = true;
            }
            else
            {
                // Leaving full screen restores a sizable normal window and does not touch TopMost.
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void FocusBarcodeInput(object sender, EventArgs e)
        {
            txtCode.Focus();
        }

        /// <summary>
        /// Adds one to the focused row, the same as a bare "+" command, and does nothing when no
        /// row is focused.
        /// </summary>
        private void btnQtyAdd_Click(object sender, EventArgs e)
        {
            DataRow row = gvDetail.GetFocusedDataRow();
            if (row != null)
                ChangeQty(row, 1d);
        }

        /// <summary>
        /// Subtracts one from the focused row, the same as a bare "-" command.
        /// </summary>
        private void btnQtySub_Click(object sender, EventArgs e)
        {
            DataRow row = gvDetail.GetFocusedDataRow();
            if (row != null)
                ChangeQty(row, -1d);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFocusedGoods();
        }

        private void btnDiscount_Click(object sender, EventArgs e)
        {
            DataRow row = gvDetail.GetFocusedDataRow();
            if (row != null)
                DiscountRow(row);
        }

        private void FocusMemberInput(object sender, EventArgs e)
        {
            txtBillNo.Focus();
        }

        /// <summary>
        /// An empty m_strLastFlowNo means nothing has been saved yet, so there is no bill to print.
        /// </summary>
        protected void Print()
        {
            if (m_strLastFlowNo == "")
            {
                XtraMessageBox.Show("没有可打印的单据！");
                return;
            }

            PosPrinter.PrintPos(m_strLastFlowNo);
        }
    }
}
