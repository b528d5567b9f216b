/*
 * Opens a cash box through a port named by a configured string. The port kind is chosen from that
 * string: serial, parallel, file or driver. OpenBox runs one open-write-close cycle on a
 * background worker, under a shared static lock. OpenBoxTest runs the same cycle directly on the
 * caller's thread. Each constructor call also records the new instance as the static current
 * handler. A serial port is the only kind that takes a SerialControl.
 */
using System;
using System.Windows.Forms;

namespace obriTro.POS.Print
{
    public partial class BoxHandler
    {
        static BoxHandler()
        {
            m_objLock = new object();
        }

        private CommType commType;
        private string strCommName;
        public SerialControl m_serialControl;
        /// <summary>
        /// Each read builds a new handler from SysCfg.m_strBoxPort and returns it through
        /// m_boxHandler, which the constructor sets. For example, "COM_3" gives 串口 and "PRN" gives
        /// 文件. Because LPT_ is tested first, a string holding both LPT_ and COM_ counts as 并口.
        /// </summary>
        public static BoxHandler Instance
        {
            get
            {
                CommType commType = CommType.无;
                if (Data.SysCfg.m_strBoxPort.Contains("LPT_"))
                    commType = CommType.并口;
                else
                {
                    if (Data.SysCfg.m_strBoxPort.Contains("COM_"))
                        commType = CommType.串口;
                    else
                    {
                        if (Data.SysCfg.m_strBoxPort == "PRN")
                            commType = CommType.文件;
                        else
                            commType = CommType.驱动;
                    }
                }
                new BoxHandler(commType, Data.SysCfg.m_strBoxPort);
                return m_boxHandler;
            }
        }
        public CommType UseCommType
        {
            get
            {
                return commType;
            }
        }
        public string UseComName
        {
            get
            {
                return strCommName;
            }
        }

        /// <summary>
        /// Only 串口 obtains a SerialControl; any error text it reports is shown in a message box,
        /// and construction still finishes.
        /// </summary>
        public BoxHandler(CommType ctType, string strCom)
        {
            m_boxHandler = this;
            commType = ctType;
            strCommName = strCom;
            if (commType == CommType.无)
                return;
            if (commType != CommType.串口)
                return;
            m_serialControl = SerialControl.Instance(strCom);
            if (m_serialControl.Error != "")
                MessageBox.Show(m_serialControl.Error);
        }
        /// <summary>
        /// Returns at once for every kind except 串口, the same condition under which the constructor
        /// set m_serialControl.
        /// </summary>
        public void Close()
        {
            if (commType != CommType.串口)
                return;
            m_serialControl.Close();
        }

        /// <summary>
        /// Uses the same mapping as Instance. A port string matching none of LPT_, COM_ or exactly
        /// PRN falls through to 驱动.
        /// </summary>
        private static CommType DoCommType(object comPort)
        {
            CommType commType = CommType.无;
            if (((string)comPort).Contains("LPT_"))
                commType = CommType.并口;
            else
            {
                if (((string)comPort).Contains("COM_"))
                    commType = CommType.串口;
                else
                {
                    if ((string)comPort == "PRN")
                        commType = CommType.文件;
                    else
                        commType = CommType.驱动;
                }
            }
            return commType;
        }
        /// <summary>
        /// Does nothing when the box is disabled. The port string is read now and handed to the
        /// worker as its only argument.
        /// </summary>
        public static void OpenBox()
        {
            if (!Data.SysCfg.m_bUseBox)
                return;
            object[] args = new object[1];
            args[0] = Data.SysCfg.m_strBoxPort;
            ZalneNex.Dev.Utility.BackWorker thread = new ZalneNex.Dev.Utility.BackWorker(args);
            thread.eWorker += new ZalneNex.Dev.Utility.BackWorker.WorkerHandler(work_eWorker);
            thread.Start();
        }
        /// <summary>
        /// The lock keeps two queued openings from creating handlers and writing to the port at the
        /// same time. The method returns true whatever the write did.
        /// </summary>
        protected static bool work_eWorker(object sender, params object[] args)
        {
            lock (m_objLock)
            {
                string strPort = args[0] as string;
                CommType commType = DoCommType(strPort);
                BoxHandler boxHandler = new BoxHandler(commType, strPort);
                boxHandler.WriteData();
                boxHandler.Close();
            }
            return true;
        }
        /// <summary>
        /// The most recently constructed handler, overwritten by every constructor call.
        /// </summary>
        private static BoxHandler m_boxHandler = null;
        protected static object m_objLock;
            

        /// <summary>
        /// Skips both the m_bUseBox check and the lock, so it can be used to test a port that is
        /// not yet enabled.
        /// </summary>
        public static void OpenBoxTest(string strBoxPort)
        {
            CommType commType = DoCommType(strBoxPort);
            BoxHandler boxHandler = new BoxHandler(commType, strBoxPort);
            boxHandler.WriteData();
            boxHandler.Close();
        }

        public enum CommType : int
        {
            无 = 0,
            串口 = 1,
            并口 = 2,
            驱动 = 3,
            文件 = 4,
        }
    }
}
