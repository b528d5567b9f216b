/*
 * Performs the database upgrade step for version "1.8.0" in a chain of version states, then hands
 * the shared upgrade object on to the 1.9 state. Upgrade first renames the existing special-price
 * goods record to its designated number. It then inserts a special goods row through
 * InsertSpecialGoods, InsertGoodsInfo_Update1 and RecalcGoodsAccount_Update1, which also adds a
 * zero-quantity stock row. One instance is cached in a static field and handed out by GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using ZalneNex;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_1_8 : VersionStatusBase
    {
        /// <summary>
        /// Static, so every caller of GetInstance shares the single instance stored here.
        /// </summary>
        protected static VersionStatusBase m_status;

        /// <summary>
        /// 构造函数，需要传入外部升级包对象，便于触发状态转变的外部调用
        /// </summary>
        /// <param name="upgrade">外部升级包对象</param>
        protected VersionStatus_1_8(UpgradeVersion upgrade)
            : base(upgrade)
        {
        }

        #region VersionStatusBase 成员

        /// <summary>
        /// 尝试进行升级操作，如果成功，则返回true，否则为false
        /// </summary>
        /// <param name="strVersion">商品版本标识</param>
        /// <returns>true 成功；false 失败</returns>
        public override bool Upgrade(string strVersion)
        {
            //先判断当前是否是需要升级的版本
            if (!IsThisVersion(strVersion))
            {
                // A version other than "1.8.0" skips the work, moves the state straight to 1.9 and
                // reports success.
                m_update.SetStatus(this.UpperVersion());
                return true;       //不需要升级
            }

            try
            {
                // The result of the rename is not checked, so renaming zero rows does not stop the
                // upgrade.
                RenameGoodsNo(PublicData.g特价商品编号, PublicData.g特价商品指定编号);
                // If the insert fails, the method returns false without calling SetStatus, so the
                // state stays at 1.8.
                if (InsertSpecialGoods() == false)
                {
                    return false;
                }

                string sqlSpecialGoods = "";
                DataMgr.Instance.ExecuteNonQueryEx(sqlSpecialGoods, new object[0]);
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as failure, and the state is not
                // advanced.
                PublicFunc.ShowExceptionErr(ex, MethodInfo.GetCurrentMethod());
                return false; //升级失败
            }
            
            // The state moves to 1.9 only after every step above has finished without failure.
            m_update.SetStatus(this.UpperVersion());

            return true;    //继续循环，检查是否需要再次升级
        }

        /// <summary>
        /// 插入特价商品
        /// </summary>
        /// <returns>成功</returns>
        public bool InsertSpecialGoods()
        {
            GoodsInfo info = new GoodsInfo();
            info.编号 = PublicData.g特价商品指定编号;
            info.品名 = "特价商品";
            // The short code is derived from the name by PublicFunc.Get拼音简码.
            info.简拼 = PublicFunc.Get拼音简码(info.品名);
            // The item number reuses the designated goods number.
            info.货号 = info.编号;
            info.规格 = "";
            // The points flag and all three prices are set to 1.
            info.参与积分 = 1;
            info.积分价格 = 1;

            info.进价 = 1;
            info.零售价 = 1;
            info.会员价 = 1;

            info.供应商 = "";
            info.类别 = "";
            info.备注 = "";
            
            return InsertGoodsInfo_Update1(info);
         }


        /// <summary>
        /// 特殊处理特价商品，设置特价商品的某些值为0
        /// 目前已经弃用
        /// </summary>
        public bool HandleSpecialGoods()
        {
            // Sets member, minimum and special price to 0 on the designated special goods row, and
            // returns true when at least one row changed.
            string sql = string.Format("update {0} set 会员价=0,最低价=0,特价=0 where 编号='{1}'", "商品表", PublicData.g特价商品指定编号);

            return (DataMgr.Instance.ExecuteNonQueryEx(sql, new object[0]) > 0);
        }

        /// <summary>
        /// 重新编号
        /// </summary>
        /// <param name="strOldNo">原编号</param>
        /// <param name="strNewNo">新编号</param>
        public static bool RenameGoodsNo(string strOldNo, string strNewNo)
        {
            // Positional parameters: the new number fills the first ? and the old number the
            // second.
            string sqlUpdateGoods = "update 商品表 set 编号=? where 编号=?";

            return (DataMgr.Instance.ExecuteNonQuery(sqlUpdateGoods, new object[] { strNewNo, strOldNo }) > 0);
        }

        /// <summary>
        /// 1=>1.0.1 1=>1.0.2 1=>1.0.3 1=>1.0.4 1=>1.0.5 插入一条记录
        /// </summary>
        public static bool InsertGoodsInfo_Update1(GoodsInfo info)
        {
            string sqlInsert = "";
            List<object> sqlValues = new List<object>();
            // These 13 values must stay in the same order as the 13 columns and placeholders
            // below.
            sqlValues.AddRange(new object[] {
                info.编号, info.品名, info.简拼, info.货号, info.规格, 
                info.类别, info.供应商, info.进价, info.零售价, info.会员价, 
                info.备注, info.参与积分, info.积分价格 });
            sqlInsert = string.Format(
                "insert into 商品表 (编号,品名,简拼,货号,规格,类别," +
                "供应商,进价,零售价,会员价,备注,参与积分, 积分价格) " +
                "values(?,?,?,?,?,?,?,?,?,?,?,?,?) ");
            
            int nRst = DataMgr.Instance.ExecuteNonQuery(sqlInsert, sqlValues.ToArray());

            // The stock row is inserted only after the goods row went in, and its result becomes
            // the return value, so true means both rows were written.
            if (nRst > 0)
            {
                //插入库存表记录
                return RecalcGoodsAccount_Update1(info.编号);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 1=>1.0.1 1=>1.0.2 1=>1.0.3 1=>1.0.4 1=>1.0.5 重新计算库存数量
        /// </summary>
        /// <param name="strNo">商品编号</param>
        public static bool RecalcGoodsAccount_Update1(string strNo)
        {
            // The new stock row starts with quantity 0 and an empty 扩展1.
            string sql插入默认商品项 = "INSERT INTO 库存表 (编号,数量,扩展1) VALUES (?,0,'')";
            int nRst = DataMgr.Instance.ExecuteNonQuery(sql插入默认商品项, new object[] { strNo });
            if (nRst > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取相应版本的状态机实例
        /// </summary>
        /// <param name="upgrade">外部升级包对象</param>
        /// <returns>相应版本的状态机实例</returns>
        static public new VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            // The first call creates the instance bound to that upgrade object, and later calls
            // return it whatever argument they pass.
            if (m_status == null)
            {
                m_status = new VersionStatus_1_8(upgrade);
            }
            return m_status;
        }


        /// <summary>
        /// 检查当前是否是本版本，如果是本版本，则返回true，否则返回false
        /// 具体判断依据是商品的版本标识strVersion
        /// </summary>
        /// <param name="strVersion">商品版本标识</param>
        /// <returns>如果是本版本，则返回true，否则返回false</returns>
        public override bool IsThisVersion(string strVersion)
        {
            // Exact string comparison, so "1.8" or null gives false.
            return (strVersion == "1.8.0");
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        public override string Version
        {
            get
            {
                return "1.8.0";
            }
        }

        /// <summary>
        /// 获取比该版本高一个级别的版本
        /// </summary>
        /// <returns>比该版本高一个级别的版本对象</returns>
        public override VersionStatusBase UpperVersion()
        {
            // Gets the next state through its own GetInstance, passing the same upgrade object on.
            return VersionStatus_1_9.GetInstance(m_update);
        }

        #endregion

    }
}
