using obriTro.POS.Print;

namespace obriTro.POS
{
    /// <summary>
    /// Message texts of the return dialog: the default text given by the caller, translated
    /// through the receipt language table when one is in use.
    /// </summary>
    public static class LanguageSource
    {
        public static string FindString(string strKey, string strDefault)
        {
            return LangManage.Instance.FindValue(strDefault);
        }

        public static string FindString(string strKey)
        {
            return LangManage.Instance.FindValue(strKey);
        }
    }
}
