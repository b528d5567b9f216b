/*
 * Sends a byte array straight to a Windows printer through the spooler, bypassing the drawing
 * pipeline. The one-argument overload looks up the default printer and hands off to the
 * named-printer overload. That overload opens the printer, asks the spooler for a spool-file path
 * and job ID with AddJob, writes the bytes to that file and then schedules the job. The printer
 * handle and the job-info block are released both when AddJob fails and after the write.
 */
using ZalneNex;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.IO;

namespace obriTro.POS.Print
{
    public class WritePrintByte
    {
		#region DLL
///////////////////////////////////////////////////////////////////////////
// DLL
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter", CharSet = CharSet.Auto)]

        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPTStr)] string strPrinterName, out System.IntPtr ptrPrinter, IntPtr ptrDefalut);//打开打印机

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", CharSet = CharSet.Auto)]

        public static extern bool ClosePrinter(IntPtr ptrPrinter);//关闭打印机

        [DllImport("winspool.drv", EntryPoint = "AddJob", CharSet = CharSet.Auto)]

        public static extern bool AddJob(IntPtr ptrPrinter, int iLevel, IntPtr ptrJob, int iSize, out int iCpSize);//添加打印任务

        [DllImport("winspool.drv", EntryPoint = "ScheduleJob", CharSet = CharSet.Auto)]

        public static extern bool ScheduleJob(IntPtr ptrPrinter, int JobID);//执行打印
        /// <summary>
        /// Sequential layout mirrors the spooler's job-info structure, a path string followed by
        /// the job ID; with CharSet.Auto the path is read as Unicode on current Windows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct ADDJOB_INFO_1
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpPath;
            public int JobID;
        }
///////////////////////////////////////////////////////////////////////////
		#endregion
        /// <summary>
        /// 直接输出为字节流到打印机
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WinApiPrintByte(byte[] data)
        {
            #region
            try
            {
                PrintDocument pd = new PrintDocument();

                // A new PrintDocument's settings name the system default printer, so no printer
                // dialog is involved.
                string strDefaultPrinter = pd.PrinterSettings.PrinterName;

                WinApiPrintByte(strDefaultPrinter, data);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed, so callers get neither an exception
                // nor a result.
                PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
            }
            #endregion
        }
        /// <summary>
        /// 任意打印机打印字节型数组
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WinApiPrintByte(string strPrintName,byte[] data)
        {
            #region
            System.IntPtr pIntPtr;
            IntPtr ptrData;
            ADDJOB_INFO_1 tagADDJOB_INFO_1;

            // A null or empty name, or a printer that cannot be opened, ends the call silently
            // with nothing printed.
            if (strPrintName != null)
            {
                if (strPrintName.Length > 0)
                {
                    //打开成功
                    if (OpenPrinter(strPrintName, out pIntPtr, IntPtr.Zero))
                    {
                        // The job info comes back in this block (100 bytes, enlarged if the spooler
                        // needs more), and it is read back below as ADDJOB_INFO_1. The block must
                        // stay allocated until lpPath and JobID have been read.
                        ptrData = System.Runtime.InteropServices.Marshal.AllocHGlobal(100);//如何增加作业拥有100个字节的附加空间
                        int iJobNeeded;

                        // If the block is too small it is enlarged to iJobNeeded and the call is
                        // repeated. If AddJob still fails, nothing is printed.
                        bool bAdded = AddJob(pIntPtr, 1, ptrData, 100, out iJobNeeded);
                        if (!bAdded && iJobNeeded > 100)
                        {
                            // ReAllocHGlobal may move the block, so the returned pointer replaces
                            // ptrData. Example: a reported need of 160 bytes gives a 160-byte
                            // block and a second AddJob call with size 160.
                            ptrData = Marshal.ReAllocHGlobal(ptrData, (IntPtr)iJobNeeded);
                            bAdded = AddJob(pIntPtr, 1, ptrData, iJobNeeded, out iJobNeeded);
                        }
                        if (!bAdded)
                        {
                            ClosePrinter(pIntPtr);
                            Marshal.FreeHGlobal(ptrData);
                            return;
                        }
                        // Copies JobID and the path string out of the unmanaged block into managed
                        // values, so they remain usable after the block is freed.
                        tagADDJOB_INFO_1 = (ADDJOB_INFO_1)Marshal.PtrToStructure(ptrData, typeof(ADDJOB_INFO_1));

                        // If writing the file throws, the finally block still closes the printer
                        // and frees the block, and the exception reaches the caller; the result of
                        // ScheduleJob is not checked.
                        try
                        {
                            //将数据写入文件，保存打印数据，该文件只有在执行ScheduleJob函数时才有效
                            File.WriteAllBytes(tagADDJOB_INFO_1.lpPath,data);
                            //执行打印
                            ScheduleJob(pIntPtr, tagADDJOB_INFO_1.JobID);
                        }
                        finally
                        {
                            //关闭打印机
                            ClosePrinter(pIntPtr);

                            Marshal.FreeHGlobal(ptrData);//释放内存，切记不可遗漏
                        }
                    }
                }
            }
            #endregion
        }
    }
}
