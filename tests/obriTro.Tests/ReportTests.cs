/*
 * Tests the report dialogs and the deletion of a sale against the database. Each test makes goods
 * of its own through Goods and books sales through Sale at fixed figures: price 10, cost 4, so a
 * profit of 6 per unit. It then opens a report form, sets its date edits and reads the DataTable
 * bound to its grid. Codes and categories carry a random number, and the checks pick rows by them.
 * Sales fall on a random past day from Day, and the date range chosen is built around that day.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.Report;
using Xunit;

namespace obriTro.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Shared source for the random suffixes of codes and categories and for the parts of Day.
        /// </summary>
        static readonly Random Rnd = new Random();

        // A goods row of its own (code and category unique to the test), stocked with 10.
        static long Goods(string code, string category)
        {
            // The database and a current admin user are set before any data call is made.
            Ui.Db();
            DataUser.SetCurrentUser(new UserInfo { ID = 1, 姓名 = "admin", 类型 = 3, 权限 = "" });
            var info = new GoodsInInfo { 编号 = code, 品名 = "品" + code, 类别 = category, 进价 = 4, 零售价 = 10, 生产日期 = DateTime.Today, 到期日期 = DateTime.Today };
            // SaveGoodsInfoWhenGoodsIn returns the goods' row id. AddLibIn then books 10 units at
            // cost 4 and price 10, and the tests query stock by that id as _Rowid_.
            long id = DataCRUD.SaveGoodsInfoWhenGoodsIn(info);
            Assert.True(DataCRUD.AddLibIn(id, code, 10, 4, 10, ""));
            return id;
        }

        // A sale saved as the till saves it: one line of the goods.
        static string Sale(DateTime when, long goodsId, string category, double count, string guide = "", long type = 0)
        {
            var dt = new DataTable();
            // The two ID columns are long, 类别 is string and every other column is double, which
            // matches the values added below.
            foreach (string c in new[] { "商品ID", "会员价", "出库价", "数量", "进价", "应收", "小计", "折扣", "类别", "供应商ID" })
                dt.Columns.Add(c, c == "商品ID" || c == "供应商ID" ? typeof(long) : c == "类别" ? typeof(string) : typeof(double));
            // One line at price 10 with cost 4, where due and subtotal are both 10 × count. For a
            // count of 2 that gives 20.
            dt.Rows.Add(goodsId, 10.0, 10.0, count, 4.0, 10 * count, 10 * count, 1.0, category, 0L);
            // The header repeats the line totals, with profit 6 × count (10 − 4 per unit) and a
            // fresh flow number. Tests use the returned flow number to find or delete the sale.
            var info = new PosInfo { 日期 = when, 流水号 = DataCRUD.GetNewFlowNo(), 收银员 = "admin", 数量 = count, 金额 = 10 * count,
                应收 = 10 * count, 实收 = 10 * count, 利润 = 6 * count, 导购员 = guide, 类型ID = type, DataPosDetail = dt };
            Assert.True(DataCRUD.SavePosInfo(info));
            return info.流水号;
        }

        /// <summary>
        /// The year runs from 2001 to 2019 and the day from 1 to 27, so the date is valid in every
        /// month. The time is 10:00, so adding 13 h 59 min still lands on the same day.
        /// </summary>
        static DateTime Day() => new DateTime(2000 + Rnd.Next(1, 20), Rnd.Next(1, 13), Rnd.Next(1, 28), 10, 0, 0);

        static T Open<T>(T form) where T : Form
        {
            // Show rather than ShowDialog, so the call returns with the form still open and its
            // controls can be read.
            Ui.Answering(DialogResult.OK, () => form.Show());
            return form;
        }

        /// <summary>
        /// The grid must be bound directly to a DataTable; the cast throws if it is bound to
        /// anything else.
        /// </summary>
        static DataTable Rows(object form, string grid) => (DataTable)Ui.Field<GridControl>(form, grid).DataSource;

        /// <summary>
        /// Only sets the two date edits. Some tests call RefreshTheData afterwards, while others
        /// read the grid straight away.
        /// </summary>
        static void Dates(object form, string begin, string end, DateTime from, DateTime to)
        {
            Ui.Field<DateEdit>(form, begin).EditValue = from;
            Ui.Field<DateEdit>(form, end).EditValue = to;
        }

        [Fact]
        public void DeletingASaleGivesItsStockBackAndLeavesTheOthers()
        {
            string code = "RL" + Rnd.Next(1000000); DateTime day = Day();
            long id = Goods(code, "list");
            string a = Sale(day, id, "list", 2), b = Sale(day, id, "list", 3);
            // Stock of 10 less the two sales of 2 and 3 leaves 5.
            Assert.Equal(5.0, (double)DataMgr.Instance.ExecuteScale("select 库存数量 from GoodsInfo where _Rowid_=?", id));

            Assert.True(DataCRUD.DeletePosInfo(b));

            // Deleting b removes its header and keeps a's detail line. It also gives its 3 units
            // back, so stock becomes 5 + 3 = 8.
            Assert.Equal(0L, (long)DataMgr.Instance.ExecuteScale("select count(*) from POSINFO where 流水号=?", b));
            Assert.Equal(1L, (long)DataMgr.Instance.ExecuteScale("select count(*) from POSDETAIL where 流水号=?", a));
            Assert.Equal(8.0, (double)DataMgr.Instance.ExecuteScale("select 库存数量 from GoodsInfo where _Rowid_=?", id));
        }

        [Fact]
        public void SalesDetailShowsTheGoodsLinesOfTheChosenDaysAndFiltersBySaleCashierAndSupplier()
        {
            string code = "RD" + Rnd.Next(1000000), supplier = "SD" + code; DateTime day = Day();
            long id = Goods(code, "detail"), other = Goods("RO" + code, "detail");
            DataMgr.Instance.ExecuteNonQuery("insert into 供应商 (供货商) values (?)", supplier);
            // Only this goods gets the supplier, so the supplier filter must keep its two sales
            // and drop the other goods' sale.
            DataMgr.Instance.ExecuteNonQuery("update GoodsInfo set 供应商=? where _Rowid_=?", supplier, id);
            string a = Sale(day, id, "detail", 2), b = Sale(day.AddHours(1), id, "detail", 5);
            DataMgr.Instance.ExecuteNonQuery("update POSINFO set 收银员='cashier" + code + "' where 流水号=?", b);
            // A same-day sale of other goods and a previous-day sale of this goods must both stay
            // out of this code's rows.
            Sale(day.AddHours(2), other, "detail", 4);
            Sale(day.AddDays(-1), id, "detail", 1);
            var form = Open(new dlgPosDetail());
            // The range ends at 23:59:59, so it spans exactly that day. The previous day's sale of
            // 1 drops out, leaving 2 and 5.
            Dates(form, "dteBegin", "dteEnd", day.Date, day.Date.AddDays(1).AddSeconds(-1));
            Assert.Equal(new[] { 2.0, 5.0 }, Rows(form, "dataGrid").Rows.Cast<DataRow>().Where(r => (string)r["colf3"] == code).Select(r => (double)r["colf7"]));
            var view = Rows(form, "dataGrid").DefaultView;
            // Each run first clears all three filter edits, so only one criterion applies. It then
            // reads colf7 from the DefaultView captured once above, which Filter narrows.
            Func<string, string, double[]> filtered = (field, text) =>
            {
                foreach (string f in new[] { "txtFlowNo", "cbxOperator", "cbxSupplier" }) Ui.Field<BaseEdit>(form, f).Text = "";
                Ui.Field<BaseEdit>(form, field).Text = text;
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "Filter"));
                return view.Cast<DataRowView>().Select(r => (double)r["colf7"]).ToArray();
            };

            var bySale = filtered("txtFlowNo", a);
            // These are read while the view holds only sale a. Two units at 10 give an amount of
            // 20, and a profit of 12 over 20 gives a margin of 0.6. The footer is that rate
            // formatted as p2 in the current culture.
            double amount = (double)view[0]["colf8"], margin = (double)view[0]["colf6"];
            object footer = Ui.Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colProfitRate").SummaryItem.SummaryValue;
            var byCashier = filtered("cbxOperator", "cashier" + code);
            // Checked before filtering by it, to see that the supplier inserted above is offered
            // in the list.
            bool listed = Ui.Field<ComboBoxEdit>(form, "cbxSupplier").Properties.Items.Contains(supplier);
            var bySupplier = filtered("cbxSupplier", supplier);
            // Closing before the asserts means a failed check does not leave the form open.
            form.Close();
            Assert.Equal(20.0, amount);
            Assert.Equal(0.6, margin, 6);
            Assert.Equal((0.6m).ToString("p2"), footer);
            Assert.Equal(new[] { 2.0 }, bySale);
            Assert.Equal(new[] { 5.0 }, byCashier);
            Assert.True(listed);
            Assert.Equal(new[] { 2.0, 5.0 }, bySupplier);
        }

        [Fact]
        public void SalesByCategorySumsEachCategorysLinesOfTheChosenDays()
        {
            // cat2 is cat1 with a suffix added, and the rows are keyed by the exact sPartId, so
            // the two categories are read apart.
            DateTime day = Day(); string cat1 = "C" + Rnd.Next(1000000), cat2 = cat1 + "b";
            long g1 = Goods("RC" + cat1, cat1), g2 = Goods("RC" + cat2, cat2);
            Sale(day, g1, cat1, 2); Sale(day, g1, cat1, 3); Sale(day, g2, cat2, 1);
            // The next day's 4 and the same-day return of 6 must not be counted. With returns
            // unchecked, cat1 totals 2 + 3 = 5 units, 50 money and 30 profit over 2 sales.
            Sale(day.AddDays(1), g1, cat1, 4); Sale(day, g1, cat1, 6, "", (long)PosType.退货);
            var form = Open(new dlgPosCategoryList());
            Dates(form, "dateBegin", "dateEnd", day.Date, day.Date);
            Ui.Field<CheckEdit>(form, "chkReturnBill").Checked = false;
            // The handler is invoked directly with a null sender after the inputs are set.
            Ui.Call(form, "RefreshTheData", null, EventArgs.Empty);
            // ToDictionary throws on a repeated key, so each category must appear in exactly one
            // row.
            var rows = Rows(form, "gridControl1").Rows.Cast<DataRow>().ToDictionary(r => r["sPartId"].ToString());
            form.Close();
            Assert.Equal(5.0, (double)rows[cat1]["sSl"]);
            Assert.Equal(50.0, (double)rows[cat1]["sJe"]);
            Assert.Equal(30.0, (double)rows[cat1]["sLl"]);
            Assert.Equal(2L, (long)rows[cat1]["sNum"]);
            Assert.Equal(1.0, (double)rows[cat2]["sSl"]);
        }

        [Fact]
        public void SalesPerGuideAndPerGoodsSumTheChosenDaysSales()
        {
            string code = "RS" + Rnd.Next(1000000), guide = "G" + code; DateTime day = Day();
            long id = Goods(code, "stat");
            // The second sale is at 23:59 of the same day (10:00 plus 13 h 59 min). The third is
            // at midnight starting the next day.
            Sale(day, id, "stat", 2, guide); Sale(day.AddHours(13).AddMinutes(59), id, "stat", 3, guide);
            Sale(day.AddDays(1).Date, id, "stat", 7, guide);

            var seller = Open(new dlgSellerSaleStat());
            // A range from the day to the same day must cover the whole day. The guide shows 2
            // sales and 20 + 30 = 50 paid, and the midnight sale is left out.
            Dates(seller, "dtpBegin", "dtpEnd", day.Date, day.Date);
            DataRow s = Rows(seller, "gridControl").Rows.Cast<DataRow>().Single(r => (string)r["导购员"] == guide);
            seller.Close();
            Assert.Equal(2L, (long)s["单数"]);
            Assert.Equal(50.0, (double)s["实收"]);

            var goods = Open(new dlgGoodsSaleStat());
            // Ending the range on the next day takes in the midnight sale: 2 + 3 + 7 = 12 units,
            // 120 money and 72 profit at 6 per unit.
            Dates(goods, "dtpBegin", "dtpEnd", day.Date, day.Date.AddDays(1));
            DataRow g = Rows(goods, "gridControl").Rows.Cast<DataRow>().Single(r => (string)r["编号"] == code);
            goods.Close();
            Assert.Equal(12.0, (double)g["数量"]);
            Assert.Equal(120.0, (double)g["金额"]);
            Assert.Equal(72.0, (double)g["利润"]);
        }

        [Fact]
        public void StockInStatisticsSumsEachGoodsStockInsAndADeleteOfNothingGetsItsMessage()
        {
            string code = "RI" + Rnd.Next(1000000);
            long id = Goods(code, "in");
            // A second goods in category in2, whose name begins with in, which the category filter
            // below must still leave out.
            Goods("RJ" + code, "in2");
            // A second stock-in of 5 with a remark brings this goods to 15 units. The remark and
            // the supplier set next are what the later filter matches.
            Assert.True(DataCRUD.AddLibIn(id, code, 5, 4, 10, "note" + code));
            DataMgr.Instance.ExecuteNonQuery("update GoodsInfo set 供应商=? where 编号=?", "S" + code, code);
            var form = Open(new dlgGoodsInDetail());
            // A range of today must take in the stock-ins just made.
            Dates(form, "dateEditBegin", "dateTimeEnd", DateTime.Today, DateTime.Today);
            Ui.Call(form, "RefreshTheData", null, EventArgs.Empty);
            DataRow r = Rows(form, "gridControl").Rows.Cast<DataRow>().Single(x => (string)x["编码"] == code);
            // Setting the category text must filter without anything coming back from the
            // Answering call. Afterwards only in remains among the shown categories, so in2 was
            // excluded even though its name begins with in.
            Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Field<ComboBoxEdit>(form, "cboGoodsPartInfoType").Text = "in"));
            Assert.Equal(new[] { "in" }, Rows(form, "gridControl").DefaultView.Cast<DataRowView>().Select(v => (string)v["类别"]).Distinct());
            Ui.Field<ComboBoxEdit>(form, "cboGoodsPartInfoType").Text = "";
            // The supplier (as the supplier list opens it) and a stock-in remark filter the goods.
            Assert.Empty(Ui.Answering(DialogResult.OK, () => { Ui.Field<ComboBoxEdit>(form, "cboGoodsPartInfoCustomer").Text = "S" + code;
                Ui.Field<TextEdit>(form, "txtImExportNote").Text = "note" + code; Ui.Call(form, "Filter"); }));
            Assert.Equal(new[] { code }, Rows(form, "gridControl").DefaultView.Cast<DataRowView>().Select(v => (string)v["编码"]));
            // A 1990 range leaves an empty grid, so a delete has nothing selected and must show
            // its prompt to choose a stock-in record first.
            Dates(form, "dateEditBegin", "dateTimeEnd", new DateTime(1990, 1, 1), new DateTime(1990, 1, 1));
            Ui.Call(form, "RefreshTheData", null, EventArgs.Empty);
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(form, "DeleteSelectedRecords", form, EventArgs.Empty));
            form.Close();
            Assert.Contains(seen, m => m.Contains("请先选择要删除的入库记录"));
            // DeleteGoodsIn must return false for the id −1.
            Ui.Answering(DialogResult.OK, () => Assert.False(DataCRUD.DeleteGoodsIn(-1)));
            // r comes from the first refresh: 10 + 5 = 15 units, a cost total of 15 × 4 = 60, and
            // 10 − 4 = 6 per unit.
            Assert.Equal(15.0, (double)r["数量"]);
            Assert.Equal(60.0, (double)r["成本合计"]);
            Assert.Equal(6.0, (double)r["单均利"], 6);
        }
    }
}
