namespace obriTro.Data
{
    /// <summary>
    /// 收支类型
    /// </summary>
    public enum CashFlowType
    {
        /// <summary>
        /// 全部 is 2, a value of its own; it is not 流入 | 流出 (0 | 1 = 1).
        /// </summary>
        流入 = 0,
        流出,
        全部,
    }
}
