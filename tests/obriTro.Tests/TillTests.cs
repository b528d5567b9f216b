/*
 * Tests the till and its return, discount, payment, points, memo and picker dialogs. Most tests
 * build a dialog without showing it, then set its controls and call its private handlers. NewGoods
 * and NewMember make goods and members under fresh Guid-based codes, so each test works on rows of
 * its own, and Stock reads quantities back through GetGoodsInfo. Static SysCfg settings that a
 * test changes are saved and then restored, mostly in finally blocks. Dialogs that must run
 * modally go through RunPicker, which fills them in and closes them from a timer tick.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.POS;
using Xunit;

namespace obriTro.Tests
{
    public class TillTests : AdminTest
    {
        static string NewGoods(double price, double count)
        {
            // The code is T followed by eight hex digits of a new Guid, so each call gets a fresh
            // goods code.
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Cost is half the price and the amount is count × cost, so NewGoods(8, 10) books 10
            // units at cost 4 for 40.
            Assert.True(DataCRUD.SaveGoodsIn(new GoodsInInfo { 编号 = code, 品名 = "till goods", 单位 = "个", 零售价 = price, 会员价 = price, 进价 = price / 2, 数量 = count, 金额 = count * price / 2, 日期 = DateTime.Now }));
            return code;
        }

        static string NewMember(double balance)
        {
            string card = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Inserted straight into the table with discount 100, no points and status 0. Tests
            // look the member up by the returned card number.
            DataMgr.Instance.ExecuteNonQuery("insert into 会员管理 (卡号,姓名,会员折扣,积分,账户余额,状态) values (?,?,100,0,?,0)", card, "till member", balance);
            return card;
        }

        static double Stock(string code) { return DataCRUD.GetGoodsInfo(code).库存数量; }

        [Fact]
        public void AReturnIsSavedUnderItsOwnFlowNumberPutsStockBackAndPrintsItsReceipt()
        {
            string code = NewGoods(8, 10);
            string card = NewMember(0);
            Ui.MainWindow();
            // The print settings are static, so they are saved here and put back in the finally
            // block below.
            bool manual = SysCfg.m_bManualPrint, printer = SysCfg.m_bUsePrinter;
            string port = SysCfg.m_strPrinterPort;
            SysCfg.m_bManualPrint = false;
            SysCfg.m_bUsePrinter = true;
            // The port kinds are told apart by hidden ids (cup 19606 parallel, 19616 serial): the
            // parallel id's stand-in text routes the receipt to the LPT stand-in's file.
            SysCfg.m_strPrinterPort = "19606";
            // The receipt is looked for next to the test executable, in a file named after the
            // port value. Deleting it first means the wait loop can only find this test's receipt.
            string receipt = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "device-19606.txt");
            File.Delete(receipt);
            try { ReturnOneAndCheck(code, card, receipt); }
            finally { SysCfg.m_bManualPrint = manual; SysCfg.m_bUsePrinter = printer; SysCfg.m_strPrinterPort = port; }
        }

        static void ReturnOneAndCheck(string code, string card, string receipt)
        {
            var dlg = new dlgPosReturn();
            // Its Load stops at the seller list (hidden SQL cup 213874), so the dialog is not shown:
            // its grid is bound here and the member panel taken off it to count as shown.
            Ui.Call(dlg, "LoadData");
            var panel = Ui.Field<Control>(dlg, "gridMemberInfo");
            panel.Parent.Controls.Remove(panel);
            Ui.Field<ButtonEdit>(dlg, "textPosCode").Text = code;
            // Two clicks with the same code put two units on the return: 2 × 8 = 16 money and 2
            // units back into stock.
            Ui.Call(dlg, "buttonPosCode_Click", dlg, EventArgs.Empty);
            Ui.Call(dlg, "buttonPosCode_Click", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "cMemberCode").Text = card;
            // The card is typed and point return is checked before saving, and a seller name is
            // typed straight into its combo box.
            Ui.Field<CheckEdit>(dlg, "chkReturnMemberPoint").Checked = true;
            Ui.Field<ComboBoxEdit>(dlg, "cboSeller").Text = "seller";
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "simpleButton1_Click", dlg, EventArgs.Empty));
            // Waits up to 50 × 100 ms for the receipt to appear, then 500 ms more before it is
            // read.
            for (int i = 0; i < 50 && !File.Exists(receipt); i++) System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(500);

            // The collected messages are joined into the failure text, so a refused save shows its
            // reason.
            Assert.True(DialogResult.OK == dlg.DialogResult, string.Join(";", seen));
            Assert.Contains(seen, m => m.Contains("POS退货成功"));
            // 10 in stock plus the 2 returned gives 12.
            Assert.Equal(12, Stock(code));
            // Takes the newest POSINFO row as the return just saved, which holds only while
            // nothing else saves a sale in between.
            PosInfo saved = DataCRUD.GetPosInfo(GetLastFlow());
            // A return's flow number ends with the integer of the return type, and its due amount
            // is negative: −2 × 8 = −16.
            Assert.EndsWith(((int)PosType.退货).ToString(), saved.流水号);
            Assert.Equal(-16, saved.应收);
            // Read with Encoding.Default, and both the flow number and the goods code must appear
            // in the text.
            string ticket = File.ReadAllText(receipt, System.Text.Encoding.Default);
            File.Delete(receipt);
            Assert.Contains(saved.流水号, ticket);
            Assert.Contains(code, ticket);
        }

        static string GetLastFlow()
        {
            return (string)DataMgr.Instance.ExecuteScale("select 流水号 from POSINFO order by rowid desc limit 1");
        }

        [Fact]
        public void AnUnknownCodeInTheReturnGetsTheCodesMessage()
        {
            var dlg = new dlgPosReturn();
            Ui.Call(dlg, "LoadData");
            Ui.Field<ButtonEdit>(dlg, "textPosCode").Text = "NO-SUCH-GOODS-" + Guid.NewGuid().ToString("N");
            // The message for a code that matches no goods must contain the code that was typed.
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "buttonPosCode_Click", dlg, EventArgs.Empty));
            Assert.Contains(seen, m => m.Contains("NO-SUCH-GOODS-"));
        }

        /// <summary>Puts one line of new goods at the price on the return, types 5 as its amount and totals it.</summary>
        static DataTable ReturnLineWithAmountTypedByHand(dlgPosReturn dlg, double price)
        {
            Ui.Call(dlg, "LoadData");
            Ui.Field<ButtonEdit>(dlg, "textPosCode").Text = NewGoods(price, 10);
            // One click adds one line of the new goods, which becomes row 0 of the grid's
            // DataTable.
            Ui.Call(dlg, "buttonPosCode_Click", dlg, EventArgs.Empty);
            DataTable lines = (DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(dlg, "gridControl1").DataSource;
            lines.Rows[0]["小计"] = 5m;
            // GetTotalMoney is private, and it is looked up with Type.EmptyTypes so that only its
            // parameterless overload matches.
            typeof(dlgPosReturn).GetMethod("GetTotalMoney", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(dlg, null);
            return lines;
        }

        [Fact]
        public void AReturnLineOfFreeGoodsTakesAnAmountTypedByHand()
        {
            var dlg = new dlgPosReturn();
            // With a price of 0, Amount must hold the typed 5 after totalling.
            DataTable lines = ReturnLineWithAmountTypedByHand(dlg, 0);
            Assert.Equal(5m, lines.Rows[0]["Amount"]);

            // A double-click on its quantity, kept as it is, leaves the line as it was.
            var click = Activator.CreateInstance(typeof(DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0), 0, Ui.Field<DevExpress.XtraGrid.Columns.GridColumn>(dlg, "Quantity") }, null);
            Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "gridView1_RowCellClick", dlg, click));
            Assert.Equal(5m, lines.Rows[0]["Amount"]);
        }

        [Fact]
        public void AReturnLinesTypedAmountAfterDiscountPriceAndTheWholeRateSetItsMoney()
        {
            var dlg = new dlgPosReturn();
            DataTable lines = ReturnLineWithAmountTypedByHand(dlg, 8);
            Assert.Equal(5m, lines.Rows[0]["Amount"]);

            // On a price-8 line, 6 is written as the price after discount and CellValueChanged is
            // raised for that column. That must set 折扣 to 6 / 8 × 10 = 7.5 and Amount to 6.
            lines.Rows[0]["折后价"] = 6m;
            var edited = Activator.CreateInstance(typeof(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                new object[] { 0, Ui.Field<DevExpress.XtraGrid.Columns.GridColumn>(dlg, "DiscountsAffter"), 6m }, null);
            Ui.Call(dlg, "gridView1_CellValueChanged", dlg, edited);
            Assert.Equal(7.5m, lines.Rows[0]["折扣"]);
            Assert.Equal(6m, lines.Rows[0]["Amount"]);

            // Each whole-bill rate is taken off the money total, not off the last result.
            var rate = Ui.Field<SpinEdit>(dlg, "AllDiscountTxt");
            // The rate is set to 1 and then to 2. Rate 2 on the total of 6 gives 6 × 0.8 = 4.8,
            // whereas applying it to what rate 1 left would give less.
            rate.Value = 1;
            rate.Value = 2;
            Assert.Equal(4.8m, decimal.Parse(Ui.Field<SpinEdit>(dlg, "ReturnMoney").Text));
        }

        [Fact]
        public void AStoredReceiptIsReadWithEachOfItsLinesAndPrintsItsMembersCard()
        {
            // A bare Goods row is made, and both Pos单子表 lines point at it through the max(ID)
            // subquery.
            DataMgr.Instance.ExecuteNonQuery("insert into Goods (Name) values ('line goods')");
            DataMgr.Instance.ExecuteNonQuery("insert into Pos单主表 (Flow, Date, Times, Money) values ('P-LINES', ?, 2, 9)", DateTime.Now);
            // The header's ID is read back with max(ID) and passed as PID, which ties both lines
            // to this header.
            long id = (long)DataMgr.Instance.ExecuteScale("select max(ID) from Pos单主表");
            for (int i = 0; i < 2; i++)
                DataMgr.Instance.ExecuteNonQuery("insert into Pos单子表 (PID, Flow, Goodsid, Times) values (?, 'P-LINES', (select max(ID) from Goods), 1)", id);
            // GetPosInfo with the long ID must bring back both lines of this header.
            Assert.Equal(2, DataCRUD.GetPosInfo(id).DataPosDetail.Rows.Count);

            string card = NewMember(0), flow = "M" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A POSINFO sale carrying the member's ID, 3 points and 10 money, written directly so
            // the ticket has a member to print.
            DataMgr.Instance.ExecuteNonQuery("insert into POSINFO (流水号, 日期, 会员ID, 积分, 金额) values (?, ?, ?, 3, 10)", flow, DateTime.Now, DataCRUD.GetMemberInfo(0, card).ID);
            Ui.MainWindow();
            bool printer = SysCfg.m_bUsePrinter, points = SysCfg.m_bPrintMemberPoint;
            // With both flags on, the ticket text GetTicketPOS builds for this flow must hold the
            // member's card line.
            SysCfg.m_bUsePrinter = SysCfg.m_bPrintMemberPoint = true;
            try { Assert.Contains("会员卡号:" + card, POS.Print.TicketBuilder.GetTicketPOS(flow)); }
            finally { SysCfg.m_bUsePrinter = printer; SysCfg.m_bPrintMemberPoint = points; }
        }

        [Fact]
        public void AHungUpSaleIsResumedAndCancelled()
        {
            var dt = new DataTable();
            // Columns.Add(c) with no type gives string columns, so the row's numbers are stored as
            // text.
            foreach (string c in new[] { "条码", "数量", "金额", "状态", "卡流水", "会员卡流水", "活动ID", "备注", "单价", "利润" }) dt.Columns.Add(c);
            dt.Rows.Add(7, 2, 9, 0, "", "", 0, "", 4.5, 1);
            string flow = "H" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Held sales go through the _Rest methods: saved, read back with the memo and one
            // line, then deleted, after which reading the flow gives null.
            Assert.True(DataCRUD.SavePosInfo_Rest(new PosInfo { 流水号 = flow, 金额 = 9, 数量 = 2, 备注 = "hold", DataPosDetail = dt }));

            PosInfo held = DataCRUD.GetPosInfo_Rest(flow);
            Assert.Equal("hold", held.备注);
            Assert.Equal(1, held.DataPosDetail.Rows.Count);

            Assert.True(DataCRUD.DeletePosInfo_Reset(flow));
            Assert.Null(DataCRUD.GetPosInfo_Rest(flow));
        }

        [Fact]
        public void TheTillFindsAMemberByCardNumber()
        {
            string card = NewMember(30);
            // GetMemberInfo runs on a dlgPos that is never shown, with the card as its only
            // argument. It must give back the member with a balance of 30.
            var member = (MemberInfo)Ui.Call(new dlgPos(), "GetMemberInfo", card);
            Assert.Equal(card, member.卡号);
            Assert.Equal(30, member.账户余额);
        }

        [Fact]
        public void TheDiscountDialogGivesBackTheAmountDueForARate()
        {
            // The dialog takes its inputs from static fields, so they are set before it is created
            // and read back after OK.
            dlgDisaccount.m_dcTotalMoney = 200;
            dlgDisaccount.m_dcDiscount = 100;
            var dlg = new dlgDisaccount();
            Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "dlgDisaccount_Load", dlg, EventArgs.Empty));
            Ui.Field<CalcEdit>(dlg, "txtDiscount").Value = 85;
            // A rate of 85 on 200 gives 200 × 85 / 100 = 170 due.
            Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "btnOk_Click", dlg, EventArgs.Empty));
            Assert.Equal(85, dlgDisaccount.m_dcDiscount);
            Assert.Equal(170, dlgDisaccount.m_dcRealMoney);

            // A sale of nothing has no rate to derive: editing the amounts keeps the rate.
            dlgDisaccount.m_dcTotalMoney = 0;
            dlg = new dlgDisaccount();
            Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "dlgDisaccount_Load", dlg, EventArgs.Empty));
            Ui.Field<CalcEdit>(dlg, "edtDiscountMoney").Value = 5;
            Ui.Field<CalcEdit>(dlg, "edtCost").Value = 5;
            Assert.Equal(85, dlgDisaccount.m_dcDiscount);
        }

        [Fact]
        public void CombinedPaymentAddsTheTendersAndKeepsTheRestOfTheBalance()
        {
            // 100 is due, and the stored balance is 80.
            var dlg = new dlgUnionPay { m_dbShoudPay = 100, m_dbBalance = 80 };
            Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "dlgUnionPay_Load", dlg, EventArgs.Empty));
            Ui.Field<ComboBoxEdit>(dlg, "cbPToClosedType").SelectedItem = PayType.联合结账;
            Ui.Field<CalcEdit>(dlg, "txStore").Value = 60;
            Ui.Field<CalcEdit>(dlg, "txCash").Value = 50;
            // Store 60 plus cash 50 makes 110 against 100 due. So 10 is given back, and 80 − 60 =
            // 20 stays on the balance.
            Ui.Call(dlg, "DoCalcBalance");
            Assert.Equal(50, dlg.m_dbCash);
            Assert.Equal(60, dlg.m_dbStore);
            Assert.Equal(10, dlg.m_dbReturn);
            Assert.Equal(20, dlg.m_dbBalanceLeft);
        }

        [Fact]
        public void ThePointsExchangeAndSpecialGoodsDialogsGiveBackWhatWasTyped()
        {
            var ex = new dlgExchangeCalc();
            // The static results are zeroed first, so the values checked are the ones OK writes.
            dlgExchangeCalc.m_dbPoint = 0; dlgExchangeCalc.m_dbMoney = 0;
            Ui.Call(ex, "dlgExchangeCalc_Load", ex, EventArgs.Empty);
            Ui.Field<CalcEdit>(ex, "m_tePoint").Value = 100;
            Ui.Field<CalcEdit>(ex, "m_teExchange").Value = 5.555m;
            Ui.Call(ex, "m_BtnOk_Click", ex, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, ex.DialogResult);
            Assert.Equal(100, dlgExchangeCalc.m_dbPoint);
            // 5.555 comes back as 5.56, rounded to two places.
            Assert.Equal(5.56, dlgExchangeCalc.m_dbMoney);

            var sp = new dlgAddSpecialGoods();
            Ui.Call(sp, "dlgAddSpecialGoods_Load", sp, EventArgs.Empty);
            Ui.Field<CalcEdit>(sp, "cEdit_Money").Value = 12.5m;
            Ui.Field<CalcEdit>(sp, "cEdit_Cost").Value = 7;
            Ui.Call(sp, "btnOk_Click", sp, EventArgs.Empty);
            Assert.Equal(12.5, dlgAddSpecialGoods.m_dbMoney);
            Assert.Equal(7, dlgAddSpecialGoods.m_dbCost);
        }

        [Fact]
        public void TheQuantityAndMemberPickersGiveBackTheChoice()
        {
            string card = NewMember(0);
            // Each picker's static Show opens it modally. RunPicker either types 2.5 into the
            // count editor or leaves the member query unchanged, then confirms, and gives back
            // what Show returned: the count, then the member's ID.
            Assert.Equal(2.5, RunPicker(() => dlgEditCount.Show(1), f => Ui.Field<CalcEdit>(f, "edtCount").Value = 2.5m));
            long id = DataCRUD.GetMemberInfo(0, card).ID;
            Assert.Equal(id, RunPicker(() => dlgMemberQuery.Show(card), f => { }));
        }

        [Fact]
        public void TheTillRefusesAnUnknownCodeWithItsMessage()
        {
            var till = new dlgPos();
            // Its Load stops at the seller list (hidden SQL cup 213874), so the sale table is made here.
            Ui.Call(till, "InitGoodsTable");
            // A code no goods can have. Enter on the barcode edit must give exactly one message,
            // clear the edit and add no sale line.
            Ui.Field<ButtonEdit>(till, "tedtBarcode").Text = "NO-SUCH-" + Guid.NewGuid().ToString("N");
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(till, "tedtBarcode_KeyDown", till, new KeyEventArgs(Keys.Enter)));
            Assert.Single(seen);
            Assert.Equal("", Ui.Field<ButtonEdit>(till, "tedtBarcode").Text);
            Assert.Equal(0, ((DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(till, "gridSale").DataSource).Rows.Count);
        }

        [Fact]
        public void TheSaleMemoTypedInItsDialogGoesOnTheSale()
        {
            var till = new dlgPos();
            // Memo_Click opens the memo dialog modally, and its OK button field is btnOK, not the
            // default btnOk. The typed text must end up in the till's m_sMemo.
            RunPicker(() => { Ui.Call(till, "Memo_Click", till, EventArgs.Empty); return 0; },
                f => Ui.Field<MemoEdit>(f, "memoContent").Text = "gift wrap", "btnOK");
            Assert.Equal("gift wrap", Ui.Field<string>(till, "m_sMemo"));
        }

        // Shows a picker modally, lets set change it once open, then presses its OK.
        static T RunPicker<T>(Func<T> show, Action<Form> set, string button = "btnOk")
        {
            T result = default(T);
            // The forms already open are remembered, so the tick only acts on a dialog opened by
            // show().
            var before = new System.Collections.Generic.HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms Timer ticks on the UI thread, and a modal dialog's message loop keeps
            // pumping, so the tick fires while show() is blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible && !before.Contains(f))
                    {
                        // The timer stops first, so set and the confirm run only once.
                        timer.Stop(); set(f);
                        // The button is read from its private field by name. A form without that
                        // field, or whose field is not a SimpleButton, leaves ok null.
                        var ok = f.GetType().GetField(button, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f) as SimpleButton;
                        // If the button's DialogResult is OK, the form's DialogResult is set
                        // instead, which closes a modal form. Any other button is clicked so that
                        // its handler runs.
                        if (ok.DialogResult == DialogResult.OK) f.DialogResult = DialogResult.OK; else ok.PerformClick();
                        break;
                    }
            };
            timer.Start();
            result = show();
            timer.Dispose();
            return result;
        }

        [Fact]
        public void TheAmountDueIsRoundedAsConfigured()
        {
            var count = SysCfg.m_PosDecimalCount; var type = SysCfg.m_PosDecimalType;
            try
            {
                SysCfg.m_PosDecimalCount = DecimalCountType.零位;
                SysCfg.m_PosDecimalType = DecimalHandleType.舍去;
                // With no decimals and 舍去, 12.95 drops to 12. With 进位, 12.05 goes up to 13, while
                // a whole 12 stays 12.
                Assert.Equal(12, ThisPublic.GetPosShoudPay(12.95));
                SysCfg.m_PosDecimalType = DecimalHandleType.进位;
                Assert.Equal(13, ThisPublic.GetPosShoudPay(12.05));
                Assert.Equal(12, ThisPublic.GetPosShoudPay(12));
                SysCfg.m_PosDecimalCount = DecimalCountType.一位;
                SysCfg.m_PosDecimalType = DecimalHandleType.四舍五入;
                // With one decimal and 四舍五入, 12.35 gives 12.4.
                Assert.Equal(12.4, ThisPublic.GetPosShoudPay(12.35));
            }
            finally { SysCfg.m_PosDecimalCount = count; SysCfg.m_PosDecimalType = type; }
        }

        [Fact]
        public void PointsDropTheirFractionOnlyWhenSetTo()
        {
            bool old = SysCfg.m_bIgnorePointDecimal;
            SysCfg.m_bIgnorePointDecimal = true;
            // With the flag set, 12.9 points become 12; with it cleared, they stay 12.9.
            Assert.Equal(12, ThisPublic.GetPosTotalPoint(12.9));
            SysCfg.m_bIgnorePointDecimal = false;
            Assert.Equal(12.9, ThisPublic.GetPosTotalPoint(12.9));
            SysCfg.m_bIgnorePointDecimal = old;
        }

        [Fact]
        public void AWholeSaleRateIsSpreadOverTheLines()
        {
            // Rate 8 on 100 gives 80 when the last argument is true and leaves 100 when it is
            // false. The reverse call gives 80 / 100 = 0.8, and a 0 as the second argument yields
            // 0.
            Assert.Equal(80m, dlgDisaccount.ReCalDisccounts(50, 100, 8, true));
            Assert.Equal(100m, dlgDisaccount.ReCalDisccounts(50, 100, 8, false));
            Assert.Equal(0.8m, dlgDisaccount.ReCalDiscountRate(50, 100, 80));
            Assert.Equal(0m, dlgDisaccount.ReCalDiscountRate(50, 0, 80));
        }
    }
}
