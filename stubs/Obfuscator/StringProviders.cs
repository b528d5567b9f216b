// Stand-ins for the obfuscator's other hidden-string providers (SList.s, SQLLib.cup, StrTable.Get,
// Lang.cup, UiMsg.cup, ResourceStrings.Get, StringTable.Get). The string data is not available:
// each returns the id as text, like PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup.
using PnA8VSXB33PdQc1VSG;

namespace obriTro.Data
{
    public static class SList
    {
        public static string s(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }

    public static class SQLLib
    {
        public static string cup(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }

    public static class StrTable
    {
        public static string Get(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }

    public static class Lang
    {
        public static string cup(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }
}

namespace obriTro.POS
{
    public static class UiMsg
    {
        public static string cup(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }
}

namespace obriTro.SysManage
{
    public static class ResourceStrings
    {
        public static string Get(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }
}

namespace ZalneNex.Dev.TempInstance
{
    public static class StringTable
    {
        public static string Get(int n) { return sCJM2APY4OnJbXUZW9.cup(n); }
    }
}
