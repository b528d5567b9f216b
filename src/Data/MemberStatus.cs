namespace obriTro.Data
{
    /// <summary>
    /// 会员状态
    /// </summary>
    public enum MemberStatus
    {
        /// <summary>
        /// 正常 is 0, so a default value means an active member; 停用 is 1.
        /// </summary>
        正常 = 0,
        停用,
    }
}
