/*
 * Drives the goods screens the way a user would and checks what reaches the database. Each test
 * builds a real dialog, sets its private controls through Ui.Field, calls its handlers by name
 * through Ui.Call, and then reads the stored result back through DataCRUD or a direct DataMgr
 * query. Most tests first add goods with AddGoods and stock them with StockIn, so those helpers
 * set the purchase price and stock that later numbers depend on. Every goods number comes from
 * NewNo, so tests can share one database without running into the duplicate-number refusal.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Basic;
using obriTro.Data;
using obriTro.Data.Model;
using Xunit;

namespace obriTro.Tests
{
    public class GoodsTests : AdminTest
    {
        // Saving goods refreshes the main window's forms.
        public GoodsTests() { Ui.MainWindow(); }

        /// <summary>
        /// "T" plus the first ten hex digits of a dashless GUID gives an 11-character number, so a
        /// number from an earlier run is unlikely to come back and be refused as a duplicate.
        /// </summary>
        static string NewNo() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Reads 库存数量 from the stored goods, so the check covers what was saved and not what a
        /// dialog shows.
        /// </summary>
        static double Stock(string no) { return DataCRUD.GetGoodsInfo(no).库存数量; }

        /// <summary>
        /// The dialog is both sender and target, and every prompt gets answer, which is OK unless a
        /// test passes another. The list that Ui.Answering collects is returned so that tests can
        /// look for refusal messages.
        /// </summary>
        static System.Collections.Generic.List<string> Run(Form frm, string handler, DialogResult answer = DialogResult.OK)
        {
            return Ui.Answering(answer, () => Ui.Call(frm, handler, frm, EventArgs.Empty));
        }

        // Adds goods through the add-goods dialog, as 修改商品 with an unknown number opens it.
        static System.Collections.Generic.List<string> AddGoods(string no, string type = "", double alarm = 0)
        {
            var dlg = new dlgGoods();
            Ui.Call(dlg, "_初始工具", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "TB_编号").Text = no;
            Ui.Field<TextEdit>(dlg, "TB_品名").Text = "goods " + no;
            Ui.Field<ComboBoxEdit>(dlg, "cboPart_类别").Text = type;
            Ui.Field<CalcEdit>(dlg, "nEdit_库存下限").Value = (decimal)alarm;
            // Every added goods gets purchase price 2. The profit test relies on this: retail 6
            // less 2 gives the profit 4.
            Ui.Field<CalcEdit>(dlg, "TB_进价").Value = 2;
            return Run(dlg, "btnSave_Click");
        }

        // Opens 商品入库 and looks the goods up by number, as typing it and Enter does.
        static dlgGoodsIn LookUp(string no)
        {
            var dlg = new dlgGoodsIn();
            Ui.Call(dlg, "dlgGoodsIn_Load", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "txtNo").Text = no;
            Ui.Call(dlg, "QueryBasicData", dlg, EventArgs.Empty);
            return dlg;
        }

        static System.Collections.Generic.List<string> StockIn(string no, decimal count, decimal cost = 0)
        {
            var dlg = LookUp(no);
            Ui.Field<CalcEdit>(dlg, "txtCount").Value = count;
            // A cost of 0 leaves the purchase price field as the lookup loaded it.
            if (cost > 0) Ui.Field<CalcEdit>(dlg, "txtPurchasePrice").Value = cost;
            return Run(dlg, "btnSave_Click");
        }

        [Fact]
        public void AddedGoodsAreSavedAndADuplicateNumberIsRefused()
        {
            string no = NewNo();
            Assert.Empty(AddGoods(no));
            Assert.Equal("goods " + no, DataCRUD.GetGoodsInfo(no).品名);

            // The second save reuses the same number, so it must be refused.
            var refused = AddGoods(no);

            Assert.Contains(refused, m => m.Contains("编号已存在"));
            // The count is compared with 1L and not 1, because the boxed scalar is compared by
            // type as well as by value.
            Assert.Equal(1L, DataMgr.Instance.ExecuteScale("select count(*) from GoodsInfo where 编号=?", no));
        }

        [Fact]
        public void EditingGoodsSavesTheNewName()
        {
            string no = NewNo();
            AddGoods(no);
            var dlg = new dlgGoods();
            // m_strNo is set before _初始工具 runs, so the dialog opens on the existing goods and the
            // save renames it rather than adding a new goods.
            typeof(dlgGoods).GetField("m_strNo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dlg, no);
            Ui.Call(dlg, "_初始工具", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "TB_品名").Text = "renamed";

            Run(dlg, "btnSave_Click");

            Assert.Equal("renamed", DataCRUD.GetGoodsInfo(no).品名);
        }

        [Fact]
        public void StockInRaisesTheStockAndEditingItRecountsIt()
        {
            string no = NewNo();
            AddGoods(no);

            StockIn(no, 5);
            StockIn(no, 3);
            Assert.Equal(8, Stock(no));

            // max(ID) picks the latest stock-in row for this number, which is the one for 3.
            long id = (long)DataMgr.Instance.ExecuteScale("select max(ID) from devgoods where 编号=?", no);
            var dlg = new dlgGoodsIn { EditID = id };
            Ui.Call(dlg, "dlgGoodsIn_Load", dlg, EventArgs.Empty);
            Assert.Equal(3m, Ui.Field<CalcEdit>(dlg, "txtCount").Value);
            Ui.Field<CalcEdit>(dlg, "txtCount").Value = 1;
            // The edit replaces the 3 with 1 rather than adding to it: 5 + 1 = 6, whereas adding
            // would give 9.
            Run(dlg, "btnSave_Click");

            Assert.Equal(6, Stock(no));
        }

        [Fact]
        public void StockInsAtTwoCostsAverageTheStockValueAndTheProfitIsRetailLessCost()
        {
            string no = NewNo();
            AddGoods(no);
            DataMgr.Instance.ExecuteNonQuery("update GoodsInfo set 零售价=6 where 编号=?", no);

            // Retail 6 is written straight to the table and the purchase price of 2 comes from
            // AddGoods, so the lookup shows a profit of 6 − 2 = 4.
            Assert.Equal("4", Ui.Field<TextEdit>(LookUp(no), "txtProfit").Text);

            StockIn(no, 20, 2);
            StockIn(no, 10, 3);
            // 20 × 2 + 10 × 3 = 40 + 30 = 70, compared to 6 decimal places to allow for
            // floating-point sums.
            Assert.Equal(70, DataCRUD.GetGoodsInfo(no).库存金额, 6);
        }

        [Fact]
        public void EnterMovesFromTheNumberToTheNameInStockIn()
        {
            var dlg = new dlgGoodsIn();
            // The form is shown because WinForms moves focus only between visible controls. The
            // finally block closes it so that no window stays open.
            dlg.Show();
            try
            {
                Ui.Field<TextEdit>(dlg, "txtNo").Focus();
                Ui.Call(dlg, "dlgGoodsIn_KeyDown", dlg, new KeyEventArgs(Keys.Return));
                Assert.True(Ui.Field<TextEdit>(dlg, "txtName").ContainsFocus);
            }
            finally { dlg.Close(); }
        }

        [Fact]
        public void TheStockIsRecountedFromStockInsLessSales()
        {
            string no = NewNo();
            AddGoods(no);
            long id = DataCRUD.GetGoodsInfo(no).GoodsID;
            // 10 are booked in and a sale of 4 is written straight into POSDETAIL, so the recount
            // must subtract sales.
            DataCRUD.AddLibIn(id, no, 10, 2, 3, "");
            DataMgr.Instance.ExecuteNonQuery("insert into POSDETAIL (商品ID, 数量) values (?, 4)", id);

            DataCRUD.UpdateGoodsStock(id);

            var info = DataCRUD.GetGoodsInfo(no);
            Assert.Equal(6, info.库存数量);
            // 6 is 10 in less 4 sold, and 12 equals 6 × 2.
            Assert.Equal(12, info.库存金额);
        }

        [Fact]
        public void TheGoodsListShowsGoodsWithTheirStock()
        {
            string no = NewNo();
            AddGoods(no);
            StockIn(no, 4);
            var frm = new Report.dlgGoodsView();
            Ui.Call(frm, "dlgGoodsView_Load", frm, EventArgs.Empty);

            var dt = (DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(frm, "gridControl1").DataSource;
            var row = dt.Rows.Cast<DataRow>().Single(r => r["GOODS_No"].ToString() == no);
            // The expected value is the double 4.0 because the cell is boxed. An int 4 would not
            // equal it.
            Assert.Equal(4.0, row["GOODS_COUNT_STOXK"]);

            // The name contains the unique number, so the filtered DefaultView must hold exactly
            // this one row for Single to pass.
            Ui.Field<Control>(frm, "txtName").Text = "goods " + no;
            Ui.Call(frm, "Condition_Changed", frm, EventArgs.Empty);
            Assert.Equal(no, dt.DefaultView.Cast<DataRowView>().Single()["GOODS_No"]);
        }

        [Fact]
        public void RenamingACategoryRenamesItInTheGoods()
        {
            // Both category names are built from the unique number, so no other goods share them.
            string no = NewNo(), type = "C" + no, renamed = "R" + no;
            AddGoods(no, type);
            var dlg = new dlgGoodsType();
            Ui.Call(dlg, "dlgGoodsType_Load", dlg, EventArgs.Empty);
            var list = Ui.Field<ListBoxControl>(dlg, "lstType");
            list.SelectedItem = type;
            Ui.Field<TextEdit>(dlg, "txtType").Text = renamed;

            Run(dlg, "btnSave_Click");

            Assert.Equal(renamed, DataCRUD.GetGoodsInfo(no).类别);
            Assert.Contains(renamed, list.Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void ReplenishBooksTheMissingCountIn()
        {
            string no = NewNo();
            AddGoods(no, "", 7);
            var frm = new Report.dlgReplenish();
            Ui.Call(frm, "dlgReplenish_Load", frm, EventArgs.Empty);
            var grid = Ui.Field<DevExpress.XtraGrid.GridControl>(frm, "gridControl2");
            var dt = (DataTable)grid.DataSource;
            // Every other row is deleted so that the replenish acts only on this goods.
            // AcceptChanges then drops those rows from the table instead of leaving them marked as
            // deleted.
            foreach (DataRow r in dt.Rows.Cast<DataRow>().Where(r => r["编号"].ToString() != no).ToList())
                r.Delete();
            dt.AcceptChanges();

            Run(frm, "simpleButton1_Click", DialogResult.Yes);

            // The goods has a lower limit of 7 and no stock, so booking in the missing count gives
            // 7 − 0 = 7.
            Assert.Equal(7, Stock(no));
        }

        [Fact]
        public void TheExpiryReminderListsGoodsRunningOut()
        {
            string no = NewNo();
            AddGoods(no);
            // Turning on 使用保质期 with today's 到期日期, written as yyyy-MM-dd text, puts the goods
            // within the reminder's range.
            DataMgr.Instance.ExecuteNonQuery("update GoodsInfo set 使用保质期=1, 到期日期=? where 编号=?", DateTime.Today.ToString("yyyy-MM-dd"), no);
            var frm = new SysManage.goods_quality.frmGoodsQualityReminded();
            Ui.Call(frm, "frmGoodsQualityReminded_Load", frm, EventArgs.Empty);

            var dt = (DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(frm, "gridControl").DataSource;
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["编号"].ToString() == no);
        }

        [Fact]
        public void AdjustingInventoryUpSetsTheCountedStock()
        {
            string no = NewNo();
            AddGoods(no);
            StockIn(no, 2);
            var dlg = new dlgAdjustInventory();
            Ui.Field<TextEdit>(dlg, "txt商品编号").Text = no;
            Ui.Call(dlg, "ShowGoodsInfo", dlg, EventArgs.Empty);
            Ui.Field<CalcEdit>(dlg, "calc实盘数量").Value = 9;

            Run(dlg, "SaveData");

            // The counted 9 replaces the stock of 2; it is not added to it.
            Assert.Equal(9, Stock(no));
        }

        [Fact]
        public void GoodsOutWithTheDateClearedAsksForTheDate()
        {
            string no = NewNo();
            AddGoods(no);
            var dlg = new dlgGoodsOut();
            Ui.Call(dlg, "dlgGoodsOut_Load", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "txtCode").Text = no;
            Ui.Call(dlg, "txtCode_Leave", dlg, EventArgs.Empty);
            // The date is cleared after txtCode_Leave has looked the goods up, so the save meets
            // only the missing date and shows exactly one message.
            Ui.Field<DateEdit>(dlg, "dateOut").EditValue = null;

            Assert.Single(Run(dlg, "btnOK_Click"));
        }

        [Fact]
        public void AStoredGoodsOutOpensWithItsOwnCountAndRemark()
        {
            // These rows are inserted straight into Goods and GOODSOUT, so the dialog's load is
            // tested on its own, without a save path. max(ID) picks the rows just inserted.
            DataMgr.Instance.ExecuteNonQuery("insert into Goods (品名, 编号, 进货价, 库存量) values ('out goods', ?, 2, 10)", NewNo());
            DataMgr.Instance.ExecuteNonQuery("insert into GOODSOUT (GoodsID, 出库价, 数量, 金额, 日期, 备注) values ((select max(ID) from Goods), 4, 3, 12, ?, 'out note')", DateTime.Today);
            var dlg = new dlgGoodsOut { EditID = (long)DataMgr.Instance.ExecuteScale("select max(ID) from GOODSOUT") };
            Ui.Call(dlg, "dlgGoodsOut_Load", dlg, EventArgs.Empty);

            Assert.Equal(3m, Ui.Field<CalcEdit>(dlg, "calcCount").Value);
            Assert.Equal("out note", Ui.Field<MemoEdit>(dlg, "memoRemark").Text);
            // No GOODSOUT row has ID -1, so there is nothing to delete and false is expected.
            Assert.False(DataCRUD.DeleteGoodsOut(-1));

            // Goods with no purchase price or stock yet read as 0.
            DataMgr.Instance.ExecuteNonQuery("insert into Goods (品名, 编号) values ('bare goods', ?)", NewNo());
            DataMgr.Instance.ExecuteNonQuery("insert into GOODSOUT (GoodsID, 数量, 日期) values ((select max(ID) from Goods), 1, ?)", DateTime.Today);
            Assert.Equal(0, DataCRUD.GetGoodsOutInfo((long)DataMgr.Instance.ExecuteScale("select max(ID) from GOODSOUT")).库存数量);
        }

        [Fact]
        public void AStockInDateClearedAndSetAgainKeepsTheExpiryInStep()
        {
            var dlg = new dlgGoodsIn();
            Ui.Call(dlg, "dlgGoodsIn_Load", dlg, EventArgs.Empty);
            Ui.Field<DateEdit>(dlg, "dtProduceDate").EditValue = null;
            // The date is cleared first and then set, so the expiry must still follow a date that
            // comes back after being empty.
            Ui.Field<DateEdit>(dlg, "dtProduceDate").EditValue = new DateTime(2026, 3, 2);
            Ui.Field<CalcEdit>(dlg, "txtShelfLife").Value = 10;

            // A shelf life of 10 days puts the expiry ten days after the production date.
            Assert.Equal(new DateTime(2026, 3, 12), Ui.Field<DateEdit>(dlg, "dtExpiryDate").EditValue);
        }

        [Fact]
        public void UnpackPairsAreSavedAndTheSameGoodsTwiceIsRefused()
        {
            string box = NewNo(), part = NewNo(), other = NewNo();
            AddGoods(box);
            AddGoods(part);
            AddGoods(other);
            var dlg = new SysManage.dlgUnbox();
            Ui.Call(dlg, "dlgUnboxGoods_Load", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "txtGoods").Text = box;
            Ui.Field<TextEdit>(dlg, "txtGoodsChd").Text = box;
            // A box paired with itself must be refused, which the non-empty message list shows.
            Assert.NotEmpty(Run(dlg, "btnAdd_Click"));

            Ui.Field<TextEdit>(dlg, "txtGoodsChd").Text = part;
            Ui.Field<CalcEdit>(dlg, "calcAmount").Value = 6;
            Run(dlg, "btnAdd_Click");
            // A second pair of the same box, removed again: only that pair goes.
            Ui.Field<TextEdit>(dlg, "txtGoods").Text = box;
            Ui.Field<TextEdit>(dlg, "txtGoodsChd").Text = other;
            Run(dlg, "btnAdd_Click");
            Ui.Field<TextEdit>(dlg, "txtGoods").Text = box;
            Ui.Field<TextEdit>(dlg, "txtGoodsChd").Text = other;
            Run(dlg, "btnRemove_Click");
            Run(dlg, "btnOK_Click");

            long boxId = DataCRUD.GetGoodsInfo(box).GoodsID, partId = DataCRUD.GetGoodsInfo(part).GoodsID;
            // Num is 6.0 from the second pair. The pair with other was added and then removed, so
            // the count stays at 1.
            Assert.Equal(6.0, DataMgr.Instance.ExecuteScale("select Num from Unbox where ParentID=? and GoodsID=?", boxId, partId));
            Assert.Equal(1L, DataMgr.Instance.ExecuteScale("select count(*) from Unbox where ParentID=?", boxId));
        }
    }
}
