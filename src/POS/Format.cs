/*
 * Converts DevExpress editor values to and from decimals through two shared instances. Percent
 * reads and writes a SpinEdit's Value directly with no scaling, so 12.5 stays 12.5. Currency
 * parses a TextEdit's text.
 */
using DevExpress.XtraEditors;

namespace obriTro.POS
{
    /// <summary>
    /// Reads and writes editor values as decimals.
    /// </summary>
    public static class Format
    {
        public static readonly PercentFormat Percent = new PercentFormat();
        public static readonly CurrencyFormat Currency = new CurrencyFormat();

        public class PercentFormat
        {
            public decimal SpinEditFormatToDecimal(SpinEdit edit)
            {
                return edit.Value;
            }

            public void DecToSpinEdit(SpinEdit edit, double value)
            {
                // Casting double to decimal throws OverflowException for NaN, infinity or values
                // outside decimal's range.
                edit.Value = (decimal)value;
            }
        }

        public class CurrencyFormat
        {
            public decimal TextEditToDec(TextEdit edit)
            {
                decimal value;
                // A failed parse leaves value at 0, so empty or non-numeric text yields 0 instead
                // of an exception; parsing uses the current culture.
                decimal.TryParse(edit.Text, out value);
                return value;
            }
        }
    }
}
