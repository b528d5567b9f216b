/*
 * Wraps a native hardware key library through P/Invoke and offers static helpers that find a key,
 * read and write strings and bytes at addresses on it, and pass values or strings through it. Each
 * helper treats a zero return from the native call as success and turns any other code into false,
 * an empty string or -1. The parameterless IsKeyExist() stores the found key's path in shared
 * static state. The helpers without a path argument (WriteString(int, string), ReadString,
 * WriteHex, CalcGeneral, CalcGeneralEnc_2, GetServerMemory) read that state, so IsKeyExist() has
 * to succeed before them. InitKeyHID and MonitorKey are a separate pair: the first records the key
 * path found at startup, and the second later checks that a lookup still returns that same path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZalneNex;
using ZalneNex.Dev;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace ZalneNex.Reg
{
    public class DogCommon
    {
        /// <summary>
        /// Path of the key found by the last successful parameterless IsKeyExist(). It is passed as
        /// KeyPath by every helper that takes no path argument, and no other method assigns it.
        /// </summary>
        private static string m_strInitKeyPath = "";
        /// <summary>
        /// Key path captured once by InitKeyHID. MonitorKey compares fresh lookups against it and
        /// reports success while it is still null or empty.
        /// </summary>
        public static string m_strInitHeyHID;

        /// <summary>
        /// Callers pass a start index and a 256-character buffer, and treat a zero return as a key
        /// found at that index with its path written into OutKeyPath.
        /// </summary>
        [DllImport("SYUNEW3D.dll")]
        public static extern int FindPort(
		int start,
        StringBuilder OutKeyPath);
	
	    [DllImport("SYUNEW3D.dll")]
        public static extern int NT_GetIDVersion(ref short version,string  KeyPath);

        /// <summary>
        /// FindKey calls this with start index 0 and the two Const algorithm values, and treats
        /// only a zero return as a matching key.
        /// </summary>
        [DllImport("SYUNEW3D.dll")]
        public static extern int FindPort_2(
            int start,
            int in_data,
            int verf_data,
            StringBuilder OutKeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int GetID(ref int id_1, ref int id_2, string KeyPath);

        /// <summary>
        /// The read imports receive Const.ReadHKey/ReadLKey from this class and the write imports
        /// receive Const.WriteHKey/WriteLKey, always followed by the path of the key to use.
        /// </summary>
        [DllImport("SYUNEW3D.dll")]
        public static extern int YReadEx(byte[] OutData, short Address, short mylen, string HKey, string LKey, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int YRead(ref byte OutData, short Address, string HKey, string LKey, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int YWriteEx(byte[] InData, short Address, short mylen, string HKey, string LKey, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int YWrite(byte InData, short Address, string HKey, string LKey, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int YReadString(StringBuilder outstring, short Address, short mylen, string HKey, string LKey, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int YWriteString(string InString, short Address, string HKey, string LKey, string KeyPath);

        /// <summary>
        /// CalcGeneral passes its input here and takes the result from out_data.
        /// </summary>
        [DllImport("SYUNEW3D.dll")]
        public static extern int sWriteEx(int in_data, ref int out_data, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int sWrite_2Ex(int in_data, ref int out_data, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int sRead(ref int in_data, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int sWrite(int out_data, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int sWrite_2(int out_data, string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int SetWritePassword(
            string W_HKey,
            string W_LKey,
            string new_HKey,
            string new_LKey,
            string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int SetReadPassword(
            string W_HKey,
            string W_LKey,
            string new_HKey,
            string new_LKey,
            string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int SetCal(
            string W_HKey,
            string W_LKey,
            string new_HKey,
            string new_LKey,
            string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int SetCal_2(
            string Key,
            string KeyPath);

        /// <summary>
        /// CalcGeneralEnc_2 calls this with a 3000-character output buffer.
        /// </summary>
        [DllImport("SYUNEW3D.dll")]
        public static extern int EncString(
            string InString,
            StringBuilder outstring,
            string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern void DecString(string InString,
            StringBuilder outstring,
            string InKey);


        [DllImport("SYUNEW3D.dll")]
        public static extern int  Cal(byte[] InBuf,byte[] OutBuf,string KeyPath);

        [DllImport("SYUNEW3D.dll")]
        public static extern int GetLen(string InString);

        /// <summary>
        /// Standard Win32 call that returns the length of an ANSI string.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int lstrlenA(string InString);
        
        /// <summary>
        /// 设置加密锁密码
        /// </summary>
        /// <param name="strHKey"></param>
        /// <param name="strLKey"></param>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static void SetHLKey(string strHKey, string strLKey)
        {
        }


        /// <summary>
        /// 查找加密锁，返回是否找到
        /// </summary>
        /// <param name="OutKeyPath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool FindKey(StringBuilder OutKeyPath)
        {
            // The search starts at index 0, so only the first key that passes the algorithm check
            // is reported.
            if (DogCommon.FindPort_2(0, Const.AlgorithmData, Const.AlgorithmDataResult, OutKeyPath) != 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 判断当前电脑是否有合法加密锁
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool IsKeyExist()
        {
            // The 256-character capacity gives the native call room to write the path.
            StringBuilder sbKeyPath = new StringBuilder("", 256);
            
            if (!DogCommon.FindKey(sbKeyPath))
            {
                return false;
            }

            // This side effect is what the path-less helpers depend on; a failed lookup leaves the
            // previous path in place.
            m_strInitKeyPath = sbKeyPath.ToString();

            return true;
        }


        /// <summary>
        /// 查找指定位置的加密锁，返回是否成功
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool IsKeyExist(int nIndex)
        {
            StringBuilder sbKeyPath = new StringBuilder("", 256);
            // Unlike the parameterless overload, this one uses FindPort without the algorithm
            // values and does not store the path. It only reports whether any key sits at that
            // index.
            if (FindPort(nIndex, sbKeyPath) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 查找机器上的所有加密锁
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static List<string> GetAllDevices()
        {
            List<string> oDevices = new List<string>();

            // Enumeration walks indices 0, 1, 2 and so on until FindPort fails. With two keys, for
            // example, indices 0 and 1 add paths and index 2 ends the loop.
            int nFirst = 0;
            while (true)
            {
                // A fresh builder on each pass keeps one index's path from mixing into the next.
                StringBuilder sbKeyPath = new StringBuilder("", 256);
                if (FindPort(nFirst, sbKeyPath) != 0)
                {
                    break;
                }

                oDevices.Add(sbKeyPath.ToString());

                nFirst++;
            }

            return oDevices;
        }
        
        /// <summary>
        /// 将字符串写入到加密锁
        /// 116字节64字符
        /// </summary>
        /// <param name="nAddress"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool WriteString(int nAddress, string strData)
        {
            // Writes to the stored path with the write passwords, and the int address is cast to
            // short for the native call.
            int result = DogCommon.YWriteString(strData, (short)nAddress,
                Const.WriteHKey, Const.WriteLKey, m_strInitKeyPath);

            if (result != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将字符串写入到加密锁
        /// 116字节64字符
        /// </summary>
        /// <param name="strDevicePath"></param>
        /// <param name="nAddress"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool WriteString(string strDevicePath, short nAddress, string strData)
        {
            // Same write, but aimed at an explicit device path such as one returned by
            // GetAllDevices.
            int result = DogCommon.YWriteString(strData, nAddress,
                Const.WriteHKey, Const.WriteLKey, strDevicePath);

            if (result != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从加密锁里读取字符串
        /// </summary>
        /// <param name="nAddress"></param>
        /// <param name="nLen"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static string ReadString(int nAddress, int nLen)
        {
            StringBuilder oSB = null;

            oSB = new StringBuilder("");
            // Setting Length pads the builder with nLen '\0' characters, giving the native call
            // that many slots to fill.
            oSB.Length = nLen;

            int result = DogCommon.YReadString(oSB, (short)nAddress, (short)nLen,
                                               Const.ReadHKey, Const.ReadLKey, m_strInitKeyPath);
            // A failed read returns "", so callers cannot tell it apart from an empty stored
            // value.
            if (result != 0)
            {
                return "";
            }

            return oSB.ToString();
        }

        /// <summary>
        /// 从加密锁里读取一段字符串信息
        /// 返回字符串信息
        /// </summary>
        /// <param name="nAddress"></param>
        /// <param name="nLen"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static string ReadKeyInfo(int nIndex, short nAddress, short nLen)
        {
            // Looks up the key afresh through FindKey instead of using the stored path, and does
            // not update m_strInitKeyPath.
            string strDevicePath = "";
            StringBuilder oSBPath = new StringBuilder("", 256);

            if (!DogCommon.FindKey(oSBPath)) //连接加密锁，失败或没有找到指定加密锁
            {
                return "";
            }

            strDevicePath = oSBPath.ToString();

            StringBuilder oSB = new StringBuilder((int)nLen);
            oSB.Length = nLen;

            int result = DogCommon.YReadString(oSB, nAddress, nLen, Const.ReadHKey, Const.ReadLKey, strDevicePath);

            // Setting Length to nLen again after the call means the result is always exactly nLen
            // characters, cut or padded with '\0' as needed.
            oSB.Length = nLen;

            if (result != 0)
            {
                return "";
            }

            return oSB.ToString();
        }

        /// <summary>
        /// 从指定钥匙指定索引读取钥匙信息
        /// </summary>
        /// <param name="nAddress"></param>
        /// <param name="nLen"></param>
        /// <param name="keyPath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static string ReadKeyInfo(short nAddress, short nLen, string keyPath)
        {
            // Reads from the caller's path with no lookup, and uses the same sizing and padding as
            // the overload above.
            StringBuilder oSB = new StringBuilder( nLen );
            oSB.Length = nLen;
            int result = DogCommon.YReadString(oSB, nAddress, nLen, Const.ReadHKey, Const.ReadLKey, keyPath);
            oSB.Length = nLen;
            if (result != 0)
            {
                return "";
            }

            return oSB.ToString();
        }
        
        /// <summary>
        /// 将指定数组写入到加密锁指定位置
        /// </summary>
        /// <param name="InData"></param>
        /// <param name="nAddress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool WriteHex(byte[] InData, int nAddress)
        {
            // The count passed is InData.Length, so the whole array goes to the key starting at
            // nAddress. For example, 4 bytes at address 10 are sent as one call with length 4.
            int result = DogCommon.YWriteEx(InData, (short)nAddress, (short)InData.Length,
                Const.WriteHKey, Const.WriteLKey, m_strInitKeyPath);

            if (result != 0)
            {
                return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static int CalcGeneral(int nData)
        {
            // Returns whatever the native call writes into outdata, or -1 on failure, so a real
            // result of -1 looks like a failure.
            int outdata = 0;
            int result = DogCommon.sWriteEx(nData, ref outdata, m_strInitKeyPath);
            if (result != 0)
            {
                return -1;
            }
            return outdata;
        }

        /// <summary>
        /// 加密通过加密锁加密任意字符串
        /// 返回加密后的字符串
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static string CalcGeneralEnc_2(string strData)
        {
            StringBuilder outdata = new StringBuilder();
            // Pre-sizes the output to 3000 '\0' characters for the native call to fill.
            outdata.Length = 3000;
            int result = DogCommon.EncString(strData, outdata, m_strInitKeyPath);
            if (result != 0)
            {
                // A failed call gives "", and a successful one returns the builder's text as it
                // stands after the call.
                return "";
            }
            return outdata.ToString();
        }


        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static string GetServerMemory()
        {
            // Reads exactly as many characters as Const.ServerMemory has, starting at
            // Const.ServerMemoryAddress, from the stored path. The text is returned only if it
            // matches Const.ServerMemory exactly, and a failed read or any difference gives "".
            string strServerMemory = DogCommon.ReadString(
                Const.ServerMemoryAddress, Const.ServerMemory.Length);

            if (strServerMemory != Const.ServerMemory)
            {
                return "";
            }
            return strServerMemory;
        }
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static string GetClientMemory()
        {
            // Differs from GetServerMemory only in refreshing the stored path through IsKeyExist
            // first, so it does not depend on an earlier call.
            if (!DogCommon.IsKeyExist())
            {
                return "";
            }

            string strServerMemory = DogCommon.ReadString(
                Const.ServerMemoryAddress, Const.ServerMemory.Length);

            if (strServerMemory != Const.ServerMemory)
            {
                return "";
            }
            return strServerMemory;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static void InitKeyHID()
        {
            StringBuilder outdata = null;

            // Once a path is recorded, later calls return here, so the path is captured only on
            // the first successful call.
            if (!String.IsNullOrEmpty(m_strInitHeyHID))
            {
                return;
            }

            outdata = new StringBuilder("", 256);

            // If FindKey finds no key, the method calls Application.Exit.
            if (!DogCommon.FindKey(outdata))
            {
                Application.Exit();
            }

            m_strInitHeyHID = outdata.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] public static bool MonitorKey()
        {
            // Before InitKeyHID has recorded a path, monitoring always reports success.
            if (String.IsNullOrEmpty(m_strInitHeyHID))
            {
                return true;
            }

            StringBuilder outdata = new StringBuilder("", 256);

            if (!DogCommon.FindKey(outdata))
            {
                return false;
            }

            // True only when the first matching key's path equals the one recorded at startup. If
            // the key is removed, FindKey fails and this returns false. If a different key is now
            // found first, the paths differ and it also returns false.
            return outdata.ToString() == m_strInitHeyHID;
        }
    }
}
