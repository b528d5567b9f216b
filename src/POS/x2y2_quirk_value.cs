namespace obriTro.POS
{
    /// <summary>
    /// Bill number and unique number of one selected return line.
    /// </summary>
    public class x2y2_quirk_value
    {
        public string purchase_bill;
        public long quirk;
    }
}
