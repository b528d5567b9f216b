using System;

namespace obriTro.Data
{
    public static class PublicFunction
    {
        // DBNull helper: the cell value, or the default for a null/DBNull cell.
        public static object toDBValue(object oValue, object oDefault)
        {
            return CommFun.CheckNull(oValue, oDefault);
        }

        public static DateTime GetNewestDateTime()
        {
            return DateTime.Now;
        }
    }
}
