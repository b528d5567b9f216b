/*
 * Builds a machine identification string by trying a fixed chain of hardware sources and reports
 * which source supplied it. GetMachineCode moves to the next source only while the code is still
 * empty, so "" means "not available" everywhere, and every reader turns any exception into "". The
 * WMI readers share one pattern: enumerate a management class's instances, read one named property
 * from the first instance, and trim it. The disk reader opens the physical drive through kernel32,
 * sends an ATA identify command with DeviceIoControl, and rebuilds the serial from the returned
 * identify bytes.
 */
using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace HardwareIdentity
{
	internal partial class HardwareInfo
	{
		/// <summary>
		/// Returns the index of the source that produced code and writes the value into code. A
		/// return of 0 is ambiguous: it covers both "the first WMI source succeeded" and "nothing
		/// produced a value". Callers must check code as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetMachineCode(ref string code)
		{
			int source = 0;
			// When this call returns true, the first three sources are skipped. The chain then
			// resumes at source 3 and tests whatever value the caller passed in, so a non-empty
			// incoming code comes back unchanged with 0.
			if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1668))
			{
				code = (string)CallGetWmiId0();
				if (StringsEqual(code, ""))
				{
					code = (string)CallGetDiskSerial();
					// A non-empty disk serial counts as source 1 only if it also differs from this
					// comparison string. If it matches, the value still stays in code with source
					// at 0, and because code is no longer empty, no later source runs.
					if (StringsDiffer(code, "") && StringsDiffer(code, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314176)))
					{
						source = 1;
					}
				}
				// Also reached when the disk reader ran and returned "", so source 2 is tried
				// after both earlier readers come up empty.
				if (StringsEqual(code, ""))
				{
					code = (string)CallGetWmiId2();
					if (StringsDiffer(code, "") && StringsDiffer(code, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314188)))
					{
						source = 2;
					}
				}
			}
			// Sources 3 to 5 sit outside the guarded block, so they run whether or not the check
			// above skipped the first three.
			if (StringsEqual(code, ""))
			{
				code = (string)CallGetWmiId3();
				if (StringsDiffer(code, ""))
				{
					source = 3;
				}
			}
			if (StringsEqual(code, ""))
			{
				code = (string)CallGetWmiId4();
				if (StringsDiffer(code, ""))
				{
					source = 4;
				}
			}
			if (StringsEqual(code, ""))
			{
				code = (string)CallGetWmiId5();
				if (StringsDiffer(code, ""))
				{
					source = 5;
				}
			}
			return source;
		}

		/// <summary>
		/// Reads one property from the first instance of a management class and returns it trimmed.
		/// Any failure gives "", including no instances, a null value, a missing property name (the
		/// indexer throws ManagementException) or a WMI error. Instances after the first are
		/// ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWmiId0()
		{
			string result;
			try
			{
				string value = "";
				ManagementClass managementClass = new ManagementClass(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314200));
				ManagementObjectCollection instances = (ManagementObjectCollection)GetInstances(managementClass);
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(instances);
				// Disposing the enumerator in finally releases it even when the property lookup
				// throws, and the outer catch still turns that exception into "".
				try
				{
					if (MoveNext(enumerator))
					{
						ManagementObject instance = (ManagementObject)GetCurrent(enumerator);
						PropertyData property = (PropertyData)GetProperty(GetProperties(instance), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314234));
						if (GetPropertyValue(property) != null)
						{
							value = GetPropertyValue(property).ToString();
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						DisposeObject(enumerator);
					}
				}
				result = (string)TrimString(value);
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Walks every instance and stops at the first one whose first named property is true, then
		/// returns its second named property as a string. Unlike the other readers, the result is
		/// not trimmed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetEnabledWmiValue()
		{
			string result;
			try
			{
				string value = "";
				ManagementClass managementClass = new ManagementClass(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314260));
				ManagementObjectCollection instances = (ManagementObjectCollection)GetInstances(managementClass);
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(instances);
				try
				{
					while (MoveNext(enumerator))
					{
						ManagementObject instance = (ManagementObject)GetCurrent(enumerator);
						// The unboxing cast throws when the property is null or not a bool. The
						// catch then returns "" for the whole call, even if a later instance would
						// have matched.
						if ((bool)GetIndexedValue(instance, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314330)))
						{
							// A null value here makes ToString throw, which also ends in "".
							value = GetIndexedValue(instance, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314352)).ToString();
							break;
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						DisposeObject(enumerator);
					}
				}
				result = value;
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same first-instance, single-property pattern as GetWmiId0, with its own class and
		/// property name. It is the last source GetMachineCode tries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWmiId5()
		{
			string result;
			try
			{
				string value = "";
				ManagementClass managementClass = new ManagementClass(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314376));
				ManagementObjectCollection instances = (ManagementObjectCollection)GetInstances(managementClass);
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(instances);
				try
				{
					if (MoveNext(enumerator))
					{
						ManagementObject instance = (ManagementObject)GetCurrent(enumerator);
						PropertyData property = (PropertyData)GetProperty(GetProperties(instance), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314410));
						if (GetPropertyValue(property) != null)
						{
							value = GetPropertyValue(property).ToString();
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						DisposeObject(enumerator);
					}
				}
				result = (string)TrimString(value);
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same pattern as GetWmiId0, used as source 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWmiId4()
		{
			string result;
			try
			{
				ManagementClass managementClass = new ManagementClass(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314424));
				ManagementObjectCollection instances = (ManagementObjectCollection)GetInstances(managementClass);
				string value = "";
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(instances);
				try
				{
					if (MoveNext(enumerator))
					{
						ManagementObject instance = (ManagementObject)GetCurrent(enumerator);
						PropertyData property = (PropertyData)GetProperty(GetProperties(instance), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314466));
						if (GetPropertyValue(property) != null)
						{
							value = GetPropertyValue(property).ToString();
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						DisposeObject(enumerator);
					}
				}
				result = (string)TrimString(value);
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Reads drive 0 only. Platform refusal, P/Invoke failures and marshalling errors all
		/// collapse to "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDiskSerial()
		{
			try
			{
				return (string)ReadDriveSerial(0);
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Same pattern as GetWmiId0, used as source 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWmiId3()
		{
			string result;
			try
			{
				ManagementClass managementClass = new ManagementClass(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314494));
				ManagementObjectCollection instances = (ManagementObjectCollection)GetInstances(managementClass);
				string value = "";
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(instances);
				try
				{
					if (MoveNext(enumerator))
					{
						ManagementObject instance = (ManagementObject)GetCurrent(enumerator);
						PropertyData property = (PropertyData)GetProperty(GetProperties(instance), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314518));
						if (GetPropertyValue(property) != null)
						{
							value = GetPropertyValue(property).ToString();
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						DisposeObject(enumerator);
					}
				}
				result = (string)TrimString(value);
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same pattern as GetWmiId0, used as source 2 when both GetWmiId0 and the disk serial are
		/// empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWmiId2()
		{
			string result;
			try
			{
				ManagementClass managementClass = new ManagementClass(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314546));
				ManagementObjectCollection instances = (ManagementObjectCollection)GetInstances(managementClass);
				string value = "";
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(instances);
				try
				{
					if (MoveNext(enumerator))
					{
						ManagementObject instance = (ManagementObject)GetCurrent(enumerator);
						PropertyData property = (PropertyData)GetProperty(GetProperties(instance), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314580));
						if (GetPropertyValue(property) != null)
						{
							value = GetPropertyValue(property).ToString();
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						DisposeObject(enumerator);
					}
				}
				result = (string)TrimString(value);
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Every reader is static, so an instance carries no state. The constructor only runs
		/// InitializeRuntime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HardwareInfo()
		{
			InitializeRuntime();
		}

		/// <summary>
		/// Returns the result as object, and GetMachineCode casts it back to string. The same holds
		/// for the other Call wrappers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetWmiId0()
		{
			return GetWmiId0();
		}

		/// <summary>
		/// Casting both arguments to string makes == compare contents ordinally, not references. A
		/// non-string argument throws InvalidCastException, and null differs from "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsDiffer(object e, object f)
		{
			return (string)e != (string)f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object e, object f)
		{
			return (string)e == (string)f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetDiskSerial()
		{
			return GetDiskSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetWmiId2()
		{
			return GetWmiId2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetWmiId3()
		{
			return GetWmiId3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetWmiId4()
		{
			return GetWmiId4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetWmiId5()
		{
			return GetWmiId5();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// These object-typed helpers cast and forward one call each. A wrong argument type throws
		/// InvalidCastException, which the WMI readers' catch blocks absorb.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInstances(object e)
		{
			return ((ManagementClass)e).GetInstances();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumerator(object e)
		{
			return ((ManagementObjectCollection)e).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object e)
		{
			return ((ManagementObjectCollection.ManagementObjectEnumerator)e).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProperties(object e)
		{
			return ((ManagementBaseObject)e).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProperty(object e, object f)
		{
			// The PropertyDataCollection indexer throws ManagementException for an unknown name
			// rather than returning null.
			return ((PropertyDataCollection)e)[(string)f];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object e)
		{
			return ((PropertyData)e).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object e)
		{
			return ((ManagementObjectCollection.ManagementObjectEnumerator)e).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object e)
		{
			((IDisposable)e).Dispose();
		}

		/// <summary>
		/// A null argument passes the cast but throws NullReferenceException at Trim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object e)
		{
			return ((string)e).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIndexedValue(object e, object f)
		{
			return ((ManagementBaseObject)e)[(string)f];
		}

		/// <summary>
		/// The byte is the physical drive number and is used as-is in the device path and the
		/// command registers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadDriveSerial(byte e)
		{
			return DiskSerialReader.ReadSerial(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			b.s.DycTmKFzxfyX4();
		}

		public partial class DiskSerialReader
		{
			/// <summary>
			/// Sequential layout makes field order and SizeConst values define the byte block
			/// DeviceIoControl receives. Sizes are taken with Marshal.SizeOf, so changing a field
			/// changes the size passed in.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			internal struct SendCmdInParams
			{
				public uint BufferSize;

				public IdeRegs DriveRegs;

				public byte DriveNumber;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
				public byte[] Reserved;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
				public uint[] ReservedDwords;

				/// <summary>
				/// Single placeholder byte marking where variable-length input data would begin.
				/// </summary>
				public byte Buffer;
			}

			[StructLayout(LayoutKind.Sequential)]
			internal struct DriverStatus
			{
				public byte DriverError;

				public byte IdeError;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
				public byte[] Reserved;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
				public uint[] ReservedDwords;
			}

			[StructLayout(LayoutKind.Sequential)]
			internal struct IdeRegs
			{
				public byte FeaturesReg;

				public byte SectorCountReg;

				public byte SectorNumberReg;

				public byte CylLowReg;

				public byte CylHighReg;

				public byte DriveHeadReg;

				public byte CommandReg;

				public byte Reserved;
			}

			/// <summary>
			/// Buffer receives the identify data directly after the status block. With
			/// IdentifyBufferSize at 512, the 513-byte array holds the full identify block plus one
			/// spare byte.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			internal struct SendCmdOutParams
			{
				public uint BufferSize;

				public DriverStatus Status;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 513)]
				public byte[] Buffer;
			}

			/// <summary>
			/// Layout of the identify block. The seven leading ushorts (14 bytes) and VendorUnique
			/// (6 bytes) put SerialNumber at byte offset 20, spanning 20 bytes, which are the bytes
			/// ReadSerial decodes.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
			internal struct IdSector
			{
				public ushort GenConfig;

				public ushort NumCyls;

				public ushort Reserved;

				public ushort NumHeads;

				public ushort BytesPerTrack;

				public ushort BytesPerSector;

				public ushort SectorsPerTrack;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
				public ushort[] VendorUnique;

				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
				public string SerialNumber;

				public ushort BufferType;

				public ushort BufferSize;

				public ushort EccSize;

				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
				public string FirmwareRev;

				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
				public string ModelNumber;

				public ushort MoreVendorUnique;

				public ushort DoubleWordIo;

				public ushort Capabilities;

				public ushort Reserved1;

				public ushort PioTiming;

				public ushort DmaTiming;

				public ushort Bs;

				public ushort NumCurrentCyls;

				public ushort NumCurrentHeads;

				public ushort NumCurrentSectorsPerTrack;

				public uint CurrentSectorCapacity;

				public ushort MultSectorStuff;

				public uint TotalAddressableSectors;

				public ushort SingleWordDma;

				public ushort MultiWordDma;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
				public byte[] Reserved2;
			}

			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
			internal struct SrbIoControl
			{
				public uint HeaderLength;

				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
				public string Signature;

				public uint Timeout;

				public uint ControlCode;

				public uint ReturnCode;

				public uint Length;
			}

			/// <summary>
			/// IdeDeviceMap is a per-drive bitmask that ReadSerial tests to choose between the two
			/// identify commands.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			internal struct GetVersionOutParams
			{
				public byte Version;

				public byte Revision;

				public byte Reserved;

				public byte IdeDeviceMap;

				public uint Capabilities;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
				public uint[] ReservedDwords;
			}

			/// <summary>
			/// GenericRead | GenericWrite requests read/write access (0xC0000000), and the two
			/// share flags combine to 3.
			/// </summary>
			private const uint GenericRead = 2147483648u;

			private const uint GenericWrite = 1073741824u;

			private const uint FileShareRead = 1u;

			private const uint FileShareWrite = 2u;

			private const uint OpenExisting = 3u;

			/// <summary>
			/// This is -1 seen as a uint, because the CreateFile import returns the handle as uint.
			/// </summary>
			private const uint InvalidHandleValue = 4294967295u;

			private const uint DfpGetVersion = 475264u;

			/// <summary>
			/// 161 (0xA1) is the ATA IDENTIFY PACKET DEVICE command and 236 (0xEC) is IDENTIFY
			/// DEVICE.
			/// </summary>
			private const int AtapiIdCmd = 161;

			private const int IdCmd = 236;

			private const int IdentifyBufferSize = 512;

			private const uint DfpReceiveDriveData = 508040u;

			[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
			private static extern int CloseHandle(uint p0);

			[DllImport("kernel32.dll", EntryPoint = "DeviceIoControl")]
			private static extern int DeviceIoControl(uint p0, uint p1, ref SendCmdInParams p2, int p3, ref SendCmdOutParams p4, int p5, ref uint p6, int p7);

			[DllImport("kernel32.dll", EntryPoint = "DeviceIoControl")]
			private static extern int DeviceIoControl(uint p0, uint p1, int p2, int p3, ref GetVersionOutParams p4, int p5, ref uint p6, int p7);

			[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
			private static extern uint CreateFile(string p0, uint p1, uint p2, int p3, uint p4, uint p5, int p6);

			/// <summary>
			/// Opens the drive, queries the version block, sends an identify command and decodes
			/// the serial from the reply. It returns "" on each failed step after the platform
			/// check and closes the handle on every return after a successful open. When the check
			/// at the top returns true, setup is skipped and the IOCTL below runs with handle 0 and
			/// command 0.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string ReadSerial(byte e)
			{
				uint handle = 0u;
				uint bytesReturned = 0u;
				byte command = 0;
				SendCmdInParams inParams = default(SendCmdInParams);
				SendCmdOutParams outParams = default(SendCmdOutParams);
				if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1672))
				{
					OperatingSystem operatingSystem = (OperatingSystem)GetOSVersion();
					if (GetPlatform(operatingSystem) != PlatformID.Win32NT)
					{
						// Non-NT platforms throw here instead of returning "". GetDiskSerial
						// catches the exception.
						throw new NotSupportedException(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314608));
					}
					// The drive number is appended in decimal, so drive 0 yields the prefix
					// followed by "0".
					string devicePath = (string)ConcatStrings(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(314652), e.ToString());
					handle = CreateFile(devicePath, GenericRead | GenericWrite, FileShareRead | FileShareWrite, 0, OpenExisting, 0u, 0);
					if (handle == InvalidHandleValue)
					{
						return "";
					}
					GetVersionOutParams versionParams = default(GetVersionOutParams);
					bytesReturned = 0u;
					// A zero return means the IOCTL failed, and a zero device map means no drive
					// was reported. Either case ends with "".
					if (DeviceIoControl(handle, DfpGetVersion, 0, 0, ref versionParams, GetNativeSize(versionParams), ref bytesReturned, 0) == 0 || versionParams.IdeDeviceMap <= 0)
					{
						CloseHandle(handle);
						return "";
					}
					// Bit 4 of the map, shifted by the drive number, marks a packet device. For
					// example, a map of 17 with e=0 gives 17 & 16 = 16, so 161 is sent. A map of 1
					// gives 0, so 236 is sent. With e=1 the shift makes bit 5 the deciding bit.
					command = (byte)((((versionParams.IdeDeviceMap >> e) & 16) != 0) ? AtapiIdCmd : IdCmd);
					inParams = default(SendCmdInParams);
					outParams = default(SendCmdOutParams);
					inParams.BufferSize = IdentifyBufferSize;
					inParams.DriveRegs.FeaturesReg = 0;
					inParams.DriveRegs.SectorCountReg = 1;
				}
				inParams.DriveRegs.CylLowReg = 0;
				inParams.DriveRegs.CylHighReg = 0;
				// The base value 160 (0xA0) keeps the fixed bits set, and bit 4 selects the second
				// device on a channel. e=0 gives 160 and e=1 gives 176.
				inParams.DriveRegs.DriveHeadReg = (byte)(160 | ((e & 1) << 4));
				inParams.DriveRegs.CommandReg = command;
				inParams.DriveNumber = e;
				// Reuses bytesReturned from the version query. The output size is the full
				// marshalled SendCmdOutParams, which is what lets the driver fill the 513-byte
				// buffer.
				if (DeviceIoControl(handle, DfpReceiveDriveData, ref inParams, GetNativeSize(inParams), ref outParams, GetNativeSize(outParams), ref bytesReturned, 0) == 0)
				{
					CloseHandle(handle);
					return "";
				}
				StringBuilder stringBuilder = new StringBuilder();
				// Identify strings are stored as 16-bit words with the two bytes swapped, so each
				// pair is appended high byte first. Bytes 'B','A' at 20 and 21 become "AB", and
				// ten iterations cover bytes 20 to 39 for 20 characters.
				for (int i = 20; i < 40; i += 2)
				{
					AppendChar(stringBuilder, (char)outParams.Buffer[i + 1]);
					AppendChar(stringBuilder, (char)outParams.Buffer[i]);
				}
				CloseHandle(handle);
				// Trim strips the space padding the identify field uses to fill its 20 bytes.
				return (string)TrimString(stringBuilder.ToString());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DiskSerialReader()
			{
				InitializeRuntime();
			}

			/// <summary>
			/// Thin object-typed wrappers around framework calls. As in the outer class, a wrong
			/// argument type throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetOSVersion()
			{
				return Environment.OSVersion;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static PlatformID GetPlatform(object e)
			{
				return ((OperatingSystem)e).Platform;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object e, object f)
			{
				return string.Concat((string)e, (string)f);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetNativeSize(object e)
			{
				// Boxes the struct and returns its unmanaged size as defined by the layout and
				// MarshalAs attributes, not by its managed size.
				return Marshal.SizeOf(e);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object e, char f)
			{
				return ((StringBuilder)e).Append(f);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimString(object e)
			{
				return ((string)e).Trim();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse()
			{
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeRuntime()
			{
				b.s.DycTmKFzxfyX4();
			}
		}
	}
}
