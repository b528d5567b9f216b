/*
 * Holds fixed values for the ZalneNex.Reg code, and every member is static. String members return
 * whatever PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup gives for one fixed number, and that call
 * runs on each read. Integer members return literals. Several public strings are reached through a
 * chain: a public property casts the object returned by an internal Get method, and that method in
 * turn reads a private member.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace ZalneNex.Reg
{
    public partial class Const
    {
        public static String OriginalKey
        {
            get
            {
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139592);
            }
        }

		public static string AlgorithmGeieralKey_2
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139612);
			}
		}

		/// <summary>
		/// Private, so outside code reaches it only through GetClientMemory and the ClientMemory
		/// property.
		/// </summary>
		private static string ClientMemoryValue
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139828);
			}
		}

		private static string TestMemoryValue
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139896);
			}
		}

		public static String AlgorithmGeieralHKey
        {
            get
            {
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139964);
			}
        }
		public static String AlgorithmGeieralLKey
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139984);
			}
		}
		/// <summary>
		/// Plain literals, unlike the string members, so no call is made when they are read.
		/// </summary>
		public static int AlgorithmData
		{
			get
			{
				return 25269338;
			}
		}
		public static int AlgorithmDataResult
		{
			get
			{
				return 706999729;
			}
		}

		public static string HardIDAddition
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140004);
			}
		}

		public static string AlgorithmGeieralKey_HardID
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140024);
			}
		}

		/// <summary>
		/// ServerMemoryAddress, ClientMemoryAddress and TestMemoryAddress are fixed ints, and
		/// nothing in this class links them to the matching Memory strings.
		/// </summary>
		public static int ServerMemoryAddress
		{
			get
			{
				return 7;
			}
		}

		public static int ClientMemoryAddress
		{
			get
			{
				return 184;
			}
		}

		public static int TestMemoryAddress
		{
			get
			{
				return 365;
			}
		}

		/// <summary>
		/// The cast succeeds because GetClientMemory only ever returns ClientMemoryValue, which is
		/// a string.
		/// </summary>
		public static string ClientMemory
		{
			get
			{
				return (string)GetClientMemory();
			}
		}

		public static string TestMemory
		{
			get
			{
				return (string)GetTestMemory();
			}
		}

		/// <summary>
		/// GetServerMemory goes through the private ServerMemoryValue method, while client and test
		/// memory go through private properties, and both routes end in a cup call.
		/// </summary>
		public static string ServerMemory
		{
			get
			{
				return (string)GetServerMemory();
			}
		}

		/// <summary>
		/// WriteHKey, WriteLKey, ReadHKey and ReadLKey share one chain: the public property casts
		/// the object from its internal Get method, which returns the string from a private method.
		/// </summary>
		public static string WriteHKey 
        {
            get
            {
				return (string)GetWriteHKey();
			}
        }
    
		public static string WriteLKey 
        {
            get
            {
				return (string)GetWriteLKey();
			}
        }

		public static String ReadHKey
		{
			get
			{
				return (string)GetReadHKey();
			}
		}

		public static String ReadLKey
		{
			get
			{
				return (string)GetReadLKey();
			}
		}
		
		public static String REG_SEC
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140092);
			}
		}
		public static String KEY_DATE_SERVER
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140118);
			}
		}
		public static String KEY_FILE_SERVER
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140138);
			}
		}
		public static String KEY_NAME_SERVER
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140166);
			}
		}
        public static String KEY_REG_TYPE
        {
            get
            {
                return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140184);
            }
        }
		public static String KEY_SN_SERVER
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140200);
			}
		}
        public static String KEY_USER_ID
        {
            get
            {
                return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140216);
            }
        }

		public static String KEY_DATE_CLIENT
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140232);
			}
		}
		public static String KEY_FILE_CLIENT
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140248);
			}
		}
		public static String KEY_NAME_CLIENT
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140280);
			}
		}
		public static String KEY_SN_CLIENT
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140298);
			}
		}
		/// <summary>
		/// A fixed literal of 1000, and nothing in this class reads it.
		/// </summary>
		public static int SERVER_NOLIMIT_COUNT
		{
			get
			{
				return 1000;
			}
		}

		/// <summary>
		/// The class holds no instance state, so creating an instance only runs InitializeRuntime.
		/// </summary>
		public Const()
		{
			InitializeRuntime();
		}

		/// <summary>
		/// The Get methods return object, so each public property has to cast the result back to
		/// string. If any of them returned a non-string, that cast would throw
		/// InvalidCastException.
		/// </summary>
		internal static object GetClientMemory()
		{
			return ClientMemoryValue;
		}

		internal static object GetTestMemory()
		{
			return TestMemoryValue;
		}

		internal static object GetServerMemory()
		{
			return ServerMemoryValue();
		}

		internal static object GetWriteHKey()
		{
			return WriteHKeyValue();
		}

		internal static object GetWriteLKey()
		{
			return WriteLKeyValue();
		}

		internal static object GetReadHKey()
		{
			return ReadHKeyValue();
		}

		internal static object GetReadLKey()
		{
			return ReadLKeyValue();
		}

        private static string ReadHKeyValue()
        {
			return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139680);
		}

		private static string ReadLKeyValue()
		{
			return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139700);
		}

		private static string WriteHKeyValue()
		{
			return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139720);
		}

		private static string WriteLKeyValue()
		{
			return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139740);
		}

		private static string ServerMemoryValue()
		{
			return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(139760);
		}

		internal static void InitializeRuntime()
		{
			b.s.DycTmKFzxfyX4();
		}
	}
}
