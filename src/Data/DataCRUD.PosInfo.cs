/*
 * Reads and writes POS sales receipts, meaning a header row in Pos单主表 plus line rows in Pos单子表. It
 * also issues flow numbers, counts receipts and updates a receipt's memo. GetPosInfo(long) runs
 * the header query and passes the row to GetPosInfo(DataRow). That overload fills a PosInfo and
 * loads its lines into DataPosDetail. SavePosInfo_Rest works in the other direction: it inserts
 * the header first, then takes its new ID so each line row can point to it through PID.
 */
using System;
using System.Data;
using ZalneNex.Db;
using obriTro.Data.Model;

namespace obriTro.Data
{
    public partial class DataCRUD
    {
        /// <summary>
        /// 获取指定ID的POS单
        /// </summary>
        /// <param name="nID"></param>
        /// <returns></returns>
        public static PosInfo GetPosInfo(long nID)
        {
            // Header columns are aliased to the names GetPosInfo(DataRow) reads. Rows whose 单据ID
            // is null or 0 are filtered out, so such a receipt comes back as null just like a
            // missing ID.
            string strFind = string.Format("SELECT ID AS 单据ID,Flow AS 流水号,Times AS 数量,Money AS 金额,"
            + " Profit AS 利润,Date AS 日期,钱款 AS 现金,银行卡,储值卡,代金券,"
            + " 应收,实收,Typeid AS 类型ID,会员ID AS 会员ID,总收银员 AS 收银员,"
            + " 总推广员 AS 导购员,商品额,付款方式,抹零,折扣额,税类型ID,税率,税额,"
            + " 税后额,找零,集分,Memo AS 备注 FROM Pos单主表 WHERE ifnull(单据ID,0)<>0 AND ID={0}", nID);
            DataTable dtPosMain = DataMgr.Instance.ExecuteForTable(strFind);
            if (dtPosMain.Rows.Count > 0)
            {
                // Only the first matching row is used.
                return GetPosInfo(dtPosMain.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 将读好的单据数据保存为POS单对象
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static PosInfo GetPosInfo(DataRow dr)
        {
            PosInfo info;
            info = new PosInfo();
            // Each default passed to IsDBNull0 has the same type as its cast, because unboxing a
            // boxed value needs an exact type match. For example, 0L is unboxed as long and 0d as
            // double.
            info.ID = (long)IsDBNull0(dr["单据ID"], 0L);
            info.类型ID = (long)IsDBNull0(dr["类型ID"], 0L);
            info.会员ID = (long)IsDBNull0(dr["会员ID"], 0L);
            info.流水号 = dr["流水号"].ToString();
            info.数量 = (double)IsDBNull0(dr["数量"], 0d);
            info.金额 = (double)IsDBNull0(dr["金额"], 0d);
            info.商品额 = (double)IsDBNull0(dr["商品额"], 0d);
            info.现金 = (double)IsDBNull0(dr["现金"], 0d);
            info.银行卡 = (double)IsDBNull0(dr["银行卡"], 0d);
            info.储值卡 = (double)IsDBNull0(dr["储值卡"], 0d);
            info.代金券 = (double)IsDBNull0(dr["代金券"], 0d);
            info.折扣额 = (double)IsDBNull0(dr["折扣额"], 0d);
            info.应收 = (double)IsDBNull0(dr["应收"], 0d);
            info.实收 = (double)IsDBNull0(dr["实收"], 0d);
            info.抹零 = (double)IsDBNull0(dr["抹零"], 0d);
            info.税类型ID = (long)IsDBNull0(dr["税类型ID"], 0L);
            info.税率 = (double)IsDBNull0(dr["税率"], 0d);
            info.税额 = (double)IsDBNull0(dr["税额"], 0d);
            info.税后额 = (double)IsDBNull0(dr["税后额"], 0d);
            info.利润 = (double)IsDBNull0(dr["利润"], 0d);
            info.找零 = (double)IsDBNull0(dr["找零"], 0d);
            info.积分 = (double)IsDBNull0(dr["集分"], 0d);
            // The value is unboxed as long first, then narrowed to int so it can be converted to
            // PayType.
            info.付款方式 = (PayType)(int)(long)IsDBNull0(dr["付款方式"], 0L);
            // Cast directly with no default, so the row must carry a real date.
            info.日期 = (DateTime)dr["日期"];
            info.收银员 = dr["收银员"].ToString();
            info.导购员 = dr["导购员"].ToString();
            // The "as" cast yields null for DBNull instead of throwing, unlike the ToString calls
            // above, which give an empty string.
            info.备注 = dr["备注"] as string;
            //取得明细表
            string strFind = string.Format("SELECT A.ID,A.Flow AS '流水号',group_concat(B.Name) AS '条码',Times AS '数量', "
            + " status AS '状态',A.MemberCardRun as '卡流水',VipCardRun AS '会员卡流水', topicid AS '活动ID', "
            + " Memo AS '备注'"
            + " FROM Pos单子表 AS A"
            + " INNER JOIN Goods AS B ON A.Goodsid=B.ID"
            + " WHERE PID={0} GROUP BY A.ID", info.ID);
            DataTable dt = DataMgr.Instance.ExecuteForTable(strFind);
            // Line rows are keyed by PID equal to the receipt ID and joined to Goods, so lines
            // whose goods no longer exist are dropped; each line is a group of its own.
            info.DataPosDetail = dt;
            return info;
        }
        /// <summary>
        /// 本机POS单总数
        /// </summary>
        /// <returns></returns>
        public static long GetTotalPosCount()
        {
            string strFind = "SELECT COUNT(*) AS Number FROM Pos单主表";
            // The result counts as valid only if it comes back boxed as long.
            object oVal = DataMgr.Instance.ExecuteScale(strFind);
            if (oVal is long)
            {
                return (long)oVal;
            }
            // Any other scalar type, or null, makes the method return 10000 instead of a count.
            return 10000;
        }

        /// <summary>
        /// 保存指定POS单的备注
        /// </summary>
        /// <param name="strMemo"></param>
        /// <param name="nID"></param>
        /// <returns></returns>
        public static bool SavePosMemo(long nID, string strMemo)
        {
            // The memo is passed as a bound parameter, while the ID is formatted into the SQL
            // text.
            string strExec = string.Format("UPDATE Pos单主表 SET Memo=? WHERE ID={0}", nID);
            // Returns true only when at least one header row was updated, so an unknown ID gives
            // false.
            return (DataMgr.Instance.ExecuteNonQuery(strExec, new object[] { strMemo }) > 0);
        }
        /// <summary>
        /// 获取新POS流水号，日期+流水，当序号大于等于9999时，自动退回至9998！
        /// </summary>
        /// <returns></returns>
        public static string GetNewFlowNo()
        {
            string strQuery;
            // The highest number among today's sales ("yyMMdd-n" in POSINFO, where checkout saves
            // them); numbering restarts at 1 each day when none match.
            strQuery = string.Format("SELECT MAX(CAST(substr(流水号,8) AS INTEGER)) FROM POSINFO WHERE 流水号 LIKE '{0}-%'", DateTime.Now.ToString("yyMMdd"));
            object oID = DataMgr.Instance.ExecuteScale(strQuery);
            // A null result, meaning no sales today, counts as 0, so the first number is
            // "yyMMdd-1".
            int nID = oID is long ? (int)(long)oID : 0;
            //最大值时
            if (nID >= 9999)
            {
                // Capping the value at 9998 means that once 9999 is reached, every later call
                // keeps returning "yyMMdd-9999".
                nID = 9998;
            }
            // The date is read from DateTime.Now again here, separately from the query.
            return string.Format("{0}-{1}", DateTime.Now.ToString("yyMMdd"), nID + 1);
        }
        /// <summary>
        /// 为RESTFul 提供的pos单数据库保存
        /// </summary>
        /// <returns></returns>
        public static bool SavePosInfo_Rest(PosInfo info)
        {
            string strFind;
            object[] aryObjects;
            long ID;
            strFind = "SELECT ID FROM Pos单主表 WHERE 订单编号=?";
            DataMgr.Instance.ExecuteNonQuery(strFind, new object[] { info.流水号 });
            // The header stores the flow number in 订单编号 and the receipt date as yyyyMMdd in Flow.
            strFind = "INSERT INTO Pos单主表(Flow,订单编号,总收银员,Times,Money,"
                + " 折扣额,实收,Profit,Typeid,会员ID,集分,Memo)"
            + " VALUES(?,?,?,?,?,?,?,?,?,?,?,?)";
            aryObjects = new object[12];
            aryObjects[0] = info.日期.ToString("yyyyMMdd");
            aryObjects[1] = info.流水号;
            aryObjects[2] = info.收银员;
            aryObjects[3] = info.数量;
            aryObjects[4] = info.金额;
            aryObjects[5] = info.折扣额;
            aryObjects[6] = info.实收;
            aryObjects[7] = info.利润;
            aryObjects[8] = info.类型ID;
            aryObjects[9] = info.会员ID;
            aryObjects[10] = info.积分;
            aryObjects[11] = info.备注;
            // The method stops before writing any line rows if the header insert affects no row.
            if (DataMgr.Instance.ExecuteNonQuery(strFind, aryObjects) <= 0)
            {
                return false;
            }
            // Taken right after the header insert so that every line row below gets this header's
            // ID as PID.
            ID = GetLastInsertID("Pos单主表");
            // Each DataPosDetail row must supply the columns named below, including 单价 and 利润.
            foreach (DataRow dr in info.DataPosDetail.Rows)
            {
                strFind = "INSERT INTO Pos单子表(PID,Flow,Goodsid,Times,Money,status,"
                    + " MemberCardRun,VipCardRun,topicid,Memo,Price,Profit)"
                    + " VALUES(?,?,?,?,?,?,?,?,?,?,?,?)";
                object[] aryObj;
                aryObj = new object[12];
                aryObj[0] = ID;
                aryObj[1] = info.流水号;
                aryObj[2] = dr["条码"];
                aryObj[3] = dr["数量"];
                aryObj[4] = dr["金额"];
                aryObj[5] = dr["状态"];
                aryObj[6] = dr["卡流水"];
                aryObj[7] = dr["会员卡流水"];
                aryObj[8] = dr["活动ID"];
                aryObj[9] = dr["备注"];
                aryObj[10] = dr["单价"];
                aryObj[11] = dr["利润"];
                if (DataMgr.Instance.ExecuteNonQuery(strFind, aryObj) <= 0)
                {
                    // The method returns at the first line insert that affects no row. The header
                    // and any earlier lines are not removed here.
                    return false;
                }
            }
            return true;
        }
    }
}
