/*
 * Reads and deletes stocktaking records, books goods into and out of stock, and stores and
 * processes unbox (拆零) groups. Queries are built from GetSqlString templates and run through
 * DataMgr.Instance. The overloads that take a code look up the goods ID first and then call the ID
 * overloads, which fill GoodsInInfo or GoodsOutInfo with the current time before saving.
 * HandleUnbox combines the two kinds of booking: for each qualifying unbox row of a flow, it books
 * the 出库 goods out and the 进货 goods in. Its loops stop at the first failure, and they return true
 * when there is nothing to process.
 */
using System;
using obriTro.Data.Model;
using System.Data;


namespace obriTro.Data
{
    public partial class DataCRUD
    {
        #region 盘点

        public static Model.StocktakingInfo GetStocktakingInfo(long nID)
        {
            DataRow row = null;
            StocktakingInfo info = null;
            string strWhere = null;
            DataTable dt = null;
        
                // The head template must end in a WHERE clause, so that " AND A.ID=" can be
                // appended to filter it to this one stocktaking.
                row = DataMgr.Instance.GetDataRow(GetSqlString("Search_Stoctaking_Head") + " AND A.ID=" + nID.ToString());
                if (row == null) { return null; }
                info = new StocktakingInfo();
                info.ID = nID;
           
                // Each stocktaking keeps its detail rows in its own table, whose name is formatted
                // into the list template together with DataConst.INVALID_STOCKING_TIME as a
                // yyyy-MM-dd date.
                strWhere = GetStocktakingTableName(nID);
                dt = DataMgr.Instance.ExecuteForTable(string.Format(GetSqlString("Search_Stoctaking_List"), strWhere, DataConst.INVALID_STOCKING_TIME.ToString("yyyy-MM-dd")));
                info.data = dt;
                // A NULL unprocessed profit/loss quantity becomes 0. The 类型 column is handled the
                // same way below.
                info.盈亏数量 = Convert.ToDouble(row["盈亏数量尚未处理"] == DBNull.Value ? 0 : row["盈亏数量尚未处理"]);
                info.编号 = row["编号"].ToString();
                info.开始时间 = (DateTime)row["开始时间"];
                info.结束时间 = (DateTime)row["结束时间"];

                info.收银员 = row["收银员"].ToString();
                info.类型 = Convert.ToInt64(row["类型"] == DBNull.Value ? 0 : row["类型"]);
                info.备注 = row["备注"].ToString();
                return info;
        }
        /// <summary>
        /// 删除盘点信息
        /// </summary>
        /// <param name="nID">盘点主键</param>
        /// <returns>返回是否删除成功</returns>
        public static bool DeleteStocktakingInfo(long nID)
        {
            // Template argument {0} is the stocktaking ID and {1} is its detail table name.
            string strSql = string.Format(GetSqlString("Delete_Stocktaking_List_Head"), nID, GetStocktakingTableName(nID));
            // Counts as success only when the statement affects at least one row.
            return DataMgr.Instance.ExecuteNonQuery(strSql) > 0;
        }
        /// <summary>
        /// 删除所有盘点信息
        /// </summary>
        /// <returns></returns>
        public static bool DeleteStocktaking()
        {
            string strSql = null;
            DataTable dt = null;
            bool bRet = false;
            strSql = GetSqlString("Search_Stocktaking_ID");
            dt = DataMgr.Instance.ExecuteForTable(strSql);
            // Set before the loop, so an empty ID list counts as success.
            bRet = true;
            foreach (DataRow item in dt.Rows)
            {
                // The first failed deletion stops the loop. Stocktakings already deleted stay
                // deleted.
                bRet = DeleteStocktakingInfo(Convert.ToInt64(item["ID"]));
                if (!(bRet == true))
                    break;
            }
            return bRet;

        }
        #endregion

        #region 进销存
        /// <summary>
        /// 进货入库,保存值
        /// </summary>
        /// <returns></returns>
        public static bool AddLibIn(long nID,
                string strNo,
               double dbCount,
               double dbPrice,
               double dbSalePrice, //更新货品时也应用该价格更新
               string strMemo,
               params bool[] bGoodsIn)
        {
            GoodsInInfo info = new GoodsInInfo();
            info.GoodsID = nID;
            info.日期 = System.DateTime.Now;
            info.编号 = strNo;
            info.数量 = dbCount;
            info.进价 = dbPrice;
            info.零售价 = dbSalePrice;
            // The amount is derived from the price and quantity, e.g. a price of 2.5 and a count
            // of 4 gives 10.
            info.金额 = Tools.Round(info.进价 * info.数量);
            info.备注 = strMemo;
            // The trailing bool flags are passed through unchanged and are an empty array when the
            // caller gives none.
            return SaveGoodsIn2(info, bGoodsIn);
        }
        /// <summary>
        /// 进货入库,保存值
        /// </summary>
        /// <returns></returns>
        public static bool AddLibIn(string strNo,
               double dbCount,
               double dbPrice,
               double dbSalePrice, //更新货品时也应用该价格更新
               string strMemo,
               params bool[] bGoodsIn)
        {
            // A non-positive ID means the code was not resolved, so nothing is written and false
            // is returned.
            long nGoodsID = GetGoodsId(strNo);
            if (nGoodsID > 0)
                return AddLibIn(nGoodsID, strNo, dbCount, dbPrice, dbSalePrice, strMemo, bGoodsIn);
            else
                return false;
        }

        /// <summary>
        /// 进货入库-库存初始化
        /// 批量生成进货单据
        /// </summary>
        /// <returns></returns>
        public static bool AddLibInInit(long nGoodsID,
                        string strNo,
                        double dbCount,
                        double dbPrice,
                        double dbSalePrice, //更新货品时也应用该价格更新
                        double dbMoney,
                        string strMemo)
        {
            GoodsInInfo info = new GoodsInInfo();
             int nResult;
            string strSql ;
            object[] param;
            info.GoodsID = nGoodsID;
            info.编号 = strNo;
            info.数量 = dbCount;
            info.进价 = dbPrice;
            info.零售价 = dbSalePrice;
            // Unlike AddLibIn, the amount is taken as given by the caller rather than computed
            // from price and quantity.
            info.金额 = dbMoney;
            info.备注 = strMemo;
            info.日期 = System.DateTime.Now;
            strSql = GetSqlString("AddInLibInit");
            // The order of these values must match the placeholders of the AddInLibInit template.
            // The date is written in the DataConst.C_SQLITE_DATE_FMT format.
            param = new object[] { info.日期.ToString(DataConst.C_SQLITE_DATE_FMT), info.GoodsID, info.编号, info.进价, info.零售价, info.数量, info.金额, info.备注, };
            nResult = DataMgr.Instance.ExecuteNonQuery(strSql, param);
            return nResult > 0;
        }

        /// <summary>
        /// 保存出库信息
        /// </summary>
        /// <param name="nID">商品ID,必须计算出来</param>
        /// <param name="strNo">编号</param>
        /// <param name="dbCount">数量</param>
        /// <param name="dbPrice">出库价格</param>
        /// <param name="strMemo">备注</param>
        /// <returns></returns>
        public static bool AddLibOut(string strNo,
               double dbCount,
               double dbPrice,
               string strMemo)
        {
            // An unresolved code (non-positive ID) returns false without booking anything.
            long nGoodsID = GetGoodsId(strNo);
            if (nGoodsID > 0)
                return AddLibOut(nGoodsID, strNo, dbCount, dbPrice, strMemo);
            else
                return false;
        }
        /// <summary>
        /// 保存出库信息
        /// </summary>
        /// <param name="nID">商品ID,必须计算出来</param>
        /// <param name="strNo">编号</param>
        /// <param name="dbCount">数量</param>
        /// <param name="dbPrice">出库价格</param>
        /// <param name="strMemo">备注</param>
        /// <returns></returns>
        public static bool AddLibOut(long nGoodsID,
                string strNo,
               double dbCount,
               double dbPrice,
               string strMemo)
        {
            GoodsOutInfo info = new GoodsOutInfo();
            info.GoodsID = nGoodsID;
            info.编号 = strNo;
            info.数量 = dbCount;
            info.出库价 = dbPrice;
            // For example, an out price of 3 with a count of 2 gives an amount of 6.
            info.金额 = Tools.Round(info.出库价 * info.数量);
            info.备注 = strMemo;

            info.日期 = System.DateTime.Now;
            return SaveGoodsOut(info);
        }

        #region 拆零
        /// <summary>
        /// 删除原始拆零商品
        /// </summary>
        public static void ClearUnbox()
        {
            // Removes every unbox row, without any condition.
            DataMgr.Instance.ExecuteNonQuery("DELETE FROM Unbox");
        }

        /// <summary>
        /// 保存次商品拆零后的组信息
        /// </summary>
        /// <param name="dt">拆零表结构 ID IN BIT ParentID BIT GoodsID BIT Num  BIT</param>
        /// <returns></returns>
        public static bool SaveUnbox(DataTable dt)
        {
            bool bRet;
            string strSql;
            System.Data.DataRow dr;
            bRet = true;
            // dt must contain the columns ParentID, ID, GoodsID, Num and Retail. Each row becomes
            // one INSERT with the values written in as their text.
            foreach (DataRow item in dt.Rows)
            {
                dr = item;
                strSql = string.Format("INSERT INTO Unbox (ParentID,ID,GoodsID,Num,Retail)VALUES({0},{1},{2},{3},{4}) ", 
                        dr["ParentID"], dr["ID"], dr["GoodsID"], 
                        dr["Num"], dr["Retail"]);
                // The first insert that affects no row stops the loop. Rows already inserted
                // remain, and an empty table returns true.
                bRet = DataMgr.Instance.ExecuteNonQuery(strSql) > 0;
                if (bRet == false)
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Turns the unbox rows of one POS flow into paired stock bookings: an out booking of whole
        /// 出库 units, followed by an in booking of the 进货 quantity those units contain.
        /// </summary>
        public static bool HandleUnbox(long nPosID, string strFlowNo)
        {
            string strSql = null;
            DataTable dt = null;
            bool bRet = false;
            DataRow dr = null;
            double dbNum, dbZL, dbNum_In, dbCount, dbCount_Out, dbCount_In, dbPrice_Out, dbPrice_In, dbRetail_In;
            string strMemo;

            strSql = string.Format(GetSqlString("Search_Flow_Unbox"), nPosID);
            dt = DataMgr.Instance.ExecuteForTable(strSql);
            // A flow with no unbox rows has nothing to do and counts as success.
            if (dt.Rows.Count == 0)
                return true;
            else
                bRet = true;
            foreach (DataRow item in dt.Rows)
            {
                dr = item;
                dbCount = Convert.ToDouble(dr["拆零数量"]);
                // Only rows with a negative 拆零数量 need unboxing. Zero or positive values are
                // skipped.
                if (dbCount >= 0)
                {
                    continue;
                }
                dbNum = Convert.ToDouble(dr["销售数量"]);
                // Rows with no positive sold quantity are skipped, which also keeps the division
                // by dbNum below away from zero.
                if (dbNum <= 0)
                {
                    continue;
                }
                dbZL = Math.Abs(dbCount);
                dbNum_In = Convert.ToDouble(dr["进货数量"]);
                // The unboxed amount is rounded up to whole out units. For example, 拆零数量 -5 with
                // 进货数量 12 gives 5/12 ≈ 0.417, which rounds up to 1 out unit, so 12 units are
                // booked in.
                dbCount_Out = Math.Ceiling(Math.Round(dbZL / dbNum_In, 3));
                dbCount_In = Math.Round(dbCount_Out * dbNum_In, 3);
                // Skips the row when fewer units were sold than would be booked out. For example,
                // 0.5 sold against 1 out unit is skipped.
                if (dbNum < dbCount_Out)
                {
                    continue;
                }
                // The larger of the unit out price and the out amount per sold unit is used as the
                // out price, so a zero in either one does not zero the booking.
                dbPrice_Out = Math.Max(Convert.ToDouble(dr["出库价格"]), Convert.ToDouble(dr["出库金额"]) / dbNum);
                // The in price is the larger of the purchase price and the sale retail price.
                dbPrice_In = Math.Max(Convert.ToDouble(dr["进货价格"]), Convert.ToDouble(dr["销售零售价"]));
                dbRetail_In = Convert.ToDouble(dr["进货零售价"]);
                // Both bookings carry a memo naming the flow number, so they can be traced back to
                // the sale.
                strMemo = string.Format("系统拆零:流水单#{0}", strFlowNo);
                // The out booking is made first. If it fails, the loop stops before the in
                // booking, and the method returns false.
                bRet = AddLibOut(Convert.ToInt64(dr["出库GoodsID"]),
                                  dr["出库编号"].ToString(),
                                 dbCount_Out,
                                 dbPrice_Out,
                                 strMemo);
                if (false == bRet)
                {
                    break;
                }
                // If the in booking fails, this method does not undo the out booking of the same
                // row or the bookings of earlier rows.
                bRet = AddLibIn(Convert.ToInt64(dr["进货GoodsID"]),
                            dr["进货编号"].ToString(),
                            dbCount_In, dbPrice_In,
                            dbRetail_In, strMemo);
                if (false == bRet)
                {
                    break;
                }
            }
            //拆零结束
            return bRet;
        }
        #endregion
        #endregion
    }
}
