namespace obriTro.POS
{
    /// <summary>
    /// Label texts asked from LangManage.getString.
    /// </summary>
    public enum DropText
    {
        Amount,
        Points,
        Quantity,
    }
}
