namespace obriTro.SysManage.Upgrade
{
    public static class Ext
    {
        /// <summary>
        /// Key of the database version in the settings table (ZalneNex.Db.Ini).
        /// </summary>
        public const string sCAR_VERSION = "DbVersion";
    }
}
