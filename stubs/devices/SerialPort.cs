// Stand-in for System.IO.Ports.SerialPort as used by obriTro.POS.Print.SerialControl (receipt
// printer, customer display and cash drawer on a COM port). It is declared in SerialControl's own
// namespace, so that class binds to it instead of System.IO.Ports.SerialPort without a change to
// its code. Opening the port opens device-<PortName>.txt in the program folder; every write is
// appended to it as sent.
using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace obriTro.POS.Print
{
    public class SerialPort
    {
        private FileStream m_file;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public int ReceivedBytesThreshold { get; set; }

        public bool IsOpen
        {
            get { return m_file != null; }
        }

        public void Open()
        {
            if (m_file != null)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            m_file = new FileStream(DeviceFile.PathOf(PortName), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
        }

        public void Close()
        {
            if (m_file != null)
            {
                m_file.Close();
                m_file = null;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (m_file == null)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            m_file.Write(buffer, offset, count);
            m_file.Flush();
        }

        public void Write(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            Write(data, 0, data.Length);
        }
    }

    /// <summary>
    /// device-&lt;port&gt;.txt in the program folder; characters other than letters, digits, '.',
    /// '-' and '_' in the port name become '_'.
    /// </summary>
    internal static class DeviceFile
    {
        public static string PathOf(string port)
        {
            StringBuilder name = new StringBuilder();
            foreach (char c in port ?? "")
            {
                name.Append((c < 128 && char.IsLetterOrDigit(c)) || c == '.' || c == '-' || c == '_' ? c : '_');
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device-" + name + ".txt");
        }
    }
}
