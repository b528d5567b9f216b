/*
 * Wraps one SQLite connection and an optional transaction, and runs SQL through it with positional
 * or named parameters. The parameterless constructor makes the new object the shared instance that
 * the static helpers, the static Connection and Trans properties and Ini use. The file constructor
 * opens a separate database that stays out of all of these. BeginTrans stores a transaction,
 * CreateCommand attaches it to every command made afterwards, and Commit or Rollback clear it. The
 * Execute methods show errors through ShowExceptionErr and return null, -1 or 0 instead of
 * throwing; only ExecuteNonQueryEx lets the exception reach the caller.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ZalneNex.Db
{
    // SQLite copy of OleConn1: one open database file, its transaction, and the Execute* calls.
    // The static members work on the last created instance (the program's DataMgr).
    public class Sqlite
    {
        //数据库连接全局对象
        protected static Sqlite m_Current;

        protected SQLiteConnection m_instanceConnection;
        protected SQLiteTransaction m_instanceTrans;
        protected bool m_bCheckConfigMsgBeforeOpen;

        /// <summary>
        /// All three static properties read the last object built with the parameterless
        /// constructor. Connection and Trans are null until one exists.
        /// </summary>
        public static Sqlite Instance { get { return m_Current; } }
        public static SQLiteConnection Connection { get { return m_Current == null ? null : m_Current.m_instanceConnection; } }
        public static SQLiteTransaction Trans { get { return m_Current == null ? null : m_Current.m_instanceTrans; } }
        public SQLiteConnection ConSQLite { get { return m_instanceConnection; } }

        public bool IsOpened                                    //连接是否已打开
        {
            get { return m_instanceConnection.State == ConnectionState.Open; }
        }

        public virtual bool IsInTrans   //是否处于事务处理中
        {
            // Only transactions started by BeginTrans count; the flag turns false again after
            // Commit or Rollback.
            get { return m_instanceTrans != null; }
        }

        public Sqlite()                       //构造函数
        {
            m_instanceConnection = new SQLiteConnection();
            // Each new parameterless instance replaces the shared one, so the static helpers
            // follow the most recent one.
            m_Current = this;
        }

        // A second database file, opened at once and not made the shared instance.
        public Sqlite(string strFile)
        {
            m_instanceConnection = new SQLiteConnection();
            // A failure to open is shown rather than thrown, and it leaves this object with a
            // closed connection.
            OpenDb(strFile);
        }

        public void SetCheckConfigMsgBeforeOpen(bool bCheck)
        {
            m_bCheckConfigMsgBeforeOpen = bCheck;
        }

        //打开数据库（文件名）
        public virtual bool OpenDb(string strFile)
        {
            // Closing first lets one object switch to another file.
            if (IsOpened) m_instanceConnection.Close();
            // For example, "data.db" gives "Data Source=data.db;".
            string strConn = "Data Source=" + strFile + ";";
            m_instanceConnection.ConnectionString = strConn;
            try
            {
                m_instanceConnection.Open();
                return true;
            }
            catch (Exception x)
            {
                // The connection string is passed as the argument so the error text names the file
                // that failed.
                ZalneNex.PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strConn });
                return false;
            }
        }

        //关闭数据库
        public virtual bool CloseDb()
        {
            // Returns true even when the connection is already closed, so repeated calls do no
            // harm.
            if (IsOpened)
                m_instanceConnection.Close();
            return true;
        }

        public void Dispose()
        {
            CloseDb();
            m_instanceConnection.Dispose();
        }

        public virtual void BeginTrans()
        {
            // Every command created after this joins the transaction until Commit or Rollback.
            m_instanceTrans = m_instanceConnection.BeginTransaction();
        }

        public virtual void Commit()
        {
            if (m_instanceTrans != null)
            {
                m_instanceTrans.Commit();
                // Clearing the field ends IsInTrans, so later commands run on their own.
                m_instanceTrans = null;
            }
        }

        public virtual void Rollback()
        {
            if (m_instanceTrans != null)
            {
                m_instanceTrans.Rollback();
                m_instanceTrans = null;
            }
        }

        //压缩数据库
        public void ShrinkDb()
        {
            // VACUUM rebuilds the file to reclaim free space. SQLite refuses it inside an open
            // transaction; in that case the error is shown and -1 comes back.
            ExecuteNonQuery("VACUUM");
        }

        protected SQLiteCommand CreateCommand(string strSql, object[] pars)
        {
            SQLiteCommand cmd = m_instanceConnection.CreateCommand();
            cmd.CommandText = strSql;
            if (IsInTrans) cmd.Transaction = m_instanceTrans;
            if (pars == null || pars.Length == 0)
                return cmd;
            // Ready-made SQLiteParameters are taken as they are. Plain values are bound by
            // position: to the ? marks, or to the distinct @names in the order they appear.
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            // The name scan runs only when the first element is a plain value. If pars starts with
            // a SQLiteParameter, any plain values after it are added unnamed.
            if (!(pars[0] is SQLiteParameter))
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(strSql, @"@[\p{L}\p{N}_]+"))
                    if (!names.Contains(m.Value)) names.Add(m.Value);
            // Example: "a=@a or b=@a and c=@c" with (1, 2) finds the two distinct names @a and @c,
            // so 1 binds to @a and 2 to @c. With three values the counts differ, so every value is
            // added unnamed and binds to the ? marks in order. A null value becomes DBNull.
            for (int i = 0; i < pars.Length; i++)
                cmd.Parameters.Add(pars[i] as SQLiteParameter ?? new SQLiteParameter(names.Count == pars.Length ? names[i] : null, pars[i] ?? DBNull.Value));
            return cmd;
        }

        //执行查询语句，返回数据表
        public virtual DataTable ExecuteForTable(string strSql, params object[] pars)
        {
            if (IsOpened)
            {
                try
                {
                    // On error the message is shown and null is returned, the same result as when
                    // the connection is closed.
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(CreateCommand(strSql, pars));
                    DataTable dtRet = new DataTable();
                    adapter.Fill(dtRet);
                    return dtRet;
                }
                catch (Exception x)
                {
                    PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSql });
                }
            }
            return null;
        }

        //执行查询语句，返回第一行（无数据时为 null）
        public DataRow GetDataRow(string strSql, params object[] pars)
        {
            DataTable dt = ExecuteForTable(strSql, pars);
            // null covers no rows, a closed connection and a failed query alike.
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        //执行带参数的语句获取标量
        public virtual object ExecuteScale(string strSql, params object[] pars)
        {
            if (IsOpened)
            {
                try
                {
                    // ExecuteScalar gives the first column of the first row. It returns null when
                    // there are no rows and DBNull when the value is NULL.
                    return CreateCommand(strSql, pars).ExecuteScalar();
                }
                catch (Exception x)
                {
                    PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSql });
                }
            }
            return null;
        }

        //执行无需回传数据的语句
        public virtual int ExecuteNonQuery(string strSql, params object[] pars)
        {
            if (IsOpened)
            {
                try
                {
                    return CreateCommand(strSql, pars).ExecuteNonQuery();
                }
                catch (Exception x)
                {
                    PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSql });
                    // An error gives -1 and a closed connection gives 0. Since 0 also means no
                    // rows changed, only -1 signals a failure.
                    return -1;
                }
            }
            return 0;
        }

        //执行无需回传数据的语句，错误抛给调用者（升级时由调用者回滚）
        public virtual int ExecuteNonQueryEx(string strSql, params object[] pars)
        {
            // Unlike ExecuteNonQuery, this has no IsOpened check, so a closed connection throws
            // here too.
            return CreateCommand(strSql, pars).ExecuteNonQuery();
        }

        private static string QuoteName(string name)
        {
            // Doubling ] lets a name sit inside [ ]; for example, "a]b" becomes [a]]b]. A null
            // name passes through and formats as empty text.
            return name == null ? name : name.Replace("]", "]]");
        }

        //******************** 静态访问（当前数据库） ********************//

        public static int UpdateBySQL(string strSql, params object[] pars)
        {
            return m_Current.ExecuteNonQuery(strSql, pars);
        }

        public static object ExecuteScalar(string strSql, params object[] pars)
        {
            return m_Current.ExecuteScale(strSql, pars);
        }

        public static DataTable GetDataBy_SQL(string strSql)
        {
            return m_Current.ExecuteForTable(strSql);
        }

        // Values of strField (grouped), with strExp as the selected expression and strWhere as the
        // filter.
        public static DataTable GetDataBy_Exp(string strTable, string strField, string strWhere, string strExp)
        {
            // strExp and strWhere are SQL fragments placed as written; only the table and field
            // names are bracket-quoted. For example, ("Sale","Goods","","sum(Qty)") gives "select
            // sum(Qty) from [Sale] group by [Goods]".
            string strSql = string.Format("select {0} from [{1}]{2} group by [{3}]", strExp, QuoteName(strTable),
                string.IsNullOrEmpty(strWhere) ? "" : " where " + strWhere, QuoteName(strField));
            return m_Current.ExecuteForTable(strSql);
        }

        // First row of strTable that matches strWhere (strFields empty: all columns), or null.
        public static DataRow GetRowValue(string strTable, string strWhere, string strFields)
        {
            // For example, ("Item","id=3","") gives "select * from [Item] where id=3 limit 1".
            string strSql = string.Format("select {0} from [{1}] where {2} limit 1",
                string.IsNullOrEmpty(strFields) ? "*" : strFields, QuoteName(strTable), strWhere);
            DataTable dt = m_Current.ExecuteForTable(strSql);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public static string GetSqliteFormatNow(DateTime dt)
        {
            // Fixed-width, 24-hour fields make these strings sort in time order. For example, 2:05
            // pm is written as 14:05:00.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string DateTimeToDbString(DateTime dt)
        {
            // The single quotes let the result go straight into SQL text as a literal.
            return "'" + GetSqliteFormatNow(dt) + "'";
        }

        public static bool IsExistToAdd(string strTable, string strField, string strValue)
        {
            // Table and column names can't be bound, so they are bracket-quoted, and only the
            // value is bound to ?. A null value is compared as the empty string.
            string strSql = string.Format("select count(*) from [{0}] where [{1}]=?", QuoteName(strTable), QuoteName(strField));
            object obj = m_Current.ExecuteScale(strSql, strValue ?? "");
            // SQLite returns count(*) as a long. A failed query or a closed connection gives null,
            // which counts as false.
            return obj is long && (long)obj > 0;
        }

        public static bool IsExistToEdit(string strTable, long nID, string strField, string strValue)
        {
            // [id]<>nID leaves out the record being edited.
            string strSql = string.Format("select count(*) from [{0}] where [{1}]=? and [id]<>?", QuoteName(strTable), QuoteName(strField));
            // The value comes first and nID second, matching the order of the two ? marks.
            object obj = m_Current.ExecuteScale(strSql, strValue ?? "", nID);
            return obj is long && (long)obj > 0;
        }

        public static bool DeleteRecordByID(string strTable, long nID)
        {
            string strSql = string.Format("delete from [{0}] where id=?", QuoteName(strTable));
            // A result of -1 (error) or 0 (closed, or no row matched) both give false.
            return m_Current.ExecuteNonQuery(strSql, nID) > 0;
        }

        // ID of the first row whose strField equals strText, 0 when none.
        public static long GetRecordID(string strTable, string strField, string strText)
        {
            string strSql = string.Format("select [id] from [{0}] where [{1}]=?", QuoteName(strTable), QuoteName(strField));
            object obj = m_Current.ExecuteScale(strSql, strText ?? "");
            // With several matches, the first row SQLite returns wins. No match, a failed query or
            // a non-integer id all give 0.
            return obj is long ? (long)obj : 0;
        }
    }
}
