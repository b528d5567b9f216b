using DevExpress.XtraEditors;
using ZalneNex;
using System.Data;
using System.Reflection;
using obriTro.Data;

namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 版本升级状态
    /// </summary>
    public class VersionStatus_1_3 : VersionStatusBase
    {
        /// <summary>
        /// Static, so it is shared by every caller. It is set on the first GetInstance call and
        /// reused afterwards.
        /// </summary>
        protected static VersionStatusBase m_status = null;           // 状态
        /// <summary>
        /// 构造函数
        /// </summary>
        protected VersionStatus_1_3(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }
        /// <summary>
        /// 执行操作
        /// </summary>
        public override bool Upgrade(string strVersion)
        {
            // When the version does not match, the schema work is skipped, but control still falls
            // through so the state advances and true is returned.
            if (this.IsThisVersion(strVersion))
            {
                try
                {
                    string strSql;
                    // 增加字段
                    strSql = "ALTER TABLE tbGoodsInfo ADD dbCurStockCount Double,dbCurStockAmount Double";
                    DataMgr.Instance.ExecuteNonQueryEx(strSql);

                    // Must run after the ALTER TABLE, since the update statements write to the two
                    // new columns.
                    UpdateGoodsInfo();
                }
                catch (System.Exception err)
                {
                    PublicFunc.ShowExceptionErr(err, MethodBase.GetCurrentMethod());
                    // Returning false skips SetStatus, so the chain stays on this state.
                    return false;
                }
            }
            // 设置为下一状态
            m_update.SetStatus(this.UpperVersion());
            return true;
        }
        /// <summary>
        /// 更新商品信息表
        /// </summary>
        public void UpdateGoodsInfo()
        {
            // 查询出所有信息
            string strSql = "SELECT * FROM tbGoodsInfo";
            DataTable dt = DataMgr.Instance.ExecuteForTable(strSql);
            // 执行库存统计写数据库
            foreach (DataRow dr in dt.Rows)
            {
                // For each goods id, the count becomes SUM(dbEnterCount-dbOutCount) over its stock
                // records, e.g. records (10 in, 3 out) and (5 in, 0 out) give 12. Under standard
                // SQL, a goods item with no records gets NULL, not 0.
                strSql = string.Format("update tbGoodsInfo set " +
                         "dbCurStockCount=(select SUM(dbEnterCount-dbOutCount) from tbStockRecord where intGoodsId={0})," +
                         "dbCurStockAmount=(select SUM(dbStockAmount) from tbStockRecord where intGoodsId={0}) " +
                         "where intGoodsId={0}",
                    dr["intGoodsId"]);

                DataMgr.Instance.ExecuteNonQuery(strSql);
            }
        }
        /// <summary>
        /// 获取实例
        /// </summary>
        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                // Later calls return this same instance and ignore their upgrade argument.
                m_status = new VersionStatus_1_3(upgrade);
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
            return VersionStatus_1_4.GetInstance(m_update);
        }
        /// <summary>
        /// 状态名称
        /// </summary>
        public override string Version
        {
            get { return "1.3.2.8"; }
        }
    }
}
