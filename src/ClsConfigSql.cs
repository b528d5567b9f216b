namespace obriTro
{
    public static class ClsConfigSql
    {
        /// <summary>
        /// The stored expiry-reminder setting (loaded from the database by SysCfg.LoadDbConfig).
        /// </summary>
        public static bool GetAuto_goodsQuality_reminded()
        {
            return Data.SysCfg.m_bUseExpirationAlarm;
        }
    }
}
