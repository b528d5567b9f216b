// Stand-in for the compiler/obfuscator-generated switch-on-string cache (obriTro.Report.h):
// the lookup dictionaries that Report/dlgGoodsView.Events.cs and Report/dlgSettlementList.Events.cs build
// on first use and keep here.
using System.Collections.Generic;

namespace obriTro.Report
{
    public static class h
    {
        public static Dictionary<string, int> ctq;
        public static Dictionary<string, int> ctw;
    }
}
