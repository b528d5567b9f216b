namespace obriTro.POS.Print
{
    public partial class BoxHandler
    {
        /// <summary>
        /// Sends the drawer kick (ESC p 0 25 250: pulse on pin 2) to the drawer's port: the serial
        /// port, the parallel port or PRN device, or the default printer's driver.
        /// </summary>
        public void WriteData()
        {
            byte[] cmd = new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA };
            switch (commType)
            {
                case CommType.串口:
                    m_serialControl.Write(cmd);
                    break;
                case CommType.并口:
                case CommType.文件:
                    LPTControl lpt = LPTControl.Instance(strCommName);
                    lpt.Write(cmd);
                    lpt.Close();
                    break;
                case CommType.驱动:
                    WritePrintByte.WinApiPrintByte(cmd);
                    break;
            }
        }
    }
}
