/*
 * Version step for 2.28: it makes no schema change and, whatever string it gets, passes the null
 * from UpperVersion to SetStatus and returns true.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SQLite;
using ZalneNex.Db;
using obriTro.Data;
using ZalneNex;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_2_28 : VersionStatusBase
    {
        /// <summary>
        /// Created once by GetInstance and reused, so the upgrade argument of later calls is
        /// ignored.
        /// </summary>
        protected static VersionStatusBase m_status = null;
        
        protected VersionStatus_2_28(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }
        
        public override bool Upgrade(string strVersion)
        {
            if (IsThisVersion(strVersion))
            {
            }
            
            m_update.SetStatus(UpperVersion());
            return true;
        }
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_2_28(upgrade);
            }
            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            return strVersion == Version;
        }

        public override VersionStatusBase UpperVersion()
        {
            // No step above 2.28 is named here, so this null is what Upgrade hands to SetStatus.
            return null;
        }

        public override string Version => "2.28";
    }
}
