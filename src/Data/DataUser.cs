/*
 * Holds the logged-in user and that user's permission manager in static fields shared by all
 * callers, so SetCurrentUser must run before any property or check here. The accessors read
 * CurrentUser, power checks go through the PowerManage built from the user's 权限 value, and failed
 * checks show an error through PublicFunc.
 */
using System.Windows.Forms;
using ZalneNex.Dev;

namespace obriTro.Data
{
    /// <summary>
    /// 该类已经是数据访问封装的最高级，一切为用户提供服务的类都继承自该类
    /// </summary>
    public class DataUser
    {
        /// <summary>
        /// 当前用户对象
        /// </summary>
        public static obriTro.Data.Model.UserInfo CurrentUser;

        /// <summary>
        /// 当前用户的权限管理器
        /// </summary>
        protected static PowerManage m_powerManage;

        /// <summary>
        /// 设置当前登录用户
        /// </summary>
        /// <param name="info">当前用户对象</param>
        public static void SetCurrentUser(Model.UserInfo info)
        {
            // If info is null, the next line throws on info.权限 after CurrentUser has already been
            // replaced.
            CurrentUser = info;
            //创建权限管理实例
            m_powerManage = new PowerManage(info.权限);

            // Must come after CurrentUser is assigned, because IsAdmin() reads CurrentUser.ID; for
            // example, a user with ID 1 sets IsAdmin to true here.
            m_powerManage.IsAdmin = IsAdmin();
        }

        /// <summary>
        /// 判断当前用户是否拥有指定的权限
        /// </summary>
        /// <param name="ptType">权限内容</param>
        /// <returns>是否拥有指定权限</returns>
        public static long CurrentUserID
        {
            // Throws NullReferenceException if no user has been set yet; the two name properties
            // below behave the same way.
            get { return CurrentUser.ID; }
        }

        public static string UserName
        {
            get { return CurrentUser.姓名; }
        }

        public static string sUserName
        {
            get { return CurrentUser.姓名; }
        }

        // Passwords are stored as the MD5 hash that dlgLogin compares with.
        public static string EncryptPassword(string strPassword)
        {
            return ZalneNex.Utility.MD5Hashing.HashString(strPassword);
        }

        public static bool HasPower(PowerType ptType)
        {
            // Uses the manager created in SetCurrentUser, so calling this before a user is set
            // fails on the null field.
            return m_powerManage.HasPower(ptType);
        }

        /// <summary>
        /// 判断当前用户是否拥有指定的权限，如果不拥有则提示错误信息
        /// </summary>
        /// <param name="ptType">权限内容</param>
        /// <returns>是否拥有指定权限</returns>
        public static bool HasPowerWithMsg(PowerType ptType)
        {
            // Same check as HasPower; the message appears only on a false result, and the result
            // is returned either way.
            bool bret = m_powerManage.HasPower(ptType);
            if (!bret)
            {
                PublicFunc.MsgError(DataConst.MSG_NOT_HAS_POWER);
            }

            return bret;
        }

        /// <summary>
        /// 判断当前用户是否是超级管理员，如果不是则提示错误信息
        /// </summary>
        /// <returns>是否是超级管理员</returns>
        public static bool HasAdminPowerWithMsg()
        {
            // Recomputed from CurrentUser.ID rather than read from the manager's IsAdmin flag.
            bool isAdmin = IsAdmin();
            if (!isAdmin)
            {
                PublicFunc.MsgError("此功能只限超级管理员可使用！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否是超级管理员，超级管理员所有权限都能使用
        /// </summary>
        /// <param name="nID">用户ID</param>
        /// <returns>是否是超级管理员</returns>
        public static bool IsAdmin(long nID)
        {
            // Only ID 1 counts as super administrator; for example, nID 2 returns false.
            if (nID == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断当前用户是否是超级管理员，超级管理员所有权限都能使用
        /// </summary>
        /// <returns>是否是超级管理员</returns>
        public static bool IsAdmin()
        {
            return IsAdmin(CurrentUser.ID);
        }
    }
}
