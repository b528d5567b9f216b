namespace obriTro.Data
{
    // DBNull helper: the cell value, or the default for a null/DBNull cell.
    public static class Functions
    {
        public static object ConvertToObject(object oValue, object oDefault)
        {
            return CommFun.CheckNull(oValue, oDefault);
        }
    }
}
