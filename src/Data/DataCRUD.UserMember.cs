/*
 * Reads and writes user accounts and member records in a SQLite database, all through static
 * methods that hand SQL to DataMgr.Instance and map the results onto UserInfo and MemberInfo
 * objects. Most queries are built by string formatting, with single quotes doubled in text values.
 * SaveMemberInfo and IsMemberExist pass their values as parameters instead. Both GetMemberInfo
 * overloads funnel their row into GetMemberInfoByDataRow, which supplies a fallback value for each
 * column. CanDeleteMember is a separate check and is not called by DeleteMemberInfo.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ZalneNex;

using obriTro.Data.Model;
namespace obriTro.Data
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public partial class DataCRUD
    {
        #region UserInfo
        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="nID">用户ID</param>
        /// <param name="strName">名字</param>
        /// <returns>成功返回信息，失败返回null</returns>
        public static UserInfo GetUserInfo(long nID, string strName)
        {
            string strSQL = "";
            // A positive ID takes precedence, and the name is then ignored; with an ID of 0 or
            // less the lookup goes by 姓名 instead.
            if (nID > 0)
            {
                strSQL = string.Format("select *from user where ID={0}", nID);
            }
            else
            {
                // Null becomes an empty string and each single quote is doubled so the name stays
                // inside the SQL literal, e.g. O'Neil becomes O''Neil.
                strSQL = string.Format("select *from user where 姓名='{0}'", (strName ?? "").Replace("'", "''"));
            }
            DataTable dtInfo = DataMgr.Instance.ExecuteForTable(strSQL);
            // No table or no matching row yields null; when several rows match, only the first is
            // read.
            if (dtInfo == null || dtInfo.Rows.Count <= 0)
            {
                return null;
            }
            UserInfo info = new UserInfo();
            // The unboxing cast needs the cell to hold exactly a long, so any other stored type
            // throws here.
            info.ID = (long)dtInfo.Rows[0]["ID"];
            info.姓名 = dtInfo.Rows[0]["姓名"].ToString();
            info.密码 = dtInfo.Rows[0]["密码"].ToString();
            // 3L is passed to Tools.ifDBNull as the fallback for 类型.
            info.类型 = (long)Tools.ifDBNull(dtInfo.Rows[0]["类型"], 3L);
            info.权限 = dtInfo.Rows[0]["权限"].ToString();
            info.备注 = dtInfo.Rows[0]["备注"].ToString();
            return info;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="nID">用户ID</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool DeleteUser(long nID)
        {
            string strSQL = string.Format("DELETE from user where ID={0}", nID);
            // True only when at least one row was removed, so an ID with no row gives false.
            return DataMgr.Instance.ExecuteNonQuery(strSQL) > 0;
        }
        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="info">用户信息</param>
        /// <returns>成功返回用户ID，失败返回0</returns>
        public static long SaveUserPower(UserInfo info)
        {
            // Only the 权限 column is written; the other fields of info are not used except ID in
            // the where clause.
            string strSQL = string.Format("UPDATE user set 权限='{0}' where ID={1}", (info.权限 ?? "").Replace("'", "''"),info.ID);
            // Success is reported by returning the same ID that was passed in, and 0 when no row
            // was updated.
            if (DataMgr.Instance.ExecuteNonQuery(strSQL) > 0)
            {
                return info.ID;
            }
            return 0;
        }
        #endregion

        #region 会员管理
        /// <summary>
        /// 保存会员信息
        /// </summary>
        /// <param name="info">会员信息</param>
        /// <returns>保存成功返回true，失败返回false</returns>
        public static bool SaveMemberInfo(MemberInfo info)
        {
            string strSQL = "";
            // An ID of 0 or less selects INSERT and creates a new row; any positive ID updates the
            // row with that ID.
            if (info.ID <= 0)
            {
                strSQL = @"INSERT INTO 会员管理 (卡号,类型,开卡日期,姓名,简拼,电话,证件号码,邮箱,地址,QQ,生日,备注,状态,会员折扣,使用折扣率,积分,消费次数,消费金额,账户余额,密码,初始积分,生日提醒,使用会员价)
                           VALUES (@a,@b,@c,@d,@e,@f,@g,@h,@i,@j,@k,@l,@m,@n,@o,@p,@q,@r,@s,@t,@u,@v,@w);";
            }
            else//修改
            {
                strSQL = @"UPDATE 会员管理 SET 卡号=@a ,类型=@b,开卡日期=@c,姓名=@d,简拼=@e,电话=@f,证件号码=@g,邮箱=@h,地址=@i,QQ=@j,生日=@k,备注=@l,状态=@m,会员折扣=@n,使用折扣率=@o,积分=@p,消费次数=@q,消费金额=@r,账户余额=@s,密码=@t,初始积分=@u,生日提醒=@v,使用会员价=@w where ID=@x ;";
            }
            // Both statements share this one array, so @x is supplied even for the INSERT that
            // never references it. The two dates are written as yyyy-MM-dd text, which drops any
            // time of day.
            object[] oPara = new object[]{
                                    new SQLiteParameter("@a",info.卡号),//卡号:
                                    new SQLiteParameter("@b",info.类型),//类型:  
                                    new SQLiteParameter("@c",info.开卡日期.ToString("yyyy-MM-dd")),//开卡日期
                                    new SQLiteParameter("@d",info.姓名),//姓名:
                                    new SQLiteParameter("@e",info.简拼),//简拼: 
                                    new SQLiteParameter("@f",info.电话),//电话:
                                    new SQLiteParameter("@g",info.证件号码),//证件号码:
                                    new SQLiteParameter("@h",info.邮箱),//邮箱:
                                    new SQLiteParameter("@i",info.地址),//地址:
                                    new SQLiteParameter("@j",info.QQ),//QQ:
                                    new SQLiteParameter("@k",info.生日.ToString("yyyy-MM-dd")),//生日
                                    new SQLiteParameter("@l",info.备注),//备注:
                                    new SQLiteParameter("@m",info.状态),//状态://1正常  0 冻结
                                    new SQLiteParameter("@n",info.会员折扣),//会员折扣:
                                    new SQLiteParameter("@o",info.使用折扣率),//使用折扣率:
                                    new SQLiteParameter("@p",info.积分),//积分:
                                    new SQLiteParameter("@q",info.消费次数),//消费次数
                                    new SQLiteParameter("@r",info.消费金额),//消费金额:
                                    new SQLiteParameter("@s",info.账户余额),//账户余额 
                                    new SQLiteParameter("@t",info.密码),//密码:
                                    new SQLiteParameter("@u",info.初始积分),//initialscore
                                    new SQLiteParameter("@v",info.生日提醒),//birthday remind
                                    new SQLiteParameter("@w",info.使用会员价),//用于会员卡对应的会员价和会员里其他的卡下的会员价格的区分
                                    new SQLiteParameter("@x",info.ID)
            };
            // Only the affected-row count is checked; the ID of a newly inserted row is not read
            // back into info.
            return DataMgr.Instance.ExecuteNonQuery(strSQL, oPara) > 0;
        }
        /// <summary>
        /// 获取一个会员信息
        /// </summary>
        /// <param name="nID">会员ID</param>
        /// <param name="strNo">卡号</param>
        /// <returns>成功返回信息，失败返回null</returns>
        public static MemberInfo GetMemberInfo(long nID,params string[] strNo)
        {
            MemberInfo info = null;
            string strSQL = "";
            // The ID wins over the card number, and only the first element of strNo is used; any
            // further elements are ignored.
            if (nID > 0)
            {
                // The left join keeps the member row even when no 商品类别表 row matches its 类型.
                strSQL = string.Format("select *from 会员管理 a left join 商品类别表 b on (a.类型=b.编码) where a.ID={0}", nID);
            }
            else if (strNo.Length > 0)
            {
                strSQL = string.Format("select *from 会员管理 a left join 商品类别表 b on (a.类型=b.编码) where a.卡号='{0}'", (strNo[0] ?? "").Replace("'", "''"));
            }
            else
            {
                strSQL = "";
            }
            // A null row leaves info null, so callers receive null for an unknown ID or card
            // number.
            DataRow drRow = DataMgr.Instance.GetDataRow(strSQL);
            if (drRow != null)
            {
                info = GetMemberInfoByDataRow(drRow);
            }
            return info;
        }
        /// <summary>
        /// 根据查询条件获取一个会员信息
        /// </summary>
        /// <param name="strQuery">唯一查询的数据</param>
        /// <returns>成功返回MemberInfo，失败返回null</returns>
        public static MemberInfo GetMemberInfo(string strQuery)
        {
            // strQuery is placed after where exactly as given, so the caller must supply a
            // complete, escaped condition such as 卡号='1001'.
            string strSQL = string.Format("select *from 会员管理 where {0}", strQuery);
            DataTable dtRows = DataMgr.Instance.ExecuteForTable(strSQL);
            MemberInfo info = null;
            // A match must be unique: zero rows or two or more rows both return null.
            if (dtRows.Rows.Count == 1)
            {
                info = GetMemberInfoByDataRow(dtRows.Rows[0]);
            }
            return info;
        }

        /// <summary>
        /// Every column goes through Tools.ifDBNull with a fallback. Text falls back to an empty
        /// string, counts and flags to 0, and money and points to 0.0. Each cast requires the
        /// stored value to be exactly long, double or DateTime.
        /// </summary>
        private static MemberInfo GetMemberInfoByDataRow(DataRow dtRows)
        {
            MemberInfo info;
            info = new MemberInfo();
            info.ID        = (long)Tools.ifDBNull(dtRows["ID"], 0L);
            info.卡号      = Tools.ifDBNull(dtRows["卡号"],"").ToString();
            info.类型      = Tools.ifDBNull(dtRows["类型"], "").ToString();
            // The current time is the fallback for 开卡日期, so a row with no date reads back with
            // today's date rather than an empty one.
            info.开卡日期  = (DateTime)Tools.ifDBNull(dtRows["开卡日期"], DateTime.Now);
            info.姓名      = Tools.ifDBNull(dtRows["姓名"],"").ToString();
            info.简拼      = Tools.ifDBNull(dtRows["简拼"],"").ToString();
            info.密码      = Tools.ifDBNull(dtRows["密码"],"").ToString();
            info.电话      = Tools.ifDBNull(dtRows["电话"],"").ToString();
            info.证件号码  = Tools.ifDBNull(dtRows["证件号码"],"").ToString();
            info.邮箱      = Tools.ifDBNull(dtRows["邮箱"],"").ToString();
            info.地址      = Tools.ifDBNull(dtRows["地址"],"").ToString();
            info.QQ        = Tools.ifDBNull(dtRows["QQ"],"").ToString();
            info.生日      = (DateTime)Tools.ifDBNull(dtRows["生日"], DateTime.Now);
            info.备注      = Tools.ifDBNull(dtRows["备注"],"").ToString();
            info.状态      = (long)Tools.ifDBNull(dtRows["状态"], 0L);
            // The discount falls back to 100.0, not 0.0 like the other numbers.
            info.会员折扣  = (double)Tools.ifDBNull(dtRows["会员折扣"], 100.0);
            info.使用折扣率= (long)Tools.ifDBNull(dtRows["使用折扣率"], 0L);
            info.积分      = (double)Tools.ifDBNull(dtRows["积分"], 0.0);
            info.消费次数  = (long)Tools.ifDBNull(dtRows["消费次数"], 0L);
            info.消费金额  = (double)Tools.ifDBNull(dtRows["消费金额"], 0.0);
            info.账户余额 = (double)Tools.ifDBNull(dtRows["账户余额"], 0.0);
            info.初始积分 = (double)Tools.ifDBNull(dtRows["初始积分"], 0.0);
            info.生日提醒 = (long)Tools.ifDBNull(dtRows["生日提醒"], 0L);
            info.使用会员价 = (long)Tools.ifDBNull(dtRows["使用会员价"], 0L);
            return info;
        }
        /// <summary>
        /// 获取会员类别表
        /// </summary>
        /// <returns>Table内容</returns>
        public static DataTable GetMemberTypeInfo()
        {
            // Only the 编码 column is selected.
            return DataMgr.Instance.ExecuteForTable("select 编码 from 商品类别表");
        }
        //对应的充值方式的显示
        /// <summary>
        /// 获取充值表
        /// </summary>
        /// <returns>Table内容</returns>
        public static DataTable GetMemberRechargeTypeInfo()
        {
            // This reads the 编码 column of 充值消费类型, not of 商品类别表.
            return DataMgr.Instance.ExecuteForTable("select 编码 from 充值消费类型");
        }
        /// <summary>
        /// 删除会员信息
        /// </summary>
        /// <param name="nID">会员ID</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool DeleteMemberInfo(long nID)
        {
            string strSQL = string.Format("DELETE from 会员管理 where ID={0}", nID);
            // The row is removed without any POSINFO check. Callers that need that check must call
            // CanDeleteMember themselves.
            return DataMgr.Instance.ExecuteNonQuery(strSQL) > 0;
        }
        /// <summary>
        /// 看会员是否能删除
        /// </summary>
        /// <param name="nID">会员ID</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool CanDeleteMember(long nID)
        {
            string strSQL = string.Format("select count(*) from POSINFO where 会员ID={0}", nID);
            // The count(*) scalar is unboxed straight to long. A member is deletable only when no
            // POSINFO row has its ID in 会员ID.
            long nCount = (long)DataMgr.Instance.ExecuteScale(strSQL);
            return nCount == 0;
        }
        
        /// <summary>
        /// 会员是否存在指定卡号
        /// </summary>
        /// <param name="strNo">会员卡号</param>
        /// <returns>成功返回true,失败返回false</returns>
        public static bool IsMemberExist(string strNo)
        {
            // The card number is bound to the ? placeholder rather than formatted into the text.
            // Any count above zero returns true, including when the card number appears on several
            // rows.
            long nCount= (long)DataMgr.Instance.ExecuteScale("select count(ID) from 会员管理 where 卡号=?", strNo);
            return nCount > 0;
        }
        #endregion
    }
}
