namespace obriTro.Report
{
    /// <summary>
    /// 商品积分设置表格的列名（dlgPointSetup）
    /// </summary>
    internal static class Txt
    {
        internal const string Column_Id = "商品编号";
        internal const string Column_Used = "允许操作";
        internal const string Column_Win = "积分转让";
        internal const string Column_WinPl = "积分转让";
        internal const string Column_IsShowItem = "允许操作";
        internal const string Column_ShowPl = "积分转让";
    }
}
