using System.Collections.Generic;

namespace obriTro.SysManage
{
    /// <summary>
    /// Objects of the program that registered themselves (e.g. AutoBackup).
    /// </summary>
    public static class Navigation
    {
        public static readonly List<object> Items = new List<object>();

        public static void Reg(object item)
        {
            if (!Items.Contains(item))
                Items.Add(item);
        }
    }
}
