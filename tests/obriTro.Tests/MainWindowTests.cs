/*
 * Drives the main window, the help tutorial, the registration dialog and the update checker
 * through their own handlers, without a user clicking anything. Each test builds the forms it
 * needs and calls private handlers by name through Ui.Call. Message boxes raised along the way are
 * answered through Ui.Answering, and the texts it returns are checked. Any shared setting a test
 * changes (SysCfg fields, the ini skin index, the update server entry) is put back in a finally
 * block so later tests start from the same state. The update test also starts a Python server as a
 * child process and stops it again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.SysManage;
using ZalneNex.Msg;
using ZalneNex.Utility;
using Xunit;

namespace obriTro.Tests
{
    public class MainWindowTests : AdminTest
    {
        [Fact]
        public void AtStartTheGoodsBrowserAndWelcomePageOpen()
        {
            var main = Ui.NewMain();
            try
            {
                // Show runs inside Ui.Answering because starting the window can raise a box, and
                // one left open would stop the run.
                Ui.Answering(DialogResult.OK, () => main.Show());
                var kinds = main.MdiChildren.Select(f => f.GetType()).ToList();
                Assert.Contains(typeof(Report.dlgGoodsView), kinds);
                Assert.Contains(typeof(dlgWelcome), kinds);
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void AUserWithoutTheRightIsRefusedAndTheFormDoesNotOpen()
        {
            // A user with ID 999 and type 1 is made current, and has no rights given. Opening the
            // goods browser should then raise a box with the rights text in it and add no MDI
            // child. The finally block puts the admin user back for the other tests.
            DataUser.SetCurrentUser(new UserInfo { ID = 999, 姓名 = "clerk", 类型 = 1 });
            var main = Ui.NewMain();
            try
            {
                var seen = Ui.Answering(DialogResult.OK, () => main.商品浏览());
                Assert.Contains(seen, m => m.Contains("权限"));
                Assert.Empty(main.MdiChildren);
            }
            finally { main.Dispose(); Ui.AsAdmin(); }
        }

        [Fact]
        public void ATokenOpensItsFormAsATab()
        {
            var main = Ui.NewMain();
            try
            {
                // The order of the calls sets the order of the tabs: the help tutorial is child 0
                // and the welcome page is child 1.
                main.帮助教程();
                main.Welcome();
                Assert.IsType<Forms.dlgHelpTutorial>(main.MdiChildren[0]);
                Assert.IsType<dlgWelcome>(main.MdiChildren[1]);
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void TheHelpTutorialOpensTheChosenTopic()
        {
            var dlg = new Forms.dlgHelpTutorial();
            try
            {
                Ui.Field<ListBox>(dlg, "lstTopics").SelectedItem = HelpType.会员充值;
                // The button handler is called directly, so the selected topic goes straight to
                // the open step. The expected text carries the topic's sub-page path.
                var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "btnOpen_Click", dlg, EventArgs.Empty));
                Assert.Contains(seen, m => m.Contains("sub=help/vip/vipRecharge.html"));
            }
            finally { dlg.Dispose(); }
        }

        [Fact]
        public void ClosingWithBackupOnAsksAndMakesABackupFile()
        {
            // The directory ends in a separator because the test builds the backup file's path by
            // plain concatenation, as dir + GetBackupFile().
            string dir = Path.Combine(Path.GetTempPath(), "obritro-bak-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            bool auto = SysCfg.m_bAutoBackup, alarm = SysCfg.m_bAlarmBackup;
            string path = SysCfg.m_strBackupPath;
            var main = Ui.NewMain();
            try
            {
                SysCfg.m_bAutoBackup = true;
                SysCfg.m_bAlarmBackup = false;
                SysCfg.m_strBackupPath = dir;
                // The private m_bLoaded flag is set true, as a finished start would leave it,
                // before Main_FormClosing is called directly with a user-closing reason.
                typeof(Main).GetField("m_bLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, true);
                var args = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // Answering Yes accepts the one backup question. The test checks that exactly one
                // box was raised, that the close was not cancelled, and that the backup file
                // exists in the temporary directory.
                var seen = Ui.Answering(DialogResult.Yes, () => Ui.Call(main, "Main_FormClosing", main, args));

                Assert.Single(seen);
                Assert.False(args.Cancel);
                Assert.True(File.Exists(dir + DataMgr.Instance.GetBackupFile()));
            }
            finally
            {
                SysCfg.m_bAutoBackup = auto; SysCfg.m_bAlarmBackup = alarm; SysCfg.m_strBackupPath = path;
                main.Dispose();
                // OpenDb is called after the window is disposed, so tests that run later in this
                // process have the database open again.
                DataMgr.Instance.OpenDb();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheChosenSkinIsRememberedForTheNextStart()
        {
            var first = Ui.NewMain();
            var second = Ui.NewMain();
            try
            {
                Ui.Call(first, "InitSkins");
                // ListItemClickEventArgs has no public constructor, so one for item index 2 is
                // made through reflection and given to the skin handler.
                var click = (ListItemClickEventArgs)Activator.CreateInstance(typeof(ListItemClickEventArgs),
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { 2 }, null);
                Ui.Call(first, "OnSkinItemClick", first, click);

                // A second, separate window reads the skins. If it shows index 2 and that skin's
                // name, the choice was stored, not just kept in memory. The finally block writes
                // -1 to sys/skin_index.
                Ui.Call(second, "InitSkins");
                Assert.Equal(2, Ui.Field<BarListItem>(second, "barSkinList").ItemIndex);
                Assert.Equal(DevExpress.Skins.SkinManager.Default.Skins[2].SkinName,
                    Ui.Field<DevExpress.LookAndFeel.DefaultLookAndFeel>(second, "skinLookAndFeel").LookAndFeel.SkinName);
            }
            finally { first.Dispose(); second.Dispose(); new Ini().WriteInteger("sys", "skin_index", -1); }
        }

        [Fact]
        public void TheHelpTipShowsWhileSetAndUncheckingItKeepsItOff()
        {
            bool old = SysCfg.m_bShowHelpNextTime;
            var main = Ui.NewMain();
            try
            {
                SysCfg.m_bShowHelpNextTime = true;
                DevHelper.ShowWelcome(DataUser.CurrentUser, main, HelpType.欢迎使用);
                var tip = main.OwnedForms.OfType<Forms.dlgHelpTip>().Single();
                // Unticking chkNextTime and then closing the tip is what stores the "don't show
                // again" choice.
                Ui.Field<CheckBox>(tip, "chkNextTime").Checked = false;
                tip.Close();

                // The in-memory flag is set true again before LoadConfig. A false after the load
                // can then only come from the saved setting, and the next ShowWelcome must add no
                // tip form.
                SysCfg.m_bShowHelpNextTime = true;
                SysCfg.LoadConfig();
                Assert.False(SysCfg.m_bShowHelpNextTime);
                DevHelper.ShowWelcome(DataUser.CurrentUser, main, HelpType.欢迎使用);
                Assert.Empty(main.OwnedForms.OfType<Forms.dlgHelpTip>());
            }
            finally { main.Dispose(); SysCfg.m_bShowHelpNextTime = old; SysCfg.SaveConfig(); }
        }

        [Fact]
        public void AMadeUpSerialIsSavedAndLeavesTheProgramUnregistered()
        {
            var dlg = new dlgReg();
            var main = Ui.NewMain();
            try
            {
                // The serial is invented and chkMode1 gives registration type 1. The name and
                // serial are expected back in the registry DES-encrypted, yet RegCheck must still
                // report the program as not registered, and bar item TkwbfWZMP0 stays enabled.
                Ui.Field<TextEdit>(dlg, "txtName").Text = "shop";
                Ui.Field<MemoEdit>(dlg, "memoSN").Text = "ABCD-1234-EFGH-5678";
                Ui.Field<CheckEdit>(dlg, "chkMode1").Checked = true;
                Ui.Answering(DialogResult.OK, () => Ui.Call(dlg, "btnReg_Click", dlg, EventArgs.Empty));

                var reg = ZalneNex.Reg.RegCommon.Instance;
                Assert.Equal("shop", reg.DESDecrypt(ZalneNex.Reg.VerifyHandler.ReadName(true)));
                Assert.Equal("ABCD-1234-EFGH-5678", reg.DESDecrypt(ZalneNex.Reg.VerifyHandler.ReadSN(true)));
                Assert.Equal(1, ZalneNex.Reg.VerifyHandler.ReadRegType());
                Assert.False(main.RegCheck());
                Assert.True(Ui.Field<BarItem>(main, "TkwbfWZMP0").Enabled);
            }
            finally { dlg.Dispose(); main.Dispose(); }
        }

        static string StubServer([CallerFilePath] string here = "")
        {
            // CallerFilePath gives this source file's path at compile time. Going up two folders
            // from its directory reaches the level that holds stubs/UpdateServer/update_server.py.
            return Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "UpdateServer", "update_server.py");
        }

        static int CheckAgainst(string dir, string strVersion, out NewVersionChecker checker)
        {
            // Writes the version file the server hands out, with strVersion as the announced
            // version. An empty strVersion gives an empty Version entry.
            File.WriteAllText(Path.Combine(dir, "version", "Stromat.ini"),
                "[ZALNENEX_Version]\nVersion=" + strVersion + "\nUpdateDate=2026-12-01\nDownloadLink1=http://127.0.0.1/setup.exe\nMoreInfoLink=http://127.0.0.1/more\n");
            int state = 0;
            var owner = new Form();
            // Reading Handle makes the owner create its window handle before the checker gets it.
            _ = owner.Handle;
            checker = new NewVersionChecker(owner, s => state = s);
            checker.Check();
            var watch = Stopwatch.StartNew();
            // Pumps messages for up to 10 seconds until the checker's callback sets a non-zero
            // state. A timeout returns 0.
            while (state == 0 && watch.ElapsedMilliseconds < 10000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            owner.Dispose();
            return state;
        }

        static bool Listening(int port)
        {
            // A connect that succeeds means the server is listening. A SocketException is taken as
            // not listening yet.
            try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); return true; }
            catch (System.Net.Sockets.SocketException) { return false; }
        }

        [Fact]
        public void TheUpdateCheckReportsANewerVersionAndUpToDate()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obritro-upd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "version"));
            File.WriteAllText(Path.Combine(dir, "version", "feedback.jsp"), "notes");
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so the Python server can take that port.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", "\"" + StubServer() + "\" " + port + " \"" + dir + "\"") { UseShellExecute = false });
            var ini = new Ini();
            try
            {
                ini.IniWriteValue("update", "server", "http://127.0.0.1:" + port);
                // Waits up to 100 × 100 ms for the server to accept connections.
                for (int i = 0; i < 100 && !Listening(port); i++) System.Threading.Thread.Sleep(100);
                string current = SysCfg.AssemblyVersion;

                // An error box from the checker's thread is answered, not left to hang the run.
                var errors = Ui.Answering(DialogResult.OK, () =>
                {
                    // Appending "1" to the running version makes the version newer, which gives
                    // state 5 with the version, download link and notes filled in. The same
                    // version gives 4 and an empty version gives 3.
                    Assert.Equal(5, CheckAgainst(dir, current + "1", out var newer));
                    Assert.Equal(current + "1", newer.m_strNewVersion);
                    Assert.Equal("http://127.0.0.1/setup.exe", newer.m_strDownloadLink);
                    Assert.Equal("notes", newer.m_strContent);
                    Assert.Equal(4, CheckAgainst(dir, current, out _));
                    Assert.Equal(3, CheckAgainst(dir, "", out _));
                });
                Assert.Empty(errors);

                // Once the server is killed, a check against it must end in state -1 and raise at
                // least one box.
                server.Kill();
                server.WaitForExit();
                int state = 0;
                var seen = Ui.Answering(DialogResult.OK, () => state = CheckAgainst(dir, current, out _));
                Assert.Equal(-1, state);
                Assert.NotEmpty(seen);
            }
            finally
            {
                if (!server.HasExited) server.Kill();
                // Sets the update server entry back to a fixed address, in place of the test port.
                ini.IniWriteValue("update", "server", "http://updates.example");
                Directory.Delete(dir, true);
            }
        }
    }
}
