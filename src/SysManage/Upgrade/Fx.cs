namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// Primary key index name checked by UpgradeVersion.ValidateDb.
    /// </summary>
    public static class Fx
    {
        public static class OakEn
        {
            public static class Default
            {
                public static class sType
                {
                    public const string PrimaryKeyName = "PrimaryKey";
                }
            }
        }
    }
}
