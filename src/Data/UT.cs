/*
 * Turns database cells into double, long and DateTime, with ZalneNex.Dev.PublicFunc.IsNull
 * deciding what counts as empty.
 */
using System;

namespace obriTro.Data
{
    // Cell converters: a null/DBNull cell gives the type's zero value.
    public static class UT
    {
        public static double f_DBToDouble(object oValue)
        {
            // A non-empty value goes through Convert, which throws on text that does not parse,
            // such as "abc".
            return ZalneNex.Dev.PublicFunc.IsNull(oValue) ? 0d : Convert.ToDouble(oValue);
        }

        public static long f_DBToInt64(object oValue)
        {
            return ZalneNex.Dev.PublicFunc.IsNull(oValue) ? 0L : Convert.ToInt64(oValue);
        }

        public static DateTime f_DBToDateTime(object oValue)
        {
            // An empty cell gives DateTime.MinValue, so callers test for that value, not null.
            return ZalneNex.Dev.PublicFunc.IsNull(oValue) ? DateTime.MinValue : Convert.ToDateTime(oValue);
        }
    }
}
