/*
 * Encrypts a string into a string of formatted byte values and turns such a string back into text,
 * working on 8-byte blocks with a 128-bit key given as hex text. cHagNWRP9 copies the string's
 * ANSI bytes into a buffer, passes each whole 8-byte block through Y52FVS5Yn and formats every
 * byte. crp turns the text back into bytes two characters at a time, runs cro on each block and
 * copies the bytes into a StringBuilder. Both block methods build their key words with HexToUInt
 * from sEncryptTag. Each step is gated by a Tajb5eUKA check.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace WmUV44D9fAJWYQ3ZpB
{
	internal partial class niHIeQk3j2I4jwjVRf
	{
		[DllImport("kernel32.dll", EntryPoint = "lstrlenA")]
		public static extern int MDIbNowSu(string buffer);

		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern void g9Ov0qA6V(byte[] dest, string source, int size);

		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern void BmJ1mhTEW(StringBuilder buffer, byte[] source, int bytes);

		/// <summary>
		/// Reads the string from its last character to its first. Each character is matched against
		/// a 16-entry table, and the matching index is the digit's value, weighted by a power of
		/// 16. For a two-character chunk the result is 16*index(first) + index(second). A character
		/// that matches no entry counts as 0.
		/// </summary>
		private uint HexToUInt(string str)
		{
			string[] array = null;
			if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1804))
			{
				array = new string[16]
				{
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348314),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348320),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348326),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348332),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348338),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348344),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348350),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348356),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348362),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348368),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348374),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348380),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348386),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348392),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348398),
					PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348404)
				};
			}
			str = (string)ToUpperText(str);
			int weight = 1;
			int result = 0;
			int num2 = TextLength(str);
			while (num2 > 0)
			{
				string digit = (string)SubText(str, num2 - 1, 1);
				int value = 0;
				// The loop does not stop at the first match, so if several entries are equal the
				// last index wins.
				for (int i = 0; i < 16; i++)
				{
					if (TextEquals(digit, array[i]))
					{
						value = i;
					}
				}
				result += value * weight;
				weight *= 16;
				num2--;
			}
			return (uint)result;
		}

		/// <summary>
		/// Encrypts one 8-byte block from v into k using 32 TEA rounds.
		/// </summary>
		public void Y52FVS5Yn(byte[] v, byte[] k, string sEncryptTag)
		{
			if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1808))
			{
				return;
			}
			uint[] array = new uint[16];
			uint delta = 2654435769u;
			uint sum = 0u;
			int keyLength = TextLength(sEncryptTag);
			int index = 0;
			// Every two characters of the tag become one key byte. A 32-character tag fills all
			// sixteen entries, and a shorter one leaves the rest at zero.
			for (int pos = 1; pos <= keyLength; pos += 2)
			{
				array[index] = HexToUInt((string)SubText(sEncryptTag, pos - 1, 2));
				index++;
			}
			uint key0 = 0u;
			uint key1 = 0u;
			uint key2 = 0u;
			uint key3 = 0u;
			// Packs the key bytes little-endian into four words. For example, bytes 01 02 03 04
			// give key0 = 0x04030201.
			for (int i = 0; i <= 3; i++)
			{
				key0 = array[i] << i * 8 | key0;
				key1 = array[i + 4] << i * 8 | key1;
				key2 = array[i + 4 + 4] << i * 8 | key2;
				key3 = array[i + 4 + 4 + 4] << i * 8 | key3;
			}
			uint y = 0u;
			uint z = 0u;
			// Bytes 0–3 of the block become y and bytes 4–7 become z, in the same little-endian
			// order.
			for (int i = 0; i <= 3; i++)
			{
				y = (uint)v[i] << i * 8 | y;
				z = (uint)v[i + 4] << i * 8 | z;
			}
			// sum grows by delta before each round, so it reaches 32*delta after the last round.
			for (int round = 32; round > 0; round--)
			{
				sum = delta + sum;
				y += ((z << 4) + key0) ^ (z + sum) ^ ((z >> 5) + key1);
				z += ((y << 4) + key2) ^ (y + sum) ^ ((y >> 5) + key3);
			}
			// Writes y and z back byte by byte. Masking with 255 keeps every value in range for
			// Convert.ToByte.
			for (int i = 0; i <= 3; i++)
			{
				k[i] = ToByteValue(y >> i * 8 & 255u);
				k[i + 4] = ToByteValue(z >> i * 8 & 255u);
			}
		}

		/// <summary>
		/// Undoes Y52FVS5Yn on one block. It runs the rounds in reverse order, subtracting instead
		/// of adding, with the same key packing.
		/// </summary>
		public void cro(byte[] v, byte[] k, string sEncryptTag)
		{
			if (PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1812))
			{
				return;
			}
			uint[] array = new uint[16];
			uint delta = 2654435769u;
			// Equals 32*delta mod 2^32 (2654435769*32 = 84941944608, minus 19*2^32), which is the
			// sum value the encrypting rounds end with.
			uint sum = 3337565984u;
			int keyLength = TextLength(sEncryptTag);
			int index = 0;
			for (int pos = 1; pos <= keyLength; pos += 2)
			{
				array[index] = HexToUInt((string)SubText(sEncryptTag, pos - 1, 2));
				index++;
			}
			uint key0 = 0u;
			uint key1 = 0u;
			uint key2 = 0u;
			uint key3 = 0u;
			for (int i = 0; i <= 3; i++)
			{
				key0 = array[i] << i * 8 | key0;
				key1 = array[i + 4] << i * 8 | key1;
				key2 = array[i + 4 + 4] << i * 8 | key2;
				key3 = array[i + 4 + 4 + 4] << i * 8 | key3;
			}
			uint y = 0u;
			uint z = 0u;
			for (int i = 0; i <= 3; i++)
			{
				y = (uint)v[i] << i * 8 | y;
				z = (uint)v[i + 4] << i * 8 | z;
			}
			for (int round = 32; round > 0; round--)
			{
				z -= ((y << 4) + key2) ^ (y + sum) ^ ((y >> 5) + key3);
				y -= ((z << 4) + key0) ^ (z + sum) ^ ((z >> 5) + key1);
				sum -= delta;
			}
			for (int i = 0; i <= 3; i++)
			{
				k[i] = ToByteValue(y >> i * 8 & 255u);
				k[i + 4] = ToByteValue(z >> i * 8 & 255u);
			}
		}

		/// <summary>
		/// Copies the ANSI bytes of m_strEncrypt, encrypts each whole 8-byte block and returns the
		/// bytes formatted one after another.
		/// </summary>
		public string cHagNWRP9(string m_strEncrypt, string m_strEncryptKey)
		{
			byte[] v = null;
			byte[] k = null;
			byte[] array = null;
			byte[] array2 = null;
			int size = 0;
			int num2 = 0;
			bool prepared = !PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1816);
			if (prepared)
			{
				v = new byte[8];
				k = new byte[8];
				// The count includes the terminating zero byte, so "abc" gives 4, and the size is
				// raised to 8.
				int num = MDIbNowSu(m_strEncrypt) + 1;
				size = num >= 8 ? num : 8;
				array = new byte[size];
				array2 = new byte[size];
				g9Ov0qA6V(array, m_strEncrypt, num);
				// array2 starts as a copy, so a trailing part shorter than 8 bytes keeps its plain
				// bytes. For example, a 10-character string gives size 11: bytes 0–7 are encrypted
				// and bytes 8–10 are copied unchanged.
				CopyArray(array, array2, 0);
			}
			if (!prepared || num2 <= size - 8)
			{
				do
				{
					for (int num3 = 0; num3 < 8; num3++)
					{
						v[num3] = array[num3 + num2];
					}
					Y52FVS5Yn(v, k, m_strEncryptKey);
					for (int num3 = 0; num3 < 8; num3++)
					{
						array2[num3 + num2] = k[num3];
					}
					num2 += 8;
				}
				while (num2 <= size - 8);
			}
			string result = "";
			for (num2 = 0; num2 <= size - 1; num2++)
			{
				// Each byte is formatted with the same format string, and the pieces are joined
				// with no separator.
				result = (string)ConcatText(result, array2[num2].ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(348410)));
			}
			return result;
		}

		/// <summary>
		/// Reverses cHagNWRP9: it turns character pairs into bytes, decrypts each whole 8-byte
		/// block and copies the bytes into a string.
		/// </summary>
		public string crp(string sEncrypt, string sEncryptKey)
		{
			byte[] v = null;
			byte[] k = null;
			byte[] array = null;
			byte[] array2 = null;
			int size = 0;
			if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1820))
			{
				v = new byte[8];
				k = new byte[8];
				int num = TextLength(sEncrypt);
				// Each byte takes two characters, so an odd trailing character is read by the loop
				// but does not fit.
				size = num / 2;
				array = new byte[size];
				array2 = new byte[size];
				int index = 0;
				for (int pos = 1; pos <= num; pos += 2)
				{
					array[index] = ToByteValue(HexToUInt((string)SubText(sEncrypt, pos - 1, 2)));
					index++;
				}
				CopyArray(array, array2, 0);
			}
			// As in encryption, only whole blocks are processed, and the bytes after the last full
			// block stay as copied.
			for (int num2 = 0; num2 <= size - 8; num2 += 8)
			{
				for (int num3 = 0; num3 < 8; num3++)
				{
					v[num3] = array[num3 + num2];
				}
				cro(v, k, sEncryptKey);
				for (int num3 = 0; num3 < 8; num3++)
				{
					array2[num3 + num2] = k[num3];
				}
			}
			// The buffer's capacity is the byte count, and the text is read back from the copied
			// bytes.
			StringBuilder stringBuilder = new StringBuilder("", size);
			BmJ1mhTEW(stringBuilder, array2, size);
			return stringBuilder.ToString();
		}

		public niHIeQk3j2I4jwjVRf()
		{
			InitializeRuntime();
		}

		internal static object ToUpperText(object i)
		{
			return ((string)i).ToUpper();
		}

		internal static int TextLength(object i)
		{
			return ((string)i).Length;
		}

		internal static object SubText(object i, int i2, int i3)
		{
			return ((string)i).Substring(i2, i3);
		}

		internal static bool TextEquals(object i, object i2)
		{
			return (string)i == (string)i2;
		}

		/// <summary>
		/// Convert.ToByte throws for values above 255. Callers pass masked bytes or two-character
		/// HexToUInt results.
		/// </summary>
		internal static byte ToByteValue(uint i)
		{
			return Convert.ToByte(i);
		}

		internal static void CopyArray(object i, object i2, int i3)
		{
			((Array)i).CopyTo((Array)i2, i3);
		}

		internal static object ConcatText(object i, object i2)
		{
			return string.Concat((string)i, (string)i2);
		}

		internal static void InitializeRuntime()
		{
			b.s.DycTmKFzxfyX4();
		}
	}
}
