/*
 * Runs a point-of-sale return dialog. A grid bound to dtDetail collects returned goods looked up
 * by code, and every edit to quantity, discount or price goes back through GetTotalMoney, which
 * recomputes each line's Amount and writes the quantity, money, points and receivable totals into
 * the form's labels. Those labels then drive a chain of change handlers: receivables set the
 * points adjustment, and the points adjustment sets its money value. Confirming the return
 * requires a member and a seller, then builds a PosInfo with negated quantities and money and
 * saves it inside a DataMgr transaction. After the commit it prints the receipt unless manual
 * printing is set, and fetches a new flow number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Dev.Help;
using ZalneNex.Utility;
using DevExpress.XtraEditors.Controls;
using obriTro.POS.Print;
using obriTro.POS;
using System.Text;
using obriTro.Data.Model;
using DevExpress.XtraGrid.Views.Base;

//退货
namespace obriTro.POS
{
    public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm
    {
        string strLastGetCustCode = "";

        /// <summary>
        /// Help manager instance, assigned during load and used there to register a help type for
        /// each control.
        /// </summary>
        HelpManager hmr;

        public dlgPosReturn()
        {
            InitializeComponent();

            // Text-render painting is chosen here; the ShowDialog below switches to API painting
            // before the form appears.
            DevExpress.Utils.Paint.XPaint.ForceTextRenderPaint();
        }

        public DialogResult ShowDialog()
        {
            // This method hides rather than overrides Form.ShowDialog, so only calls made through
            // a dlgPosReturn reference switch the paint mode.
            DevExpress.Utils.Paint.XPaint.ForceAPIPaint();

            return base.ShowDialog();
        }

        private void dlgPosReturn_Load(object sender, EventArgs e)
        {
            DevFunc.InitGrid(this.gridView1);
            this.gridView1.OptionsView.ColumnAutoWidth = true;

            gridView1.DoubleClick += new EventHandler(gridView1_DoubleClick);
            gridView1.KeyDown += new KeyEventHandler(gridView1_KeyDown);

            ThisPublic.InitComboSellers(cboSeller);

            lableAmout.Text = LangManage.Instance.CurDefaultLang.getString(DropText.Amount, labelControl1, "Amount");
            label_totalpoints.Text = LangManage.Instance.CurDefaultLang.getString(DropText.Points, label_totalpoints, "Points");
            labelControl2.Text = LangManage.Instance.CurDefaultLang.getString(DropText.Quantity, labelControl2, "Quantity");
			textPosCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(textPosCode_ButtonClick);

            textPosCode.KeyDown += new KeyEventHandler(textPosCode_KeyDown);
            m_location.KeyDown += new KeyEventHandler(m_location_KeyDown);
            AllDiscountTxt.KeyDown += new KeyEventHandler(AllDiscountTxt_KeyDown);
            PointsAdjustingTxt.KeyDown += new KeyEventHandler(PointsAdjustingTxt_KeyDown);
            ReturnQty.KeyDown += new KeyEventHandler(ReturnQty_KeyDown);
            ReturnMoney.KeyDown += new KeyEventHandler(ReturnMoney_KeyDown);

            // The option starts unchecked, so EditGoodsCodeDefault does nothing until the user
            // checks it.
            EditGoodsCodeText.Checked = false;

            m_location.Enabled = false;

            // simpleButton7_Click reads this page's enabled state as the single-item flag for the
            // discount dialog, so it starts as false.
            tabPageRefundSngleItem.PageEnabled = false;
            // LoadData adds the Amount, ShouldReceiveAmount and NumberOrder columns that
            // GetTotalMoney and the save read. DataColumnCollection.Add throws on a duplicate
            // name, so LoadData can run only once for the same table.
            LoadData();

            hmr = HelpManager.Instance;

            hmr.Add(this.textPosCode, HelpType.CodeHelp);
            hmr.Add(this.buttonPosCode, HelpType.Example_Code);
            hmr.Add(this.label4, HelpType.Example_ManName);
            hmr.Add(this.cboSeller, HelpType.SalesMan);
            hmr.Add(this.simpleButton19, HelpType.Button_LookUpMappingItems);
            hmr.Add(this.EditGoodsCodeText, HelpType.Simple_EditGoodsCode);
            hmr.Add(this.simpleButton7, HelpType.Button_AddSpecialProduct);
            hmr.Add(this.simpleButton5, HelpType.Button_DeleteProduct);
            hmr.Add(this.simpleButton13, HelpType.Button_ChangeMermberInfo);
            hmr.Add(this.simpleButton10, HelpType.Button_ChangePOSLable);
            hmr.Add(this.simpleButton6, HelpType.Button_CloseTable);
            hmr.Add(this.simpleButton18, HelpType.Button_AutoOpenPOS);
            hmr.Add(this.simpleButton17, HelpType.Button_OpenCashDrawerAndPrintTR);
            hmr.Add(this.btSurePos, HelpType.Button_OpenCashDrawerAndPrintTR);
            hmr.Add(this.simpleButton2, HelpType.Button_Example_Discount);
            hmr.Add(this.simpleButton4, HelpType.Button_DisappointDiscount);
            hmr.Add(this.simpleButton3, HelpType.Button_Exit);
            hmr.Add(this.simpleButton1, HelpType.Button_Order);
            hmr.Add(this.ReturnQty, HelpType.SpinEdit_PosBackQty);
            hmr.Add(this.ReturnMoney, HelpType.SpinEdit_PosBackMoney);
            hmr.Add(this.PointsAdjustingTxt, HelpType.SpinEdit_PointsAdjusting);
            hmr.Add(this.label560, HelpType.SpinEdit_PointsAdjusting);
            hmr.Add(this.AllDiscountTxt, HelpType.SpinEdit_PosOverallDiscount);
            hmr.Add(this.labelControl13, HelpType.SpinEdit_PosOverallDiscount);
            hmr.Add(this.label1, HelpType.SpinEdit_PosPoint);
            hmr.Add(this.label471, HelpType.SpinEdit_PosPoint);
            hmr.Add(this.label344, HelpType.SpinEdit_PosMemberPointAll);
            hmr.Add(this.label_totalpoints, HelpType.SpinEdit_PosMemberPointAll);
            hmr.Add(this.label2, HelpType.SpinEdit_PosTotal);

            TipManager.SetTipInfo(ReturnMoney);
            TipManager.SetTipInfo(ReturnQty);
            TipManager.SetTipInfo(PointsAdjustingTxt);
            TipManager.SetTipInfo(AllDiscountTxt);
            TipManager.SetTipInfo(label560);
            TipManager.SetTipInfo(labelControl13);
            TipManager.SetTipInfo(label1);
            TipManager.SetTipInfo(label471);
            TipManager.SetTipInfo(label344);
            TipManager.SetTipInfo(label_totalpoints);
            TipManager.SetTipInfo(label2);

        }

        void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode);
            // When the code editor is active, Escape hands focus back to it; otherwise Escape
            // hides the location editor and closes the form, which runs the unsaved-work check in
            // FormClosing.
            if (e.KeyCode == Keys.Escape)
            {
                if (textPosCode.IsEditorActive)
                {
                    textPosCode.Focus();
                    textPosCode.Select();
                }
                else
                {
                    m_location.Visible = false;
                    Close();
                }
            }
            // Delete runs the same delete button the user can click, including its permission
            // check, but not while a cell is being edited.
            if (e.KeyCode == Keys.Delete)
            {
                if (!gridView1.IsEditing)
                {
                    simpleButton5.PerformClick();
                }
            } 
            // F6 asks for the super password first. After opening the cash box, it also triggers
            // simpleButton17 when no cell is being edited, and that button asks for the password
            // and opens the box on its own.
            if (e.KeyCode == Keys.F6)
            {
				if (!ThisPublic.checkSuperPwd())
				{
					return;
				}
				BoxHandler.OpenBox();
                if (!gridView1.IsEditing)
                {
                    simpleButton17.PerformClick();
                }
            }
            // On the first row, Space and Enter are ignored. This also keeps Space from moving
            // focus to handle -1.
            if (gridView1.FocusedRowHandle == 0)
            {
                return;
            }

            if (gridView1.IsFocusedView && !gridView1.IsEditing)
            {
                // Space moves focus up one row, and Enter returns to the code box with its text
                // selected so the next scan replaces it.
                if (e.KeyCode == Keys.Space)
                {
                    gridView1.FocusedRowHandle = gridView1.FocusedRowHandle - 1;
                }
                if (e.KeyCode == Keys.Enter)
                {
                    textPosCode.Select();
                    textPosCode.SelectAll();
                }
            }
        }

        void textPosCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus from the code box into the grid.
            if (e.KeyCode == Keys.Down)
            {
                gridView1.Focus();
            }
        }

        void m_location_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonPosCode.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                gridView1.Focus();
            }
        }

        private void AllDiscountTxt_EditValueChanged(object sender, EventArgs e)
        {
            decimal moneyTotal = 0;
            
            // labelControl9 holds the money total that GetTotalMoney writes. Empty text counts as
            // 0, and any other text must parse as a decimal or decimal.Parse throws.
            string strMoneyTotal=this.labelControl9.Text.Trim();
            if (strMoneyTotal != "")
            {
                moneyTotal = decimal.Parse(strMoneyTotal);
            }
            // The overall discount is rate * money total / 10, rounded to 2 places, and is taken
            // off the money total. For example, rate 1 on a total of 200 removes 20.00, so each
            // change replaces the last one instead of subtracting again.
            decimal tempAmount = Math.Round((this.AllDiscountTxt.Value * moneyTotal) / 10, 2);
            this.ReturnMoney.Text = Convert.ToString(moneyTotal - tempAmount);
        }

        private void AllDiscountTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in this editor returns focus to the grid. The points, quantity and money
            // editors below handle Escape the same way.
            if (e.KeyCode == Keys.Escape)
            {
                gridView1.Focus();
            }
        }

        private void PointsAdjustingTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                gridView1.Focus();
            }
        }

        private void ReturnQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                gridView1.Focus();
            }
        }

        private void ReturnMoney_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                gridView1.Focus();
            }
        }

        #region 初始化单据中所有的积分信息

        /// <summary>
        /// 初始化本单所有的积分
        /// </summary>
        private void InitPoints()
        {
            // Sums the points column over every dtDetail row and shows it with no decimals.
            // GetTotalMoney calls this first and then replaces the label with its own grid sum.
            decimal totalPoints = 0;
            foreach (DataRow dr in dtDetail.Rows)
            {
                // A DBNull points cell counts as 0. Any other value must convert to Int32.
                totalPoints += Convert.ToInt32(dr[PointsNum.FieldName] == DBNull.Value ? 0 : dr[PointsNum.FieldName]);
            }
            label_totalpoints.Text = totalPoints.ToString("F0");
        }
        #endregion
        #region 清除单据中所有的积分信息

        /// <summary>
        /// 清除单据中的所有的积分信息
        /// </summary>
        private void RemovePoints()
        {
            // Zeroes the points cell of every detail row. The total label keeps its old text until
            // InitPoints or GetTotalMoney runs again.
            foreach (DataRow dr in dtDetail.Rows)
            {
                dr[PointsNum.FieldName] = 0;
            }
        } 
        #endregion

        private void EditGoodsCodeDefault()
        {
            // Only when the goods-code option is checked is the editor shown and focused, with its
            // text selected.
            if (this.EditGoodsCodeText.Checked)
            {
                EditGoodsCodeText.Visible = true;
                this.EditGoodsCodeText.Visible = true;
                this.EditGoodsCodeText.Focus();

                this.EditGoodsCodeText.SelectAll();
            }
        }

        private void LoadData()
        {
            // InitPoints runs before the extra columns are added and before the grid is bound, so
            // it sees only the rows dtDetail already has.
            InitPoints();
            dtDetail.Columns.Add("Amount", typeof(Decimal));
            dtDetail.Columns.Add("ShouldReceiveAmount", typeof(Decimal));
            dtDetail.Columns.Add("NumberOrder", typeof(Int32));
            gridControl1.DataSource = this.dtDetail;
        }

        private void buttonPosCode_Click(object sender, EventArgs e)
        {
            // The typed code is reported when the lookup finds no goods for it, and the totals
            // are then not recomputed.
            HashSet<string> invalidCode = new HashSet<string>();
            // Only the single typed code is checked. It is added to addedSet when the lookup
            // returns at least one row, so the failure list holds that code or nothing. For
            // example, a code with no matching goods shows one line in the message.
            invalidCode.Add(textPosCode.Text.Trim());

            HashSet<string> addedSet = new HashSet<string>();
            DataTable dtGoods = DataCRUD.GetGoodsInfo_Pos(textPosCode.Text.Trim());
            // A null table from the lookup is treated as no matches.
            List<DataRow> info = new List<DataRow>(dtGoods == null ? new DataRow[0] : dtGoods.Select());
            foreach (DataRow dr in info)
            {
                // Each matching goods row is inserted into the bound table, so one code that
                // matches several goods adds several lines.
                InsertPosItem((DataTable)gridControl1.DataSource, dr, "");
                addedSet.Add(textPosCode.Text.Trim());
            }

            List<string> failedCodeList = new List<string>();
            foreach (string str in invalidCode)
            {
                if (!addedSet.Contains(str))
                {
                    failedCodeList.Add(str);
                }
            }

            if (failedCodeList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string str in failedCodeList)
                {
                    sb.Append("\r\n" + str);
                }
                ZalneNex.PublicFunc.PlayErrorSound();

                MessageBox.Show(string.Format(LanguageSource.FindString("CantFitOurCodeRules", "以下条码不能匹配到本公司的商品," +
                    "请确认是否来自本店的商品，或本店的会员时调整一下会员折扣价： {0},empty")
                    , sb.ToString()), LanguageSource.FindString("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On a failed lookup nothing was inserted, so the totals are left as they were.
                return;
            }
            int focusedRow = 0;
            // GetTotalMoney recomputes every line and returns -1 through locationRow, which then
            // becomes the focused row handle.
            GetTotalMoney(out focusedRow);

            gridView1.FocusedRowHandle = focusedRow;
        }

        private void GetTotalMoney()
        {
            int skip;
            GetTotalMoney(out skip);
        }

        private void GetTotalMoney(out int locationRow)
        {
            // Running totals for quantity, money and points. They are reset whenever a
            // zero-quantity row is removed, so only the rows that remain count.
            int totquantity = 0;
            Decimal totmoney = 0;
            int totPoints = 0;
            int curPoint;
            // InitPoints fills the points label from dtDetail first; the sum built in this loop
            // overwrites it at the end.
            InitPoints();

            locationRow = -1;

            for (int i = 0; i < gridView1.RowCount; i++)
            {
                // Quantity must read as a whole number, and price and rate must parse as decimals,
                // or Parse throws. The rate is out of ten.
                int quantitys = int.Parse(gridView1.GetRowCellValue(i, Quantity.FieldName).ToString());
                Decimal price = Decimal.Parse(gridView1.GetRowCellValue(i, OriSalesPriceRound.FieldName).ToString());
                Decimal discounts = Decimal.Parse(gridView1.GetRowCellValue(i, DiscountRate.FieldName).ToString());
                // The expected line money is price × rate / 10 × quantity, rounded to 2 places.
                // For example, price 50, rate 9 and quantity 2 give 90.00.
                decimal total = Math.Round((price * discounts / 10) * quantitys, 2);

                //需要判断这里如果 人工调整了价格 就要考虑调整总计
                decimal dbInputTotal;
                // A parsable manual line amount that differs from the computed one wins. With the
                // example above, an entered 85 replaces 90, and the difference below becomes -5.
                if (DlMath.TryParse(gridView1.GetRowCellValue(i, PriceDiscountRound.FieldName), Decimal.Zero, out dbInputTotal))
                {
                    if (dbInputTotal != total)
                    {
                        total = dbInputTotal;
                    }
                }

                decimal dbDiff = Math.Round(total - Math.Round((price * discounts / 10) * quantitys, 2), 2);
                if (dbDiff != 0)
                {
                    decimal dbShouldTotal;
                    // The unit discount is price scaled by total / expected amount. For example,
                    // total 90, expected 100 and price 50 give 45.00. An empty or zero expected
                    // amount leaves the unit discount as it is. So does a unit discount that already
                    // holds the result: setting it raises the cell change that runs this pass again.
                    if (DlMath.TryParse(gridView1.GetRowCellValue(i, "ShouldReceiveAmount"), decimal.Zero, out dbShouldTotal) && dbShouldTotal != 0
                        && DlMath.TryParse<decimal>(gridView1.GetRowCellValue(i, Discounts.FieldName), decimal.Zero) != Math.Round((total / dbShouldTotal) * price, 2))
                        gridView1.SetRowCellValue(gridView1.GetRowHandle(i), Discounts.FieldName, Math.Round((total / dbShouldTotal) * price, 2));

                    total = Math.Round(total, 2);
                }
             
                // A DBNull points cell reads as empty text and counts as 0.
                string strCurPoint=gridView1.GetRowCellValue(i, PointsNum.FieldName).ToString();
                if (strCurPoint != "")
                {
                    curPoint = Convert.ToInt32(strCurPoint);
                }
                else
                {
                    curPoint = 0;
                }
                totPoints += curPoint;

                // The line's Amount gets the chosen total, which is what the save later negates
                // into each detail's 小计 and 应收.
                gridView1.SetRowCellValue(gridView1.GetRowHandle(i), "Amount", total);

                totquantity += quantitys;
                totmoney += total;

                // A row whose quantity reads exactly "0" is deleted after its values were added.
                // Deleting shifts the row indexes, so the totals are cleared and i = -1 restarts
                // the loop at row 0 after the increment.
                if (gridView1.GetRowCellValue(i, Quantity.FieldName).ToString() == "0")
                {
                    gridView1.DeleteRow(gridView1.GetRowHandle(i));
                    totquantity = 0;
                    totmoney = 0;
                    totPoints = 0;
                    i = -1;
                    continue;
                }
                //总店扣率操作 如有调整 将mini扣率重置为1
                if (FjsrccBox.Checked)
                {
                    decimal baseMoney, shouldMoney;
                    DlMath.TryParse(gridView1.GetRowCellValue(i, JdshouldReceiveAmount.FieldName), decimal.Zero, out baseMoney);
                    // The average rate passed in comes from the rows summed so far, including this
                    // one. For example, 180 over 2 units gives 180 / 2 / 10 = 9. With no units it
                    // is 0.
                    shouldMoney = dlgDisaccount.ReCalDisccounts(price, baseMoney, (totquantity == 0) ? 0 : (totmoney / totquantity) / 10
                        , MembChangeDiscountRate.Checked);
                    decimal discount_new = Math.Round(dlgDisaccount.ReCalDiscountRate(price, baseMoney, shouldMoney), 2);
                    if (discounts != discount_new)
                    {
                        // When the recomputed rate differs, Discounts gets the rate times the
                        // price. The should-receive amount is stored, and the row's own rate is
                        // set to 1 so the discount is not applied twice.
                        gridView1.SetRowCellValue(gridView1.GetRowHandle(i), Discounts.FieldName, discount_new * price);
                        gridView1.SetRowCellValue(gridView1.GetRowHandle(i), ShouldReceiveAmountRound.FieldName, shouldMoney);
                        gridView1.SetRowCellValue(gridView1.GetRowHandle(i), DiscountRate.FieldName, 1);
                    }
                }
            }

            // Setting textQty raises its change handler, which can clear the cash payment or seed
            // the first row's points.
            textQty.Text = Convert.ToString(totquantity);

            labelControl9.Text = Convert.ToString(totmoney);

            this.label_totalpoints.Text = Convert.ToString(totPoints);
            // Setting dbReceivables raises its change handler, which sets the points adjustment
            // from the new receivable.
            this.dbReceivables.Text = Convert.ToString(ThisPublic.GetPosShoudPay(Double.Parse(totmoney.ToString())));
        }

        private void DataGridViewRow()
        {
            int i = this.gridView1.FocusedRowHandle;
            // Uses the goods code of the focused row, and a DBNull code reads as empty text.
            string str = this.gridView1.GetRowCellValue(i, GoodsCode.FieldName).ToString();
            int QCT = 0;
            foreach (DataRow dr in this.dtDetail.Rows)
            {
                if (str == dr[GoodsCode.FieldName].ToString())
                {
                    // A matching row whose quantity reads "0" is kept at 0, and the focused row is
                    // also set to 0.
                    if (dr[Quantity.FieldName].ToString() == "0")
                    {
                        dr[Quantity.FieldName] = 0;
                        this.gridView1.SetRowCellValue(gridView1.GetRowHandle(i), Quantity.FieldName, 0);
                    }
                    else
                    {
                        // Each match reads the focused row's current quantity and lowers it by
                        // one, then copies that value into the matched row. With two matches and a
                        // starting quantity of 3, the focused row ends at 1.
                        QCT = Convert.ToInt32(this.gridView1.GetRowCellValue(gridView1.GetRowHandle(i), Quantity.FieldName));
                        QCT--;
                        this.gridView1.SetRowCellValue(gridView1.GetRowHandle(i), Quantity.FieldName, QCT);
                        dr[Quantity.FieldName] = QCT;
                    }
                }
            }
        }   // 更新数量

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            bool bIsSingle = tabPageRefundSngleItem.PageEnabled;

            // The current overall discount and receivable are handed to the discount dialog. A
            // cancelled dialog leaves everything unchanged.
            decimal dbOldDiscount = Format.Percent.SpinEditFormatToDecimal(FjsrccBoxAll);

            decimal dbTotalMoney = Format.Currency.TextEditToDec(dbReceivables);

            if (!dlgDisaccount.Show(Convert.ToDouble(dbTotalMoney), Convert.ToDouble(dbOldDiscount), bIsSingle))
            {
                return;
            }

            if (this.FjsrccBox.Checked == true)
            {
                Format.Percent.DecToSpinEdit(FjsrccBoxAll, dlgDisaccount.m_dcDiscount);
            }
            // The receivable becomes the money total less the dialog's reduction. For example, a
            // total of 200 with dialog amounts 200 and 180 gives 180. GetTotalMoney then writes
            // dbReceivables again from the recomputed totals.
            dbReceivables.Text = Convert.ToString(Convert.ToDouble(labelControl9.Text) - (dlgDisaccount.m_dcTotalMoney - dlgDisaccount.m_dcRealMoney));
            GetTotalMoney();
        }

        private static string SqlText(object value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; a null
            // value throws.
            return value.ToString().Replace("'", "''");
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The checks run in order: a shown member, at least one line, enough points, then a
            // seller. The first failure shows its message and stops.
            if (gridMemberInfo.Visible == false)
            {
                MessageBox.Show(LangManage.Instance.CurDefaultLang.getMessage(MessageText.MemberNeedthenRefund, "MemberNeedthenRefund"));
                return;
            }
            if (dtDetail.Rows.Count == 0)
            {
                MessageBox.Show(LanguageSource.FindString("NoItemReFund", "无退货项目"));
                return;
            }

            // Blocks the return when the points the receivable earns plus the current points total
            // would go below zero.
            if (ThisPublic.GetPosTotalPoint(Double.Parse(dbReceivables.Text)) + Convert.ToDouble(label_totalpoints.Text) < 0)
            {
                MessageBox.Show(LangManage.Instance.CurDefaultLang.getMessage(MessageText.MemberPointsLessReFund, "MemberPointsLessReFund"));
                return;
            }

            if (cboSeller.Text == string.Empty)
            {
                MessageBox.Show(LangManage.Instance.CurDefaultLang.getMessage(MessageText.MemberPleaseInputSeller, "MemberPleaseInputSeller"));
                return;
            }
            PosInfo poi = new PosInfo();
            // The flow number is a new number followed by the return type's integer value. It is
            // also stored on Main.Instance before any save happens.
            poi.流水号 = Main.Instance.m_pos_flow_id = DataCRUD.GetNewFlowNo() + ((int)PosType.退货).ToString();
            poi.类型 = PosType.退货;

            poi.税类型 = TaxType.销项税;

            poi.互动性别 = labelSex.Text.Trim();
            poi.汇总金额 = decimal.Parse(textTotalmoney.Text);
            poi.消费积分抵用金额 = decimal.Parse(textTotalType.Text);
            poi.仅删除 = false;
            // m_doFreeze must read "True" or "False" for Boolean.Parse. When it is true, the form
            // freezes and returns before the transaction is opened.
            if (Boolean.Parse(Main.Instance.m_doFreeze))
            {
                Main.Instance.DoFreeze();
                return;
            }
            #region 执行 门店退货单
            // The header and every detail line are written in one SQLite transaction. A save
            // failure rolls back the whole return.
            DataMgr.Instance.BeginTrans();

            {
                poi.备注 = EditMark.Text.Trim();
                poi.退货备注 = EditReturnMark.Text.Trim();
                poi.导购员 = cboSeller.Text;
                poi.日期 = DateTime.Now;
                poi.收银员 = DataUser.CurrentUser.姓名;
                poi.会员ID = memberInfo.ID;
                // The points adjustment is stored negated, like the quantity and money below.
                poi.积分 = -(double)PointsAdjustingTxt.Value;
                // Quantities and money are stored negated, so the return is recorded as a negative
                // sale and SavePosInfo puts the goods back into stock.
                poi.数量 = -Convert.ToDouble(textQty.Text);
                poi.金额 = poi.商品额 = -Convert.ToDouble(labelControl9.Text);
                poi.应收 = poi.实收 = poi.现金 = -Convert.ToDouble(dbReceivables.Text);
                // The discount is money less receivable on the negated values. For example, money
                // 200 and receivable 180 give -200 - (-180) = -20.
                poi.折扣额 = poi.金额 - poi.应收;
                // The detail table is copied so that negating the rows does not change the grid's
                // rows.
                poi.DataPosDetail = dtDetail.Copy();
                foreach (DataRow dr in poi.DataPosDetail.Rows)
                {
                    // 数量 must hold a boxed Int32 and Amount a boxed decimal, or the casts throw.
                    dr["数量"] = -(int)dr["数量"];
                    dr["小计"] = dr["应收"] = -(decimal)dr["Amount"];
                }

                // The header and its detail lines are saved together.
                if (!DataCRUD.SavePosInfo(poi))
                {
                    // After a rollback the dialog stays open with its lines intact, and no message
                    // is shown from here.
                    DataMgr.Instance.Rollback();
                    return;
                }

                // Only after the commit are the receipt printed, success shown and a new flow
                // number fetched.
                DataMgr.Instance.Commit();
                if (!SysCfg.m_bManualPrint)
                {
                    PrinterHandler.DoPrintPOS(poi.流水号);
                }
                ZalneNex.Dev.PublicFunc.MsgSuccess("POS退货成功！");

                AutoOpenPOS.Checked = false;

                GetNewFlowNo();
            }

            #endregion
            // Setting DialogResult closes the modal form and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        void textPosCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The code editor's button runs the same lookup as buttonPosCode.
            buttonPosCode_Click(sender, e);
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // Without the sales-discount permission, the form freezes instead of changing
            // anything.
            if (!DataUser.HasPowerWithMsg(PowerType.商品销售_销售打折))
            {
                Main.Instance.DoFreeze();
                return;
            }
            foreach (DataRow dr in dtDetail.Rows)
            {
                // Every existing line is flagged as price-adjusted before a blank row is appended.
                // RowCellStyle greys the last row, which is this appended row.
                dr[jjAdjPrice.FieldName] = true;
            }
            DataRow drZero = dtDetail.NewRow();
            dtDetail.Rows.Add(drZero);
            gridControl1.DataSource = dtDetail;
            GetTotalMoney();
            this.gridView1.FocusedRowHandle = gridView1.RowCount - 1;
        }

        private void dlgPosReturn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tips are closed before the prompt, and they stay closed even when the close is
            // cancelled.
            TipManager.CloseForms();
            // The prompt appears only when the code box has text and the table has rows; declining
            // it keeps the form open.
            if (textPosCode.Text.Trim() != "" && this.dtDetail.Rows.Count > 0)
            {
                if (!ZalneNex.Dev.PublicFunc.MsgQuestion(LanguageSource.FindString("PosExitNoSave", "已开始操作，确定不要保存退出")))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a grid row clicks simpleButton6.
            simpleButton6.PerformClick();
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            if (!DataUser.HasPowerWithMsg(PowerType.商品销售_删除))
            {
                Main.Instance.DoFreeze();
                return;
            }
            // A negative focused handle means no data row is focused, so nothing is deleted.
            if (gridView1.FocusedRowHandle < 0)
            {
                return;
            }

            // The single-row path runs when at most one row is selected and the focused row is not
            // among them. Otherwise the selected rows go through the receipt check.
            if (gridView1.SelectedRowsCount <= 1 && !gridView1.IsRowSelected(gridView1.FocusedRowHandle))
            {
                DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);

                // Rows carrying a purchase bill came from inspection and cannot be deleted here.
                if (dr[PurchaseBill.FieldName].ToString().Trim() != "")
                {
                    ZalneNex.Dev.PublicFunc.MsgError(LanguageSource.FindString("competitive product", "验货产生的商品不能被删除"));
                    return;
                }
                int nRowHandle = gridView1.FocusedRowHandle;

                dr.Delete();

                GetTotalMoney();

                // Focus is kept on the same position, clamped to the new last row. For example,
                // deleting handle 3 out of 4 rows focuses handle 2.
                nRowHandle = Math.Min(nRowHandle, gridView1.RowCount - 1);
                gridView1.FocusedRowHandle = gridView1.GetRowHandle(nRowHandle);
            }
            else
            {
                List<long> quirk_list = new List<long>();
                List<int> selected_list = new List<int>();

                foreach (int rowHandle in gridView1.GetSelectedRows())
                {
                    x2y2_quirk_value quirk = new x2y2_quirk_value();
                    quirk.purchase_bill = gridView1.GetRowCellValue(rowHandle, PurchaseBill.FieldName).ToString().Trim();
                    // Each selected row's quirk value must read as an Int64; the list keeps the
                    // selection order.
                    quirk.quirk = Convert.ToInt64(gridView1.GetRowCellValue(rowHandle, QuirkNums.FieldName).ToString());
                    quirk_list.Add(quirk.quirk);
                    selected_list.Add(rowHandle);
                }

                if (DevFunc.CheckReceiptPower(pos_id, quirk_list))
                {
                    foreach (int row in selected_list)
                    {
                        // Rows are unselected before SelectPurchaseReceipt is given the grid.
                        gridView1.UnselectRow(row);
                    }

                    SelectPurchaseReceipt sel = new SelectPurchaseReceipt(pos_id, gridView1, quirk_list);
                    if (sel.Display())
                    {
                        List<int> rows_to_delete = sel.GetResult();

                        // The returned handles are deleted in the order the dialog gives them.
                        rows_to_delete.ForEach(rhr => gridView1.DeleteRow(rhr));

                        int skip;
                        GetTotalMoney(out skip);

                        // GetTotalMoney returns -1 here, so the Min keeps -1 as the focused
                        // handle.
                        skip = Math.Min(skip, gridView1.RowCount - 1);
                        gridView1.FocusedRowHandle = gridView1.GetRowHandle(skip);
                    }
                    else
                    {
                        return;
                    }
                }

                return;
            }
        }

        private void gridView1_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Only a left double-click on the Quantity column edits the count, and it needs the
            // super password.
            if (e.Clicks == 2 && e.Column.FieldName == Quantity.FieldName && e.Button == MouseButtons.Left)
            {
                if (!ThisPublic.checkSuperPwd())
                    return;
                DataRow dr = gridView1.GetDataRow(e.RowHandle);

                if (dr[PurchaseBill.FieldName].ToString().Trim() != "")
                {
                    ZalneNex.Dev.PublicFunc.MsgError(LanguageSource.FindString("competitive product", "验货产生的商品不能修改数量！"));
                    return;
                }

                // Unparsable quantity or line money text falls back to 1.
                double dbQuantity = DlMath.TryParse<double>(gridView1.GetRowCellDisplayText(e.RowHandle, Quantity.FieldName), 1);

                double dblDiscountsMoney = DlMath.TryParse<double>(gridView1.GetRowCellDisplayText(e.RowHandle, PriceDiscountRound.FieldName), 1);

                decimal DiscountTypeMoney = DlMath.TryParse<decimal>(dtDetail.Rows[e.RowHandle][DiscountsAffter.FieldName], 1);

                double dbNewQuantity = dlgEditCount.Show(dbQuantity);

                double dblLastDiscountsMoney = dblDiscountsMoney;
                //成品计算的
                dblDiscountsMoney = dblDiscountsMoney * dbNewQuantity / dbQuantity;
                DiscountTypeMoney = DiscountTypeMoney * (decimal)dbNewQuantity / (decimal)dbQuantity;

                // Quantity is set before DiscountsAffter because setting DiscountsAffter runs
                // CellValueChanged, which multiplies it by the row's quantity. The two sets after
                // this one then overwrite the line money with the scaled, rounded value.
                gridView1.SetRowCellValue(e.RowHandle, Quantity.FieldName, dbNewQuantity);
                gridView1.SetRowCellValue(e.RowHandle, DiscountsAffter.FieldName, DiscountTypeMoney);

                dblDiscountsMoney = Convert.ToDouble(DlMath.Round((decimal)(dblDiscountsMoney)));

                //扣价修改成输入Money

                gridView1.SetRowCellValue(e.RowHandle, PriceDiscountRound.FieldName, (decimal)dblDiscountsMoney);
                gridView1.SetRowCellValue(e.RowHandle, Amount.FieldName, (decimal)dblDiscountsMoney);


                // The old and new unit rates are both taken relative to the rounded price. A price
                // that reads as zero has no rate, and the unit price is left as it is.
                if (DlMath.TryParse<decimal>(gridView1.GetRowCellValue(e.RowHandle, PriceRound.FieldName), decimal.Zero) != 0)
                {
                    decimal dbLastDiscount = (decimal)dblLastDiscountsMoney / DlMath.TryParse<decimal>(
                                            gridView1.GetRowCellValue(e.RowHandle, PriceRound.FieldName), decimal.Zero);
                    decimal dbNewDiscount = (decimal)dblDiscountsMoney / DlMath.TryParse<decimal>(
                                            gridView1.GetRowCellValue(e.RowHandle, PriceRound.FieldName), decimal.Zero);

                    // With price 50 and money going from 90 to 135, the ratios are 1.8 and 2.7.
                    // Discounts then gets 50 × 2.7 through DlMath.Round.
                    if (dbNewDiscount != dbLastDiscount)
                        gridView1.SetRowCellValue(gridView1.GetRowHandle(e.RowHandle), Discounts.FieldName,
                            DlMath.Round(DlMath.TryParse<decimal>(
                            gridView1.GetRowCellValue(e.RowHandle, PriceRound.FieldName), decimal.Zero) * dbNewDiscount));
                }

                GetTotalMoney();
            }
        }

        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // The last grid row is drawn in the read-only colour.
            if (e.RowHandle == gridView1.RowCount - 1)
            {
                e.Appearance.ForeColor = DevFunc.ReadOnlyForecolor;
            }
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int RowHandle = gridView1.GetRowHandle(e.RowHandle);
            DataRow dr = gridView1.GetDataRow(RowHandle);
            if (e.Column.FieldName == DiscountsAffter.FieldName)
            {
                // A changed after-discount price sets the amount to price times quantity, rounded
                // to 2 places, which becomes the line's money, and the rate out of ten to its share
                // of a non-zero retail price.
                dr[Amount.FieldName] = Math.Round(decimal.Parse(dr[DiscountsAffter.FieldName].ToString()) * decimal.Parse(dr[Quantity.FieldName].ToString()), 2);
                dr[PriceDiscountRound.FieldName] = dr[Amount.FieldName];
                // For example, 45 after discount on 2 units gives 90.00. With a retail price of
                // 50, the rate becomes 45 / 50 × 10 = 9.00.
                decimal dcPrice = decimal.Parse(dr[OriSalesPriceRound.FieldName].ToString());
                if (dcPrice != 0)
                    dr[DiscountRate.FieldName] = Math.Round(decimal.Parse(dr[DiscountsAffter.FieldName].ToString()) / dcPrice * 10, 2);
            }
            // Every cell change, including the ones GetTotalMoney makes itself, runs a full
            // recount.
            GetTotalMoney();
        }

        private void textQty_EditValueChanged(object sender, EventArgs e)
        {
            // A negative value from the points column editor leaves the form unchanged.
            int iOff = DevFunc.ColumnEditToInt(PointsNum);
            if (iOff >= 0)
            {
                // A total quantity of 0 clears the cash payment text.
                if (DlMath.TryParse<int>(textQty.Text) == 0)
                {
                    this.xjCashPayment.Text = "0";
                }
                else if (DlMath.TryParse<int>(textQty.Text) == 1 && iOff > 0)
                {
                    // With exactly one unit and a positive value, the first row's points are set
                    // to that value, unless that row already has positive points.
                    if (DlMath.TryParse<int>(gridView1.GetRowCellValue(0, PointsNum.FieldName)) > 0)
                    {
                        return;
                    }
                    gridView1.SetRowCellValue(0, PointsNum.FieldName, iOff);
                }
            }
        }

        private void simpleButton17_Click(object sender, EventArgs e)
        {
			if (!ThisPublic.checkSuperPwd())
			{
				return;
			}
			// Opens the cash drawer only after the super password check passes.
			BoxHandler.OpenBox();
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Each focus change returns typing to the code box with its text selected, so a scan
            // replaces the old code.
            textPosCode.Select();
            textPosCode.SelectAll();
        }

        #region 点了选择框，有修改会员信息的刷新操作
        /// <summary>
        /// 有修改会员的情况。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkReturnMemberPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkReturnMemberPoint.Checked)
            {
                // Unchecking drops the member, zeroes the points label and adjustment, and hides
                // the member code editor.
                memberInfo = null;
                gridMemberInfo.CleanContext();
                label_totalpoints.Text = "0";

                PointsAdjustingTxt.Value = 0;
                cMemberCode.Visible = false;
                return;
            }

            cMemberCode.Visible = true;
            // The member is looked up by the typed code with 0 as the first argument. A null
            // result clears the member display.
            object ret = DataCRUD.GetMemberInfo(0, cMemberCode.Text);
            if (ret != null)
            {
                memberInfo = (MemberInfo)ret;
                gridMemberInfo.ShowMemberInfo(memberInfo);
            }
            else
            {
                memberInfo = null;
                gridMemberInfo.CleanContext();
            }

            // The points label is rebuilt from the detail rows after the member changes.
            InitPoints();
        }
        #endregion

        private void PointsAdjustingTxt_ValueChanged(object sender, EventArgs e)
        {
            // Each change to the points adjustment shows its money value.
            this.PointsToRmoney.Text = ThisPublic.GetPosMoneyByPoint((double)this.PointsAdjustingTxt.Value).ToString();
        }

        private void cMemberCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Convert.ToString turns a null result from the query dialog into empty text.
            cMemberCode.Text = Convert.ToString(dlgMemberQuery.Show(cMemberCode.Text));
        }

        private void dbReceivables_EditValueChanged(object sender, EventArgs e)
        {
            // The receivable sets the points adjustment, which in turn updates its money value
            // through PointsAdjustingTxt_ValueChanged.
            this.PointsAdjustingTxt.Value = (decimal)ThisPublic.GetPosTotalPoint((double)dbReceivables.Value);
        }

        private void View_BackReference_Load(object sender, System.EventArgs e)
        {

        }
    }
}
