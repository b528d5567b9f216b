using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ZalneNex.Db;

namespace obriTro.Data
{
    /// <summary>
    /// Helpers the other DataCRUD pieces call: database access on the shared connection, and the
    /// stock/member recalculations that follow a saved or deleted record.
    /// </summary>
    public partial class DataCRUD
    {
        // Value of a cell, or the default when the cell is null/DBNull.
        private static object IsDBNull0(object oValue, object oDefault)
        {
            return oValue == null || oValue == DBNull.Value ? oDefault : oValue;
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection conn, string strSql, object[] pars)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
            if (conn == Sqlite.Connection) cmd.Transaction = Sqlite.Trans;
            foreach (object par in pars)
                cmd.Parameters.Add(par as SQLiteParameter ?? new SQLiteParameter(null, par ?? DBNull.Value));
            return cmd;
        }

        private static object ExecuteScalar(SQLiteConnection conn, string strSql, params object[] pars)
        {
            return CreateCommand(conn, strSql, pars).ExecuteScalar();
        }

        private static int ExecuteNonQuery(SQLiteConnection conn, string strSql, params object[] pars)
        {
            return CreateCommand(conn, strSql, pars).ExecuteNonQuery();
        }

        // Positional insert of all values into the table, returning the new row id.
        private static string GetInsertSql(string strTable, object[] values)
        {
            return "insert into " + strTable + " values(" + string.Join(",", new string('?', values.Length).ToCharArray()) + "); select last_insert_rowid();";
        }

        // First row of the table matching the where clause (strFields empty: all columns), or null.
        private static DataRow GetDataRow(string strTable, string strWhere, string strFields)
        {
            DataTable dt = DataMgr.Instance.ExecuteForTable("select " + (string.IsNullOrEmpty(strFields) ? "*" : strFields) + " from " + strTable + " " + strWhere + " limit 1");
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private static bool DeleteRecord(string strTable, long nID)
        {
            return Sqlite.DeleteRecordByID(strTable, nID);
        }

        private static long GetRecordID(string strTable, string strField, string strText)
        {
            return Sqlite.GetRecordID(strTable, strField, strText);
        }

        private static long GetLastInsertID(string strTable)
        {
            object obj = DataMgr.Instance.ExecuteScale("select last_insert_rowid()");
            return obj is long ? (long)obj : 0;
        }

        // Goods id (GoodsInfo row) of a goods number, 0 when unknown.
        private static long GetGoodsId(string strNo)
        {
            object obj = DataMgr.Instance.ExecuteScale("select _Rowid_ from GoodsInfo where 编号=?", strNo ?? "");
            return obj is long ? (long)obj : 0;
        }

        /// <summary>
        /// Recounts a goods' stock from its stock-in records less its sold quantity, and its
        /// average cost and stock value from the stock-in records.
        /// </summary>
        public static bool UpdateGoodsStock(long nGoodsID)
        {
            string strSql = "update GoodsInfo set 库存数量=(select ifnull(sum(数量),0) from goodsin where GoodsID=@ID)"
                + "+(select ifnull(sum(进货数量),0) from devgoods where GoodsID=@ID)"
                + "-(select ifnull(sum(数量),0) from POSDETAIL where 商品ID=@ID),"
                + "库存均价=ifnull((select sum(金额)/sum(数量) from (select 金额,数量 from goodsin where GoodsID=@ID"
                + " union all select 金额,进货数量 from devgoods where GoodsID=@ID) where 数量>0),进价) where _Rowid_=@ID;"
                + "update GoodsInfo set 库存金额=库存数量*库存均价 where _Rowid_=@ID";
            return DataMgr.Instance.ExecuteNonQuery(strSql, nGoodsID) > 0;
        }

        private static bool UpdateGoodsStockInfo(long nGoodsID)
        {
            return UpdateGoodsStock(nGoodsID);
        }

        // Member balance (recharges less stored-value payments) and points (initial points plus
        // those of the member's remaining sales), recounted after a sale is deleted.
        private static bool UpdateMemberInfo(long nMemberID)
        {
            string strSql = "update 会员管理 set 账户余额=(select ifnull(sum(充值金额),0) from 充值记录 where 会员ID=@ID)"
                + "-(select ifnull(sum(储值卡),0) from POSINFO where 会员ID=@ID),"
                + "积分=ifnull(初始积分,0)+(select ifnull(sum(积分),0) from POSINFO where 会员ID=@ID) where ID=@ID";
            return DataMgr.Instance.ExecuteNonQuery(strSql, nMemberID) > 0;
        }

        // The payment split is stored on the POSINFO row itself; this checks that the row was saved.
        private static bool SavePosPayInfo(long nPosID, string strFlowNo)
        {
            object obj = DataMgr.Instance.ExecuteScale("select count(*) from POSINFO where rowid=? and 流水号=?", nPosID, strFlowNo);
            return obj is long && (long)obj > 0;
        }

        // Sale header totals recounted from its detail rows.
        private static bool UpdatePosInfoHeader(long nPosID)
        {
            return DataMgr.Instance.ExecuteNonQuery("update 销售单主表 set 数量=(select ifnull(sum(数量),0) from 销售单细表 where 主表ID=@ID) where ID=@ID", nPosID) > 0;
        }

        // Supplier totals are not kept in a table of their own: a supplier only has to exist.
        private static bool RecalcCustomer(long nID)
        {
            object obj = DataMgr.Instance.ExecuteScale("select count(*) from 供应商 where ID=?", nID);
            return obj is long && (long)obj > 0;
        }

        // New object of the type with every public field that has a same-named column set from the row.
        private static object GetModel(DataRow dr, Type type)
        {
            object info = Activator.CreateInstance(type);
            foreach (System.Reflection.FieldInfo fi in type.GetFields())
            {
                if (!dr.Table.Columns.Contains(fi.Name) || dr[fi.Name] == DBNull.Value)
                    continue;
                Type t = Nullable.GetUnderlyingType(fi.FieldType) ?? fi.FieldType;
                fi.SetValue(info, t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(dr[fi.Name])) : Convert.ChangeType(dr[fi.Name], t));
            }
            return info;
        }

        private static readonly Dictionary<string, string> m_dictSql = new Dictionary<string, string>
        {
            { "Search_Stoctaking_Head", "select A.*,A.盈亏数量 as 盈亏数量尚未处理 from stocktakings A where 1=1" },
            { "Search_Stoctaking_List", "select * from {0}" },
            { "Delete_Stocktaking_List_Head", "delete from stocktakings where ID={0};drop table if exists {1}" },
            { "Search_Stocktaking_ID", "select ID from stocktakings" },
            { "AddInLibInit", "insert into goodsin(日期,GoodsID,编号,进价,零售价,数量,金额,备注) values(?,?,?,?,?,?,?,?)" },
        };

        // Named SQL texts of the stocktaking and stock-in jobs; an unknown name is returned as is.
        private static string GetSqlString(string strName)
        {
            string strSql;
            return m_dictSql.TryGetValue(strName, out strSql) ? strSql : strName;
        }
    }
}
