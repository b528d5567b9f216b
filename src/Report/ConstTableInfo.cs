namespace obriTro.Report
{
    /// <summary>
    /// Column names of the sales list (dlgPosList), as its query names them.
    /// </summary>
    public static class ConstTableInfo
    {
        public static class POS主
        {
            public const string 作废 = "作废";
            public const string 付款成功 = "类型ID";
            public const string 发生时间 = "p.日期";
            public const string 往来客户 = "导购员";
            public const string 操作员名称 = "收银员";
            public const string 考核小组_班次 = "结账方式";
        }
    }
}
