namespace obriTro.POS.Print
{
    /// <summary>
    /// Line-end code of the ticket text.
    /// </summary>
    public static class PublicForm
    {
        public const string cBillData_Code = "\r\n";
    }
}
