/*
 * Tests member records, top-ups, discounts and member settings by driving the member dialogs'
 * handlers by name and reading back through DataCRUD, the 充值记录 table and SysCfg. Each test makes
 * its own card number with NewCard, so member rows do not collide. SaveMember and TopUp are the
 * shared steps: a member is added first, and its ID is then used to open the top-up dialog. The
 * balance checks trace sums of credited top-ups less card payments. The settings test keeps the
 * current SysCfg values and restores and saves them in finally, so the shared configuration is
 * left as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.Member;
using obriTro.SysManage;
using Xunit;

namespace obriTro.Tests
{
    public class MemberTests : AdminTest
    {
        // A card number of this run's own.
        static string NewCard(string prefix) => prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        // Adds (id 0) or edits a member through dlgMember's save button; returns the messages shown.
        static List<string> SaveMember(long id, string card, string name, decimal openingBalance = 0)
        {
            var dlg = new dlgMember(id);
            Ui.Call(dlg, "dlgMember_Load", dlg, EventArgs.Empty);
            Ui.Field<TextEdit>(dlg, "txtNo").Text = card;
            Ui.Field<TextEdit>(dlg, "txtName").Text = name;
            // Only a new member gets an opening balance; an edit leaves the balance field as
            // loaded.
            if (id == 0)
                Ui.Field<CalcEdit>(dlg, "calcBalance").Value = openingBalance;
            return Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "btnSave_Click", dlg, EventArgs.Empty));
        }

        static MemberInfo Member(string card) => DataCRUD.GetMemberInfo(0, card);

        // A top-up as Main.会员充值 opens it for the selected member: paid amount, optionally another credited amount.
        static void TopUp(long memberId, decimal pay, decimal? credit = null)
        {
            var dlg = OpenTopUp(memberId);
            Ui.Field<CalcEdit>(dlg, "calcPayMoney").Value = pay;
            if (credit != null)
                Ui.Field<CalcEdit>(dlg, "calcRechargeMoney").Value = credit.Value;
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "btnSave_Click", dlg, EventArgs.Empty));
            Assert.Contains(seen, m => m.Contains("充值成功"));
        }

        // The top-up dialog loaded for the member, as Main.会员充值 opens it.
        static dlgMemberRecharge OpenTopUp(long memberId)
        {
            var dlg = new dlgMemberRecharge();
            // m_nMemberID is set before the load handler runs, so the dialog loads that member's
            // balance.
            typeof(dlgMemberRecharge).GetField("m_nMemberID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dlg, memberId);
            Ui.Call(dlg, "dlgMemberRecharge_Load", dlg, EventArgs.Empty);
            return dlg;
        }

        /// <summary>
        /// Ordering by ID makes Rows[0] the earliest top-up, which the tests index on.
        /// </summary>
        static DataTable TopUps(long memberId) =>
            DataMgr.Instance.ExecuteForTable("select * from 充值记录 where 会员ID=? order by ID", memberId);

        [Fact]
        public void AMemberIsAddedWithItsOpeningBalanceEditedAndADuplicateCardRefused()
        {
            string card = NewCard("MT-1");
            SaveMember(0, card, "Ann", 50);
            MemberInfo m = Member(card);
            Assert.Equal(50.0, m.账户余额);
            // The opening balance of 50 is also recorded as a top-up row.
            Assert.Equal(50.0, (double)TopUps(m.ID).Rows[0]["充值金额"]);

            var refused = SaveMember(0, card, "Other");
            Assert.Contains(refused, s => s.Contains("此会员卡号已存在"));
            Assert.Equal(1L, DataMgr.Instance.ExecuteScale("select count(*) from 会员管理 where 卡号=?", card));

            SaveMember(m.ID, card, "Anna");
            Assert.Equal("Anna", Member(card).姓名);
            // Editing the name does not credit the balance again, so it stays at 50.
            Assert.Equal(50.0, Member(card).账户余额);
        }

        [Fact]
        public void TwoTopUpsRaiseTheBalanceAndTheReceiptShowsIt()
        {
            string card = NewCard("MT-2");
            SaveMember(0, card, "Bob");
            long id = Member(card).ID;

            TopUp(id, 100);
            TopUp(id, 30);

            Assert.Equal(130.0, Member(card).账户余额);
            DataTable rows = TopUps(id);
            string first = (string)rows.Rows[0]["流水号"], second = (string)rows.Rows[1]["流水号"];
            // After the first ten characters, each serial number is a counter, and the second
            // top-up's counter is one higher.
            Assert.Equal(int.Parse(first.Substring(10)) + 1, int.Parse(second.Substring(10)));
            string receipt = new POS.Print.TicketBuilderRecharge((long)rows.Rows[1]["ID"]).BilderTickt();
            Assert.Contains(card, receipt);
            // The receipt for the second top-up shows the running balance 100 + 30 = 130.00.
            Assert.Contains("130.00", receipt);
        }

        [Fact]
        public void TopUpWithNoMemberSelectedGivesTheNotice()
        {
            var main = Ui.NewMain();
            try
            {
                // A new Main has no member selected, so the top-up stops with the notice. The
                // finally block disposes the form.
                var seen = Ui.Answering(DialogResult.OK, () => main.会员充值());
                Assert.Contains(seen, m => m.Contains("请先打开会员信息并选中要充值的会员"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void TheBalanceIsTheCreditedTopUpsLessCardPaymentsAndAMemberWithSalesStays()
        {
            string card = NewCard("MT-3");
            SaveMember(0, card, "Cid");
            long id = Member(card).ID;
            // Paying 100 while crediting 120 adds 120 to the balance.
            TopUp(id, 100, 120);
            Assert.Equal(120.0, Member(card).账户余额);
            // The next top-up's previous balance is the credited 120, not the paid 100.
            Assert.Equal(120m, Ui.Field<CalcEdit>(OpenTopUp(id), "calcLastBalance").Value);
            // The receipt shows the gift as 120 − 100 = 20.00.
            Assert.Contains("赠送金额：20.00", new POS.Print.TicketBuilderRecharge((long)TopUps(id).Rows[0]["ID"]).BilderTickt());

            // A sale paid with 45 from the stored-value card is written straight into POSINFO. It
            // lowers the balance, and a member with a sale can no longer be deleted.
            DataMgr.Instance.ExecuteNonQuery("insert into POSINFO (流水号, 会员ID, 储值卡) values (?, ?, ?)", card + "-SALE", id, 45.0);
            Assert.False(DataCRUD.CanDeleteMember(id));
            TopUp(id, 10);
            // 120 − 45 + 10 = 85.
            Assert.Equal(85.0, Member(card).账户余额);

            // Rows[1] is the top-up of 10, so deleting it takes the balance back to 85 − 10 = 75.
            Assert.True(DataCRUD.DeleteMemberRechargeInfo((long)TopUps(id).Rows[1]["ID"]));
            Assert.Equal(75.0, Member(card).账户余额);
        }

        [Fact]
        public void TheDiscountSetupSavesTheMembersDiscountAndRefusesOneOutsideZeroToTen()
        {
            string card = NewCard("MT-4");
            SaveMember(0, card, "Dee");
            var dlg = new dlgMemberDiscountSetup(card);
            Ui.Field<ComboBoxEdit>(dlg, "ceType").EditValue = "8.5";
            // Saving the 8.5 discount also sets 使用折扣率 to 1 and 使用会员价 to 0.
            Ui.Call(dlg, "frmOk");

            MemberInfo m = Member(card);
            Assert.Equal(8.5, m.会员折扣);
            Assert.Equal(1L, m.使用折扣率);
            Assert.Equal(0L, m.使用会员价);

            var grid = Ui.Field<GridControl>(dlg, "gridControl1");
            var table = (DataTable)grid.DataSource;
            // A blank row is added so that gridView1 has a row 0 whose TypeDiscount can be set.
            table.Rows.Add(table.NewRow());
            var view = Ui.Field<GridView>(dlg, "gridView1");
            var tooHigh = Ui.Answering(DialogResult.OK, () => view.SetRowCellValue(0, "TypeDiscount", "12"));
            var fine = Ui.Answering(DialogResult.OK, () => view.SetRowCellValue(0, "TypeDiscount", "9"));
            var cleared = Ui.Answering(DialogResult.OK, () => view.SetRowCellValue(0, "TypeDiscount", ""));
            // 12 lies outside 0 to 10 and empty is not a number, so each gets one message; 9 gets
            // none.
            Assert.Single(tooHigh);
            Assert.Single(cleared);
            Assert.Empty(fine);
        }

        [Fact]
        public void TheMemberConfigurationIsSavedAndReadBack()
        {
            // These values are kept so that the finally block can put the shared configuration
            // back.
            bool alarm = SysCfg.m_bUseBirthdayAlarm, points = SysCfg.m_bPrintMemberPoint;
            int days = SysCfg.m_nBirthdayDaysAlarm;
            try
            {
                var dlg = new dlgMemberConfig();
                Ui.Call(dlg, "dlgMemberConfig_Load", dlg, EventArgs.Empty);
                Ui.Field<CheckEdit>(dlg, "m_ckPrintPointCount").Checked = !points;
                Ui.Field<CalcEdit>(dlg, "m_edBirthdayDayAlarm").Value = days + 2;
                Ui.Call(dlg, "SaveMemberConfig", dlg, EventArgs.Empty);
                // The in-memory values are reset after the save, so the checks below can pass only
                // if LoadDbConfig reads the saved values back from the database.
                SysCfg.m_bPrintMemberPoint = points;
                SysCfg.m_nBirthdayDaysAlarm = days;

                SysCfg.LoadDbConfig();
                var again = new dlgMemberConfig();
                Ui.Call(again, "dlgMemberConfig_Load", again, EventArgs.Empty);
                Assert.Equal(!points, Ui.Field<CheckEdit>(again, "m_ckPrintPointCount").Checked);
                Assert.Equal(days + 2, (int)Ui.Field<CalcEdit>(again, "m_edBirthdayDayAlarm").Value);

                Ui.Field<CalcEdit>(again, "m_edMemberOffRate").Value = 10;
                var seen = Ui.Answering(DialogResult.Yes, () => Ui.Call(again, "m_btnMemberLogView_Click", again, EventArgs.Empty));
                Assert.DoesNotContain(seen, m => m.Contains("失败"));
                // The comparison uses the double 10.0 because the scalar comes back boxed.
                Assert.Equal(10.0, DataMgr.Instance.ExecuteScale("select 会员积分扣除基数 from systable"));
            }
            finally
            {
                // The old values are restored in memory and written back with SaveDbConfig, so
                // later tests see the configuration as it was.
                SysCfg.m_bUseBirthdayAlarm = alarm; SysCfg.m_bPrintMemberPoint = points; SysCfg.m_nBirthdayDaysAlarm = days;
                SysCfg.SaveDbConfig();
            }
        }
    }
}
