/*
 * Manages member data: it saves member and goods settings, rebuilds member points and stored
 * balance from history tables, reads and writes top-up (recharge) records, and generates recharge
 * serial numbers. Every statement runs through DataMgr.Instance. Some values are formatted into
 * the SQL text and others are bound to ? placeholders. When a recharge record is saved or deleted,
 * RecalcMemberBalance runs afterwards, so the member's stored 账户余额 stays equal to the sum of 充值记录
 * top-ups minus the stored-value payments in POSINFO. SaveMemberRechargeWhenInit takes its serial
 * number from GetNewFlowNo_Recharge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using log4net;

using ZalneNex;
using ZalneNex.Db;
using obriTro.Data.Model;

using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace obriTro.Data
{
    public partial class DataCRUD
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveMemberConfig(bool bClose, double dbPrice)
        {
            string strSql;
            // When bClose is set, the deduction base is written as 4 and dbPrice is ignored.
            // Success means at least one systable row was updated.
            if (bClose)
            {
                strSql = string.Format("update systable set 会员积分扣除基数=4");
            }
            else strSql = string.Format("update systable set 会员积分扣除基数={0}", dbPrice);
            int nRet = DataMgr.Instance.ExecuteNonQuery(strSql );
            return nRet > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RecalcMemberPoint(long nMemberID)
        {
            // Points are the total spend divided by 4, so a total of 1000 gives 250 points. If the
            // member has no huiyuanxf rows, both sums are NULL and so are the stored values.
            string strSql = string.Format(@"
update huiyuan set
积分=(select sum(xf)/4 from huiyuanxf where huiyuanid = {0})
,累计消费 = (select sum(xf) from huiyuanxf where huiyuanid = {0})
where id = {0}
", nMemberID);
            int nRet = DataMgr.Instance.ExecuteNonQuery(strSql );
            return nRet > 0;
        }

        /// <summary>
        /// 重新计算会员的积分和累计消费
        /// </summary>
        /// <param name="nMemberID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RecalcMemberInfo(long nMemberID)
        {
            string strSql = string.Format(@"
update huiyuan set
积分=(select sum(xf)/4 from huiyuanxf where huiyuanid = {0})
,累计消费 = (select sum(xf) from huiyuanxf where huiyuanid = {0})
where id = {0}
", nMemberID);
            int nRet = DataMgr.Instance.ExecuteNonQuery(strSql);
            return nRet > 0;
        }
        /// <summary>
        /// 从销货单中获取会员积分的会员号, 会员积分, 预存款 
        /// </summary>
        /// <param name="strFlowNo"></param>
        /// <param name="strNo"></param>
        /// <param name="dbPoint"></param>
        /// <param name="dbBalance"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetMemberPoint(string strFlowNo, ref string strNo, ref double dbPoint, ref double dbBalance)
        {
            // strNo is cleared before either early return, so on false the caller sees an empty
            // card number while dbPoint and dbBalance keep their old values.
            strNo = "";
            double dbCurPoint = 0;
            // The sale record supplies the member ID and the sale date that the query below
            // filters on.
            PosInfo mainInfo = GetPosInfo(strFlowNo);
            if (mainInfo.会员ID <= 0)
            {
                return false;
            }
            // Points are summed only for the sale's date and then combined with this sale's own
            // points. Top-ups and stored-value payments are summed over all time. An aggregate
            // query without GROUP BY returns one row even when nothing matches.
            string strSql = string.Format(
                    @"
select sum(积分) as 积分,
(select 卡号 from 会员管理 where ID={0}) as 会员号,
(select 积分 from POSINFO where 流水号='{2}') as 本单积分,
(select sum(储值卡) from POSINFO where 会员ID={0}) as 预存款消费,
(select sum(充值金额) from 充值记录 where 会员ID={0}) as 充值金额
from  积分历史
where 会员ID={0} and 日期='{1}'", mainInfo.会员ID, mainInfo.日期.ToString("yyyy-MM-dd"), (strFlowNo ?? "").Replace("'", "''"));
            DataTable dt = DataMgr.Instance.ExecuteForTable(strSql);
            if (dt == null || dt.Rows.Count <= 0)
            {
                return false;
            }
            else
            {
                strNo = dt.Rows[0]["会员号"].ToString();

                dbCurPoint = (double)PublicFunction.toDBValue(dt.Rows[0]["积分"], 0.0);
                // Example: 30 history points for the day plus 5 on this sale gives dbPoint 35.
                dbPoint = dbCurPoint + (double)PublicFunction.toDBValue(dt.Rows[0]["本单积分"], 0.0);

                double dbUsed = (double)PublicFunction.toDBValue(dt.Rows[0]["预存款消费"], 0.0);
                // Example: 500 in top-ups less 120 paid by stored value gives dbBalance 380.
                dbBalance = (double)PublicFunction.toDBValue(dt.Rows[0]["充值金额"], 0.0) - dbUsed;
                return true;
            }
        }
        /// <summary>
        /// 重新统计会员的预存款, 从充值-消费
        /// </summary>
        /// <param name="nMemberID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RecalcMemberBalance(long nMemberID)
        {
            // The balance is rebuilt from scratch on each call: all top-ups less all stored-value
            // payments of the member's sales.
            string strSql = string.Format(@"
update 会员管理 set
账户余额 = ifnull((select sum(充值金额) from 充值记录 where 会员ID = {0}), 0)
 - ifnull((select sum(储值卡) from POSINFO where 会员ID = {0}), 0)
where ID = {0}
", nMemberID);
            // This returns false when no 会员管理 row has that ID. A member with no top-ups and 50 in
            // stored-value payments ends up at -50.
            int nRet = DataMgr.Instance.ExecuteNonQuery(strSql );
            return nRet > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetMemberBalance(long nMemberID, DateTime dtLastTime, bool bEqualLastTime)
        {
            string strSql = string.Format(@"
select 账户余额 from 会员管理 where ID = {0}
", nMemberID);

            // With no cut-off time, the stored total on the member row is returned. With one, the
            // credited top-up amounts are summed up to that time. bEqualLastTime decides whether a
            // top-up made exactly at that time is counted.
            if (dtLastTime != DateTime.MinValue)
            {
                // The cut-off is formatted the same way that recharge dates are saved, so the text
                // comparison orders the records by time.
                strSql = string.Format(@"
select  sum(充值金额) as 充值总额
from    充值记录
where   会员ID = {0} and 充值日期 {2} '{1}'
", 
                    nMemberID,
                    dtLastTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                    bEqualLastTime ? "<=" : "<");
            }
            object val = DataMgr.Instance.ExecuteScale(strSql);
            // Only a double result is returned. A NULL sum (no matching top-ups) or any other type
            // yields 0.
            if (val is double)
            {
                return (double)val;
            }
            else
            {
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SavePointPrice(string strNo, bool bUsePoint, double dbPrice)
        {
            string strSql;
            // Turning point deduction off clears both the flag and the point price of the goods.
            if (!bUsePoint)
            {
                strSql = string.Format( 
@"update GoodsInfo set
参与积分=0
,积分价格=0
where 
编号=?");
            }
            else
            {
                strSql = string.Format(
@"update GoodsInfo set
参与积分=1
,积分价格={0}
where 
编号=?", dbPrice);
            }
            // The goods number is bound to the ? placeholder. The point price is written into the
            // SQL text.
            int nRet = DataMgr.Instance.ExecuteNonQuery(strSql, new object[] { strNo });
            return nRet > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveMemberDiscount(string strNo, double dbDiscount, bool bUseDiscount, bool bUseMemberPrice)
        {
            // The flags are stored as 1 or 0. The card number is bound to the ? placeholder rather
            // than formatted in.
            string   strSql = string.Format(
@"update 会员管理 set 使用折扣率={1}, 会员折扣={2}, 使用会员价={3} where 卡号=?"
                , strNo, bUseDiscount ? 1 : 0, dbDiscount, bUseMemberPrice ? 1 : 0);
            int nRet = DataMgr.Instance.ExecuteNonQuery(strSql, new object[] { strNo });
            return nRet > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveMemberRechargeInfo(MemberRechargeInfo info)
        {
            string strSql = "";
            object[] paras;
            int nRet = 0;
            // An ID of zero or below marks a record that is not yet stored, so it is inserted. Any
            // other ID updates the existing row.
            if (info.ID <= 0)
            {
                strSql = string.Format(@"insert into 充值记录(流水号, 充值日期, 会员ID, 支付方式, 付款金额, 充值金额, 操作员, 备注)
    values(?, ?, ?, ?, ?, ?, ?, ?); select last_insert_rowid()");
                paras = new object[8];
                paras[0] = info.流水号;
                paras[1] = info.充值日期.ToString("yyyy-MM-dd HH:mm:ss.fff");
                paras[2] = info.会员ID;
                paras[3] = info.支付方式;
                paras[4] = info.付款金额;
                paras[5] = info.充值金额;
                paras[6] = info.操作员;
                paras[7] = info.备注;
                // last_insert_rowid() comes back as a long. The new ID is written into info, so
                // saving the same object again takes the update branch. nRet holds that ID, which
                // counts as success when it is above zero.
                nRet = (int)(long)DataMgr.Instance.ExecuteScale(strSql, paras);
                info.ID = nRet;
            }
            else
            {
                strSql = string.Format(@"update 充值记录 set 流水号=?, 充值日期=?, 会员ID=?, 支付方式=?, 付款金额=?, 充值金额=?, 操作员=?, 备注=? where ID=?");
                paras = new object[9];
                paras[0] = info.流水号;
                paras[1] = info.充值日期.ToString("yyyy-MM-dd HH:mm:ss.fff");
                paras[2] = info.会员ID;
                paras[3] = info.支付方式;
                paras[4] = info.付款金额;
                paras[5] = info.充值金额;
                paras[6] = info.操作员;
                paras[7] = info.备注;
                paras[8] = info.ID;
                nRet = DataMgr.Instance.ExecuteNonQuery(strSql, paras);
            }
            // The balance is rebuilt from all recharge records after the write. If that rebuild
            // fails, the method returns false, although the recharge row stays written.
            if (nRet > 0)
            {
                if (!RecalcMemberBalance(info.会员ID))
                {
                    nRet = 0;
                }
            }
            return nRet > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveMemberRechargeWhenInit(long nID, double dbBalance, string strMemo)
        {
            // This records an opening balance as a top-up. It has no payment method, 0 paid,
            // dbBalance credited, the current user as operator, and the current time. The member's
            // stored balance is not rebuilt here.
            string strFlowNo = GetNewFlowNo_Recharge();
            string strSql = string.Format(@"insert into 充值记录(流水号, 充值日期, 会员ID, 支付方式, 付款金额, 充值金额, 操作员, 备注)
    values(?, ?, ?, ?, ?, ?, ?, ?)");
            object[] paras = new object[8];
            paras[0] = strFlowNo;
            paras[1] = PublicFunction.GetNewestDateTime().ToString("yyyy-MM-dd HH:mm:ss.fff");
            paras[2] = nID;
            paras[3] = "";
            paras[4] = 0;
            paras[5] = dbBalance;
            paras[6] = DataUser.CurrentUser.姓名;
            paras[7] = strMemo;
            return DataMgr.Instance.ExecuteNonQuery(strSql, paras) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberRechargeInfo GetMemberRechargeInfo(long nID)
        {
            MemberRechargeInfo info = null;
            // A missing row leaves info as null. The while loop runs at most once and only gives
            // the mapping a block to break out of.
            DataRow row = DataMgr.Instance.GetDataRow("select * from 充值记录 where ID=" + nID);
            while (true)
            {
                if (row == null)
                {
                    break;
                }
                info = new MemberRechargeInfo();
                info.ID = (long)PublicFunction.toDBValue(row["ID"], 0L);
                info.流水号 = PublicFunction.toDBValue(row["流水号"], "").ToString();
                // The date is cast directly without a fallback, so the column must hold a
                // DateTime.
                info.充值日期 = (DateTime)row["充值日期"];
                info.会员ID = (long)PublicFunction.toDBValue( row["会员ID"], 0L);
                info.支付方式 = PublicFunction.toDBValue(row["支付方式"],"").ToString();
                info.付款金额 = (double)PublicFunction.toDBValue( row["付款金额"], 0.0);
                info.充值金额 = (double)PublicFunction.toDBValue(row["充值金额"], 0.0);
                info.操作员 = PublicFunction.toDBValue(row["操作员"],"").ToString();
                info.备注 = PublicFunction.toDBValue(row["备注"],"").ToString();
                break;
            }
            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteMemberRechargeInfo(long nID)
        {
            string strSql = "";
            // The member ID is read before the delete, because afterwards the record is gone and
            // the balance rebuild needs it. A missing record gives a non-long result and returns
            // false.
            strSql = string.Format("select 会员ID from 充值记录 where ID={0}", nID );
            object val = DataMgr.Instance.ExecuteScale(strSql);
            long nMemberID = 0;
            if (!(val is long))
            {
                return false;
            }
            nMemberID = (long)val;
            strSql = string.Format("delete from 充值记录 where ID=?");
            if (DataMgr.Instance.ExecuteNonQuery(strSql, new object[] { nID }) <= 0)
            {
                return false;
            }

            // The result reflects the balance rebuild. The delete has already happened even if
            // this returns false.
            return RecalcMemberBalance(nMemberID);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetMemberInfo()
        {
            // Only members whose 类型 is empty or NULL are returned.
            string strSql = "select * from 会员管理 where 类型 = '' or 类型 is null";
            return DataMgr.Instance.ExecuteForTable(strSql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewFlowNo_Recharge()
        {
            string strSql;
            object val;

            // Serials are "CZ", the 8-digit date and a 4-digit counter. Because their width is
            // fixed, max() on the text finds the highest counter of the day.
            strSql = string.Format("select max(流水号) from 充值记录 where 流水号 like 'CZ{0}%'", PublicFunction.GetNewestDateTime().ToString("yyyyMMdd"));
            val = DataMgr.Instance.ExecuteScale(strSql);
            string strSerial = val as string;
            int nSerial = 0;
            while (true)
            {
                if (strSerial == null )
                    break;
                else
                {
                    // The first 10 characters ("CZ" plus the date) are stripped, leaving the
                    // counter. For example "0007" parses to 7 and the next serial ends in "0008".
                    // A suffix that does not parse leaves 0, giving "0001".
                    strSerial = strSerial.Remove(0, 10);
                    int.TryParse(strSerial, out nSerial);
                    break;
                }
            }
            // The counter is capped so that it never exceeds four digits. Once 9999 is reached,
            // every further call that day yields 9999 again.
            if (nSerial >= 9999) nSerial = 9998;

            return string.Format("CZ{0}{1:D4}", PublicFunction.GetNewestDateTime().ToString("yyyyMMdd"), nSerial + 1);
        }
    }
}
