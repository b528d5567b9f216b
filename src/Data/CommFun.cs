namespace obriTro.Data
{
    // DBNull helper: the cell value, or the default for a null/DBNull cell.
    public static class CommFun
    {
        public static object CheckNull(object oValue, object oDefault)
        {
            return ZalneNex.Dev.PublicFunc.IsNull(oValue, oDefault);
        }
    }
}
