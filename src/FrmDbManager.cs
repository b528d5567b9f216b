/*
 * Exposes the assembly version from SysCfg under the name VERSION.
 */
namespace obriTro
{
    public static class FrmDbManager
    {
        public static string VERSION
        {
            get { return Data.SysCfg.AssemblyVersion; }
        }
    }
}
