/*
 * Checks whether the program is licensed, either through a hardware key reached via DogCommon or
 * through a serial number tied to this machine's hardware ID. Names, serials and the registration
 * type are DES-encrypted through RegCommon.Instance before storage and decrypted on read. Both the
 * stored serial and the recomputed one are then pushed through a keyed encoding (the local encoder
 * or DogCommon.CalcGeneralEnc_2) and compared as strings. IsReg reads the stored registration type
 * first and chooses between the key path (type 0) and the hardware-ID path (type 1). Most public
 * methods reach their work through small internal wrappers that cast object arguments back to
 * string or RegCommon.
 */
namespace ZalneNex.Reg
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class VerifyHandler
    {
        /// <summary>
        /// Runs four checks in order and stops at the first failure: key present, stored memory
        /// matches, numeric algorithm matches, string algorithm matches. Presence comes first, so
        /// the reading and computing checks only run once a key answers. The result is true only
        /// when all four pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DoDogVerify()
        {
            if (!IsKeyExist())
            {
                return false;
            }
            if (!CallVerifyMemory())
            {
                return false;
            }
            if (!CallVerifyAlgorithmGeneral())
            {
                return false;
            }
            return CallVerifyAlgorithmGeneral_2();
        }

        /// <summary>
        /// For each of the server and client blocks, reads exactly as many characters as the
        /// expected constant holds from its fixed address and compares them exactly. The server
        /// block is checked first, and a mismatch in either block returns false. Because the read
        /// length comes from the constant, any data stored on the key after that length is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyMemory()
        {
            string memory = (string) ReadMemory(GetServerMemoryAddress(), GetLength(GetServerMemory()));
            if (StringNotEquals(memory, GetServerMemory()))
            {
                return false;
            }
            memory = (string) ReadMemory(GetClientMemoryAddress(), GetLength(GetClientMemory()));
            if (StringNotEquals(memory, GetClientMemory()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the test constant to its address, then reads back the same number of characters
        /// and requires an exact match. The check passes only if the key both accepted the write
        /// and returns what was written. A failed write returns false without reading anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyWritePassword()
        {
            bool written = WriteMemory(GetTestMemoryAddress(), GetTestMemory());
            if (!written)
            {
                return false;
            }
            string memory = (string) ReadMemory(GetTestMemoryAddress(), GetLength(GetTestMemory()));
            return StringEquals(memory, GetTestMemory());
        }

        /// <summary>
        /// Feeds the fixed input from Const to the key's CalcGeneral and compares the result with
        /// the expected integer, also held in Const.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyAlgorithmGeneral()
        {
            int result = CalcGeneral(GetAlgorithmData());
            return (result == GetAlgorithmDataResult());
        }

        /// <summary>
        /// Computes the same transformation two ways on one fixed input: locally, with a fresh
        /// encoder and the second algorithm key, and on the key, through CalcGeneralEnc2. It
        /// returns true only when the two resulting strings are identical.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyAlgorithmGeneral_2()
        {
            WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf encoder = new WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf();
            string data = "2200";
            string encoded = (string) EncodeWithKey(encoder, data, GetAlgorithmKey2());
            string calculated = (string) CalcGeneralEnc2(data);
            return StringEquals(encoded, calculated);
        }

        /// <summary>
        /// Both values are DES-encrypted with the shared RegCommon instance before SaveReg stores
        /// them. The bServer flag is passed through to SaveReg unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveNameSN(string strUserName, string strSN, bool bServer)
        {
            strUserName = (string) DesEncrypt(GetRegCommon(), strUserName);
            strSN = (string) DesEncrypt(GetRegCommon(), strSN);
            SaveReg(GetRegCommon(), strUserName, strSN, bServer);
        }

        /// <summary>
        /// Unlike the bool overload, this one always saves with the server flag set and also stores
        /// the registration type. The type is converted to decimal text and encrypted the same way;
        /// ReadRegType later decrypts it and accepts only 0 or 1. For example, nType 1 is stored as
        /// the encryption of "1".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveNameSN(string strUserName, string strSN, int nType)
        {
            strUserName = (string) DesEncrypt(GetRegCommon(), strUserName);
            strSN = (string) DesEncrypt(GetRegCommon(), strSN);
            SaveReg(GetRegCommon(), strUserName, strSN, true);
            string type = nType.ToString();
            type = (string) DesEncrypt(GetRegCommon(), type);
            SaveRecType(GetRegCommon(), type);
        }

        /// <summary>
        /// Returns the stored name as saved. Callers DES-decrypt the result, which matches
        /// SaveNameSN storing it encrypted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadName(bool bServer)
        {
            return (string) ReadRegName(GetRegCommon(), bServer);
        }

        /// <summary>
        /// Returns the stored SN as saved; like the name, callers decrypt it themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadSN(bool bServer)
        {
            return (string) ReadRegSN(GetRegCommon(), bServer);
        }

        /// <summary>
        /// Returns a fixed zero without consulting the key or any stored data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetServerCount()
        {
            return 0;
        }

        /// <summary>
        /// Rebuilds the expected serial from the stored data. The decrypted name, the decrypted
        /// type text and the server memory constant are joined and passed through CalcGeneralEnc2
        /// three times, while the decrypted SN is passed through only once. The type arrives as an
        /// integer from ReadRegType (0, 1 or -1) and is turned into text such as "1" before the
        /// same DES decryption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsReg_Server()
        {
            string name = (string) CallReadName(true);
            string sn = (string) CallReadSN(true);
            int regType = CallReadRegType();
            string type = regType.ToString();
            name = (string) DesDecrypt(GetRegCommon(), name);
            sn = (string) DesDecrypt(GetRegCommon(), sn);
            type = (string) DesDecrypt(GetRegCommon(), type);
            name = (string) Concat3(name, type, GetServerMemory());
            name = (string) CalcGeneralEnc2(name);
            name = (string) CalcGeneralEnc2(name);
            name = (string) CalcGeneralEnc2(name);
            sn = (string) CalcGeneralEnc2(sn);
            return StringEquals(name, sn);
        }

        /// <summary>
        /// Client counterpart of the server check, without the type. The decrypted name plus the
        /// client memory constant is encoded three times with the local encoder and the second
        /// algorithm key, and the decrypted SN once, before the two are compared. It uses the local
        /// encoder instead of the key's CalcGeneralEnc2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsReg_Client()
        {
            string name = (string) CallReadName(false);
            string sn = (string) CallReadSN(false);
            name = (string) DesDecrypt(GetRegCommon(), name);
            sn = (string) DesDecrypt(GetRegCommon(), sn);
            name = (string) Concat2(name, GetClientMemory());
            WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf encoder = new WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf();
            name = (string) EncodeWithKey(encoder, name, GetAlgorithmKey2());
            name = (string) EncodeWithKey(encoder, name, GetAlgorithmKey2());
            name = (string) EncodeWithKey(encoder, name, GetAlgorithmKey2());
            sn = (string) EncodeWithKey(encoder, sn, GetAlgorithmKey2());
            return StringEquals(name, sn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDogExist()
        {
            return IsKeyExist();
        }

        /// <summary>
        /// The four CanUse and day-count methods forward to RegCommon with the server flag true or
        /// false, and add no logic of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanUse_Server()
        {
            return CanUse(GetRegCommon(), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCanUseDays_Server()
        {
            return GetCanUseDays(GetRegCommon(), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanUse_Client()
        {
            return CanUse(GetRegCommon(), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCanUseDays_Client()
        {
            return GetCanUseDays(GetRegCommon(), false);
        }

        /// <summary>
        /// Decrypts only a non-empty stored name. If the stored name is empty, or decryption yields
        /// an empty string, the fixed fallback "222" is returned instead, so callers never receive
        /// the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUserName(bool bServer)
        {
            string name = (string) CallReadName(bServer);
            if (StringNotEquals(name, ""))
            {
                name = (string) DesDecrypt(GetRegCommon(), name);
            }
            if (StringEquals(name, ""))
            {
                name = "222";
            }
            return name;
        }

        /// <summary>
        /// Builds the machine identifier in steps. The code from HardwareInfo.GetMachineCode plus a
        /// constant suffix is encoded with the hardware-ID key. The result is reshaped to 32
        /// characters when it is longer, then tagged with a count when GetMachineCode reports one
        /// above zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHardID()
        {
            string hardID = "";
            int count = HardwareIdentity.HardwareInfo.GetMachineCode(ref hardID);
            hardID = (string) Concat2(hardID, GetHardIDAddition());
            WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf encoder = new WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf();
            hardID = (string) EncodeWithKey(encoder, hardID, GetHardIDKey());
            // Only strings longer than 32 characters are reshaped, which also keeps ToCharArray(0,
            // 32) and the reverse indexing in range. Odd positions keep the first 32 characters,
            // while even positions take characters from the end. For a 40-character code, position
            // 0 gets index 39 and position 2 gets index 37, down to position 30, which gets index
            // 9.
            if (GetLength(hardID) > 32)
            {
                char[] chars = (char[]) ToCharArray(hardID, 0, 32);
                for (int i = 0; i < 32; i++)
                {
                    if (i % 2 == 0)
                    {
                        chars[i] = CharAt(hardID, GetLength(hardID) - 1 - i);
                    }
                }
                hardID = new string(chars);
            }
            // A positive count is appended after a literal "000000", so a count of 2 turns a
            // 32-character ID into 39 characters ending in "0000002". A zero or negative count
            // leaves the ID unchanged.
            if (count > 0)
            {
                hardID = (string) Concat3(hardID, "000000", count.ToString());
            }
            return hardID;
        }

        /// <summary>
        /// Derives the serial expected for a hardware ID and name by joining them and encoding the
        /// result twice with the hardware-ID key. IsReg compares this value for the current machine
        /// against the stored SN. A new encoder instance is created on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSNByHardID(string strHardID, string strName)
        {
            string sn = (string) Concat2(strHardID, strName);
            WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf encoder = new WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf();
            sn = (string) EncodeWithKey(encoder, sn, GetHardIDKey());
            sn = (string) EncodeWithKey(encoder, sn, GetHardIDKey());
            return sn;
        }

        /// <summary>
        /// Without a key, it shows a message box, which blocks until dismissed, and returns the
        /// empty string. Otherwise, the name joined with the server memory constant goes through
        /// the key's CalcGeneralEnc2 twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSNByDog(string strUserName)
        {
            if (!IsKeyExist())
            {
                ShowMessage("驱动程序未安装，请安装驱动程序！");
                return "";
            }
            strUserName = (string) Concat2(strUserName, GetServerMemory());
            strUserName = (string) CalcGeneralEnc2(strUserName);
            strUserName = (string) CalcGeneralEnc2(strUserName);
            return strUserName;
        }

        /// <summary>
        /// Returns 0 or 1 from the decrypted stored type text, and -1 for anything else: text that
        /// int.TryParse rejects, or any other number such as 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadRegType()
        {
            string text = (string) ReadRegTypeText(GetRegCommon());
            text = (string) DesDecrypt(GetRegCommon(), text);
            int type = -1;
            if (!int.TryParse(text, out type))
            {
                return -1;
            }
            if (type != 0 && type != 1)
            {
                return -1;
            }
            return type;
        }

        /// <summary>
        /// Validates the stored name and SN against the registration type. Type -1 fails at once,
        /// and type 0 also fails when the caller reports no key (bDogExist false), so the key path
        /// is never attempted without one. Name and SN are always read with the server flag,
        /// however they were saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsReg(bool bDogExist)
        {
            int regType = CallReadRegType();
            if (regType == -1)
            {
                return false;
            }
            if (!bDogExist && regType == 0)
            {
                return false;
            }
            string name = (string) ReadRegName(GetRegCommon(), true);
            string sn = (string) ReadRegSN(GetRegCommon(), true);
            name = (string) DesDecrypt(GetRegCommon(), name);
            sn = (string) DesDecrypt(GetRegCommon(), sn);
            // Type 1: the expected serial is recomputed from this machine's hardware ID and the
            // stored name. Both it and the stored SN are then encoded once more with the second
            // algorithm key before the comparison, so the outcome depends on the current machine's
            // hardware ID.
            if (regType != 0)
            {
                string hardID = (string) CallGetHardID();
                name = (string) CallGetSNByHardID(hardID, name);
                WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf encoder = new WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf();
                name = (string) EncodeWithKey(encoder, name, GetAlgorithmKey2());
                sn = (string) EncodeWithKey(encoder, sn, GetAlgorithmKey2());
                return StringEquals(name, sn);
            }
            // Type 0: the expected serial comes from the key through GetSNByDog, which rechecks
            // key presence and returns the empty string without one. Both sides then get one
            // further CalcGeneralEnc2 round before the comparison.
            name = (string) CallGetSNByDog(name);
            name = (string) CalcGeneralEnc2(name);
            sn = (string) CalcGeneralEnc2(sn);
            return StringEquals(name, sn);
        }

        /// <summary>
        /// Reads the first-use value kept in the registry and the one kept in an INI file; each
        /// read creates its value if it is absent. It returns whichever sorts first under the
        /// culture-sensitive String.CompareTo, and on a tie the registry value wins. Both values
        /// are the DES-decrypted text of the local time at which they were first created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTempID()
        {
            string registryID = (string) CallReadRegistryTempID();
            string fileID = (string) CallReadFileTempID();
            if (CompareStrings(registryID, fileID) <= 0)
            {
                return registryID;
            }
            return fileID;
        }

        /// <summary>
        /// When the registry value is empty, the current local time is formatted, DES-encrypted and
        /// written back, and value also keeps that encrypted text. The decryption that follows
        /// therefore returns the new time text, and later calls find the stored value and return
        /// the same text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadRegistryTempID()
        {
            string key = (string) GetUserIdKey();
            string value = "";
            ZalneNex.Utility.Regs.ReadItem((string) GetRegSection(), key, ref value);
            if (StringEquals(value, ""))
            {
                DateTime now = GetNow();
                value = now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227570));
                value = (string) DesEncrypt(GetRegCommon(), value);
                WriteRegItem(GetRegSection(), key, value);
            }
            value = (string) DesDecrypt(GetRegCommon(), value);
            return value;
        }

        /// <summary>
        /// Follows the same pattern as the registry copy, using an INI file whose path joins the
        /// system folder path, a fixed piece and the server key file name from Const. An empty read
        /// leads to writing the encrypted current time, and the value is decrypted in both
        /// branches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadFileTempID()
        {
            string fileName = (string) GetServerKeyFile();
            ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini((string) Concat3(GetFolderPath(System.Environment.SpecialFolder.System), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227602), fileName));
            string value = (string) IniRead(ini, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227608), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227624));
            if (StringEquals(value, ""))
            {
                value = (string) DesEncrypt(GetRegCommon(), GetNow().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227636)));
                IniWrite(ini, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227668), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(227684), value);
            }
            value = (string) DesDecrypt(GetRegCommon(), value);
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerifyHandler()
        {
            InitializeModule();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsKeyExist()
        {
            return DogCommon.IsKeyExist();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CallVerifyMemory()
        {
            return VerifyMemory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CallVerifyAlgorithmGeneral()
        {
            return VerifyAlgorithmGeneral();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CallVerifyAlgorithmGeneral_2()
        {
            return VerifyAlgorithmGeneral_2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetServerMemoryAddress()
        {
            return Const.ServerMemoryAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerMemory()
        {
            return Const.ServerMemory;
        }

        /// <summary>
        /// Casts to string, so a non-string argument throws InvalidCastException and null throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string) text).Length;
        }

        /// <summary>
        /// Returns the key's text at the given address as object; callers cast it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadMemory(int nAddress, int nLen)
        {
            return DogCommon.ReadString(nAddress, nLen);
        }

        /// <summary>
        /// Uses the string != operator, which compares ordinally and case-sensitively, so two nulls
        /// are not counted as different.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return ((string) left != (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClientMemoryAddress()
        {
            return Const.ClientMemoryAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientMemory()
        {
            return Const.ClientMemory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTestMemoryAddress()
        {
            return Const.TestMemoryAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTestMemory()
        {
            return Const.TestMemory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteMemory(int nAddress, object text)
        {
            return DogCommon.WriteString(nAddress, (string) text);
        }

        /// <summary>
        /// Ordinal, case-sensitive equality; null equals null but does not equal the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return ((string) left == (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlgorithmData()
        {
            return Const.AlgorithmData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CalcGeneral(int nData)
        {
            return DogCommon.CalcGeneral(nData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlgorithmDataResult()
        {
            return Const.AlgorithmDataResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlgorithmKey2()
        {
            return Const.AlgorithmGeieralKey_2;
        }

        /// <summary>
        /// All local encoding in this class goes through here, with either the second algorithm key
        /// or the hardware-ID key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeWithKey(object encoder, object text, object key)
        {
            return ((WmUV44D9fAJWYQ3ZpB.niHIeQk3j2I4jwjVRf) encoder).cHagNWRP9((string) text, (string) key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalcGeneralEnc2(object text)
        {
            return DogCommon.CalcGeneralEnc_2((string) text);
        }

        /// <summary>
        /// Every DES and storage call in this class goes through the RegCommon.Instance returned
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegCommon()
        {
            return RegCommon.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DesEncrypt(object regCommon, object text)
        {
            return ((RegCommon) regCommon).DESEncrypt((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveReg(object regCommon, object userName, object sn, bool bServer)
        {
            ((RegCommon) regCommon).SaveReg((string) userName, (string) sn, bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveRecType(object regCommon, object type)
        {
            ((RegCommon) regCommon).SaveRecType((string) type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRegName(object regCommon, bool bServer)
        {
            return ((RegCommon) regCommon).ReadRegName(bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRegSN(object regCommon, bool bServer)
        {
            return ((RegCommon) regCommon).ReadRegSN(bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallReadName(bool bServer)
        {
            return ReadName(bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallReadSN(bool bServer)
        {
            return ReadSN(bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CallReadRegType()
        {
            return ReadRegType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DesDecrypt(object regCommon, object text)
        {
            return ((RegCommon) regCommon).DESDecrypt((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return ((string) first + (string) second + (string) third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat2(object first, object second)
        {
            return ((string) first + (string) second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanUse(object regCommon, bool bServer)
        {
            return ((RegCommon) regCommon).CanUse(bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCanUseDays(object regCommon, bool bServer)
        {
            return ((RegCommon) regCommon).GetCanUseDays(bServer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHardIDAddition()
        {
            return Const.HardIDAddition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHardIDKey()
        {
            return Const.AlgorithmGeieralKey_HardID;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when startIndex plus length exceeds the string's
        /// length; GetHardID calls it only on strings longer than 32 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToCharArray(object text, int startIndex, int length)
        {
            return ((string) text).ToCharArray(startIndex, length);
        }

        /// <summary>
        /// An index outside the string throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char CharAt(object text, int index)
        {
            return ((string) text)[index];
        }

        /// <summary>
        /// MessageBox.Show is modal and returns the button the user pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRegTypeText(object regCommon)
        {
            return ((RegCommon) regCommon).ReadRegType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallGetSNByDog(object userName)
        {
            return GetSNByDog((string) userName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallGetHardID()
        {
            return GetHardID();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallGetSNByHardID(object hardID, object name)
        {
            return GetSNByHardID((string) hardID, (string) name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallReadRegistryTempID()
        {
            return ReadRegistryTempID();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallReadFileTempID()
        {
            return ReadFileTempID();
        }

        /// <summary>
        /// String.CompareTo compares using the current culture. It throws NullReferenceException
        /// when left is null and treats a null right as smaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object left, object right)
        {
            return ((string) left).CompareTo((string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserIdKey()
        {
            return Const.KEY_USER_ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegSection()
        {
            return Const.REG_SEC;
        }

        /// <summary>
        /// Local time, not UTC; both first-use values are stamped from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteRegItem(object section, object key, object value)
        {
            ZalneNex.Utility.Regs.WriteItem((string) section, (string) key, (string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerKeyFile()
        {
            return Const.KEY_FILE_SERVER;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IniRead(object ini, object section, object key)
        {
            return ((ZalneNex.Utility.Ini) ini).IniReadValue((string) section, (string) key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IniWrite(object ini, object section, object key, object value)
        {
            ((ZalneNex.Utility.Ini) ini).IniWriteValue((string) section, (string) key, (string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeModule()
        {
            b.s.DycTmKFzxfyX4();
        }
    }
}
