/*
 * Brings a local SQLite database schema up to the newest version by walking a chain of
 * version-state objects. The stored version string is read through Ini on the Sqlite connection.
 * CheckVersion and GetVersion match that string by starting at the oldest state and following
 * UpperVersion links. Upgrade asks the matched state to upgrade, then continues from m_status
 * until it reaches m_statusCurrent. UpgradeDb wraps this in a backup and one transaction and
 * writes the latest version back, and CheckAndUpgrade runs it through a dialog when the stored
 * version is known but older.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using ZalneNex.Db;
using ZalneNex.Dev.Utility;
using obriTro.Data;
using ZalneNex.Data;

namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 升级版本
    /// </summary>
    public class UpgradeVersion
    {
        /// <summary>
        /// 升级等级
        /// </summary>
        public VersionStatusBase m_status;

        /// <summary>
        /// 最老版本
        /// </summary>
        protected VersionStatusBase m_statusOldest;

        /// <summary>
        /// 当前版本
        /// </summary>
        protected VersionStatusBase m_statusCurrent;

        /// <summary>
        /// 升级器
        /// </summary>
        public static UpgradeVersion m_upgrade;

        /// <summary>
        /// The chain is fixed here: 1_0 is both the search start and the initial state, and 2_28 is
        /// the target that ends Upgrade and defines VersionLatest.
        /// </summary>
        protected UpgradeVersion()
        {
            m_statusOldest = VersionStatus_1_0.GetInstance(this);
            m_status = VersionStatus_1_0.GetInstance(this);
            m_statusCurrent = VersionStatus_2_28.GetInstance(this);
        }

        /// <summary>
        /// 升级器
        /// </summary>
        public static UpgradeVersion Instance
        {
            // The upgrader is created on first access and the same instance is returned after
            // that.
            get
            {
                if (m_upgrade == null)
                {
                    m_upgrade = new UpgradeVersion();
                }
                return m_upgrade;
            }
        }

        /// <summary>
        /// 设置版本状态
        /// </summary>
        /// <param name="status">版本</param>
        public void SetStatus(VersionStatusBase status)
        {
            m_status = status;
        }

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="strVersion">当前使用的软件的版本</param>
        /// <returns>升级</returns>
        public bool Upgrade(string strVersion)
        {
            // If no state matches, GetVersion returns null, and the call on m_status below then
            // throws; UpgradeDb catches that and rolls back.
            m_status = GetVersion(strVersion);

            // After each step, the loop reads its next state from m_status. A state's Upgrade must
            // therefore move m_status forward, for example through SetStatus, or return false;
            // otherwise the same state is upgraded again.
            do
            {
                if (m_status == m_statusCurrent)
                {
                    break;
                }

                // A single failed step aborts the whole chain. Under UpgradeDb all earlier steps
                // share the open transaction and are rolled back with it.
                if (!m_status.Upgrade(strVersion))
                {
                    return false;
                }

                // The next step receives the version string of the state just reached, not the
                // original input.
                strVersion = m_status.Version;
            } while (true);

            return true;
        }

        /// <summary>
        /// 获取指定版本的升级状态
        /// </summary>
        /// <param name="strVersion">版本</param>
        /// <returns>升级状态</returns>
        public VersionStatusBase GetVersion(string strVersion)
        {
            VersionStatusBase vsb;

            // The search is linear from the oldest state. A string matching the first state stops
            // at once; a string matching none walks past the end, and the method returns null.
            vsb = m_statusOldest;
            while (vsb != null)
            {
                if (vsb.IsThisVersion(strVersion))
                {
                    break;
                }

                vsb = vsb.UpperVersion();
            }

            return vsb;
        }

        /// <summary>
        /// 检测版本
        /// </summary>
        /// <param name="strVersion">版本字符串</param>
        /// <returns>版本类型</returns>
        public VersionType CheckVersion(string strVersion)
        {
            VersionStatusBase vsb;

            // The body runs exactly once, and the returns inside act as early exits.
            do
            {
                vsb = m_statusOldest;
                while (vsb != null)
                {
                    if (vsb.IsThisVersion(strVersion))
                    {
                        break;
                    }

                    vsb = vsb.UpperVersion();
                }

                if (vsb == null)
                {
                    return VersionType.VersionNotExist;
                }

                // This compares references, so it depends on each version's GetInstance handing
                // back the same object that the constructor stored.
                if (vsb == m_statusCurrent)
                {
                    return VersionType.VersionLatest;
                }
            } while (false);

            // The version was found but is not current, so it is older and needs an upgrade.
            return VersionType.VersionExist;
        }

        /// <summary>
        /// 获取最新版本字符串
        /// </summary>
        /// <returns>最新版本字符串</returns>
        public string GetLatestVersion()
        {
            return m_statusCurrent.Version;
        }

        /// <summary>
        /// 获取数据库当前版本
        /// </summary>
        /// <returns>当前版本</returns>
        public static VersionType GetDbVersion()
        {
            VersionType vt;

            try
            {
                // The connection is assigned before reading, so Ini reads its settings from the
                // SQLite database.
                Ini.Conn = Sqlite.Connection;

                string strVersion = Ini.IniDbReadString(Ext.sCAR_VERSION, "");
                vt = Instance.CheckVersion(strVersion);
            }
            catch (Exception e)
            {
                // Any exception is shown to the user and turned into VersionError, a fourth result
                // besides the three from CheckVersion.
                ZalneNex.PublicFunc.ShowExceptionErr(e, System.Reflection.MethodInfo.GetCurrentMethod(), new string[0]);
                return VersionType.VersionError;
            }

            return vt;
        }

        /// <summary>
        /// 数据库版本过低
        /// </summary>
        /// <returns>数据库版本过低</returns>
        public static bool IsVersionLower()
        {
            try
            {
                // VersionExist means a known version older than the current one. VersionLatest,
                // VersionNotExist and VersionError all give false.
                return GetDbVersion() == VersionType.VersionExist;
            }
            catch (Exception e)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(e, System.Reflection.MethodInfo.GetCurrentMethod(), new string[0]);
            }

            return false;
        }

        /// <summary>
        /// 验证数据库
        /// </summary>
        /// <returns>验证数据库</returns>
        public static bool ValidateDb()
        {
            string[] strSqls;
            string strSql;
            object oCount;

            strSqls = new string[]
                          {
                              Res.Upgrade.Sql.Check.Table1 + Ext.sCAR_VERSION + Res.Upgrade.Sql.Check.Table2,
                              Res.Upgrade.Sql.Check.Index1 + Namefield.Fixed.sTYPENUM + Res.Upgrade.Sql.Check.Index2 +
                              "#FixedInfo#" + Res.Upgrade.Sql.Check.Index3,
                              Res.Upgrade.Sql.Check.Index1 + Namefield.Fixed.sCATEGORY + Res.Upgrade.Sql.Check.Index2 + "#FixedInfo#" + Res.Upgrade.Sql.Check.Index3,
                              "PRAGMA foreign_key_list(" + Ext.sCAR_VERSION + ")",
                              "PRAGMA index_info('" + Fx.OakEn.Default.sType.PrimaryKeyName + "')", "PRAGMA index_list(" + Ext.sCAR_VERSION + ")"
                          };
            // Each check is wrapped by the sINDEX format and joined with sEND, and the whole text
            // is wrapped by sTEST. The database passes only if the single scalar result equals the
            // number of checks, here 6.
            strSql = "";

            foreach (string strSqlTmp in strSqls)
            {
                if (strSql != "")
                {
                    strSql = strSql + Res.Upgrade.Sql.Check.sEND;
                }

                strSql = strSql + string.Format(Res.Upgrade.Sql.Check.sINDEX, strSqlTmp);
            }

            strSql = string.Format(Res.Upgrade.Sql.Check.sTEST, strSql);
            oCount = DataMgr.Instance.ExecuteScale(strSql, new object[0]);

            // Only a long counts as a result, so null or any other type gives false.
            if (oCount is long)
            {
                return (long) oCount == strSqls.Length;
            }

            return false;
        }

        /// <summary>
        /// 升级数据库
        /// </summary>
        /// <returns>升级数据库</returns>
        public static bool UpgradeDb()
        {
            string strVersion;
            UpgradeVersion upgrade;
            bool isOk = false;

            try
            {
                // The backup is taken before the transaction starts.
                DataMgr.Instance.Backup_BeforeUpdate();

                Ini.Conn = Sqlite.Connection;

                strVersion = Ini.IniDbReadString(Ext.sCAR_VERSION, "");
                // Every upgrade step and the version write below run inside this one transaction.
                DataMgr.Instance.BeginTrans();
                upgrade = Instance;

                if (!upgrade.Upgrade(strVersion))
                {
                    DataMgr.Instance.Rollback();
                    return false;
                }

                // The new version string is written before the commit, so schema changes and the
                // stored version are committed together.
                Ini.IniDbWriteString(Ext.sCAR_VERSION, upgrade.GetLatestVersion());
                DataMgr.Instance.Commit();
                // Shrinking runs after the commit, outside the transaction.
                DataMgr.Instance.ShrinkDb();
                isOk = true;
            }
            catch (Exception eex)
            {
                // Any exception, including one from the backup or from a step, leads to a rollback
                // and a false result.
                DataMgr.Instance.Rollback();
                ZalneNex.PublicFunc.ShowExceptionErr(eex, System.Reflection.MethodInfo.GetCurrentMethod(), new string[0]);
            }

            return isOk;
        }

        /// <summary>
        /// 检测并升级
        /// </summary>
        /// <returns>检测并升级</returns>
        public static bool CheckAndUpgrade()
        {
            dlgBackWorker form;

            // GetDbVersion reads the database again for each of these two checks.
            if (GetDbVersion() == VersionType.VersionNotExist)
            {
                ZalneNex.Dev.PublicFunc.MsgError(Res.Upgrade.Ex.DbVersionErr);
                return false;
            }

            // Any result other than VersionExist returns true without upgrading. That includes
            // VersionLatest and VersionError.
            if (GetDbVersion() != VersionType.VersionExist)
            {
                return true;
            }

            ZalneNex.PublicFunc.PlayOKSound();

            form = new dlgBackWorker();
            form.m_strTitleForm = Res.Upgrade.Ex.DbUpgrade;
            form.m_strTitleInit = Res.Upgrade.Ex.DbUpgrading;
            form.m_strMsgInit = Res.Upgrade.Ex.DbUpgradingHint;
            form.m_strMsgRunning = Res.Upgrade.Ex.DbUpgradingHint2;
            form.m_strMsgSucceed = Res.Upgrade.Ex.DbUpgradeRes1;
            form.m_strMsgFailed = Res.Upgrade.Ex.DbUpgradeRes2;

            // The dialog is given UpgradeInBackground as its work, and the upgrade counts as
            // successful only when the dialog closes with OK.
            form.eProgressFunc += UpgradeInBackground;

            return form.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// 背后升级
        /// </summary>
        /// <returns></returns>
        private static bool UpgradeInBackground()
        {
            // This wraps UpgradeDb so it can be attached to the dialog's eProgressFunc event.
            return UpgradeDb();
        }

        /// <summary>
        /// 检测是否最新版本号
        /// </summary>
        /// <returns>检测是否最新版本号</returns>
        public static bool IsLatestVersion()
        {
            // Each do/while(false) block runs once, and break falls through to the next block. The
            // current version returns true; an older version shows VersionTooLow; an unknown
            // version or an error shows VersionNotLatest. The version may be read from the
            // database up to twice.
            do
            {
                if (GetDbVersion() != VersionType.VersionLatest)
                {
                    break;
                }

                return true;
            } while (false);

            do
            {
                if (!IsVersionLower())
                {
                    break;
                }

                ZalneNex.Dev.PublicFunc.MsgError(Res.Upgrade.Ex.VersionTooLow);
                return false;
            } while (false);

            ZalneNex.Dev.PublicFunc.MsgError(Res.Upgrade.Ex.VersionNotLatest);
            return false;
        }
    }
}
