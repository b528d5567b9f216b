namespace obriTro
{
    public static class WaitClose
    {
        public static void ShowMark(string strMsg)
        {
            ZalneNex.Dev.PublicFunc.MsgInformation(strMsg);
        }
    }
}
