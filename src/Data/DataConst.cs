/*
 * Shared constants and static settings for the data layer: file names, the SQLite date format,
 * special goods codes, default user names and stocking sentinel values.
 */
namespace obriTro.Data
{
    public class DataConst
    {
        public const string SYS_CONFIG_FILE = "Config.ini";//系统配置文件

        public const string SPECIAL_GOODS_NO = "XXXXXXXX"; //特殊商品代码，用于保存特殊商品类型
        public const string SPECIAL_GOODS_NO_EXCHANGE = "XXXXXXXY"; //特殊商品代码，用于保存换货商品类型

        public static string DB_FILE = "obriTro.db";//数据库文件（程序目录下）
        public static string DB_BACKUP_FILE_EXT = ".bak";//备份文件扩展名
        public const string C_SQLITE_DATE_FMT = "yyyy-MM-dd HH:mm:ss";//SQLite日期时间格式
        public static string DB_PASS = "";
        /// <summary>
        /// Computed on each read, so reassigning DB_FILE changes the returned path at once.
        /// </summary>
        public static string DbFilePath
        {
            get
            {
                // Plain concatenation; IniAppPath ends with a separator.
                return ZalneNex.Utility.Ini.IniAppPath() + DB_FILE;
            }
        }

        public static string 操作员 = "操作员";//当权限未初始化时数据库默认操作员
        public static string UNKNOWN_USER = "未知用户";//当权限未初始化时默认用户

        /// <summary>
        /// Only the second slot is filled; {0} is written back, so the result is still a format
        /// string awaiting a permission name. It is built once, from the value of 操作员 at type
        /// initialization.
        /// </summary>
        public static readonly string MSG_NOT_HAS_POWER = string.Format("您无{0}权限,请<以{1}用户重新登录>", "{0}", 操作员);
    
        //***********************stocking**************************//
        public static System.DateTime INVALID_STOCKING_TIME = new System.DateTime(2000, 1, 1);
        public static double INVALID_DOUBLE_VALUE = -99999;
        //12位99999999.9999
        public static decimal MAX_COUNT = new decimal(1000000000000);
    }
}
