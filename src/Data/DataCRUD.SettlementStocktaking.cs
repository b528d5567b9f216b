/*
 * Stores daily cash-register settlements and stocktaking sessions in SQLite through the shared
 * Sqlite.Connection, using the class's ExecuteScalar, GetDataRow and DeleteRecord helpers. Inserts
 * use positional parameters and end with last_insert_rowid, which is written back onto the
 * passed-in object as its ID. A stocktaking save calls DeleteStocktakingInfo when the record
 * already has an ID, inserts a new header row, then creates a per-record item table named from the
 * new ID and copies every row of info.data into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ZalneNex.Db;
using obriTro.Data.Model;

namespace obriTro.Data
{
    public partial class DataCRUD
    {
        #region 日结算数据保存
        //保存日结算数据
        public static bool SaveSettlement(SettlementInfo info)
        {
            string strSql;
            // The values must stay in the same order as the column list in the insert below; shift
            // start and end times are stored as "yyyy-MM-dd HH:mm:ss" text.
            object[] paramArr = { info.时间, info.收银员,
                info.上班时间.ToString("yyyy-MM-dd HH:mm:ss"),info.下班时间.ToString("yyyy-MM-dd HH:mm:ss"),
                info.入库_商品数量 ,info.入库_商品金额 ,info.出库_商品数量 , info.出库_商品金额 ,
                info.销售_商品数量 ,info.销售_零售金额 ,info.销售_折扣金额 ,info.销售_实收金额 , info.销售_小票数量 , info.销售_会员积分 ,
                info.退货_商品数量 , info.退货_实退金额 , info.退货_小票数量 , info.退货_会员积分 , info.备注 };

            // The trailing select makes the single command return the new row's rowid, which
            // ExecuteScalar hands back.
            strSql = "insert into settlements(时间,收银员,上班时间,下班时间,入库_商品数量,入库_商品金额,出库_商品数量,出库_商品金额,销售_商品数量,销售_零售金额,销售_折扣金额,销售_实收金额,销售_小票数量,销售_会员积分,退货_商品数量,退货_实退金额,退货_小票数量,退货_会员积分,备注) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?); select last_insert_rowid();";

            object result = ExecuteScalar(Sqlite.Connection, strSql, paramArr);

            // Only a long result is taken as the new ID; otherwise info.ID keeps whatever value it
            // had, and the return value reflects that.
            if (result is long)
            {
                info.ID = (long)result;
            }

            return info.ID > 0;
        }

        //获取结算信息
        public static SettlementInfo GetSettlementInfo(long nID)
        {
            DataRow dr;
            SettlementInfo info = new SettlementInfo();

            // GetDataRow gives null when no row has this ID, and the method then returns null
            // instead of an empty object.
            dr = GetDataRow("settlements", "where ID = " + nID.ToString(), "");
            if (dr != null)
            {
                info.ID = nID;
                // Date columns are cast directly, so they must be non-null and come back as
                // DateTime.
                info.时间 = (DateTime)dr["时间"];
                info.收银员 = dr["收银员"].ToString();
                info.上班时间 = (DateTime)dr["上班时间"];
                info.下班时间 = (DateTime)dr["下班时间"];
                // The ternary yields an object that is then unboxed, so a non-null value must be
                // stored as exactly double; ticket counts below must likewise be long. DBNull
                // becomes zero.
                info.入库_商品数量 = (double)((dr["入库_商品数量"] == DBNull.Value) ? 0d : dr["入库_商品数量"]);
                info.入库_商品金额 = (double)((dr["入库_商品金额"] == DBNull.Value) ? 0d : dr["入库_商品金额"]);
                info.出库_商品数量 = (double)((dr["出库_商品数量"] == DBNull.Value) ? 0d : dr["出库_商品数量"]);
                info.出库_商品金额 = (double)((dr["出库_商品金额"] == DBNull.Value) ? 0d : dr["出库_商品金额"]);
                info.销售_商品数量 = (double)((dr["销售_商品数量"] == DBNull.Value) ? 0d : dr["销售_商品数量"]);
                info.销售_零售金额 = (double)((dr["销售_零售金额"] == DBNull.Value) ? 0d : dr["销售_零售金额"]);
                info.销售_折扣金额 = (double)((dr["销售_折扣金额"] == DBNull.Value) ? 0d : dr["销售_折扣金额"]);
                info.销售_实收金额 = (double)((dr["销售_实收金额"] == DBNull.Value) ? 0d : dr["销售_实收金额"]);
                info.销售_小票数量 = (long)((dr["销售_小票数量"] == DBNull.Value) ? 0L : dr["销售_小票数量"]);
                info.销售_会员积分 = (double)((dr["销售_会员积分"] == DBNull.Value) ? 0d : dr["销售_会员积分"]);
                info.退货_商品数量 = (double)((dr["退货_商品数量"] == DBNull.Value) ? 0d : dr["退货_商品数量"]);
                info.退货_实退金额 = (double)((dr["退货_实退金额"] == DBNull.Value) ? 0d : dr["退货_实退金额"]);
                info.退货_小票数量 = (long)((dr["退货_小票数量"] == DBNull.Value) ? 0L : dr["退货_小票数量"]);
                info.退货_会员积分 = (double)((dr["退货_会员积分"] == DBNull.Value) ? 0d : dr["退货_会员积分"]);
                info.备注 = dr["备注"].ToString();

                return info;
            }

            return null;
        }

        //删除结算信息
        public static bool DeleteSettlementInfo(long nID)
        {
            return DeleteRecord("settlements", nID);
        }
        #endregion

        #region 在线盘点保存 2011-1-31
        //获取一个可用的盘点编号
        public static string GetNewStocktakingNo()
        {
            string strSql;
            object result;
            long nCount = 0;

            // On an empty table max(rowid) is null, the result is not a long, and the count stays
            // 0, giving suffix 1.
            strSql = "select max(rowid) from stocktakings;";
            result = ExecuteScalar(Sqlite.Connection, strSql);

            if (result is long)
            {
                nCount = (long)result;
            }

            // The number is "PD" + today's yyMMdd + the highest stored stocktaking rowid plus one, e.g.
            // a highest rowid of 41 on 31 Jan 2011 gives "PD11013142". The rowid spans all days, so the
            // suffix does not restart daily.
            return "PD" + DateTime.Now.ToString("yyMMdd") + (nCount + 1);
        }

        //获取盘点临时表名
        public static string GetStocktakingTableName(long nID)
        {
            // The name depends only on the ID, so ID 7 always maps to StocktakingTemp_7.
            return $"StocktakingTemp_{nID}";
        }

        //保存在线盘点
        public static bool SaveStocktaking(StocktakingInfo info)
        {
            string strSql;
            object[] paramArr = { info.编号, info.收银员,
                info.开始时间.ToString("yyyy-MM-dd HH:mm:ss"),info.结束时间.ToString("yyyy-MM-dd HH:mm:ss"),
                info.盈亏数量 ,info.备注 ,info.类型 };

            // A positive ID means a re-save: the old record is deleted first, and if that fails
            // nothing is written and false is returned.
            if (info.ID > 0 && !DeleteStocktakingInfo(info.ID))
            {
                return false;
            }

            strSql = "insert into stocktakings(编号,收银员,开始时间,结束时间,盈亏数量,备注,类型) values(?,?,?,?,?,?,?); select last_insert_rowid();";

            object result = ExecuteScalar(Sqlite.Connection, strSql, paramArr);

            if (result is long)
            {
                info.ID = (long)result;
            }

            if (info.ID > 0)
            {
                string strTableTemp;
                string strCommand;
                SQLiteCommand command;
                SQLiteParameter[] parameterArr;

                // After the insert info.ID holds the new rowid, so a re-save writes its items into
                // a different table from the previous one.
                strTableTemp = GetStocktakingTableName(info.ID);

                // "if not exists" lets this succeed when a table with this name is already
                // present; rows are then appended to it.
                strCommand = string.Format("create table if not exists {0} (条码 TEXT, 商品名 TEXT, 单位名 TEXT, 规格 TEXT, 型号 TEXT, 颜色 TEXT, 入库价格 DOUBLE, 当前数量 DOUBLE, 盘点数量 DOUBLE, 盘点价格 DOUBLE, 盘点时间 DATETIME, 备注 TEXT);", strTableTemp);
                ExecuteNonQuery(Sqlite.Connection, strCommand);

                strSql = $"insert into {strTableTemp} values(?,?,?, ?, ?, ?,?, ?,?,?,?,?);";
                command = new SQLiteCommand(Sqlite.Connection);
                // Attaching Sqlite.Trans runs the item inserts inside the shared transaction.
                command.Transaction = Sqlite.Trans;
                command.CommandText = strSql;

                // Twelve unnamed parameters match the twelve placeholders and table columns by
                // position; they are created once and their values overwritten for each row.
                parameterArr = new SQLiteParameter[12];
                for (int i = 0; i < parameterArr.Length; i++)
                {
                    parameterArr[i] = new SQLiteParameter();
                }
                command.Parameters.AddRange(parameterArr);

                foreach (DataRow dr in info.data.Rows)
                {
                    //批量保存
                    int j = 0;
                    parameterArr[j++].Value = dr["条码"];
                    parameterArr[j++].Value = dr["商品名"];
                    parameterArr[j++].Value = dr["单位名"];
                    parameterArr[j++].Value = dr["规格"];
                    parameterArr[j++].Value = dr["型号"];
                    parameterArr[j++].Value = dr["颜色"];
                    parameterArr[j++].Value = dr["入库价格"];
                    parameterArr[j++].Value = dr["当前数量"];
                    parameterArr[j++].Value = dr["盘点数量"];
                    parameterArr[j++].Value = dr["盘点价格"];
                    // A missing count time is replaced with DataConst.INVALID_STOCKING_TIME so the
                    // column gets a date instead of null.
                    parameterArr[j++].Value = (DateTime)((dr["盘点时间"] == DBNull.Value) ? DataConst.INVALID_STOCKING_TIME : dr["盘点时间"]);
                    parameterArr[j].Value = dr["备注"];
                    command.ExecuteNonQuery();
                }
            }

            return info.ID > 0;
        }

        //获取当前表中一个可用的ID
        public static long GetTempStocktaking()
        {
            string strSql;
            object result;

            // ExecuteScalar takes the first column of the first row; an empty table or a non-long
            // value gives 0.
            strSql = $"select * from StocktakingTempId";
            result = ExecuteScalar(Sqlite.Connection, strSql);

            if (result is long)
            {
                return (long)result;
            }

            return 0;
        }
        #endregion
    }
}
