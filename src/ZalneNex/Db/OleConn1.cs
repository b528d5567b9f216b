/*
 * Wraps one OLE DB connection to SQL Server through the SQLOLEDB provider, with opening, closing,
 * one optional local transaction, and helpers that run queries, scalars and non-queries. Each
 * execute helper first checks IsOpened, attaches the current transaction when one is set, and on
 * an exception reports through PublicFunc.ShowExceptionErr and returns null or 0 instead of
 * throwing. The five-argument OpenDb keeps server, database, user and password so KillRemoteConn
 * can later open a second connection with them. The existence, lookup and delete helpers build
 * statements with bracketed names and pass values as positional ? parameters through ExecuteScale
 * and ExecuteNonQuery.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

namespace ZalneNex.Db
{
    /// <summary>
    /// Holds a single connection object for its whole life; ThisConnect is a static slot any caller
    /// can set and read as the shared instance.
    /// </summary>
    public class OleConn1
    {
        //数据库连接全局对象
        public static OleConn1 ThisConnect;

        /// <summary>
        /// Created once in the constructor and reused; each OpenDb call only closes it and replaces
        /// its connection string.
        /// </summary>
        protected OleDbConnection m_instanceConnection;
        /// <summary>
        /// Non-null while a transaction is open; every execute helper hands it to its command.
        /// </summary>
        protected OleDbTransaction m_instanceTrans;

        /// <summary>
        /// Filled only by the five-argument OpenDb and read by KillRemoteConn; the two-argument
        /// OpenDb leaves them unchanged.
        /// </summary>
        protected string m_strServer;
        protected string m_strDbName;
        protected string m_strUser;
        protected string m_strPswd;
        public bool IsTrans { get { return m_instanceTrans != null; } }
        public OleDbConnection Connection { get { return m_instanceConnection; } }

        public bool IsOpened                                    //连接是否已打开
        {
            get
            {
                // ResetState refreshes State from the provider, so a connection dropped underneath
                // reads as not open.
                m_instanceConnection.ResetState();
                return m_instanceConnection.State == ConnectionState.Open;
            }
        }
        /// <summary>
        /// Setting this replaces the field directly without committing or rolling back the old
        /// value.
        /// </summary>
        public OleDbTransaction Trans { get { return m_instanceTrans; } set { m_instanceTrans = value;  } }

        public virtual bool IsInTrans   //是否处于事务处理中
        {
            get { return m_instanceTrans != null; }
        }

        public OleConn1()                       //构造函数
        {
            m_instanceConnection = new OleDbConnection();
        }

        //打开数据库（服务器名称、数据库名称、用户名、密码）
        public virtual bool OpenDb(string strServer, string strDbName,string strUser,string strPswd)
        {
            string     strConn = "";

            // ConnectionString cannot be changed while the connection is open, so an open
            // connection is closed first.
            if (IsOpened)  m_instanceConnection.Close();

            m_strServer = strServer;
            m_strDbName = strDbName;
            m_strUser = strUser;
            m_strPswd = strPswd;
            
            // With server srv and database db1 this builds "Provider=SQLOLEDB.1;Data
            // Source=srv;Initial Catalog=db1;User ID=...;PassWord=...;", values inserted as given.
            strConn = "Provider=SQLOLEDB.1;";
            strConn += "Data Source=" + strServer  +";";
            strConn += "Initial Catalog=" + strDbName+";";
            strConn += "User ID=" + strUser + ";";
            strConn += "PassWord=" + strPswd + ";";
            m_instanceConnection.ConnectionString = strConn;
            bool bRet = false;

            // Only OleDbException is caught here; any other exception from Open reaches the
            // caller.
            try
            {
                m_instanceConnection.Open();
                bRet = true;
            }
            catch (OleDbException x)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(x,System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strConn});
                return false;
             
            }

            return bRet;
        }

        //打开数据库（连接字符串（含服务器名层或数据源）、密码）
        public virtual bool OpenDb(string strDataSource,  string strPswd)
        {
            string     strConn = "";

            if (IsOpened) m_instanceConnection.Close();
		

            //打开数据库

            strConn = String.Format("Provider=SQLOLEDB.1;Data Source={1};PassWord={0};", strPswd, strDataSource);

            m_instanceConnection.ConnectionString = strConn;

		    try
            {
                m_instanceConnection.Open();
                return true;
            }
         	catch  (OleDbException x)
			{
                ZalneNex.PublicFunc.ShowExceptionErr(x,System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strConn});
                return false;
			}
        }


		//关闭数据库
		public virtual bool CloseDb()
		{
            // Closing an already closed connection does nothing, and the result is true either
            // way.
            if (IsOpened)
            {
                m_instanceConnection.Close();
                PublicFunc.ShowConsole(System.Reflection.MethodBase.GetCurrentMethod(), new string[] { "CloseDb" });
            }

            return true;
		}

        public virtual void BeginTrans()
        {
            // BeginTransaction needs an open connection; the new transaction is picked up by every
            // later execute helper through IsInTrans.
            m_instanceTrans = Connection.BeginTransaction();
        }

        public virtual void Commit()
        {
            // Without a transaction this is a no-op; after a completed commit the field is cleared
            // so IsInTrans turns false.
            if (m_instanceTrans != null)
            {
                m_instanceTrans.Commit();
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

        //执行查询语句，返回数据表
        public virtual DataTable ExecuteForTable(string strSql)
        {
            // A closed connection skips the query and falls through to return null.
            if (IsOpened)
            {
                try
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(strSql, m_instanceConnection);

                    DataTable dtRet = new DataTable();
                    // A command on a connection with a pending local transaction must carry that
                    // transaction, or ADO.NET refuses to run it.
                    if (IsInTrans) adapter.SelectCommand.Transaction = m_instanceTrans;
                    adapter.Fill(dtRet);
                    return dtRet;

                }
                catch (System.Exception x)
                {
                    // The exception is reported and swallowed, so null means closed or failed,
                    // while a query with no rows gives an empty table.
                    PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSql });
                }
            }

           
            return null; 
        }

        //执行带参数的语句获取标量
        public virtual object ExecuteScale(string strSql, params object[] pars)
        {
            if (IsOpened)
            {
                try
                {
                    OleDbCommand cmd = m_instanceConnection.CreateCommand();
                    cmd.CommandText = strSql;
                    if (IsInTrans) cmd.Transaction = m_instanceTrans;

                    // If the first argument is an OleDbParameter the whole array is added as
                    // parameters; otherwise each value is wrapped in an unnamed parameter in
                    // order, so ExecuteScale("select x from t where a=? and b=?", 5, "k") binds 5
                    // then "k".
                    if (pars.Length > 0 && pars[0] is OleDbParameter)
                    {
                        cmd.Parameters.AddRange(pars);
                    }
                    else
                    {
                        OleDbParameter p = null;
                        foreach (object par in pars)
                        {
                            p = new OleDbParameter();
                            p.Value = par;
                            cmd.Parameters.Add(p);
                        }
                    }

                    // ExecuteScalar yields the first column of the first row, or null when there
                    // are no rows.
                    return cmd.ExecuteScalar();
                }
                catch (System.Exception x)
                {
                    PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSql });
                }
            }

            return null;
        }

        //执行无需回传数据的语句
        public virtual int ExecuteNonQuery(string strSql,params object[] pars)
        {
            if (IsOpened)
            {
                try
                {
                    OleDbCommand cmd = m_instanceConnection.CreateCommand();
                    cmd.CommandText = strSql;
                    if (IsInTrans) cmd.Transaction = m_instanceTrans;


                    if (pars.Length > 0 && pars[0] is OleDbParameter)
                    {
                        cmd.Parameters.AddRange(pars);
                    }
                    else
                    {
                        OleDbParameter p = null;
                        foreach (object par in pars)
                        {
                            p = new OleDbParameter();
                            p.Value = par;
                            cmd.Parameters.Add(p);
                        }
                    }
                    // Returns the affected row count; the 0 returned for a closed connection or an
                    // error looks the same as zero rows affected.
                    return cmd.ExecuteNonQuery();
                }
                catch (System.Exception x)
                {
                    PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strSql });
                }
            }
            return 0;
        }

       



        /// <summary>
        /// Opens a separate connection with the stored credentials, lists sessions attached to the
        /// current database under logins other than sa, and kills those whose login matches one
        /// fixed name.
        /// </summary>
        public bool KillRemoteConn()
        {
            OleDbDataReader dr = null;
            try
            {
                Dictionary<Int16, string> dict = new Dictionary<short, string>();
                OleDbConnection conn = new OleDbConnection();
                try
                {
                    // Relies on the five-argument OpenDb having stored the server, database, user
                    // and password.
                    if (!OpenDb(conn, m_strServer, m_strDbName, m_strUser, m_strPswd))
                        return false;
                    OleDbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "use master;select spid ,loginame from sysprocesses  where  loginame !='sa' and    DB_NAME(dbid) =?;";
                    // OLE DB binds by position, so the single ? receives the database name
                    // regardless of the parameter name.
                    cmd.Parameters.AddWithValue("@dbname", m_strDbName ?? "");
                    dr = cmd.ExecuteReader();
                    // All sessions are collected before any kill, because the open reader blocks
                    // further commands on the same connection.
                    while (dr.Read())
                    {
                        Int16 spid = dr.GetInt16(0);
                        // Lower-casing here lets the comparison below ignore the case of the login
                        // name.
                        String loginname = dr.GetString(1).ToLower();
                        dict.Add(spid, loginname); //将进程o和登陆名加入到字典的键值中
                    }
                    dr.Close();
                    cmd.Parameters.Clear();
                    // Entries whose trimmed login differs from the fixed name are skipped; only
                    // matching sessions get a kill.
                    foreach (KeyValuePair<Int16, string> kvp in dict)   //循环字典中的键值
                        if (kvp.Value.Trim() != "eascom")
                            continue;
                        else
                        {
                            // The session number comes from the reader, so the statement holds
                            // only a number.
                            cmd.CommandText = "use master;kill " + kvp.Key;
                            cmd.ExecuteNonQuery();
                        }
                    conn.Close();   //关闭连接
                }
                finally
                {
                    if (conn != null)
                        conn.Dispose();
                }
                // Reported as success once the loop ends, even when no session matched.
                return true;
            }
            catch (OleDbException e)
            {
                // Only OleDbException is caught; the result is then false.
                System.Console.WriteLine("Exception : {0} ,with Message:{1} ", e.GetType(), e.Message);
            }
            finally
            {
                if (dr != null) dr.Close();
            }
            return false;
        }
        
        
        /// <summary>
        /// Opens the given connection with the same string layout as the instance overload but
        /// stores nothing on any instance.
        /// </summary>
        public static bool OpenDb(OleDbConnection conn, string strServer, string strDbName, string strUser, string strPswd)
        {

            string     strConn = "";
		

            //打开数据库

            strConn = "Provider=SQLOLEDB.1;";

            strConn += "Data Source=" + strServer  +";";

            strConn += "Initial Catalog=" + strDbName+";";
            
            strConn += "User ID=" + strUser + ";";

            strConn += "PassWord=" + strPswd + ";";

            conn.ConnectionString = strConn;

		    try
            {
                conn.Open();

                return true;
            }
         	catch  (OleDbException x)
			{
                PublicFunc.ShowExceptionErr(x, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strConn });
                return false;
			}
        }


        /// <summary>
        /// Doubles every closing bracket so a name stays inside its brackets: a]b becomes a]]b,
        /// giving [a]]b].
        /// </summary>
        private static string QuoteName(string name)
        {
            return name == null ? name : name.Replace("]", "]]");
        }

        public bool IsExistToAdd(string strTable, string strField, string strValue)
        {
            return IsExistToAdd(strTable, strField, strValue,"");
        }

        /// <summary>
        /// strWhere is appended after "and" as written; an empty string adds nothing, e.g. table
        /// user and field name give "select count(*) from [user] where [name]=? ".
        /// </summary>
        public bool IsExistToAdd(string strTable, string strField, string strValue, string strWhere)
        {
            string strTmp="",strSql="";
          
                if (strWhere !="" )
                strTmp = String.Format(" and {0}",strWhere);


                strSql = "select count(*) from [{0}] where [{1}]=? {2}";
                strSql = String.Format(strSql,QuoteName(strTable),QuoteName(strField),strTmp) ;
                if(IsOpened)
                {
                    // A null value is sent as an empty string so the ? always has a value.
                    object obj = ExecuteScale(strSql, strValue ?? "");
                    // The count is accepted as an int or a long; null from a failed call or any
                    // other type gives false.
                    if (obj is int || obj is long)
                        return Convert.ToInt64(obj) > 0;
                }
                return false;	
        }

        public bool IsExistToEdit(string strTable, int nID,string strField, string strValue)
        {
            return IsExistToEdit(strTable, nID,strField, strValue,"");
        }
        /// <summary>
        /// Like IsExistToAdd but skips the row whose id equals nID, so with nID 7 the record being
        /// edited does not count as a clash with itself.
        /// </summary>
        public bool IsExistToEdit(string strTable, int nID, string strField, string strValue, string strWhere)
        {
            string strTmp="",strSql="";
            
            
                if (strWhere !="")
                    strTmp = String.Format(" and {0}",strWhere);


                strSql = "select count(*) from [{0}] where [{1}]=? and [id]<>{2} {3}";
      

            strSql = String.Format(strSql,QuoteName(strTable),QuoteName(strField),nID,strTmp);
            
            if(IsOpened)
            {
                object obj = ExecuteScale(strSql, strValue ?? "");

                // Only an int count is read here; any other result gives false.
                if (obj is int)
                    return (int)obj > 0; 
            }
            return false;	

        }

        /// <summary>
        /// Deletes by the id column and returns true when at least one row went away; a closed
        /// connection or an error gives false.
        /// </summary>
        public bool DeleteRecordByID(string tableName, long nID)
        {
            if (IsOpened)
            {
                String strSql = String.Format("delete from [{0}] where (id={1}) ", QuoteName(tableName), nID);
                return ExecuteNonQuery(strSql) > 0;
            }
            return false;
        }




        /// <summary>
        /// Returns the id from the first row whose field equals strText, read through ExecuteScale.
        /// </summary>
        public  long GetRecordID(string strTable, string strField, string strText)  
        {
            if (IsOpened)
            {
                long lVal = 0;

                string strSql="";

				strSql = "select [id]  from [{0}] where  [{1}]=? ";

                strSql = String.Format(strSql,QuoteName(strTable),QuoteName(strField));
			
                object obj = ExecuteScale(strSql, strText ?? "");
                // Returns the scalar only if the provider hands back an int or a long. Any other
                // type, a missing row or a closed connection gives 0.
                if (obj is int || obj is long)
                    lVal = Convert.ToInt64(obj);
                
                return lVal;

            }
            return 0;
        }

    }
}
