/*
 * Rounding that moves halves away from zero, and conversions that return a default instead of
 * throwing.
 */
using System;

namespace ZalneNex.Utility
{
    /// <summary>
    /// 数值舍入（四舍五入，默认两位小数）与容错转换
    /// </summary>
    public static class DlMath
    {
        public static double Round(double value, int decimals = 2)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(decimal value, int decimals = 2)
        {
            // AwayFromZero turns 2.345m into 2.35 and -2.345m into -2.35, where the default
            // banker's rounding would give 2.34 and -2.34.
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 转换为 T，空值或无法转换时返回 defaultValue
        /// </summary>
        public static T TryParse<T>(object value, T defaultValue = default(T))
        {
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            try
            {
                // The text "12" converts to 12 for int, while a value that cannot be converted,
                // such as "abc", falls to defaultValue.
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static bool TryParse(object value, decimal defaultValue, out decimal result)
        {
            result = defaultValue;
            // A null value leaves defaultValue in result; for text that does not parse,
            // decimal.TryParse writes 0 into result and false is returned.
            return value != null && decimal.TryParse(value.ToString(), out result);
        }
    }
}
