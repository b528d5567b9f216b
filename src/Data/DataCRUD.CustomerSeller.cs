/*
 * Static data-access helpers on the partial DataCRUD class, covering four areas: CustomerInfo
 * records in the 供应商 table, handler names stored by name alone, 配货单 rows, and a recalculation
 * pass. Every SQL text comes from SQLLib.cup by numeric key and runs through ZalneNex.Db.Sqlite,
 * either with positional value arrays or with names escaped by EscapeSqlText and formatted into
 * the text. SaveCustomerInfo(string) builds a CustomerInfo and hands it to
 * SaveCustomerInfo(CustomerInfo). GetCustomerInfo(long) turns a row into an object through
 * MapRowToItem. SaveResplenish and RecalcDataInfo catch all exceptions, log them and report false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using obriTro.Data.Model;
using System.Data.Sql;

namespace obriTro.Data
{
    /// <summary>
    /// 数据操作类，一般用于操作整张表的增删除改查
    /// </summary>
    public partial class DataCRUD
    {   
        #region 供应商

        /// <summary>
        /// 保存供应商信息
        /// </summary>
        /// <param name="info">数据对象</param>
        /// <returns>新增成功：标识ID，更新：影响的行数</returns>
        public static long SaveCustomerInfo(CustomerInfo info)
        {
            string sql;
            int nRet = 0;
            
            // The order of these values must match the placeholders in both the update and the
            // insert SQL; the update path adds ID as a fourteenth value.
            object[] oValue = {
                                info.类型,info.供货商, info.简拼, info.联系人,info.电话,
                                info.手机, info.邮箱, info.地址, info.QQ, info.备注,
                                info.开户行, info.户名, info.账号
                              };

            // A positive ID selects the update branch, which returns a row count; zero or a
            // negative ID selects the insert branch, which returns the new ID.
            if (info.ID > 0)
            {
                sql = SQLLib.cup(212564);
                // Array.Resize swaps in a new 14-element array, so ID lands at index 13, after all
                // 13 field values.
                Array.Resize(ref oValue, oValue.Length + 1);
                oValue[oValue.Length - 1] = info.ID;

                nRet = ZalneNex.Db.Sqlite.UpdateBySQL(sql, oValue);
            }
            else
            {
                sql = SQLLib.cup(212802);

                object value = ZalneNex.Db.Sqlite.ExecuteScalar(sql, oValue);

                // If the scalar is not a boxed long, for example null, the insert path falls
                // through and returns nRet, which is still 0.
                if (value is long)
                    return (long)value;
            }
            return nRet;
        }

        /// <summary>
        /// 保存供应商信息
        /// </summary>
        /// <param name="strName">供应商名</param>
        /// <returns>成功：标识ID，失败：-1</returns>
        public static long SaveCustomerInfo(string strName)
        {
            strName = strName.Trim();

            // The check runs after trimming, so a name of only spaces gets -1 as well.
            if (string.IsNullOrEmpty(strName))
                return -1;

            // When IsExistToAdd reports true for this name in the 供货商 column of 供应商, the method
            // returns -1 and writes nothing.
            if (ZalneNex.Db.Sqlite.IsExistToAdd("供应商", "供货商", strName))
                return -1;

            // Only 供货商 and 简拼 are set; the other fields keep the defaults that CustomerInfo gives
            // them.
            string strJp = ZalneNex.PublicFunc.Get拼音简码(strName);
            CustomerInfo info = null;

            info = new CustomerInfo();
            info.供货商 = strName;
            info.简拼 = strJp;
            return SaveCustomerInfo(info);
        }

        /// <summary>
        /// 获取供应商信息
        /// </summary>
        /// <param name="nID">标识ID</param>
        /// <returns>成功：供应商数据对应，失败：null</returns>
        public static CustomerInfo GetCustomerInfo(long nID)
        {
            CustomerInfo info = null;
            // The filter text is SQLLib text formatted with nID; when no row comes back, dr is
            // null and the method returns null.
            DataRow dr = GetDataRow("供应商", string.Format(SQLLib.cup(213192), nID), "");
            if(dr != null)
                info = MapRowToItem(dr);
            return info;
        }
        /// <summary>
        /// 过行映射对象
        /// </summary>
        /// <param name="dr">行对象</param>
        /// <returns>供应商数据对象</returns>
        private static CustomerInfo MapRowToItem(object dr)
        {
            CustomerInfo info = null;
            info = new CustomerInfo();
            // A null or DBNull ID maps to 0L; any other value is unboxed as long, so the column
            // must hold a 64-bit integer.
            object oID = DataCommon.isDBNull(dr, "ID");
            info.ID =
                (oID != null && DBNull.Value != oID) ? (long)oID : 0L;
            // Each text field is set to ToString of whatever isDBNull returns for that column.
            info.类型 = DataCommon.isDBNull(dr, "类型").ToString();
            info.供货商 = DataCommon.isDBNull(dr, "供货商").ToString();
            info.简拼 = DataCommon.isDBNull(dr, "简拼").ToString();
            info.联系人 = DataCommon.isDBNull(dr, "联系人").ToString();
            info.电话 = DataCommon.isDBNull(dr, "电话").ToString();
            info.手机 = DataCommon.isDBNull(dr, "手机").ToString();
            info.邮箱 = DataCommon.isDBNull(dr, "邮箱").ToString();
            info.地址 = DataCommon.isDBNull(dr, "地址").ToString();
            info.QQ = DataCommon.isDBNull(dr, "QQ").ToString();
            info.备注 = DataCommon.isDBNull(dr, "备注").ToString();
            info.开户行 = DataCommon.isDBNull(dr, "开户行").ToString();
            info.户名 = DataCommon.isDBNull(dr, "户名").ToString();
            info.账号 = DataCommon.isDBNull(dr, "账号").ToString();
            return info;
        }

        /// <summary>
        /// 获取供应商信息
        /// </summary>
        /// <returns>成功：供应商数据表，失败：空</returns>
        public static DataTable GetCustomerInfo()
        {
            string sql = SQLLib.cup(213326);
            return ZalneNex.Db.Sqlite.GetDataBy_SQL(sql);
        }

        /// <summary>
        /// 获取供应商信息
        /// </summary>
        /// <returns>成功：供应商数据表，失败：空</returns>
        public static DataTable GetCustomerTypeInfo()
        {
            // Reads the 类型 column of 供应商, with the SQLLib text as the fourth argument to
            // GetDataBy_Exp.
            return ZalneNex.Db.Sqlite.GetDataBy_Exp("供应商", "类型", "", SQLLib.cup(213494));
        }

        /// <summary>
        /// 删除供应商信息
        /// </summary>
        /// <param name="nID">供应商标识ID</param>
        /// <returns>成功：true，失败：false</returns>
        public static bool DeleteCustomerInfo(long nID)
        {
            // Returns DeleteRecord's result for this SQL key and ID.
            return DeleteRecord(SQLLib.cup(213520), nID);
        }
        #endregion

        #region 经手人

        /// <summary>
        /// 保存经手人信息
        /// </summary>
        /// <param name="strName">经手人名</param>
        /// <returns>true：成功，false：失败</returns>
        public static bool SaveSeller(string strName)
        {
            int nRet = 0;
            string sql;

            // An empty name counts as success and never reaches the database.
            if(DataCommon.isEquals(strName, ""))
                return true;

            // The name is escaped because it is formatted straight into the SQL text; the scalar
            // must be a boxed long for the double cast below.
            sql = string.Format(SQLLib.cup(213540), EscapeSqlText(strName));
            nRet = (int)(long)ZalneNex.Db.Sqlite.ExecuteScalar(sql);
            // A nonzero scalar decides the result at once: a positive value returns true and a
            // negative one returns false, with no insert. Zero falls through to the second
            // statement.
            if (nRet != 0)
                return nRet > 0;

            sql = string.Format(SQLLib.cup(213630), EscapeSqlText(strName));
            nRet = ZalneNex.Db.Sqlite.UpdateBySQL(sql);

            return nRet > 0;
        }
        /// <summary>
        /// 更新经手人信息
        /// </summary>
        /// <param name="strOldName">原经手人名</param>
        /// <param name="strNewName">新经手人名</param>
        /// <returns>true：成功，false：失败</returns>
        public static bool SaveSeller(string strOldName, string strNewName)
        {
            int nRet = 0;
            string sql;

            // When isEquals reports the names equal, the method returns true with no update.
            if (DataCommon.isEquals(strOldName, strNewName))
                return true;

            // The new name fills the first format slot and the old name the second.
            sql = string.Format(SQLLib.cup(213712), EscapeSqlText(strNewName), EscapeSqlText(strOldName));
            nRet = ZalneNex.Db.Sqlite.UpdateBySQL(sql);

            return nRet > 0;
        }
        /// <summary>
        /// 删除经手人信息
        /// </summary>
        /// <param name="strName">经手人名</param>
        /// <returns>true：成功，false：失败</returns>
        public static bool DeleteSeller(string strName)
        {
            int nRet = 0;
            string sql;

            sql = string.Format(SQLLib.cup(213802), EscapeSqlText(strName));
            nRet = ZalneNex.Db.Sqlite.UpdateBySQL(sql);

            return nRet > 0;
        }
        /// <summary>
        /// 获取经手人信息
        /// </summary>
        /// <returns>成功：经手人数据表，失败：空</returns>
        public static DataTable GetSeller()
        {
            string sql = SQLLib.cup(213874);
            return ZalneNex.Db.Sqlite.GetDataBy_SQL(sql);
        }

        #endregion

        /// <summary>
        /// 获取配货单标识ID 的配货余额
        /// </summary>
        /// <param name="strNo">配货单编号或标识ID</param>
        /// <returns>配货余额</returns>
        public static double GetRemainent(string strNo)
        {
            string sql = string.Format(SQLLib.cup(213954), EscapeSqlText(strNo));
            // The scalar is unboxed straight to double, so the query must return a boxed double.
            return (double) ZalneNex.Db.Sqlite.ExecuteScalar(sql);
        }

        /// <summary>
        /// 保存配货单信息
        /// </summary>
        /// <param name="dt">配货单信息</param>
        /// <returns> true：成功，false：失败</returns>
        public static bool SaveResplenish(DataTable dt)
        {
            bool bRet = true;
            try
            {
                string sql;
                DataRow dr;
                int nIndex;

                // This statement runs first and its result is ignored; it runs even when dt has no
                // rows.
                sql = SQLLib.cup(214040);
                ZalneNex.Db.Sqlite.UpdateBySQL(sql);

                if (dt.Rows.Count == 0)
                    return true;

                // The command uses the shared connection and its current Trans; this method
                // neither commits nor rolls back.
                SQLiteCommand cmd = ZalneNex.Db.Sqlite.Connection.CreateCommand();
                cmd.Transaction = ZalneNex.Db.Sqlite.Trans;
                cmd.CommandText = SQLLib.cup(214088);

                // The same five positional parameters are reused for every row, and only their
                // values change each time.
                SQLiteParameter[] p = new SQLiteParameter[5];
                for (int i = 0; i < p.Length; i++)
                {
                    p[i] = new SQLiteParameter();
                }
                cmd.Parameters.AddRange(p);
                foreach (DataRow item in dt.Rows)
                {
                    dr = item;
                    nIndex = 0;

                    // The values are filled in a fixed order that must match the parameter order
                    // in the insert text.
                    p[nIndex++].Value = DataCommon.isDBNull(dr, SQLLib.cup(214250));
                    p[nIndex++].Value = DataCommon.isDBNull(dr, SQLLib.cup(214258));
                    p[nIndex++].Value = DataCommon.isDBNull(dr, SQLLib.cup(214266));
                    p[nIndex++].Value = DataCommon.isDBNull(dr, SQLLib.cup(214278));
                    p[nIndex++].Value = DataCommon.isDBNull(dr, SQLLib.cup(214290));

                    // The loop stops at the first row that affects no rows, and rows already run
                    // are not undone here.
                    if (cmd.ExecuteNonQuery() <= 0)
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged under this method's name, and the method then returns
                // false.
                ZalneNex.Utility.Logger.Instance.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 重新计算数据库
        /// </summary>
        /// <returns>true：成功，false：失败</returns>
        public static bool RecalcDataInfo()
        {
            try
            {
                //重新计算供应商信息
                long nID = 0;
                // The first pass reads IDs from one query and recalculates each one.
                string sql = SQLLib.cup(214302);
                DataTable dt = ZalneNex.Db.Sqlite.GetDataBy_SQL(sql);
                foreach (DataRow item in dt.Rows)
                {
                    nID = (long)(DataCommon.isDBNull(item, SQLLib.cup(214346)));
                    // The first false from RecalcCustomer ends the whole pass with false, so later
                    // IDs are skipped.
                    if(RecalcCustomer(nID) == false)
                        return false;
                }

                // The second pass repeats the same steps with a different query and ID column.
                sql = SQLLib.cup(214354);
                dt = ZalneNex.Db.Sqlite.GetDataBy_SQL(sql);
                foreach (DataRow item in dt.Rows)
                {
                    // The ID value is unboxed as long, so that column must hold a 64-bit integer.
                    nID = (long)(DataCommon.isDBNull(item, SQLLib.cup(214400)));
                    if (RecalcCustomer(nID) == false)
                        return false;
                }
            }
            catch (Exception e)
            {
                ZalneNex.Utility.Logger.Instance.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                // A second log entry with fixed SQLLib text is written after the exception itself.
                ZalneNex.Utility.Logger.Instance.Error(SQLLib.cup(214408));
                return false;
            }
            return true;
        }

    }
}
