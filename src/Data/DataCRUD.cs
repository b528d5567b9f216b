/*
 * Saves and reads stock-in records and checks for goods numbers that are already used. SaveGoodsIn
 * first saves the goods record through SaveGoodsInfoWhenGoodsIn. It then inserts or updates a
 * devgoods row and recalculates stock with UpdateGoodsStock. SaveGoodsIn2 always inserts into the
 * goodsin table instead, and can also write the purchase price back to goodsInfo. GetGoodsInInfo
 * reads one devgoods row joined to its GoodsInfo row, and both existence checks count rows in
 * goodsin by 编号.
 */
using System;
using System.Data;
using obriTro.Data.Model;
using ZalneNex.Data;
using ZalneNex.DlDateTimeScope;


namespace obriTro.Data
{
    /// <summary>
    /// 数据增删改
    /// </summary>
    public partial class DataCRUD
    {
        #region 1商品信息管理

        #region 1.1 货物入库表
        /// <summary>
        /// 保存入库信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool SaveGoodsIn(GoodsInInfo info)
        {
            string strSql;
            int nR;
            // SaveGoodsInfo returns 0 or less on failure; nothing is written to devgoods and the stock is
            // not refreshed in that case.
            long nGoodsID = SaveGoodsInfoWhenGoodsIn(info);
            if (nGoodsID <= 0)
            {
                return false;
            }
            // A GoodsID of 0 marks new goods, which take the ID just returned. A nonzero GoodsID
            // set by the caller is kept, even if it differs from nGoodsID.
            if (info.GoodsID == 0)
            {
                info.GoodsID = nGoodsID;
            }
            // An ID of 0 or less selects an insert; any positive ID updates that devgoods row.
            if (info.ID <= 0)
            {
                strSql = "INSERT INTO devgoods (日期,GoodsID,编号,进价,零售价,进货数量,金额,备注)"
                        + "VALUES(@日期,@GoodsID,@编号,@进价,@零售价,@进货数量,@金额,@备注)";
                // Values bind to the @ placeholders in order, so this array must follow the column
                // list. The date is passed as 24-hour text.
                object[] vals = new object[] { info.日期.ToString("yyyy-MM-dd HH:mm:ss"),
                    info.GoodsID,info.编号,
                    info.进价,info.零售价,info.数量,info.金额,info.备注};
                nR = DataMgr.Instance.ExecuteNonQuery(strSql, vals);
                // Zero affected rows counts as failure. The goods record saved above stays in
                // place, and stock is not recalculated.
                if (nR <= 0)
                {
                    return false;
                }
            }
            else
            {
                strSql = "update devgoods set 日期=@日期,GoodsID=@GoodsID,编号=@编号,进价=@进价,零售价=@零售价,"
                            + "进货数量=@进货数量,金额=@金额,备注=@备注 where ID=@ID";
                // ID comes last to bind to the trailing @ID in the where clause.
                object[] vals = new object[] { info.日期.ToString("yyyy-MM-dd HH:mm:ss"),
                    info.GoodsID,info.编号,
                    info.进价,info.零售价,info.数量,info.金额,info.备注,info.ID};
                nR = DataMgr.Instance.ExecuteNonQuery(strSql, vals);
                if (nR <= 0)
                {
                    return false;
                }
            }

            // The caller gets the stock update's result, so false can also mean the devgoods row
            // was written but stock was not refreshed.
            return UpdateGoodsStock(info.GoodsID);
        }

        /// <summary>
        /// 保存入库
        /// </summary>
        /// <param name="info">入库信息</param>
        /// <param name="bGoodsIn">是否入库,此参数为兼容老版本</param>
        /// <returns></returns>
        public static bool SaveGoodsIn2(GoodsInInfo info, params bool[] bGoodsIn)
        {
            string strSql;
            int nR;
            // There is no update path here and no goods record is saved first, so info.GoodsID
            // must already be set.
            strSql = "INSERT INTO goodsin (日期,GoodsID,编号,进价,零售价,数量,金额,备注)"
                        + "VALUES(@日期,@GoodsID,@编号,@进价,@零售价,@数量,@金额,@备注)";
            // Only the argument count is checked, not the value: SaveGoodsIn2(info, false) still
            // updates 拿货价.
            if (bGoodsIn.Length > 0)
            {
                // This statement is built as text rather than bound. Single quotes in 编号 are
                // doubled to keep it inside the literal, and a null 编号 becomes an empty string.
                strSql += string.Format(";update goodsInfo set 拿货价={0} where 编号='{1}'",
                    info.进价, (info.编号 ?? "").Replace("'", "''"));
            }
            object[] vals = new object[] { info.日期.ToString("yyyy-MM-dd HH:mm:ss"),
                    info.GoodsID,info.编号,
                    info.进价,info.零售价,info.数量,info.金额,info.备注};
            nR = DataMgr.Instance.ExecuteNonQuery(strSql, vals);
            if (nR <= 0)
            {
                return false;
            }

            return UpdateGoodsStock(info.GoodsID);
        }

        /// <summary>
        /// 根据ID获得入库信息对象
        /// </summary>
        /// <param name="nID"></param>
        /// <returns></returns>
        public static GoodsInInfo GetGoodsInInfo(long nID)
        {
            // The stock-in record (devgoods) with its goods row, under the names read below.
            string strSql = "select d.ID, d.GoodsID, d.日期 上架时间, g.编号, g.品名 名称, g.简拼 助记, g.品牌 品类, g.货号 货品编号, g.类别 分类, g.规格, d.进货数量 库存, d.金额 总进价, g.单位,"
                + " g.库存报警, d.进价 拿货价, g.会员价, g.供应商, d.零售价, g.生产批号, g.积分价格, g.生产日期, g.到期日期, d.备注, g.参与积分, g.保质期, g.使用保质期, g.参与打折"
                + " from devgoods d join GoodsInfo g on g._Rowid_ = d.GoodsID where d.ID = ?";
            DataTable dt = DataMgr.Instance.ExecuteForTable(strSql, nID);
            // No row comes back for an unknown ID, or when the inner join finds no matching
            // GoodsInfo row; both return null.
            if (dt.Rows.Count <= 0)
            {
                return null;
            }
            GoodsInInfo info = new GoodsInInfo();
            // The second argument of CheckNull is the fallback, typed to match the unboxing cast,
            // so 0L pairs with long and 0d with double.
            info.ID = (long)CommFun.CheckNull(dt.Rows[0]["ID"], 0L);
            info.GoodsID = (long)CommFun.CheckNull(dt.Rows[0]["GoodsID"], 0L);
            // Unlike the other columns this has no fallback, so a DBNull here makes the cast throw
            // InvalidCastException.
            info.日期 = (DateTime)dt.Rows[0]["上架时间"];
            info.编号 = CommFun.CheckNull(dt.Rows[0]["编号"], "").ToString();
            info.品名 = CommFun.CheckNull(dt.Rows[0]["名称"], "").ToString();
            info.简拼 = CommFun.CheckNull(dt.Rows[0]["助记"], "").ToString();
            info.品牌 = CommFun.CheckNull(dt.Rows[0]["品类"], "").ToString();
            info.货号 = CommFun.CheckNull(dt.Rows[0]["货品编号"], "").ToString();
            info.类别 = CommFun.CheckNull(dt.Rows[0]["分类"], "").ToString();
            info.规格 = CommFun.CheckNull(dt.Rows[0]["规格"], "").ToString();
            // 数量 is this record's 进货数量 (aliased 库存), not the goods item's current stock.
            info.数量 = (double)CommFun.CheckNull(dt.Rows[0]["库存"], 0d);
            info.金额 = (double)CommFun.CheckNull(dt.Rows[0]["总进价"], 0d);
            info.单位 = CommFun.CheckNull(dt.Rows[0]["单位"], "").ToString();
            info.库存报警 = (double)CommFun.CheckNull(dt.Rows[0]["库存报警"], 0d);
            // 进价 comes from the devgoods row, not from the goods master price.
            info.进价 = (double)CommFun.CheckNull(dt.Rows[0]["拿货价"], 0d);
            info.会员价 = (double)CommFun.CheckNull(dt.Rows[0]["会员价"], 0d);

            info.供应商 = CommFun.CheckNull(dt.Rows[0]["供应商"], "").ToString();
            info.零售价 = (double)CommFun.CheckNull(dt.Rows[0]["零售价"], 0d);
            info.生产批号 = CommFun.CheckNull(dt.Rows[0]["生产批号"], "").ToString();
            info.积分价格 = (double)CommFun.CheckNull(dt.Rows[0]["积分价格"], 0d);
            // Missing production and expiry dates fall back to DateTimeScope.LowerDt.
            info.生产日期 = (DateTime)CommFun.CheckNull(dt.Rows[0]["生产日期"], DateTimeScope.LowerDt);
            info.到期日期 = (DateTime)CommFun.CheckNull(dt.Rows[0]["到期日期"], DateTimeScope.LowerDt);
            info.备注 = CommFun.CheckNull(dt.Rows[0]["备注"], "").ToString();
            info.参与积分 = (long)CommFun.CheckNull(dt.Rows[0]["参与积分"], 0L);
            info.保质期 = (long)CommFun.CheckNull(dt.Rows[0]["保质期"], 0L);
            info.使用保质期 = (long)CommFun.CheckNull(dt.Rows[0]["使用保质期"], 0L);
            info.参与打折 = (long)CommFun.CheckNull(dt.Rows[0]["参与打折"], 0L);

            return info;
        }

        /// <summary>
        /// 判断是否存在入库物品
        /// </summary>
        /// <param name="strNo">编号</param>
        /// <returns></returns>
        public static bool ExistsGoodsInfo(string strNo)
        {
            string strSql;
            object obj;
            strSql = string.Format("select count(*) from goodsin where 编号=@编号");
            obj = DataMgr.Instance.ExecuteScale(strSql, new object[] { strNo });
            // The count must come back boxed as long; any other type yields false. A count of 2
            // gives true and 0 gives false.
            if (obj is long && (long)obj > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否存在入库物品以便当前物品的编号改变时
        /// </summary>
        /// <param name="strNo">编号</param>
        /// <param name="strOldNo">原编号</param>
        /// <returns></returns>
        public static bool IsExistsGoodsToEdit(string strNo, string strOldNo)
        {
            string strSql;
            object obj;
            // Rows that still carry the old number are excluded, so keeping 编号 unchanged is no
            // conflict. With strNo "A1" and strOldNo "A1" the count is 0 and the method returns
            // false.
            strSql = string.Format("select count(*) from goodsin where 编号=@编号 and 编号<>@原编号");
            obj = DataMgr.Instance.ExecuteScale(strSql, new object[] { strNo, strOldNo });
            if (obj is long && (long)obj > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #endregion

    }
}
