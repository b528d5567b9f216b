/*
 * Sends text or raw bytes to a parallel port through a Win32 file handle. Instance hands out one
 * shared object per port name from a static dictionary, opening the port when it is created. Write
 * sends data and reports success only when every byte went out. Close releases the handle and
 * drops the dictionary entry, so the next Instance call opens the port again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using io = System.IO;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;

namespace obriTro.POS.Print
{
	public class LPTControl
	{
		/// <summary>
		/// Keyed by the exact port string with the default comparer, so "LPT1" and "lpt1" would get
		/// separate entries.
		/// </summary>
		static public Dictionary<string, LPTControl> m_dictControl;
		private string strLpt;
		/// <summary>
		/// Holds -1, the Win32 invalid-handle value, when CreateFile fails.
		/// </summary>
		private int hFile;//这个头文件用来描述打印端口。
		//是否已经打开端口
		#region
		public bool IsOpened
		{
			get
			{
				return hFile != -1;
			}
		}
		#endregion
		public static LPTControl Instance(string strLpt)
		{
			//是否已经打开
			if (m_dictControl.ContainsKey(strLpt))
				return m_dictControl[strLpt];

			LPTControl control = new LPTControl(strLpt);
			// The constructor has already called Open; if that failed, Open is tried once more
			// before the object is cached.
			if (!control.IsOpened)
				control.Open();
			m_dictControl.Add(strLpt, control);
			return control;

		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="strLpt">LPT1 或 LPT2</param>
		public LPTControl(string strLpt)
		{
			this.strLpt = strLpt;
			this.Open();
		}

		#region DLLImport
		[DllImport("kernel32.dll")]
		private static extern int CreateFile(
					   string strFilename, //路径名
						   uint lAccess, //访问权限
						   int lShareMode,//共享方式
						   int lpSecurity, //安全属性
						   int lCreatePostion,//创建标志
						   int lFlagsAndAttributes,//文件属性和标志
						   int hTemplateFile//文件句柄
			   );
		[DllImport("kernel32.dll")]
		private static extern bool WriteFile(
						int hFile,//文件句柄
						byte[] Buffer,//缓冲区
						int NumberOfBytesToWrite, //字节数
						ref int NumberOfBytesWritten,//写入字节
						ref OVERLAPPED lpOverlapped//重叠结构
				);
		[DllImport("kernel32.dll")]
		private static extern bool CloseHandle(int hFile);//关闭句柄
		[DllImport("kernel32.dll")]
		private static extern bool GetCommTimeouts(
						int hFile, //通讯端口
						out TIMEOUTS timeouts//超时信息大小
				);
		[DllImport("kernel32.dll")]
		private static extern bool SetCommTimeouts(
						int hFile,//通讯端口
						ref TIMEOUTS timeouts//超时信息大小
				);
		[DllImport("kernel32.dll")]
		private static extern long GetLastError();//（返回值）读取操作系统上次错误


		//结构体

		struct OVERLAPPED
		{
			public int Internal;
			public int InternalHigh;
			public int Offset;
			public int OffsetHigh;
			public int hEvent;
		}
		struct TIMEOUTS
		{
			public uint ReadIntervalTimeout;//接收字符的间隔超时，单位毫秒
			public uint ReadTotalTimeoutMultiplier;//接收时每个字符的超时时间，与要读字符总数相乘，然后再加上 ReadTotalTimeoutConstant 作为最终的接收超时时间
			public uint ReadTotalTimeoutConstant;// 接收字符的固定超时时间
			public uint WriteTotalTimeoutMultiplier;// 发送时每个字符的超时时间，与要写字符总数相乘，然后再加上 WriteTotalTimeoutConstant 作为最终的发送超时时间
			public uint WriteTotalTimeoutConstant;//发送字符的固定超时时间
		}
		#endregion
		/// <summary>
		/// 打开LPT
		/// </summary>
		/// <returns></returns>
		public bool Open()
		{
			// No overlapped flag is passed, so later writes complete synchronously.
			hFile = CreateFile(
					strLpt,//路径名
					0x40000000, //写权限
					0,//文件共享
					0,//
					3,//打开已存在的设备
					0,//文件属性和标志
					0//文件句柄
					);
			if (hFile == -1)
				return false;
			TIMEOUTS tm;
			GetCommTimeouts(hFile, out tm);
			tm.ReadTotalTimeoutConstant = 2000;
			// With both write totals at zero, Win32 applies no total timeout to writes.
			tm.WriteTotalTimeoutConstant = 0;
			tm.WriteTotalTimeoutMultiplier = 0;
			SetCommTimeouts(hFile, ref tm);
			return true;
		}
		//写入内容到端口
		public bool Write(string Mystring)
		{
			try
			{
				// Encoding.Default uses the system's default code page, so the bytes sent depend
				// on the machine's settings.
				byte[] bStr = Encoding.Default.GetBytes(Mystring);
				if (hFile == -1)
					return false;

				return Write(bStr);
			}
			catch
			{
				// Any exception becomes a plain false, with no detail kept.
				return false;
			}
		}
		public bool Write(byte[] mybyte)
		{
			OVERLAPPED OverLapped;
			int num = 0;
			if (mybyte == null)
				return false;
			if (hFile == -1)
				return false;
			OverLapped = new OVERLAPPED();
			bool ok = WriteFile(hFile, mybyte, mybyte.Length, ref num, ref OverLapped);
			// A partial write counts as failure; an empty array succeeds if WriteFile returns true
			// with zero bytes written.
			return ok && num == mybyte.Length;
		}
		public bool Close()
		{
			m_dictControl.Remove(strLpt);
			return CloseHandle(hFile);
		}
		//静态构造函数
		static LPTControl()
		{
			// Runs before any static member is used, so Instance always finds the dictionary
			// ready.
			m_dictControl = new Dictionary<string, LPTControl>();
		}
	}
}
