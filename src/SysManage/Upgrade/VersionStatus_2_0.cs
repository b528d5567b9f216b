/*
 * One step in a chain of upgrade states. When the given version matches, it renames the respondent
 * row with ID -2 and saves each customer again, then moves the shared upgrade object on to the 2.1
 * state. When the version does not match, it only passes control on. Each state is created once
 * and reused.
 */
using System;
using System.Data;
using System.Reflection;
using ZalneNex;
using obriTro.Data;

namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 修改记录：2012-6-16.12590.863 将“物流客户”改为“其他客户”
    /// </summary>
    public class VersionStatus_2_0 : VersionStatusBase
    {
        protected static VersionStatusBase m_status = null;

        protected VersionStatus_2_0(UpgradeVersion upgrade) : base(upgrade) { }

        public override bool Upgrade(string strVersion)
        {
            // On a version mismatch no SQL runs here; the status moves straight to the next state
            // and the call reports success.
            if (!IsThisVersion(strVersion))
            {
                m_update.SetStatus(UpperVersion());
                return true;
            }

            try
            {
                string sql = "UPDATE DM_RESPONS SET RSP_NAME = \'其他客户\' WHERE RSP_ID = -2";
                DataMgr.Instance.ExecuteNonQueryEx(sql, new object[0]);
                sql = string.Format("SELECT * from dm_customer ", new object[0]);
                DataTable data = DataMgr.Instance.ExecuteForTable(sql);
                foreach (DataRow row in data.Rows)
                {
                    // The `as` cast makes a non-string or DBNull ID null, so such rows are skipped
                    // with the empty ones.
                    string id = row["CUST_ID"] as string;
                    if (string.IsNullOrEmpty(id))
                        continue;
                    // A result of 0 ends the loop early, yet the upgrade still advances and
                    // returns true.
                    if (0L == DataCRUD.SaveCustomerInfo(id))
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown and false is returned before SetStatus, so the status
                // stays on this version.
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[0]);
                return false;
            }

            m_update.SetStatus(UpperVersion());
            return true;
        }

        public static VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            // The first call fixes the instance, and later calls ignore their argument.
            if(null==m_status)
                m_status = new VersionStatus_2_0(upgrade);
            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            // Exact, case-sensitive comparison with Version.
            return strVersion == Version;
        }

        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_2_1.GetInstance(m_update);
        }

        public override string Version
        {
            get 
            {
                return "cyveTo2.0"; 
            }
        }
    }
}
