/*
 * Link for version 1.5 in the upgrade chain: it changes nothing itself and hands UpgradeVersion
 * the 1.6 link through SetStatus.
 */
namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 版本 1.5：升级链中的一环：把升级交给上一级别
    /// </summary>
    public class VersionStatus_1_5 : VersionStatusBase
    {
        protected static VersionStatusBase m_status = null;

        protected VersionStatus_1_5(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }

        public override bool Upgrade(string strVersion)
        {
            // Always returns true, whatever strVersion holds.
            m_update.SetStatus(UpperVersion());
            return true;
        }

        /// <summary>
        /// The first call builds and caches the instance; later calls return it even when given
        /// another UpgradeVersion.
        /// </summary>
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_1_5(upgrade);
            }
            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            return strVersion == Version;
        }

        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_1_6.GetInstance(m_update);
        }

        public override string Version
        {
            get { return "1.5"; }
        }
    }
}
