namespace obriTro.POS.Print
{
    /// <summary>
    /// Ticket column captions, looked up in the language table.
    /// </summary>
    public static class DefApp
    {
        public const string Key_Sys_Name = "名称";
        public const string Key_Sys_Number1 = "数量";
        public const string Key_Sys_SubTotal = "小计";
    }
}
