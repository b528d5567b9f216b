namespace obriTro.POS.Print
{
    /// <summary>
    /// Names of the sale detail columns a ticket prints and the amount format.
    /// </summary>
    public static class DefCommon
    {
        public const string FORMAT_AMT_STR = "f2";
        public const string FLD_NAME = "名称";
        public const string FLD_ITEM_QTY = "数量";
        public const string FLD_UNIT_PRC = "销售价";
        public const string FLD_ITEM_AMT = "金额";
    }
}
