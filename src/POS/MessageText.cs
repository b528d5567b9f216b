namespace obriTro.POS
{
    /// <summary>
    /// Message texts asked from LangManage.getMessage.
    /// </summary>
    public enum MessageText
    {
        MemberNeedthenRefund,
        MemberPointsLessReFund,
        MemberPleaseInputSeller,
    }
}
