/*
 * Upgrade step for version "2.23" in a chain of version states. When the given version matches, it
 * sets isvalid to 1 on every g_partner row where it is null. It then moves the shared upgrade
 * object's status on to the 2.24 state. GetInstance creates one cached instance for this class.
 */
using System;
using System.Reflection;
using ZalneNex;

namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 当前版本号"2.23"
    /// 后一版本号"2.24"
    /// </summary>
    public class VersionStatus_2_23 : VersionStatusBase
    {
        protected static VersionStatusBase m_status = null;

        protected VersionStatus_2_23(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }

        public override bool Upgrade(string strVersion)
        {
            if (IsThisVersion(strVersion))
            {
                try
                {
                    string sql = "update g_partner set isvalid = 1 where isvalid is null";
                    Data.DataMgr.Instance.ExecuteNonQueryEx(sql);
                }
                catch (Exception err)
                {
                    PublicFunc.ShowExceptionErr(err, MethodBase.GetCurrentMethod());
                    // A failed update returns false before the status change below, so the chain
                    // stays at this version.
                    return false;
                }
            }

            // This runs whether or not the version matched, so a non-matching version still
            // advances the status to 2.24.
            m_update.SetStatus(this.UpperVersion());

            return true;
        }

        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            // Only the first call's upgrade argument is kept; later calls return the cached
            // instance and ignore theirs.
            if (m_status == null)
            {
                m_status = new VersionStatus_2_23(upgrade);
            }

            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            return strVersion == this.Version;
        }

        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_2_24.GetInstance(m_update);
        }
        public override string Version { get { return "2.23"; } } 
    }
}
