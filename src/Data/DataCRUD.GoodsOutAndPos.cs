/*
 * Reads, saves and deletes stock-out records and till sales through DataMgr.Instance, and calls
 * UpdateGoodsStock after each change to a goods row so its stock figures follow. A sale is saved
 * as one POSINFO header first, and the key that insert returns ties each POSDETAIL line to it.
 * After the lines, the member's balance and points are adjusted, and the payment record is saved
 * last. Deleting a sale reads the member ID and the line goods before deleting anything. Each save
 * or delete returns false at the first step that fails.
 */
using System;
using ZalneNex.Db;
using System.Data;

namespace obriTro.Data
{
    public partial class DataCRUD
    {
        #region 出库指令
        /// <summary>
        /// 返回指定的信息
        /// </summary>
        /// <param name="nID"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Model.GoodsOutInfo GetGoodsOutInfo(long nID)
        {
            string sql;
            DataTable dt;

            // The left joins leave 类别 and 供应商 null when no category or supplier matches, and
            // ifnull turns a missing 出库价 into 0; any other NULL number reads as 0 below. The
            // stock-out's own columns come before g.*, so that they keep their names and the
            // goods' columns of the same name do not.
            sql = "select d.ID,d.GoodsID,d.数量,d.金额,d.日期,d.备注,c.类别,s.供应商,ifnull(d.出库价,0) 出库价,g.* from GOODSOUT as d left join GOODS as g on g.ID=d.GoodsID left join GOODSTYPE as c on c.ID = g.类别 left join GOODSSUPPLIER as s";
            sql += " on d.供应商ID = s.ID where d.ID=" + nID;
            dt = DataMgr.Instance.ExecuteForTable(sql);
            // When no stock-out has this ID, the table is empty and the method returns null.
            if (dt.Rows.Count > 0)
            {
                Model.GoodsOutInfo info;
                info = new Model.GoodsOutInfo();
                // 库存金额 is taken from the goods row's 进货价 column, and 库存数量 below from 库存量.
                info.库存金额 = double.Parse(dt.Rows[0]["进货价"] is DBNull ? "0" : dt.Rows[0]["进货价"].ToString());
                info.品名 = dt.Rows[0]["品名"].ToString();
                info.ID = long.Parse(dt.Rows[0]["ID"] is DBNull ? "0" : dt.Rows[0]["ID"].ToString());
                info.数量 = double.Parse(dt.Rows[0]["数量"] is DBNull ? "0" : dt.Rows[0]["数量"].ToString());
                info.GoodsID = long.Parse(dt.Rows[0]["GoodsID"] is DBNull ? "0" : dt.Rows[0]["GoodsID"].ToString());
                info.货号 = dt.Rows[0]["货号"].ToString();
                info.备注 = dt.Rows[0]["备注"].ToString();
                info.规格 = dt.Rows[0]["规格"].ToString();
                info.出库价 = double.Parse(dt.Rows[0]["出库价"] is DBNull ? "0" : dt.Rows[0]["出库价"].ToString());
                info.类别 = dt.Rows[0]["类别"].ToString();
                info.简拼 = dt.Rows[0]["简拼"].ToString();
                info.编号 = dt.Rows[0]["编号"].ToString();
                info.金额 = double.Parse(dt.Rows[0]["金额"] is DBNull ? "0" : dt.Rows[0]["金额"].ToString());
                // Unlike the numeric fields, 日期 has no DBNull check, so the cast needs the column
                // to hold a DateTime.
                info.日期 = (DateTime)dt.Rows[0]["日期"];
                info.供应商 = dt.Rows[0]["供应商"].ToString();
                info.库存数量 = double.Parse(dt.Rows[0]["库存量"] is DBNull ? "0" : dt.Rows[0]["库存量"].ToString());
                return info;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 删除出库记录
        /// </summary>
        /// <param name="nID"></param>
        /// <returns></returns>
        public static bool DeleteGoodsOut(long nID)
        {
            string sql;
            long nGoodsID;
            sql = "select GoodsID from GOODSOUT where ID=" + nID;
            // An ID with no stock-out row gives 0, and so false.
            nGoodsID = (long)IsDBNull0(DataMgr.Instance.ExecuteScale(sql), 0L);
            if (nGoodsID > 0)
            {
                sql = "delete from GOODSOUT where ID=" + nID;
                if (DataMgr.Instance.ExecuteNonQuery(sql) > 0)
                {
                    // The stock recount's result becomes the method's result, so a delete that
                    // succeeds but whose recount fails still returns false.
                    return UpdateGoodsStock(nGoodsID);
                }
            }
            return false;
        }
        #endregion

        public static bool SavePosInfo(obriTro.Data.Model.PosInfo info)
        {
            int nRet;
            string sql;
            long lRet;

            nRet = 0;
            // A flow number that already exists is replaced on info itself, so the detail lines,
            // the payment record and the caller all see the number that was actually saved.
            if (Sqlite.IsExistToAdd("POSINFO", "流水号", info.流水号))
            {
                info.流水号 = GetNewFlowNo();
            }

            object[] objs;
            objs = new object[27];

            // HH is the 24-hour clock, so a sale at 9 pm is stored with hour 21.
            objs[0] = info.日期.ToString("yyyy-MM-dd HH:mm:ss");
            objs[1] = info.流水号;
            objs[2] = info.收银员;
            objs[3] = info.数量;
            objs[4] = info.金额;
            objs[5] = info.利润;

            objs[6] = info.折扣额;
            objs[7] = info.商品额;
            objs[8] = info.税类型ID;
            objs[9] = info.税率;
            objs[10] = info.税额;
            objs[11] = info.税后额;
            objs[12] = info.抹零;

            objs[13] = info.应收;
            objs[14] = info.实收;
            objs[15] = info.找零;
            objs[16] = info.现金;
            objs[17] = info.储值卡;
            objs[18] = info.银行卡;
            objs[19] = info.代金券;

            objs[20] = info.导购员;
            objs[21] = info.会员ID;
            objs[22] = info.积分;
            // The payment method is stored as its numeric value.
            objs[23] = (long)info.付款方式;
            objs[24] = info.结账方式;
            objs[25] = info.类型ID;
            objs[26] = info.备注;

            sql = GetInsertSql("POSINFO", objs);

            // The scalar from the insert is used as the header's key, and a result of 0 or less is
            // treated as failure. The cast needs the result to be a long.
            lRet = (long)DataMgr.Instance.ExecuteScale(sql, objs);
            if (lRet <= 0)
            {
                return false;
            }

            foreach (DataRow dr in info.DataPosDetail.Rows)
            {
                objs = new object[12];
                // Each line carries both the header key and the flow number.
                objs[0] = lRet;
                objs[1] = info.流水号;
                objs[2] = dr["商品ID"];
                objs[3] = dr["会员价"];
                objs[4] = dr["出库价"];
                objs[5] = dr["数量"];
                objs[6] = dr["进价"];
                objs[7] = dr["应收"];
                objs[8] = dr["小计"];
                objs[9] = dr["折扣"];
                objs[10] = dr["类别"];
                objs[11] = dr["供应商ID"];

                sql = GetInsertSql("POSDETAIL", objs);
                nRet = DataMgr.Instance.ExecuteNonQuery(sql, objs);
                if (nRet <= 0)
                {
                    return false;
                }
                // Stock is recounted once per line, so goods that appear on two lines are
                // recounted twice.
                if (!UpdateGoodsStock((long)dr["商品ID"]))
                {
                    return false;
                }
            }

            // nRet starts at 0 and is set only by detail inserts. With an empty DataPosDetail the
            // member is not updated, but the payment record is still saved.
            if (nRet > 0 && info.会员ID > 0)
            {
                // For example, 储值卡 30 and 积分 5 lower 账户余额 by 30 and raise 积分 by 5.
                sql = "UPDATE 会员管理 SET 账户余额 = 账户余额 - " + info.储值卡 + ",积分=积分+" + info.积分 + " WHERE ID=" + info.会员ID;
                nRet = DataMgr.Instance.ExecuteNonQuery(sql);
                if (nRet <= 0)
                {
                    return false;
                }
            }

            // The payment record's result is the method's result.
            return SavePosPayInfo(lRet, info.流水号);
        }

        /// <summary>
        /// 删除指定的销售记录
        /// </summary>
        /// <param name="strFlowNo"></param>
        /// <returns></returns>
        public static bool DeletePosInfo(string strFlowNo)
        {
            string sql;
            object o;
            long lMemberID;
            DataTable dt;
            int nRet;
            if (strFlowNo != null)
            {
                // Quotes are doubled for the string literals below, so A'1 becomes A''1.
                strFlowNo = strFlowNo.Replace("'", "''");
            }
            sql = "SELECT 会员ID FROM POSINFO WHERE 流水号 = '" + strFlowNo + "'";
            o = DataMgr.Instance.ExecuteScale(sql);
            lMemberID = 0;
            // Only an Int64 value counts as a member. NULL or a missing sale leaves 0, which skips
            // the member update.
            if (o is Int64)
            {
                lMemberID = (long)o;
            }
            // The lines are read before they are deleted, since the goods to recount can't be
            // found afterwards.
            sql = "SELECT 商品ID,数量 FROM POSDETAIL WHERE 流水号 = '" + strFlowNo + "'";
            dt = DataMgr.Instance.ExecuteForTable(sql);

            sql = "DELETE FROM POSINFO WHERE 流水号 = '" + strFlowNo + "'";
            nRet = DataMgr.Instance.ExecuteNonQuery(sql);

            // Detail lines are deleted only if a header was removed. A sale with no detail lines
            // makes nRet 0 here, so the header is gone but the method returns false.
            if (nRet > 0)
            {
                sql = "DELETE FROM POSDETAIL WHERE 流水号 = '" + strFlowNo + "'";
                nRet = DataMgr.Instance.ExecuteNonQuery(sql);
            }

            if (nRet > 0 && lMemberID > 0)
            {
                // The member is updated only after the sale is gone, and its bool result feeds
                // nRet.
                nRet = UpdateMemberInfo(lMemberID) ? 1 : 0;
            }

            if (nRet > 0)
            {
                // The loop stops at the first failed recount, making the result false.
                foreach (DataRow dr in dt.Rows)
                {
                    if (UpdateGoodsStock((long)dr["商品ID"]))
                    {
                        continue;
                    }
                    nRet = 0;
                    break;
                }
            }

            return nRet > 0;
        }

        /// <summary>
        /// 返回指定流水号
        /// </summary>
        /// <param name="strFlowNo"></param>
        /// <returns></returns>
        public static Model.PosInfo GetPosInfo(string strFlowNo)
        {
            string sql;
            DataTable dt;
            if (strFlowNo != null)
            {
                strFlowNo = strFlowNo.Replace("'", "''");
            }
            // The left join keeps sales without a member, leaving 姓名, 手机 and 地址 null. 电话 is
            // returned as 手机.
            sql = "select p.*,m.姓名,m.电话 as 手机,m.地址 from POSINFO as p left join 会员管理 as m on p.会员ID=m.ID where p.[流水号]='" + strFlowNo + "'";
            dt = DataMgr.Instance.ExecuteForTable(sql);
            if (dt.Rows.Count > 0)
            {
                // The header is mapped from the first row. The detail query then passes the saved
                // flow number as a ? parameter rather than joining it into the text, and it fills
                // both 商品编码 and 条码 from 编号.
                Model.PosInfo info = (Model.PosInfo)GetModel(dt.Rows[0], typeof(Model.PosInfo));
                // The lines in the columns the receipt prints.
                info.DataPosDetail = DataMgr.Instance.ExecuteForTable("select g.编号 as 商品编码,g.品名 as 名称,g.编号 as 条码,g.单位,ifnull(d.折扣,0) as 折扣,"
                    + "ifnull(d.出库价,0) as 销售价,ifnull(d.数量,0) as 数量,ifnull(d.小计,0) as 金额 from POSDETAIL d left join GoodsInfo g on d.商品ID=g._Rowid_ where d.流水号=?", info.流水号);
                return info;
            }
            // There is no sale with this flow number.
            return null;
        }
    }
}
