namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// Index names checked by UpgradeVersion.ValidateDb.
    /// </summary>
    public static class Namefield
    {
        public static class Fixed
        {
            public const string sTYPENUM = "TypeNum";
            public const string sCATEGORY = "Category";
        }
    }
}
