/*
 * Reads and writes rows of the GoodsInfo table through DataMgr.Instance, addressing each row
 * either by its SQLite rowid (carried as GoodsID) or by its 编号 string. The save methods build
 * positional "?" argument arrays whose order must match the placeholders in their SQL exactly.
 * SaveGoodsInfo chains into RenameGoodsNo before its update and into UpdateGoodsStockInfo after
 * it. The lookup methods try an exact 编号 match, then the upper-cased 编号, and GetGoodsInfo_Pos
 * finally falls back to a fuzzy search. ValueOrDefault turns DBNull columns into typed defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Dev;
using DevExpress.XtraEditors;
using obriTro.Data.Model;
using obriTro.Data;

namespace obriTro.Data
{
    /// <summary>
    /// 资料库数据的增删改查操作
    /// </summary>
    public partial class DataCRUD
    {

        /// <summary>
        /// 入库时，修改商品的基本信息
        /// 如果数据库中不存在指定ID，那么自动新增一条
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static long SaveGoodsInfoWhenGoodsIn(GoodsInInfo info)
        {
            // A positive GoodsID selects the UPDATE of that rowid; zero or negative selects the
            // INSERT. SQLite's INSERT OR REPLACE replaces an existing row when the new values
            // collide with a unique constraint.
            string sql;
            if (info.GoodsID > 0)
                sql = "UPDATE GoodsInfo SET 品名 = ?, 简拼 = ?, 货号 = ?, 单位 = ?, 规格 = ?, 类别 = ?, 供应商 = ?, 进价 = ?, 零售价 = ?, 会员价 = ?, 备注 = ?, 参与打折 = ?, 参与积分 = ?, 积分价格 = ?, 使用保质期 = ?, 生产日期 = ?, 保质期 = ?, 库存均价 = ?, 品牌 = ?, 到期日期 = ?, 生产批号 = ?, 库存报警 = ?, 编号 = ? WHERE _Rowid_ = ?";
            else
                sql = "INSERT OR REPLACE INTO GoodsInfo( 品名, 简拼, 货号, 单位, 规格, 类别, 供应商, 进价, 零售价, 会员价, 备注, 参与打折, 参与积分, 积分价格, 使用保质期, 生产日期, 保质期, 库存均价, 品牌, 到期日期, 生产批号, 库存报警, 编号 ) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); SELECT last_insert_rowid()";

            // The first 23 values line up with the 23 column placeholders of either statement. The
            // trailing GoodsID fills the UPDATE's WHERE _Rowid_ placeholder. Both dates are stored
            // as text in year-month-day form.
            object[] args = new object[24]{
                info.品名,
                info.简拼,
                info.货号,
                info.单位,
                info.规格,
                info.类别,
                info.供应商,
                info.进价,
                info.零售价,
                info.会员价,
                info.备注,
                info.参与打折,
                info.参与积分,
                info.积分价格,
                info.使用保质期,
                info.生产日期.ToString("yyyy-MM-dd"),
                info.保质期,
                info.库存均价,
                info.品牌,
                info.到期日期.ToString("yyyy-MM-dd"),
                info.生产批号,
                info.库存报警,
                info.编号,
                info.GoodsID
            };
            // The meaning of the return value depends on the path. After an insert it is the new
            // rowid, taken from last_insert_rowid and unboxed as long. After an update it is the
            // count from ExecuteNonQuery, widened to long.
            if (info.GoodsID <= 0)
                return (long)DataMgr.Instance.ExecuteScale(sql, args);
            else
                return DataMgr.Instance.ExecuteNonQuery(sql, args);
        }

        /// <summary>
        /// 保存商品信息
        /// 
        /// 如果编号发生变化，先重命名商品编号，失败则不保存
        /// </summary>
        /// <param name="info"></param>
        /// <param name="strOldNo"></param>
        /// <returns></returns>
        public static bool SaveGoodsInfo(GoodsInfo info, string strOldNo)
        {
            string sql = @"UPDATE GoodsInfo
                         SET 品名 = ?, 简拼 = ?, 货号 = ?, 单位 = ?, 
                                规格 = ?, 类别 = ?, 供应商 = ?, 
                                进价 = ?, 零售价 = ?, 会员价 = ?, 
                                备注 = ?, 
                                参与打折 = ?, 参与积分 = ?, 
                                积分价格 = ?, 使用保质期 = ?,
                                生产日期 = ?, 保质期 = ?,
                                品牌 = ?, 到期日期 = ?,
                                生产批号 = ?, 库存报警 = ?,
                                编号 = ?
                         WHERE _Rowid_ = ?";

            // A changed number is written first by RenameGoodsNo. If that reports no affected row,
            // the method returns false and nothing else is saved. The UPDATE below writes 编号 again
            // with the same value.
            if (strOldNo != info.编号)
                if (!RenameGoodsNo(info.GoodsID, info.编号))
                    return false;

            List<object> _列表值 = new List<object>();
            // These 23 values match the 22 SET placeholders plus the WHERE rowid. Unlike
            // SaveGoodsInfoWhenGoodsIn, this statement leaves 库存均价 untouched.
            _列表值.AddRange(new object[23]{ info.品名, info.简拼, info.货号, info.单位, 
                                                info.规格, info.类别, info.供应商, 
                                                info.进价, info.零售价, info.会员价,
                                                info.备注, 
                                                info.参与打折, info.参与积分,info.积分价格,info.使用保质期, 
                                                info.生产日期.ToString("yyyy-MM-dd"), info.保质期,
                                                info.品牌, info.到期日期.ToString("yyyy-MM-dd"),
                                                info.生产批号, info.库存报警,
                                                info.编号, 
                                                info.GoodsID});
            int nrt = DataMgr.Instance.ExecuteNonQuery(sql, _列表值.ToArray());
            // UpdateGoodsStockInfo runs only when the update touched at least one row, and its
            // result becomes the method's result. An unknown GoodsID therefore returns false.
            if (nrt > 0)
                return UpdateGoodsStockInfo(info.GoodsID);
            return false;
        }

        /// <summary>
        /// 重命名一个商品的编号
        /// </summary>
        /// <param name="nGoodsID"></param>
        /// <param name="strNewNo"></param>
        /// <returns></returns>
        public static bool RenameGoodsNo(long nGoodsID, string strNewNo)
        {
            string sql = "UPDATE GoodsInfo SET 编号 = ? WHERE _Rowid_ = ? ";
            int nrt = DataMgr.Instance.ExecuteNonQuery(sql, strNewNo, nGoodsID);
            // Success means at least one row matched the rowid.
            return nrt > 0;
        }

        /// <summary>
        /// 根据商品编号获取会员价格
        /// 如果商品货号不存在，那么返回0。实际出售价格仍然以界面中的填写为准
        /// </summary>
        /// <param name="strGoodsNo"></param>
        /// <returns></returns>
        public static double GetMemberPrice(string strGoodsNo)
        {
            string sql = "SELECT 会员价 FROM GoodsInfo WHERE 编号 = ?";
            object val = DataMgr.Instance.ExecuteScale(sql, strGoodsNo);
            // Only a value boxed as double is returned. A missing row, a NULL, or any other boxed
            // type, such as a long, gives 0.
            if (val is double)
                return (double)val;
            else
                return (double)0;
        }

        /// <summary>
        /// 根据编号获得商品信息
        /// </summary>
        /// <param name="strGoodsNo"></param>
        /// <returns></returns>
        public static GoodsInfo GetGoodsInfo(string strGoodsNo)
        {
            string sql = "SELECT * FROM GoodsInfo WHERE 编号 = ?";
            object[] args = new object[] { strGoodsNo };

            // ToUpper throws on a null number. For "ab12" the query matches 编号 "ab12" or "AB12".
            // Only an empty string keeps the single-argument query.
            string strTmp = strGoodsNo.ToUpper();
            if (strTmp != "")
            {
                sql = "SELECT * FROM GoodsInfo WHERE 编号 = ? OR 编号 = ?";
                args = new object[] { strGoodsNo, strTmp };
            }

            DataTable dt = DataMgr.Instance.ExecuteForTable(sql, args);
            // Only the first matching row is mapped, so if both spellings exist, whichever row the
            // database returns first wins.
            if (dt.Rows.Count > 0)
            {
                var info = new GoodsInfo();

                info.品名 = dt.Rows[0]["品名"].ToString();
                info.简拼 = dt.Rows[0]["简拼"].ToString();
                info.货号 = dt.Rows[0]["货号"].ToString();
                info.单位 = dt.Rows[0]["单位"].ToString();
                info.规格 = dt.Rows[0]["规格"].ToString();
                info.类别 = dt.Rows[0]["类别"].ToString();
                info.供应商 = dt.Rows[0]["供应商"].ToString();
                // These unboxing casts need the column to be boxed as exactly long, double or
                // DateTime. For example, an Int32 under (long) throws InvalidCastException rather
                // than converting.
                info.GoodsID = (long)ValueOrDefault(dt.Rows[0]["_Rowid_"], 0L);
                info.进价 = (double)ValueOrDefault(dt.Rows[0]["进价"], 0d);
                info.零售价 = (double)ValueOrDefault(dt.Rows[0]["零售价"], 0d);
                info.会员价 = (double)ValueOrDefault(dt.Rows[0]["会员价"], 0d);
                info.备注 = dt.Rows[0]["备注"].ToString();
                info.折扣率 = (double)ValueOrDefault(dt.Rows[0]["折扣率"], 0d);
                info.参与打折 = (long)ValueOrDefault(dt.Rows[0]["参与打折"], 0L);
                info.参与积分 = (long)ValueOrDefault(dt.Rows[0]["参与积分"], 0L);
                info.积分价格 = (double)ValueOrDefault(dt.Rows[0]["积分价格"], 0d);
                info.库存数量 = (double)ValueOrDefault(dt.Rows[0]["库存数量"], 0d);
                info.库存金额 = (double)ValueOrDefault(dt.Rows[0]["库存金额"], 0d);

                info.使用保质期 = (long)ValueOrDefault(dt.Rows[0]["使用保质期"], 0L);
                // Null production and expiry dates default to the current time, not to
                // DateTime.MinValue.
                info.生产日期 = (DateTime)ValueOrDefault(dt.Rows[0]["生产日期"], DateTime.Now);
                info.保质期 = (long)ValueOrDefault(dt.Rows[0]["保质期"], 0L);
                info.品牌 = dt.Rows[0]["品牌"].ToString();
                info.到期日期 = (DateTime)ValueOrDefault(dt.Rows[0]["到期日期"], DateTime.Now);
                info.生产批号 = dt.Rows[0]["生产批号"].ToString();
                info.库存报警 = (double)ValueOrDefault(dt.Rows[0]["库存报警"], 0d);
                info.库存均价 = (double)ValueOrDefault(dt.Rows[0]["库存均价"], 0d);
                info.编号 = dt.Rows[0]["编号"].ToString();

                return info;
            }

            return null;
        }

        /// <summary>
        /// 获取零售单一品POS所需的商品信息
        ///  
        /// 由于POS界面必须更快的响应获得商品名称，因此当前方法首先根据编号来获得一项商品信息
        /// 如果没有获得记录，那么用大写的编号再查找一次，
        /// 否则使用编号、简拼、品名和货号来模糊搜索
        /// </summary>
        /// <param name="strGoodsNo"></param>
        /// <returns></returns>
        public static DataTable GetGoodsInfo_Pos(string strGoodsNo)
        {
            string sql;
            DataTable dt;

            // GoodsID aliases the rowid so the returned table carries the identifier under the
            // same name the model uses.
            sql = "SELECT *,_Rowid_ AS GoodsID FROM GoodsInfo WHERE 编号 = ?";

            dt = DataMgr.Instance.ExecuteForTable(sql, strGoodsNo);
            if (dt.Rows.Count > 0)
                return dt;

            string strTmp = strGoodsNo.ToUpper();

            // An empty input skips the upper-case retry. It then reaches the fuzzy search, where
            // every LIKE pattern becomes "%" and matches every row with non-null 简拼, 品名 or 货号.
            if (strTmp != "")
            {
                dt = DataMgr.Instance.ExecuteForTable(sql, strTmp);
                if (dt.Rows.Count > 0)
                    return dt;
            }

            sql = "SELECT *,_Rowid_ AS GoodsID FROM GoodsInfo WHERE (编号 = ?) OR (简拼 LIKE ?) OR (品名 LIKE ?) OR (货号 LIKE ?)";
            // For input "kl" this binds 编号 = "kl", 简拼 LIKE "kl%", 品名 LIKE "%kl%" and 货号 LIKE
            // "kl%". So pinyin initials and item codes match by prefix, while names match
            // anywhere.
            dt = DataMgr.Instance.ExecuteForTable(sql, strGoodsNo, strGoodsNo + "%", "%" + strGoodsNo + "%", strGoodsNo + "%");
            if (dt.Rows.Count > 0)
                return dt;

            // Callers receive null, not an empty table, when all three stages find nothing.
            return null;
        }

        /// <summary>
        /// 字段值为空时返回默认值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private static object ValueOrDefault(object value, object defaultValue)
        {
            // Both a missing value and a database NULL fall back to the caller's default. Any
            // other value is returned unchanged and is cast by the caller.
            if (value == null || value is DBNull)
                return defaultValue;
            return value;
        }
    }
}
