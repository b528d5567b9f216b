/*
 * A single shared object that passes grid queries to DataMgr.Instance: tables, a scalar, and a
 * non-query with parameters. Each result comes back unchanged.
 */
using System.Data;
using obriTro.Data;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 表格数据查询，转到程序的数据库 DataMgr.Instance
    /// </summary>
    public class GridMemDb
    {
        private static readonly GridMemDb s_instance = new GridMemDb();

        public static GridMemDb Instance
        {
            get { return s_instance; }
        }

        public DataTable Query(string strSql)
        {
            return DataMgr.Instance.ExecuteForTable(strSql);
        }

        public object ExecuteScalar(string strSql)
        {
            // There are no parameters here, so strSql must be complete SQL.
            return DataMgr.Instance.ExecuteScale(strSql);
        }

        public int dtExec(string strSql, object[] pars)
        {
            return DataMgr.Instance.ExecuteNonQuery(strSql, pars);
        }
    }
}
