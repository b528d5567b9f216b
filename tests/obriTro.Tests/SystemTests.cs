/*
 * Runs the system-management forms end to end: settings, receipt translations, the customer
 * display, passwords, users, Excel import, backup and restore, shift settlement, stocktaking and
 * goods points. Each test fills private fields through Ui.Field, calls load and click handlers
 * directly, and then checks the database through DataCRUD or DataMgr, or reads the settings back.
 * Users and codes get a random suffix from Unique, so rows left from earlier runs cannot clash.
 * Imports and device writes are polled with WaitFor, and the asserts come after it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.SysManage;
using ZalneNex.Utility;
using Xunit;

namespace obriTro.Tests
{
    public class SystemTests : AdminTest
    {
        // A name of this run's own.
        static string Unique(string name) => name + Guid.NewGuid().ToString("N").Substring(0, 6);

        // A new user (its name made unique), logged in as the current user.
        static UserInfo NewUser(string name, string password, long type)
        {
            // LoadDbConfig runs before the save so the user is stored under the current database
            // settings. The user is then read back by name, so the current user has its stored ID.
            name = Unique(name);
            SysCfg.LoadDbConfig();
            DataCRUD.SaveUser(new UserInfo { 姓名 = name, 密码 = MD5Hashing.HashString(password), 类型 = type });
            return DataUser.CurrentUser = DataCRUD.GetUserInfo(0, name);
        }

        static DialogResult Login(string user, string password)
        {
            var dlg = new dlgLogin();
            Ui.Field<ComboBoxEdit>(dlg, "APNames").Text = user;
            Ui.Field<TextEdit>(dlg, "txtPassword").Text = password;
            Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "sbtnLogon_Click", dlg, EventArgs.Empty));
            return dlg.DialogResult;
        }

        static void Click(object form, string handler)
        {
            Ui.Call(form, handler, form, EventArgs.Empty);
        }

        static void WaitFor(Func<bool> done)
        {
            // Pumps messages for up to 200 × 50 ms, about 10 seconds. It only stops waiting and
            // does not fail, so each caller asserts afterwards.
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        [Fact]
        public void SettingsSavedByOkAreReadBackAfterARestart()
        {
            string old = SysCfg.m_strBill_Header;
            var dlg = ReOpen();
            Ui.Field<MemoEdit>(dlg, "e_Bill_Header").Text = "SysTest header";
            // OK ends with Main.Instance.ApplyConfig(), after the save.
            Ui.MainWindow();
            Click(dlg, "UpdateSaveOk");
            // Putting the old value back in memory means the assert below passes only if
            // LoadConfig and LoadDbConfig read the saved text.
            SysCfg.m_strBill_Header = old;
            try
            {
                SysCfg.LoadConfig();
                SysCfg.LoadDbConfig();

                Assert.Equal("SysTest header", SysCfg.m_strBill_Header);
                // A freshly opened dialog must show the saved header as well.
                Assert.Equal("SysTest header", Ui.Field<MemoEdit>(ReOpen(), "e_Bill_Header").Text);
            }
            finally { SysCfg.m_strBill_Header = old; SysCfg.SaveDbConfig(); }
        }

        // The bill font size's default comes from a hidden format (SList.s(266516)) and reads as
        // 266516, a font libgdiplus cannot measure, which breaks drawing for the tests after: the
        // dialog opens with size 9, as a saved setting gives.
        static dlgConfig ReOpen()
        {
            SysCfg.m_dcBill_FontSize = 9m;
            var dlg = new dlgConfig();
            // The form is never shown, so its load handler is called by hand to fill the controls.
            Click(dlg, "dlgConfig_Load");
            return dlg;
        }

        [Fact]
        public void ReceiptTranslationsEditedInDlgLangAreKeptByOk()
        {
            bool use = SysCfg.m_cfgLang.m_bUseLang;
            var cfg = ReOpen();
            // dlgLang is given the config dialog's own m_cfgLang, so the new 合计 → Total pair is
            // saved when the config dialog's OK is pressed.
            var lang = new dlgLang(Ui.Field<POS.Print.LangManage>(cfg, "m_cfgLang"));
            Click(lang, "dlgLang_Load");
            Ui.Field<TextEdit>(lang, "teSrc").Text = "合计";
            Ui.Field<TextEdit>(lang, "teDest").Text = "Total";
            Ui.Answering(DialogResult.OK, () => { Click(lang, "bNew_Click"); Click(lang, "bOK_Click"); });
            Ui.Field<CheckEdit>(cfg, "c_bUse").Checked = true;
            Ui.MainWindow();
            // The finally block puts m_bUseLang back and saves the language settings.
            Click(cfg, "UpdateSaveOk");
            try
            {
                SysCfg.LoadConfig();

                Assert.Equal("Total", SysCfg.m_cfgLang.FindValue("合计"));
            }
            finally { SysCfg.m_cfgLang.m_bUseLang = use; SysCfg.m_cfgLang.SaveConfig(); }
        }

        [Fact]
        public void DisplayTestWritesToTheDevice()
        {
            var dlg = ReOpen();
            Ui.Field<ComboBoxEdit>(dlg, "c_DisplayPort").Text = "COM7";
            // The SerialPort class in obriTro.POS.Print appends each write to device-<port>.txt in
            // the program folder. The file is deleted first, so a non-empty file proves this test
            // wrote to it.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device-COM7.txt");
            File.Delete(file);

            Ui.Answering(DialogResult.OK, () => Click(dlg, "cmdTestDisplay_Click"));

            // Polls because the file may only get written after the handler has returned.
            WaitFor(() => File.Exists(file) && new FileInfo(file).Length > 0);
            Assert.True(File.Exists(file) && new FileInfo(file).Length > 0);
        }

        [Fact]
        public void PasswordChangeLetsTheUserLogInWithTheNewOne()
        {
            string user = NewUser("pwduser", "old", 1).姓名;
            var dlg = new dlgPassword();
            Ui.Field<TextEdit>(dlg, "txtOld").Text = "old";
            Ui.Field<TextEdit>(dlg, "txtNew").Text = "new";
            Ui.Field<TextEdit>(dlg, "txtConfirm").Text = "new";
            Ui.Answering(DialogResult.OK, () => Click(dlg, "btnOK_Click"));

            Assert.Equal(DialogResult.OK, Login(user, "new"));
            Assert.NotEqual(DialogResult.OK, Login(user, "old"));
        }

        [Fact]
        public void PasswordChangeRefusesAWrongOldOrMismatchedNewPassword()
        {
            string user = NewUser("pwduser", "old", 1).姓名;
            var dlg = new dlgPassword();
            Ui.Field<TextEdit>(dlg, "txtOld").Text = "old";
            Ui.Field<TextEdit>(dlg, "txtNew").Text = "new";
            Ui.Field<TextEdit>(dlg, "txtConfirm").Text = "other";
            // New and confirm don't match, so the change is refused. The second try has a wrong
            // old password, and afterwards the old password still logs in.
            var seen = Ui.Answering(DialogResult.OK, () => Click(dlg, "btnOK_Click"));
            Assert.Contains(seen, m => m.Contains("两次输入的密码不一致"));

            Ui.Field<TextEdit>(dlg, "txtOld").Text = "wrong";
            Ui.Field<TextEdit>(dlg, "txtConfirm").Text = "new";
            seen = Ui.Answering(DialogResult.OK, () => Click(dlg, "btnOK_Click"));
            Assert.Contains(seen, m => m.Contains("旧密码错误"));
            Assert.Equal(DialogResult.OK, Login(user, "old"));
        }

        static SysManage.User.dlgUser UserForm(string name, string pwd, string confirm)
        {
            var dlg = new SysManage.User.dlgUser();
            Ui.Field<TextEdit>(dlg, "textEdit登录帐号").Text = name;
            Ui.Field<TextEdit>(dlg, "textEdit密码").Text = pwd;
            Ui.Field<TextEdit>(dlg, "textEdit确认密码").Text = confirm;
            return dlg;
        }

        [Fact]
        public void ANewUserCanLogInWithTheRightsGiven()
        {
            string user = Unique("newclerk");
            var dlg = UserForm(user, "pw", "pw");
            Ui.Field<CheckEdit>(dlg, "check销售员").Checked = true;
            Ui.Field<CheckEdit>(dlg, "check管理员").Checked = false;
            // The rights are then written directly with only 系统管理_交班结算. After a till login,
            // DataUser must report that right and not 系统管理_手动备份.
            Ui.Answering(DialogResult.OK, () => dlg.Exec());

            var info = DataCRUD.GetUserInfo(0, user);
            var pm = new PowerManage();
            pm.AddPower(PowerType.系统管理_交班结算);
            DataCRUD.SaveUserPower(new UserInfo { ID = info.ID, 权限 = pm.GetPowerConfig() });

            SysCfg.m_bIsPos = true;
            try { Assert.Equal(DialogResult.OK, Login(user, "pw")); }
            finally { SysCfg.m_bIsPos = false; }
            Assert.True(DataUser.HasPower(PowerType.系统管理_交班结算));
            Assert.False(DataUser.HasPower(PowerType.系统管理_手动备份));
        }

        [Fact]
        public void UserFormRefusesAnEmptyNameMismatchedPasswordsAndATakenName()
        {
            string taken = NewUser("takenname", "x", 1).姓名;
            var seen = Ui.Answering(DialogResult.OK, () => Assert.False(UserForm("", "a", "a").Exec()));
            Assert.Contains(seen, m => m.Contains("帐号"));
            var dlg = UserForm(Unique("mismatch"), "a", "b");
            // The password field's change handler is called so the dialog takes in the mismatch
            // before Exec.
            Ui.Call(dlg, "textEdit密码_EditValueChanged", dlg, EventArgs.Empty);
            seen = Ui.Answering(DialogResult.OK, () => Assert.False(dlg.Exec()));
            Assert.Contains(seen, m => m.Contains("两次输入的密码不一致"));
            seen = Ui.Answering(DialogResult.OK, () => Assert.False(UserForm(taken, "a", "a").Exec()));
            Assert.Contains(seen, m => m.Contains("登录帐号已存在"));
            // The taken name in upper case is refused too, so the name check ignores case.
            seen = Ui.Answering(DialogResult.OK, () => Assert.False(UserForm(taken.ToUpper(), "a", "a").Exec()));
            Assert.Contains(seen, m => m.Contains("登录帐号已存在"));
        }

        [Fact]
        public void EditingAUsersRemarkWithThePasswordLeftEmptyKeepsThePassword()
        {
            UserInfo user = NewUser("edituser", "pw", 1);
            // Setting EditID and calling FormLoad opens the stored user. The password fields stay
            // empty, and after saving the remark the old password must still log in.
            var dlg = new SysManage.User.dlgUser { EditID = user.ID };
            Click(dlg, "FormLoad");
            Ui.Field<TextEdit>(dlg, "textEdit备注").Text = "till";
            Ui.Answering(DialogResult.OK, () => Assert.True(dlg.Exec()));

            Assert.Equal("till", DataCRUD.GetUserInfo(user.ID, "").备注);
            Assert.Equal(DialogResult.OK, Login(user.姓名, "pw"));
        }

        /// <summary>
        /// Writes an .xls (HSSF) workbook with the titles in row 0 and the data from row 1, every
        /// cell as text. It is saved in the program folder under the given name.
        /// </summary>
        static string WriteXls(string name, string[] titles, params string[][] rows)
        {
            var wb = new HSSFWorkbook();
            var sheet = wb.CreateSheet("Sheet1");
            var head = sheet.CreateRow(0);
            for (int i = 0; i < titles.Length; i++) head.CreateCell(i).SetCellValue(titles[i]);
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int i = 0; i < rows[r].Length; i++) row.CreateCell(i).SetCellValue(rows[r][i]);
            }
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            using (var fs = File.Create(file)) wb.Write(fs);
            return file;
        }

        [Fact]
        public void MembersAreImportedFromAnXlsFile()
        {
            string m1 = Unique("SYS-M1-"), m2 = Unique("SYS-M2-");
            string file = WriteXls("members.xls", new[] { "卡号", "姓名", "积分", "电话" },
                new[] { m1, "张三", "12", "555" }, new[] { m2, "李四", "", "" });
            var frm = new SysManage.Import.frmImportSelect_Member();
            Ui.Call(frm, "frmImportSelect_Member_Load", frm, EventArgs.Empty);
            Ui.Field<TextEdit>(frm, "txtFileName").Text = file;

            Ui.Answering(DialogResult.Yes, () =>
            {
                Ui.Call(frm, "btnImport_Click", frm, EventArgs.Empty);
                WaitFor(() => DataCRUD.GetMemberInfo(0, m2) != null);
            });

            Assert.Equal("张三", DataCRUD.GetMemberInfo(0, m1).姓名);
            // The text "12" in the sheet is stored as the number 12.
            Assert.Equal(12, DataCRUD.GetMemberInfo(0, m1).积分);
        }

        [Fact]
        public void GoodsAreImportedFromAnXlsFile()
        {
            string code = Unique("SYS-G1-");
            string file = WriteXls("goods.xls", new[] { "商品编号", "商品名称", "零售价", "数量", "生产日期", "保质期(月)" },
                new[] { code, "Imported tea", "3.5", "10", "2024-01-15", "6" });
            var frm = new SysManage.Import.frmImportSelect_Goods();
            Ui.Call(frm, "frmImportSelect_Goods_Load", frm, EventArgs.Empty);
            Ui.Field<TextEdit>(frm, "txtFile").Text = file;

            Ui.Answering(DialogResult.Yes, () =>
            {
                Ui.Call(frm, "btnOk_Click", frm, EventArgs.Empty);
                WaitFor(() => DataCRUD.GetGoodsInfo(code) != null);
            });

            Assert.Equal(3.5, DataCRUD.GetGoodsInfo(code).零售价);
            // 保质期(月) counts months, kept in days as the goods forms read it.
            Assert.Equal(new DateTime(2024, 7, 15), DataCRUD.GetGoodsInfo(code).到期日期);
            Assert.Equal(182, DataCRUD.GetGoodsInfo(code).保质期);
        }

        [Fact]
        public void StocktakingCountsAreReadFromAnXlsFile()
        {
            string file = WriteXls("stocking.xls", new[] { "编号", "价格" }, new[] { "A1", "12.5" });
            var frm = new SysManage.Import.frmImportSelect_Stocking();
            Click(frm, "frmImportSelect_Stocking_Load");
            Ui.Field<TextEdit>(frm, "txt_File").Text = file;

            Ui.Answering(DialogResult.Yes, () =>
            {
                Click(frm, "btnStart_Click");
                WaitFor(() => frm.DialogResult == DialogResult.OK);
            });

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The data read from the sheet keeps the price as the text "12.5".
            DataTable data = Ui.Field<SysManage.Import.ImportFromExcel_Stocking>(frm, "fromExcel").ExcelData;
            Assert.Equal("A1", data.Rows[0]["编号"]);
            Assert.Equal("12.5", data.Rows[0]["价格"]);
        }

        [Fact]
        public void ImportRefusesWhenNoFileIsChosen()
        {
            var frm = new SysManage.Import.frmImportSelect_Member();
            Ui.Call(frm, "frmImportSelect_Member_Load", frm, EventArgs.Empty);
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(frm, "btnImport_Click", frm, EventArgs.Empty));
            // An empty file name and a path that does not exist each give their own message.
            Assert.Contains(seen, m => m.Contains("请选择要导入的Excel文件"));
            Ui.Field<TextEdit>(frm, "txtFileName").Text = "/no/such.xls";
            seen = Ui.Answering(DialogResult.OK, () => Ui.Call(frm, "btnImport_Click", frm, EventArgs.Empty));
            Assert.Contains(seen, m => m.Contains("Excel文件不存在"));
        }

        [Fact]
        public void BackupWritesTheDataToTheChosenFile()
        {
            string user = NewUser("beforebackup", "x", 1).姓名;
            var dlg = new Report.dlgBackup();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systest.bak");
            Ui.Field<TextEdit>(dlg, "txtSaveAs").Text = file;
            var seen = Ui.Answering(DialogResult.OK, () => Click(dlg, "BtnBackup_Click"));

            Assert.Contains(seen, m => m.Contains("数据库备份成功"));
            // Opens the backup as a SQLite database. The user made just before the backup must be
            // in it exactly once.
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                c.Open();
                var cmd = new System.Data.SQLite.SQLiteCommand("select count(*) from user where 姓名=@n", c);
                cmd.Parameters.AddWithValue("@n", user);
                Assert.Equal(1L, cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void RestoreRefusesWhenNoBackupFileIsChosen()
        {
            var dlg = new Report.dlgBackup();
            var seen = Ui.Answering(DialogResult.Yes, () => Click(dlg, "BtnRestore_Click"));
            // No backup path is set, so Restore must report the missing file even when its
            // question is answered Yes.
            Assert.Contains(seen, m => m.Contains("备份文件不存在，请重新选择。"));
        }

        [Fact]
        public void ShiftSettlementSavedShowsInTheShiftStatistics()
        {
            string user = NewUser("shiftclerk", "pw", 2).姓名;
            var info = new SettlementInfo { 收银员 = user, 上班时间 = DateTime.Now.AddHours(-8), 下班时间 = DateTime.Now, 时间 = DateTime.Now, 销售_实收金额 = 120 };
            Assert.True(DataCRUD.SaveSettlement(info));

            var list = new Report.dlgSettlementList();
            Click(list, "dlgSettlementList_Load");

            var view = ((DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(list, "gridControl").DataSource).DefaultView;
            Assert.Equal(1, view.Count);
            // The grid's table should have exactly one row, holding the 120 received that was
            // saved.
            Assert.Equal(120.0, Convert.ToDouble(view[0]["销售_实收金额"]));
        }

        [Fact]
        public void SettlementStatRefusesAWrongPassword()
        {
            string user = NewUser("statclerk", "pw", 2).姓名;
            var dlg = new Basic.dlgSettlement();
            Click(dlg, "dlgSettlement_Load");
            Ui.Field<TextEdit>(dlg, "txtPassword").Text = "bad";
            Ui.Answering(DialogResult.OK, () => Click(dlg, "btnStat_Click"));
            // Stat runs first with the wrong password. Save must then raise exactly one box and
            // write no settlement for this user.
            var seen = Ui.Answering(DialogResult.OK, () => Click(dlg, "btnSave_Click"));
            Assert.Single(seen);
            Assert.Empty(DataMgr.Instance.ExecuteForTable("select * from settlements where 收银员=?", user).Rows);
        }

        [Fact]
        public void OpeningStocktakingTwiceStartsNoNewRecord()
        {
            NewUser("stockclerk", "x", 1);
            object before = DataMgr.Instance.ExecuteScale("select count(*) from stocktakings");
            for (int i = 0; i < 2; i++)
            {
                var dlg = new Report.dlgStocktaking();
                Ui.Answering(DialogResult.OK, () => Click(dlg, "dlgStocktaking_Load"));
            }
            // Opening the dialog twice must not change the number of stocktaking rows.
            Assert.Equal(before, DataMgr.Instance.ExecuteScale("select count(*) from stocktakings"));
        }

        [Fact]
        public void ANewStocktakingNumberAfterADeleteIsNoneAlreadyStored()
        {
            long[] ids = { StocktakingInfo.GenStockTakingID(), StocktakingInfo.GenStockTakingID(), StocktakingInfo.GenStockTakingID() };
            // The middle of three new numbers is deleted, leaving a gap. The next number must
            // still match no stored row.
            Assert.True(DataCRUD.DeleteStocktakingInfo(ids[1]));

            Assert.Equal(0L, DataMgr.Instance.ExecuteScale("select count(*) from stocktakings where 编号=?", DataCRUD.GetNewStocktakingNo()));
        }

        [Fact]
        public void GoodsPointsSetForChosenGoodsAreSaved()
        {
            string code = Unique("SYS-P1-");
            DataCRUD.SaveGoodsInfoWhenGoodsIn(new GoodsInInfo { 编号 = code, 品名 = "Points goods", 零售价 = 5 });
            var dlg = new Report.dlgPointSetup();
            Click(dlg, "GoDialog_Load");
            var left = (DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(dlg, "gridControl1").DataSource;
            foreach (DataRow r in left.Rows)
                r["需操作"] = r["商品编号"].ToString() == code;
            Ui.Field<CalcEdit>(dlg, "calcEdit1").Value = 7;
            var seen = Ui.Answering(DialogResult.OK, () => { Click(dlg, "ExecuteSQL_Click"); Click(dlg, "btnOK_Click"); });

            // The whole list must be exactly this one entry, so no other box came up.
            Assert.Equal(new[] { "|The settings have been saved." }, seen);

            var g = DataCRUD.GetGoodsInfo(code);
            Assert.Equal(1L, g.参与积分);
            Assert.Equal(7.0, g.积分价格);
        }

        [Fact]
        public void PointSetupRefusesZeroPoints()
        {
            var dlg = new Report.dlgPointSetup();
            Click(dlg, "GoDialog_Load");
            Ui.Field<CalcEdit>(dlg, "calcEdit1").Value = 0;
            Click(dlg, "ExecuteSQL_Click");
            // Zero is refused with an error text on the calc field instead of a message box.
            Assert.Equal("积分必须大于0", Ui.Field<CalcEdit>(dlg, "calcEdit1").ErrorText);
        }
    }
}
