/*
 * Upgrades a database at version 1.4 by adding an integer IsTakeGoods column to the
 * sp_customer_backedorder table, then sets m_update's status to the 1.5 step. The step is a lazily
 * created singleton. The status advances even when the version does not match, so only a failing
 * statement stops progress.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SQLite;
using System.Reflection;
using ZalneNex.Db;
using obriTro.Data;
using ZalneNex;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_1_4 : VersionStatusBase
    {
        /// <summary>
        /// Created once by GetInstance; after that, the upgrade argument of later calls is ignored.
        /// </summary>
        protected static VersionStatusBase m_status = null;
        
        protected VersionStatus_1_4(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }
        
        public override bool Upgrade(string strVersion)
        {
            if (IsThisVersion(strVersion))
            {
                try
                {
                    String sql = "ALTER TABLE \"sp_customer_backedorder\"" +
                                "  ADD COLUMN \"IsTakeGoods\" INTEGER";
                    ((Sqlite)DataMgr.Instance).ExecuteNonQueryEx(sql);
                }
                catch (Exception err)
                {
                    PublicFunc.ShowExceptionErr(err, MethodBase.GetCurrentMethod());
                    // Returning before SetStatus leaves the status on this step.
                    return false;
                }             
            }
            
            m_update.SetStatus(UpperVersion());
            return true;
        }
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_1_4(upgrade);
            }
            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            return strVersion == "1.4";
        }

        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_1_5.GetInstance(m_update);
        }

        public override string Version => "1.4";
    }
}
