/*
 * Reads and writes point-of-sale receipts, stock figures, goods settings and user accounts through
 * DataMgr.Instance, returning either DataTables or a bool that is true when the affected-row count
 * is above zero. Most statements are built by string concatenation, with text values passed
 * through EscapeSqlText. SaveUser instead binds the named parameters made by GetUserParameters.
 * DeleteGoodsInfo ties the stock methods together: it copies the purchase and sale rows for a
 * goods ID before deleting them. It then passes each copied purchase row's 供应商ID to
 * RecalcGoodsAccount and each sale row's 主表ID to UpdatePosInfoHeader.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ZalneNex.Db;
using System.Runtime.CompilerServices;
using obriTro.Data.Model;


namespace obriTro.Data
{
    public partial class DataCRUD
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null becomes an empty string, so a null filter matches rows whose
        /// column holds empty text.
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        #region 餐饮pos

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PosInfo GetPosInfo_Rest(string strFlowNo)
        {
            String strSQL = "";
            DataTable dt = null;
            PosInfo info = new PosInfo();
            // The aliases rename the header columns to the names read back below, so a changed
            // alias must also change the matching dt.Rows[0] lookup.
            strSQL = @"select ID,订单编号 as 流水号,会员ID,Date as 日期,Times as 数量,Money as 金额,折扣额,实收,Typeid as 类型ID,总收银员 as 收银员,Memo as 备注,集分 as 积分,Profit as 利润 from Pos单主表 t where t.订单编号='" + EscapeSqlText(strFlowNo) + "'";
            dt = DataMgr.Instance.ExecuteForTable(strSQL);
            // No header row means no receipt, and the detail query is skipped.
            if (dt.Rows.Count <= 0)
            {
                return null;
            }

            // Each column goes through Functions.ConvertToObject with a default of the target
            // type, and the result is then cast to that type.
            info.ID = (long)Functions.ConvertToObject(dt.Rows[0]["ID"], (long)0);
            info.流水号 = Functions.ConvertToObject(dt.Rows[0]["流水号"], "").ToString();
            info.会员ID = (long)Functions.ConvertToObject(dt.Rows[0]["会员ID"], (long)0);
            info.日期 = (DateTime)Functions.ConvertToObject(dt.Rows[0]["日期"], new DateTime(0));
            info.数量 = (double)Functions.ConvertToObject(dt.Rows[0]["数量"], (double)0);
            info.金额 = (double)Functions.ConvertToObject(dt.Rows[0]["金额"], (double)0);
            info.折扣额 = (double)Functions.ConvertToObject(dt.Rows[0]["折扣额"], (double)0);
            info.实收 = (double)Functions.ConvertToObject(dt.Rows[0]["实收"], (double)0);
            info.类型ID = (long)Functions.ConvertToObject(dt.Rows[0]["类型ID"], (long)0);
            info.收银员 = Functions.ConvertToObject(dt.Rows[0]["收银员"], "").ToString();
            // Unlike 收银员, 备注 is read with as string, so a value that is not a string gives null
            // instead of its text form.
            info.备注 = Functions.ConvertToObject(dt.Rows[0]["备注"], "") as string;
            info.积分 = (double)Functions.ConvertToObject(dt.Rows[0]["积分"], (double)0);
            info.利润 = (double)Functions.ConvertToObject(dt.Rows[0]["利润"], (double)0);

            // Detail lines are linked by PID to the header ID just read, and the table is attached
            // as returned, without conversion.
            strSQL = @"select Goodsid as 条码,Times as 数量,Money as 金额,status as 状态,MemberCardRun as 卡流水,VipCardRun as 会员卡流水,topicid as 活动ID,Memo as 备注,Price as 单价,Profit as 利润 from Pos单子表 where PID=" + info.ID;
            dt = DataMgr.Instance.ExecuteForTable(strSQL);
            info.DataPosDetail = dt;

            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeletePosInfo_Reset(string strFlowNo)
        {
            // Detail rows are deleted first, while the subquery can still find the header ID;
            // deleting the header first would leave the subquery with no match and orphan the
            // detail rows.
            String strSQL = @"delete from Pos单子表 where PID in (select ID from Pos单主表 where 订单编号='" + EscapeSqlText(strFlowNo) + "');delete from Pos单主表 where 订单编号='" + EscapeSqlText(strFlowNo) + "'";
            int nResult = DataMgr.Instance.ExecuteNonQuery(strSQL);
            return nResult > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PosInfo GetPosPrevInfo(string strCurrNo)
        {
            string strSql;
            DataTable dt;
            long nId;

            // The previous receipt is the last one stored before the current number; a number not
            // stored yet (a sale in progress) gives the last stored receipt.
            strSql = @"select id,流水号 from 销售单主表 where ID=(
			                select max(ID) from 销售单主表 where ID<ifnull((select ID from 销售单主表 where 流水号='"+EscapeSqlText(strCurrNo)+"'),9223372036854775807) and 类型ID<>9)";
            // Receipts with 类型ID 9 are skipped when searching backwards.
            dt = DataMgr.Instance.ExecuteForTable(strSql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            // The found ID is handed to the GetPosInfo overload that takes a long.
            nId = (long)Functions.ConvertToObject(dt.Rows[0]["id"], (long)0);
            return GetPosInfo(nId);
        }

        #endregion



        #region 餐饮pos辅助表

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetPayTypeInfo()
        {
            // Rows with ID 1 or lower are left out of the payment types.
            return DataMgr.Instance.ExecuteForTable("select * from 付款方式 where ID>1");
        }

        #endregion


        #region 库存管理

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveRecordTag(string strFlowNos)
        {
            // strFlowNos is a comma-separated list, and escaping runs before commas become
            // quote-comma-quote, so "A1,B2" becomes in ('A1','B2'). Spaces after commas stay part
            // of the values, and the print time is the current time in the current culture's
            // format.
            string strSql = @"update 销售单主表 set 打印类型='已打印',打印时间='"+DateTime.Now.ToString()+@"' where 流水号 in ('" + EscapeSqlText(strFlowNos).Replace(",", "','") + @"')";
            return DataMgr.Instance.ExecuteNonQuery(strSql) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetGoodsPartInfo(GoodsPartInfo infoType)
        {
            String strSQL = "";
            // 供应商 returns the whole supplier table. Any other value uses the enum name as the
            // column to select and group by.
            if (infoType == GoodsPartInfo.供应商)
            {
                strSQL = "select * from 供应商";
            }
            else
            {
                // Each row's 库存金额 is divided by 1000 before summing, and the sum is rounded to
                // three decimals. Rows with an empty 编号 are left out.
                strSQL = @"select " + infoType.ToString() + " as 项目, sum(库存数量) as 数量,round(sum(库存金额/1000),3) as 金额" +
                    @" from GoodsInfo t where 编号 <> '' group by " + infoType.ToString() + "";
            }

            return DataMgr.Instance.ExecuteForTable(strSQL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetGoodsTypeInfo()
        {
            // Lists each non-empty category once.
            string strSQL = "select distinct 类别 from GoodsInfo where 类别 <> ''";
            return DataMgr.Instance.ExecuteForTable(strSQL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetOperatorInfo()
        {
            string strSQL = "select * from 商品库经手人";
            return DataMgr.Instance.ExecuteForTable(strSQL);
        }

        /*
         * 从商品库中删除
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteGoodsInfo(long nID)
        {
            String strSQL = "";
            int nResult = 0;
            DataTable dtIn;
            DataTable dtSale;

            // Both tables are read before the delete, because the rows they need are gone
            // afterwards.
            strSQL = @"select * from 采购入库单 where 商品ID=" + nID;
            dtIn = DataMgr.Instance.ExecuteForTable(strSQL);

            strSQL = @"select * from 销售单细表 where 商品ID=" + nID;
            dtSale = DataMgr.Instance.ExecuteForTable(strSQL);

            // All three deletes run in one call. The GoodsInfo row is matched by rowid, with the
            // ID written as a quoted literal.
            strSQL = @"delete from 采购入库单 where 商品ID=" + nID + @";
                       delete from 销售单细表 where 商品ID=" + nID + @";
                       delete from GoodsInfo where _Rowid_='" + nID + "'";
            nResult = DataMgr.Instance.ExecuteNonQuery(strSQL);

            // Recalculation runs only if the delete reported affected rows. The first failure
            // stops the loop and makes the method return false, but the deletions already made
            // stay in place.
            if (nResult > 0)
            {
                foreach (DataRow li in dtIn.Rows)
                {
                    if (RecalcGoodsAccount((long)Functions.ConvertToObject(li["供应商ID"], (long)0)) == false)
                    {
                        nResult = 0;
                        break;
                    }
                }
            }

            if (nResult > 0)
            {
                foreach (DataRow li in dtSale.Rows)
                {
                    // Each copied sale row's 主表ID is passed to UpdatePosInfoHeader, and the first
                    // false result ends the loop.
                    if (UpdatePosInfoHeader((long)Functions.ConvertToObject(li["主表ID"], (long)0)) == false)
                    {
                        nResult = 0;
                        break;
                    }
                }
            }

            return (nResult > 0);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RecalcGoodsAccount(string strNo)
        {
            // A number that resolves to an ID of zero or less returns false, and short-circuiting
            // skips the recalculation.
            long nGoodsID = GetGoodsId(strNo);

            return nGoodsID > 0 && RecalcGoodsAccount(nGoodsID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RecalcGoodsAccount(long nGoodsID)
        {
            String strSql;

            // Stock is total purchased minus total sold, and IFNULL turns a missing side into 0.
            // For example, 10 bought and 3 sold gives 7, and no purchases with 3 sold gives -3.
            strSql = @"update 商品库 set 数量 =
                        IFNULL((select sum(数量) from 采购入库单 where 商品ID=" + nGoodsID + @"),0)
                        - IFNULL((select sum(数量) from 销售单细表 where 商品ID=" + nGoodsID + @"),0)
                    where ID=" + nGoodsID + @"";

            return DataMgr.Instance.ExecuteNonQuery(strSql) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveGoodsDiscount(String strNo, bool bUseDiscount, double dbMemberPrice)
        {
            // The flag is written as '1' or '0', and the member price as the double's text in the
            // current culture.
            String strSql = "update GoodsInfo set 参与打折 = '" + (bUseDiscount ? 1 : 0) + "'" +
                        ",会员价 = '" + dbMemberPrice + "'" +
                        " where 编号='" + EscapeSqlText(strNo) + "'";

            int nResult = DataMgr.Instance.ExecuteNonQuery(strSql);

            return (nResult > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveGoodsType(string strOldType, string strNewType)
        {
            // {0} is filled with the old type and {1} with the new, so the Format arguments follow
            // the where-then-set order.
            String strSql = "update GoodsInfo set 类别 = '{1}' where 类别='{0}'";
            strSql = String.Format(strSql, EscapeSqlText(strOldType), EscapeSqlText(strNewType));
            int nResult = DataMgr.Instance.ExecuteNonQuery(strSql);

            return (nResult > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveGoodsLibAlarm(double dbAlarmCount)
        {
            // The statement has no where clause, so every row of 系统设置 gets the new alarm level.
            String strSQL = "update 系统设置 set 库存报警='" + dbAlarmCount + "'";
            int nResult = DataMgr.Instance.ExecuteNonQuery(strSQL);
            return (nResult > 0);
        }

        #endregion

        #region 权限

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveUser(UserInfo info)
        {
            String strSQL;

            // An ID above zero updates the existing user. Otherwise a row is inserted and the ID
            // is left to the database.
            if (info.ID > 0)
            {
                strSQL = @"update user
              set 密码=@密码,类型=@类型,姓名=@姓名,备注=@备注
              where ID=@ID";
                return DataMgr.Instance.ExecuteNonQuery(strSQL, GetUserParameters(info)) > 0;
            }
            else
            {
                strSQL = @"insert into user (密码,类型,姓名,备注) values(
			                @密码
			               ,@类型
			               ,@姓名
			               ,@备注
                         )";
                return DataMgr.Instance.ExecuteNonQuery(strSQL, GetUserParameters(info)) > 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SQLiteParameter[] GetUserParameters(UserInfo info)
        {
            // All five parameters are always created; the insert statement simply never refers to
            // @ID.
            SQLiteParameter[] parms = new SQLiteParameter[5];
            int i = 0;
            parms[i++] = new System.Data.SQLite.SQLiteParameter("@姓名", info.姓名);
            parms[i++] = new System.Data.SQLite.SQLiteParameter("@密码", info.密码);
            parms[i++] = new System.Data.SQLite.SQLiteParameter("@备注", info.备注);
            parms[i++] = new System.Data.SQLite.SQLiteParameter("@类型", info.类型);
            parms[i++] = new System.Data.SQLite.SQLiteParameter("@ID", info.ID);
            return parms;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EditUserPswd(UserInfo info)
        {
            // Only the password changes, and it is escaped and written as a literal rather than
            // bound as a parameter.
            String strSQL = "update user set 密码='" + EscapeSqlText(info.密码) + @"' where ID='" + info.ID + "'";
            int nResult = DataMgr.Instance.ExecuteNonQuery(strSQL);

            return (nResult > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetUser()
        {
            // Returns every user, including the 密码 column.
            String strSql = @"select id,密码,类型,姓名,备注 from user";
            DataTable dt = DataMgr.Instance.ExecuteForTable(strSql);

            return dt;
        }
        #endregion
    }
}
