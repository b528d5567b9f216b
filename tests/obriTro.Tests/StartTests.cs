/*
 * Checks start-up logic: that rights survive being saved and loaded again, login through dlgLogin,
 * the rule that routes a user to the till or to the main window by user type, that database
 * settings are read back, and the trial period kept in the registry. SysCfg.m_bIsPos and the
 * registry value are set back after use.
 */
using System;
using System.Windows.Forms;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.SysManage;
using DevExpress.XtraEditors;
using Xunit;

namespace obriTro.Tests
{
    public class StartTests : AdminTest
    {
        [Fact]
        public void RightsSurviveSavingAndLoading()
        {
            var pm = new PowerManage();
            pm.AddPower(PowerType.商品管理_修改);
            pm.AddPower(PowerType.会员管理_添加);

            // The new PowerManage is built only from the saved text from GetPowerConfig, so the
            // rights can only come through that round trip.
            var loaded = new PowerManage(pm.GetPowerConfig());

            Assert.True(loaded.HasPower(PowerType.商品管理_修改));
            Assert.True(loaded.HasPower(PowerType.会员管理_添加));
            // Holding sub-rights under 商品管理 does not grant 商品管理 itself.
            Assert.False(loaded.HasPower(PowerType.商品管理));
        }

        static DialogResult Login(string user, string password, bool pos, out System.Collections.Generic.List<string> messages)
        {
            // m_bIsPos decides whether the login is for the till or for the main window. The
            // finally block always puts it back to false, even when the login throws.
            SysCfg.m_bIsPos = pos;
            try
            {
                var dlg = new dlgLogin();
                Ui.Field<ComboBoxEdit>(dlg, "APNames").Text = user;
                Ui.Field<TextEdit>(dlg, "txtPassword").Text = password;
                messages = Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "sbtnLogon_Click", dlg, EventArgs.Empty));
                return dlg.DialogResult;
            }
            finally { SysCfg.m_bIsPos = false; }
        }

        [Fact]
        public void LoginAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            Assert.Equal(DialogResult.OK, Login("admin", "admin", false, out var none));
            Assert.Empty(none);
            Assert.Equal("admin", DataUser.CurrentUser.姓名);

            Assert.NotEqual(DialogResult.OK, Login("admin", "wrong", false, out var refused));
            Assert.Contains(refused, m => m.Contains("密码错误"));
        }

        [Fact]
        public void TheUserTypeDecidesBetweenTillAndMainWindow()
        {
            // "cashier" is 7 characters long, so Substring(7) is the same six hex digits. For
            // example, cashierab12cd gives managerab12cd.
            string cashier = "cashier" + Guid.NewGuid().ToString("N").Substring(0, 6), manager = "manager" + cashier.Substring(7);
            // Passwords are stored as MD5Hashing.HashString of the plain text, the same as the
            // login compares. Type 2 logs in only at the till and type 1 only at the main window.
            DataCRUD.SaveUser(new UserInfo { 姓名 = cashier, 密码 = ZalneNex.Utility.MD5Hashing.HashString("1"), 类型 = 2 });
            DataCRUD.SaveUser(new UserInfo { 姓名 = manager, 密码 = ZalneNex.Utility.MD5Hashing.HashString("1"), 类型 = 1 });

            Assert.Equal(DialogResult.OK, Login(cashier, "1", true, out _));
            Assert.NotEqual(DialogResult.OK, Login(cashier, "1", false, out var noMain));
            Assert.Contains(noMain, m => m.Contains("该用户无管理权限"));
            Assert.Equal(DialogResult.OK, Login(manager, "1", false, out _));
            Assert.NotEqual(DialogResult.OK, Login(manager, "1", true, out var noTill));
            Assert.Contains(noTill, m => m.Contains("该用户无收银权限"));
        }

        [Fact]
        public void ASettingSavedIsReadBack()
        {
            bool old = SysCfg.m_bUseBirthdayAlarm;
            SysCfg.m_bUseBirthdayAlarm = !old;
            SysCfg.SaveDbConfig();
            // The in-memory value is put back before LoadDbConfig. The flipped value seen after
            // the load can then only come from the database.
            SysCfg.m_bUseBirthdayAlarm = old;

            SysCfg.LoadDbConfig();

            Assert.Equal(!old, SysCfg.m_bUseBirthdayAlarm);
            SysCfg.m_bUseBirthdayAlarm = old;
            SysCfg.SaveDbConfig();
        }

        [Fact]
        public void TheTrialRunsOnAFreshInstallAndRefusesWhenExpired()
        {
            var reg = ZalneNex.Reg.RegCommon.Instance;
            // The trial's start date as a fresh install has it: none yet.
            string sec = ZalneNex.Reg.Const.REG_SEC, key = ZalneNex.Reg.Const.KEY_DATE_CLIENT, before = "";
            ZalneNex.Utility.Regs.ReadItem(sec, key, ref before);
            // Deletes the trial start date under HKCU\Software\<REG_SEC>. The false argument means
            // a missing value is no error.
            Action clear = () => { using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\" + sec)) k.DeleteValue(key, false); };
            clear();
            try
            {
                Assert.True(reg.CanUse(false));

                // The start date is stored DES-encrypted. The %M and %d formats write the month
                // and day without leading zeros. A date 31 days back must stop the trial.
                string started = reg.DESEncrypt(DateTime.Now.AddDays(-31).ToString("yyyy-%M-%d"));
                ZalneNex.Utility.Regs.WriteItem(sec, key, started);

                Assert.False(reg.CanUse(false));
            }
            finally { clear(); if (before != "") ZalneNex.Utility.Regs.WriteItem(sec, key, before); }
        }
    }
}
