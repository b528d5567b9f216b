namespace obriTro.POS.Print
{
    /// <summary>
    /// Ticket column captions, looked up in the language table.
    /// </summary>
    public static class Language
    {
        public static class Goods
        {
            public const string Name = "商品名称";
            public const string Code = "商品编号";
        }

        public static class POS
        {
            public const string UnitPrice = "单价";
            public const string Num = "数量";
        }
    }
}
