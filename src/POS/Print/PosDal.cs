namespace obriTro.POS.Print
{
    /// <summary>
    /// Development mode: the program runs under a debugger.
    /// </summary>
    public static class PosDal
    {
        public static bool IsDevModel
        {
            get { return System.Diagnostics.Debugger.IsAttached; }
        }
    }
}
