namespace obriTro.POS.Print
{
    /// <summary>
    /// Number formats of ticket prices and quantities.
    /// </summary>
    public static class MainModel
    {
        public const string DotFormatStrForPrice = "f2";
        public const string DotFormatStrForQty = "f1";
    }
}
