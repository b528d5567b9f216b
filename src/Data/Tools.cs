using System;

namespace obriTro.Data
{
    public static class Tools
    {
        // DBNull helper: the cell value, or the default for a null/DBNull cell.
        public static object ifDBNull(object oValue, object oDefault)
        {
            return CommFun.CheckNull(oValue, oDefault);
        }

        // Money amounts are kept to the cent.
        public static double Round(double dbValue)
        {
            return ZalneNex.Utility.DlMath.Round(dbValue);
        }
    }
}
