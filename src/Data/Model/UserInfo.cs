/*
 * Holds one user record; its string fields start empty rather than null.
 */
namespace obriTro.Data.Model
{
    public class UserInfo
    {
        public long ID;
        public string 姓名;
        public string 密码;
        public string 备注;
        public string 权限;
        public long 类型;

        /// <summary>
        /// Admin status depends only on ID being exactly 1.
        /// </summary>
        public bool IsAdmin { get { return ID==1; } }
        public UserInfo()
        {
            姓名 = "";
            密码 = "";
            备注 = "";
            权限 = "";
        }
    }
}
