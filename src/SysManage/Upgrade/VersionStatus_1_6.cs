/*
 * Handles the 1.6 step of the schema upgrade chain: when asked to upgrade 1.6, it adds the
 * f_adjust_sum column to sales_order_master_payment and then hands the status on to the 1.7
 * handler. GetInstance keeps one shared instance in a static field, created from the first upgrade
 * object it receives.
 */
using System.Runtime.CompilerServices;
using obriTro.Data;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_1_6 : VersionStatusBase
    {
        protected static VersionStatusBase m_status;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VersionStatus_1_6(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }

        /// <summary>
        /// Any version other than 1.6 skips the ALTER but still advances the status; only a failing
        /// ALTER returns false, which leaves the status unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Upgrade(string strVersion)
        {
            // 升级指定版本
            if (IsThisVersion(strVersion))
            {
                try
                {
                    // SQLite requires a default when adding a NOT NULL column, and existing rows
                    // take that 0.
                    string sql = "ALTER TABLE sales_order_master_payment ADD COLUMN f_adjust_sum DECIMAL(18,2)  NOT NULL DEFAULT 0";   // 应收全0，全0为不抹零
                    DataMgr.Instance.ExecuteNonQueryEx(sql);
                }
                catch (System.Exception ex)
                {
                    ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
                }
            }

            m_update.SetStatus(UpperVersion());

            return true;
        }

        /// <summary>
        /// 返回此类的实例
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            // Later calls return the first instance and ignore their argument.
            if (null == m_status)
            {
                m_status = new VersionStatus_1_6(upgrade);
            }

            return m_status;
        }

        /// <summary>
        /// 此类是否当前类的版本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsThisVersion(string strVersion)
        {
            // Exact string match, so "1.6.0" or " 1.6" does not match.
            return (strVersion == "1.6");
        }

        /// <summary>
        /// 返回上一个版本的实例
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_1_7.GetInstance(m_update);
        }

        /// <summary>
        /// 版本描述
        /// </summary>
        public override string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "1.6";
            }
        }
    }
}
