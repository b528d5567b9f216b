/*
 * One step in a chain of database upgrade steps: when the stored version matches this step it runs
 * a single SQL statement, then points the upgrade object at the next step, VersionStatus_2_2.
 */
using obriTro.Data;
using ZalneNex;
using System;
using System.Runtime.CompilerServices;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_2_1 : VersionStatusBase
    {
        /// <summary>
        /// Shared by all callers; GetInstance creates it once, and later calls return it while
        /// ignoring their upgrade argument.
        /// </summary>
        protected static VersionStatusBase m_status;

        /// <summary>
        /// Protected, so instances come only through GetInstance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VersionStatus_2_1(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Upgrade(string strVersion)
        {
            // A different version skips the statement but still advances the status below.
            if (this.IsThisVersion(strVersion))
            {
                try
                {
                    string strSql = "i28gYi173RLj7x467AqdwooBu497MJgrK95TEGzXE5qLklqphtYxxynaAESnshWk0cgaUWbS0dkhRFMsj6WYAEBaBo8x5khh7NCGsaNVHVw=";
                    DataMgr.Instance.ExecuteNonQueryEx(strSql);
                }
                catch (Exception ex)
                {
                    PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
                    // On failure the status is left unchanged.
                    return false;
                }
            }
            this.m_update.SetStatus(this.UpperVersion());
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_2_1(upgrade);
            }

            return m_status;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsThisVersion(string strVersion)
        {
            // Exact, case-sensitive string comparison against Version.
            return strVersion == this.Version;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_2_2.GetInstance(this.m_update);
        }
        public override string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "i28gYi173RLj7x467AqduGHPUBB0772BK95TEGzXE5qLklqphtYxxynaAESnshWk0cg";
            }
        }
    }
}
