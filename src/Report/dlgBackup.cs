/*
 * Lets the user back up the current database to a file, restore it from a backup, and, only in
 * builds that define VERSION_REG, upgrade an older backup. Restore and upgrade follow the same
 * path: copy the chosen file to a timestamped .bak in the application path, close the live
 * database, open the copy through DataMgr, check or upgrade it, then overwrite
 * DataConst.DbFilePath with it. Their finally blocks close whatever is open and reopen the default
 * database, so the program is left on a working connection even after an error. The save-as path
 * is built on Load from SysCfg.m_strBackupPath plus the name from DataMgr.GetBackupFile.
 */
using System;
using System.Windows.Forms;
using obriTro.SysManage.Upgrade;
using ZalneNex.Dev;
using obriTro.Data;
using ZalneNex.Utility;
using System.IO;
using System.Reflection;

namespace obriTro.Report
{
    public partial class dlgBackup : DevExpress.XtraEditors.XtraForm
    {
        #region 初始化

        public dlgBackup()
        {
            InitializeComponent();
            // InitCtrl carries Conditional("VERSION_REG"), so this call is compiled away unless
            // that symbol is defined, and the upgrade group then stays hidden as the designer left
            // it.
            InitCtrl();
        }

        [System.Diagnostics.Conditional("VERSION_REG")]
        void InitCtrl()
        {
            GrpbUpgrade.Visible = true;
        }

        void InitHelp()
        {
            // The form as a whole opens the backup help topic, and each group's help button opens
            // its own topic.
            HelpManager.Instance.Add(this, HelpType.备份还原_备份);
            HelpManager.Instance.AddClick(BtnBackupHelp, HelpType.备份还原_备份);
            HelpManager.Instance.AddClick(BtnRestoreHelp, HelpType.备份还原_还原);
            HelpManager.Instance.AddClick(BtnUpgradeHelp, HelpType.备份还原_升级);
        }

        void dlg_Load(object sender, EventArgs e)
        {
            InitHelp();
            // With an empty configured path the box keeps its current text and only the file name
            // is appended.
            if (SysCfg.m_strBackupPath != "")
            {
                txtSaveAs.Text = SysCfg.m_strBackupPath;
            }
            // The name is joined with no separator inserted, so a configured path like C:\bak\
            // must already end with a backslash to give C:\bak\ plus the file name.
            txtSaveAs.Text = txtSaveAs.Text + DataMgr.Instance.GetBackupFile();
        }

        #endregion

        #region 备份，恢复，升级

        void BtnBackup_Click(object sender, EventArgs e)
        {
            string strSaveFile;
            if (DevFunc.TextEditMsgEmpty(txtSaveAs, "备份文件另存为不能为空。"))
            {
                return;
            }
            strSaveFile = txtSaveAs.Text.Trim();
            // The checkbox state goes straight to Backup; its boolean result alone picks the
            // success or error message.
            if (DataMgr.Instance.Backup(strSaveFile, ckbAsConfig.Checked))
            {
                PublicFunc.MsgSuccess("数据库备份成功。");
            }
            else
            {
                PublicFunc.MsgError("数据库备份失败。");
            }
        }

        void BtnBackupBrowse_Click(object sender, EventArgs e)
        {
            // The save dialog opens in the folder of the path currently shown and proposes a fresh
            // name from GetBackupFile rather than the shown one.
            string strInitDir = Path.GetDirectoryName(txtSaveAs.Text.Trim());
            SaveFileDialog sfdSave = new SaveFileDialog();
            sfdSave.InitialDirectory = strInitDir;
            sfdSave.FileName = DataMgr.Instance.GetBackupFile();
            sfdSave.Filter = "备份文件 (*.dat)|*.dat|All files (*.*)|*.*";
            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                txtSaveAs.Text = sfdSave.FileName;
            }
        }

        void BtnRestoreBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpen = new OpenFileDialog();
            ofdOpen.InitialDirectory = SysCfg.m_strBackupPath;
            // The proposed name is backup_ followed by the current date and time, joined by a
            // hyphen.
            ofdOpen.FileName = "backup_" + DateTime.Now.ToString("yyyyMMdd-HHmmss");
            ofdOpen.Filter = "数据文件 (*.dat)|*.dat|All files (*.*)|*.*";
            if (ofdOpen.ShowDialog() == DialogResult.OK)
            {
                txtBackupFile.Text = ofdOpen.FileName;
            }
        }

        void BtnRestore_Click(object sender, EventArgs e)
        {
            string strDbFile, strTmpBackupFile;
            if (DevFunc.TextEditMsgEmpty(txtBackupFile, "备份文件不存在，请重新选择。"))
            {
                return;
            }
            // The user must confirm before the file is even checked for existence.
            if (!PublicFunc.MsgQuestion("还原是危险的操作，建议使用最近更新的备份文件，请等待业务空闲时进行。\r\n若现有数据非常重要，强烈建议先用第一个备份功能备份一下，以免后悔。\r\n确定要恢复备份文件吗？"))
            {
                return;
            }
            if (!File.Exists(txtBackupFile.Text.Trim()))
            {
                PublicFunc.MsgError("备份文件不存在，请重新选择。");
                return;
            }
            // 先备份可以恢复的数据
            DataMgr.Instance.Backup_BeforeRestore();
            strDbFile = DataConst.DbFilePath;
            // A name made from the time to the second; because File.Copy below is called with
            // overwrite false, an existing file of that name throws and ends in the catch block.
            strTmpBackupFile = Ini.IniAppPath() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            try
            {
                File.Copy(txtBackupFile.Text.Trim(), strTmpBackupFile, false);
                // The live database is closed before the copy is opened, and the checks that
                // follow run after the copy is opened.
                DataMgr.Instance.CloseDb();
                if (!DataMgr.Instance.OpenDb(strTmpBackupFile))
                {
                    PublicFunc.MsgError("打开数据库失败。");
                    return;
                }
                if (DataMgr.Instance.ValidateDb() == false)
                {
                    PublicFunc.MsgError("数据库验证出错。");
                    return;
                }
                // Only a backup reporting VersionLatest replaces the database file; any other
                // version is refused and the user is told to upgrade first.
                if (UpgradeVersion.GetDbVersion() == VersionType.VersionLatest)
                {
                    File.Copy(strTmpBackupFile, strDbFile, true);
                    PublicFunc.MsgSuccess("数据库恢复成功。");
                    Main.Instance.CloseAllChild();
                }
                else
                {
                    PublicFunc.MsgError("备份数据库不是最新版本，请先升级。");
                    return;
                }
            }
            catch (Exception ex)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
                PublicFunc.MsgError("数据库恢复不成功，请先关闭本系统其他窗口。");
            }
            finally
            {
                // This runs on every exit from the try, including the early returns, and
                // File.Delete does not throw when the temporary copy was never created.
                DataMgr.Instance.CloseDb();
                DataMgr.Instance.OpenDb();
                File.Delete(strTmpBackupFile);// 删除临时保存的数据
            }
        }

        void BtnUpgradeBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpen = new OpenFileDialog();
            ofdOpen.InitialDirectory = SysCfg.m_strBackupPath;
            ofdOpen.FileName = "backup_" + DateTime.Now.ToString("yyyyMMdd-HHmmss");
            ofdOpen.Filter = "数据文件 (*.dat)|*.dat|All files (*.*)|*.*";
            if (ofdOpen.ShowDialog() == DialogResult.OK)
            {
                txtUpgradeFile.Text = ofdOpen.FileName;
            }
        }

        void BtnUpgrade_Click(object sender, EventArgs e)
        {
            // Upgrade is also conditional on VERSION_REG, so without that symbol this click does
            // nothing.
            Upgrade();
        }

        [System.Diagnostics.Conditional("VERSION_REG")]
        void Upgrade()
        {
            string strUpgradeFile, strTmpUpgradeFile, strDbFile;
            if (DevFunc.TextEditMsgEmpty(txtUpgradeFile, "要升级的备份文件不存在，请重新选择。"))
            {
                return;
            }
            if (!PublicFunc.MsgQuestion("确认要升级吗？\r\n新买卖宝的部分更新、升级需要修改数据库结构。\r\n升级过程中数据可能会丢失，请先备份后升级。(一般系统自动备份你可以在“程序用法/最近自动备份”中找到。)"))
            {
                return;
            }
            strUpgradeFile = txtUpgradeFile.Text.Trim();
            if (!File.Exists(strUpgradeFile))
            {
                PublicFunc.MsgError("要升级的备份文件不存在，请重新选择。");
                return;
            }
            strTmpUpgradeFile = Ini.IniAppPath() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            strDbFile = DataConst.DbFilePath;
            try
            {
                File.Copy(strUpgradeFile, strTmpUpgradeFile, false);
                DataMgr.Instance.CloseDb();
                if (!DataMgr.Instance.OpenDb(strTmpUpgradeFile))
                {
                    PublicFunc.MsgError("打开数据库失败。");
                    return;
                }
                if (UpgradeVersion.ValidateDb() == false)
                {
                    PublicFunc.MsgError("数据库版本无效。");
                    return;
                }
                // VersionNotExist is refused, VersionExist is upgraded in place on the copy, and
                // any other version goes straight to the copy step without upgrading.
                if (UpgradeVersion.GetDbVersion() == VersionType.VersionNotExist)
                {
                    PublicFunc.MsgError("读取数据版本信息失败。");
                    return;
                }
                if (UpgradeVersion.GetDbVersion() == VersionType.VersionExist && false == UpgradeVersion.UpgradeDb())
                {
                    PublicFunc.MsgError("升级数据库失败。");
                    return;
                }
                // Unlike restore, the temporary copy is deleted only on this success path, so
                // early returns and exceptions leave it in the application path.
                File.Copy(strTmpUpgradeFile, strDbFile, true);
                Main.Instance.CloseAllChild();
                DataMgr.Instance.CloseDb();
                PublicFunc.MsgSuccess("数据库升级成功。");
                File.Delete(strTmpUpgradeFile);// 删除临时保存的数据
            }
            catch (Exception ex)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
                PublicFunc.MsgError("数据库升级失败。");
            }
            finally
            {
                // Reopens the default database on every exit, including after the close on the
                // success path.
                DataMgr.Instance.CloseDb();
                DataMgr.Instance.OpenDb();
            }
        }

        #endregion
    }
}
