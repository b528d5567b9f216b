namespace obriTro.Data
{
    /// <summary>
    /// 收银类型
    /// </summary>
    public enum PosType
    {
        /// <summary>
        /// 销售 is 0 and is the default; 退货 is 1.
        /// </summary>
        销售 = 0,
        退货,
    }
}
