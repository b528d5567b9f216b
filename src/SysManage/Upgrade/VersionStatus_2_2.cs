using DevExpress.XtraEditors;
using ZalneNex;
using System.Reflection;
using obriTro.Data;

namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 版本升级状态
    /// </summary>
    public class VersionStatus_2_2 : VersionStatusBase
    {
        /// <summary>
        /// Shared singleton, created on the first GetInstance call.
        /// </summary>
        protected static VersionStatusBase m_status = null;           // 状态
        /// <summary>
        /// 构造函数
        /// </summary>
        protected VersionStatus_2_2(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }
        /// <summary>
        /// 执行操作
        /// </summary>
        public override bool Upgrade(string strVersion)
        {
            if (this.IsThisVersion(strVersion))
            {
                try
                {
                    string strSql = "ALTER TABLE tbStockRecord ADD dbUnitCost Double";
                    // The configured value goes straight into NUMERIC(...). For example,
                    // m_dbAlarmCount of 18 produces NUMERIC(18).
                    if (SysCfg.m_bUseLibAlarm == true)
                    {
                        strSql = string.Format("ALTER TABLE tbStockRecord ADD dbUnitCost NUMERIC({0})", SysCfg.m_dbAlarmCount);
                    }
                    DataMgr.Instance.ExecuteNonQueryEx(strSql);
                }
                catch (System.Exception err)
                {
                    // On failure, the error is shown and false is returned before SetStatus, so
                    // the chain does not move past 2.2.1.8.
                    PublicFunc.ShowExceptionErr(err, MethodBase.GetCurrentMethod());
                    return false;
                }
            }
            // 设置为下一状态
            m_update.SetStatus(this.UpperVersion());
            // Reached both after a successful ALTER and when the version did not match.
            return true;
        }
        /// <summary>
        /// 获取实例
        /// </summary>
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                // Later calls return this instance regardless of their argument.
                m_status = new VersionStatus_2_2(upgrade);
            }
            return m_status;
        }
        /// <summary>
        /// 是否是此版本
        /// </summary>
        public override bool IsThisVersion(string strVersion)
        {
            return ((strVersion == this.Version) ? true : false);
        }
        /// <summary>
        /// 获取下一阶段
        /// </summary>
        public override VersionStatusBase UpperVersion()
        {
            // The next state is 2.23.
            return VersionStatus_2_23.GetInstance(m_update);
        }
        /// <summary>
        /// 状态名称
        /// </summary>
        public override string Version
        {
            get { return "2.2.1.8"; }
        }
    }
}
