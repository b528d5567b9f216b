using System;
using ZalneNex;

namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 程序当前版本级别
    /// </summary>
    public abstract class VersionStatusBase
    {
        /// <summary>
        /// 升级类
        /// </summary>
        protected UpgradeVersion m_update;
        /// <summary>
        /// 开始测试，向上测试
        /// </summary>
        public abstract bool Upgrade(string strVersion);

        /// <summary>
        /// 判断输入版本是否属于本级别
        /// </summary>
        public abstract bool IsThisVersion(string strVersion);

        /// <summary>
        /// 返回本级别的上一级别
        /// </summary>
        public abstract VersionStatusBase UpperVersion();

        /// <summary>
        /// 当前的版本信息
        /// </summary>
        public abstract string Version { get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="upgrade"></param>
        protected VersionStatusBase(UpgradeVersion upgrade)
        {
            // Every level gets the same helper from its subclass constructor; Upgrade
            // implementations reach it through this field, which this class never reassigns, so
            // the helper must be given when the level is built.
            m_update = upgrade;
        }
    }
}
