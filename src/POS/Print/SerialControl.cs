/*
 * Keeps one serial-port wrapper per port name in a shared static dictionary so callers asking for
 * the same port get the same object. Instance builds and opens a wrapper on first request. Open
 * applies the port settings through LoadConfig before opening. Write sends bytes or text only
 * while the port is open. Close shuts the port and drops its dictionary entry, so the next
 * Instance call for that name builds a new wrapper.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using ZalneNex;

namespace obriTro.POS.Print
{
    public class SerialControl
    {
        static SerialControl()
        {
            m_dictControl = new Dictionary<string, SerialControl>();
        }
        private string mComName;
        private string m_strError;
        public string Error
        {
            get { return m_strError; }
            set { m_strError = value; }
        }
        private SerialPort m_Com;
        public bool IsOpened
        {
            get
            {
                return m_Com.IsOpen;
            }
        }
        /// <summary>
        /// Keyed by the exact port name string passed to Instance; Close removes the entry.
        /// </summary>
        public static Dictionary<string, SerialControl> m_dictControl;
        /// <summary>
        /// Calling with "COM3" twice returns the same object, and the second call does not open the
        /// port again. The new wrapper is stored even when Open returns false, so callers check
        /// IsOpened or Error.
        /// </summary>
        public static SerialControl Instance(string strCom)
        {
            SerialControl serialControl;

            do
            {
                if (!m_dictControl.ContainsKey(strCom))
                {
                    break;
                }

                return m_dictControl[strCom];
            } while (false);

            serialControl = new SerialControl(strCom);
            serialControl.Open();

            m_dictControl.Add(strCom, serialControl);
            return serialControl;
        }
        /// <summary>
        /// Only records the name; the port is configured and opened later, by Open.
        /// </summary>
        public SerialControl(string comName)
        {

            do
            {
                m_strError = "";
                m_Com = new SerialPort();
                this.mComName = comName;
            } while (false);
        }
        public bool Open()
        {
            do
            {
                // An already open port returns early, so LoadConfig runs only before an actual
                // open.
                if (this.IsOpened == true)
                {
                    return true;
                }

                this.LoadConfig();
            } while (false);

            try
            {
                m_Com.Open();

            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), new string[0]);
                // Error keeps the last open failure message; it is reset only by the constructor.
                m_strError = ex.Message;
                return false;
            }
            return true;
        }

        public bool Close()
        {
            do
            {
                m_Com.Close();

                if (m_dictControl.ContainsKey(this.mComName) == false)
                {
                    break;
                }

                m_dictControl.Remove(this.mComName);

            } while (false);

            return true;
        }

        protected void LoadConfig()
        {
            try
            {
                ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini();

                m_Com.PortName = this.mComName;

                // Reads BaudRate from the ini section named after the port, e.g. "COM3", and uses
                // 2400 when the setting is absent.
                m_Com.BaudRate = ini.IniReadInt(this.mComName, "BaudRate", 2400);

                m_Com.DataBits = 8;

                m_Com.StopBits = StopBits.One;

                m_Com.Parity = Parity.None;

                // Raises the data-received event as soon as one byte is in the buffer.
                m_Com.ReceivedBytesThreshold = 1;


            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), new string[0]);
            }
        }
        public bool Write(Byte[] data)
        {
            do
            {

                if (data == null)
                {
                    break;
                }

                // Returns false for null data or a closed port instead of throwing.
                if (this.IsOpened == false)
                {
                    break;
                }

                m_Com.Write(data, 0, data.Length);

                return true;
            } while (false);

            return false;

        }
        public bool Write(string strData)
        {

            do
            {
                if (this.IsOpened == false)
                {
                    return false;
                }


                m_Com.Write(strData);


            } while (false);

            return true;
        }
    }

}
