/*
 * Handles the upgrade step for one data version as a lazily created single instance that hands
 * control on to the VersionStatus_1_3 step.
 */
using System;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_1_2 : VersionStatusBase
    {
        protected static VersionStatusBase m_status = null;

        protected VersionStatus_1_2(UpgradeVersion upgrade)
            : base(upgrade)
        {

        }

        public override bool Upgrade(string strVersion)
        {
            if (IsThisVersion(strVersion))
            { 
            }
            // Whether or not the version matches, no work is done and the status advances to the
            // next step.
            m_update.SetStatus(UpperVersion());
            return true;
        }

        /// <summary>
        /// Only the first call's argument is used, and later calls return the same instance.
        /// </summary>
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_1_2(upgrade); ;
            }

            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            // Compares against the same string the Version property returns.
            return strVersion == "20120228";
        }

        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_1_3.GetInstance(m_update);
        }

        public override string Version
        {
            get { return "20120228"; }
        }
    }
}
