/*
 * Sends text to a customer-facing display attached to a serial port. The public static SendData
 * reads the display settings from SysCfg, packs them with the caller's values into an array, and
 * hands that array to a BackWorker. The worker's callback unpacks the array and calls the locked
 * static SendData. That method picks a handler subclass for the display type, sets the command,
 * writes and closes the port. The comm type and port name are static, so each new handler
 * overwrites the values that every instance reads.
 */
using System;
using System.Text;
using System.Windows.Forms;

using ZalneNex;
using ZalneNex.Dev.Utility;
using obriTro.Data;

namespace obriTro.POS.Print
{
	public class DisplayHandler
	{
		#region 静态属性
		/// <summary>
		/// 通讯类型
		/// </summary>
		public enum CommType
		{
			无,
			串口
		};

		/// <summary>
		/// 显示命令
		/// </summary>
		public enum DisplayCommand
		{
			/// <summary>
			/// Each value is the character code of a digit, so 清屏 is 48 and 找零 is 52 as an integer.
			/// </summary>
			清屏 = '0',
			单价 = '1',
			总计 = '2',
			收款 = '3',
			找零 = '4'

		}
		/// <summary>
		/// These are static but set by every constructor, so the most recently built handler
		/// decides the type and port for all instances.
		/// </summary>
		protected static CommType m_commType;			// 通讯类型
		protected static string m_strComName;			// 客显器对应的端口号
		public SerialControl m_serialControl;			// 使用的串口

		/// <summary>
		/// 当前选中的屏的通讯类型
		/// </summary>
		public static CommType UseCommType
		{
			get { return m_commType; }
		}

		/// <summary>
		/// 当前选中的屏的端口号
		/// </summary>
		public static string UseComName
		{
			get { return m_strComName; }
		}
		#endregion

		#region 初始化 Init
		/// <summary>
		/// 创建<c>DisplayHandler</c>对象
		/// </summary>
		/// <param name="ctType"> ctType</param>
		/// <param name="strCom"> strCom</param>
		public DisplayHandler(CommType ctType, string strCom)
		{
			// The do/while(true) loop only runs once; each break is an early exit from the setup
			// steps.
			do
			{
				m_commType = ctType;
				m_currCmd = DisplayCommand.清屏;
				// With no comm type, the serial control stays unset and the port name is left
				// unchanged. WriteData and Close check the comm type before they use the serial
				// control.
				if(m_commType == CommType.无)
					break;

				m_strComName = strCom;
				m_serialControl = SerialControl.Instance(strCom);
                // A non-empty Error shows a message and ends setup, but the handler is still
                // built.
                if(m_serialControl.Error != "")
                {
                    ZalneNex.Dev.PublicFunc.MsgError(m_serialControl.Error);
                    break;
                }
				break;
			}
			while(true);
		}
		#endregion

		#region 写入 Write
		/// <summary>
		/// 写入数据
		/// </summary>
		/// <param name="args"> args</param>
		/// <returns> true</returns>
		protected virtual bool WriteData(params object[] args)
		{
			// In this class the loop exits at once and nothing is written, so the result is always
			// true.
			do
			{
				break;
			}
			while(true);
			return true;
		}

		/// <summary>
		/// 写入数据
		/// </summary>
		/// <param name="strData"> strData</param>
		/// <returns> 是否写入成功</returns>
        protected virtual bool WriteData(string strData)
        {
            // The text is encoded as ASCII before it goes to the byte overload.
            byte[] bDis = ASCIIEncoding.ASCII.GetBytes(strData);
            return WriteData(bDis);
        }

		/// <summary>
		/// 写入数据
		/// </summary>
		/// <param name="data"> 写入的数据，即指令</param>
		/// <returns> bool</returns>
		protected virtual bool WriteData(byte[] data)
		{
			// Returns false without writing when no comm type is set.
			if(m_commType == CommType.无)
				return false;

            bool b = m_serialControl.Write(data);
			return b;
		}

		/// <summary>
		/// 更改显示的格式
		/// </summary>
		/// <param name="dcType"> <c>DisplayCommand</c>指令类型</param>
		/// <returns> bool</returns>
		protected virtual bool ChangeCommandType(DisplayCommand dcType)
		{
			m_currCmd = dcType;
			return true;
		}

		#endregion

		#region 关闭
		/// <summary>
		/// 关闭
		/// </summary>
		public void Close()
		{
			if(m_commType == CommType.无)
				return;
			m_serialControl.Close();
		}

		#endregion

		#region 用指定的 Comm
        protected static object m_objLock = new object();

		/// <summary>
		/// 向指定端口的客显器发送数据
		/// </summary>
		/// <param name="dcType"> <c>DisplayCommand</c>指令类型</param>
		/// <param name="strDisplayPort"> strDisplayPort</param>
		/// <param name="dtType"> dtType</param>
		/// <param name="args"> args</param>
		protected static void SendData(DisplayCommand dcType, string strDisplayPort, DisplayType dtType, params object[] args)
		{
            // The lock lets only one handler open, write and close a port at a time.
            lock (m_objLock)
            {
                DisplayHandler dh = null;
                switch (dtType)
                {
                    case DisplayType.无:
                        {
                            return;
                        }
                    // The LED8 and VFD_COM types get their own subclass, always over a serial
                    // port. Any other type returns before writing.
                    case DisplayType.LED8:
                        {
                            dh = new DisplayHandler_8LED(CommType.串口, strDisplayPort);
                            break;
                        }
                    case DisplayType.VFD_COM:
                        {
                            dh = new DisplayHandler_VFD_COM(CommType.串口, strDisplayPort);
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }
                // The command is set before the write, so the subclass's WriteData sees the chosen
                // mode.
                dh.ChangeCommandType(dcType);
                dh.WriteData(args);
                dh.Close();
            }
		}

		#endregion

        #region 发送数据
        /// <summary>
		/// 在后台向客显器发送数据
		/// </summary>
		/// <param name="dcType"> <c>DisplayCommand</c>指令类型</param>
		/// <param name="args"> args</param>
        public static void SendData(DisplayCommand dcType, params object[] args)
        {
            // Does nothing when the display is turned off in SysCfg.
            if(!SysCfg.m_bUseDisplay)
            {
                return;
            }
            Console.WriteLine("SendData 不会被执行"+dcType.ToString());
            // The index order here (command, port, display type, caller values) must match the
            // order in which work_eWorker reads the array.
            object[] obj = new object[4];
            obj[0] = dcType;
            obj[1] = SysCfg.m_strDisplayPort;
            obj[2] = SysCfg.m_dtDisplayType;
            obj[3] = args;
            BackWorker worker = new BackWorker(obj);
            worker.eWorker += new BackWorker.WorkerHandler(work_eWorker);
            worker.Start();
        }

        protected static bool work_eWorker(object sender, params object[] args)
        {
            // args[3] holds the caller's own params array. Only its first two values are passed
            // on, so callers give at least two. For example, SendData(总计, a, b) forwards a and b.
            object[] para = (object[])args[3];
            DisplayCommand cmd = (DisplayCommand)args[0];
            string port = args[1] as string;
            DisplayType dis = (DisplayType)args[2];
            SendData(cmd, port, dis, para[0], para[1]);
            return true;
        }
        #endregion

        #region 变量定义

        protected DisplayCommand m_currCmd;				// 当前的显示模式

		#endregion
	}
}
