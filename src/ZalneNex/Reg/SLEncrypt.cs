/*
 * Encrypts strings with DES into Base64 text with eight random characters interleaved, and
 * DESDecrypt reverses those steps in the opposite order. Both methods pad and cut the key and IV
 * to eight characters, then encode them as UTF-8 for the 8-byte DES key and IV. The one-argument
 * overloads use the static EncryptKey and EncryptVect. Decryption returns an empty string for
 * input under 16 characters or when Base64 decoding or decryption throws.
 */
using System;
using System.Text;
using System.IO;

namespace ZalneNex.Reg
{
    public class SLEncrypt
    {
        /// <summary>
        /// These are public and mutable. Changing them changes what the one-argument overloads
        /// produce and what they can read back.
        /// </summary>
        public static string EncryptKey = "<ENCRYPT_KEY>";
        public static string EncryptVect = "<ENCRYPT_IV>";


        /// <summary>
        /// DES로 암호화
        /// </summary>
        /// <param name="encryptStr">암호 평문</param>
        /// <returns></returns>
        public static string DESEncrypt(string encryptStr)
        {
            return DESEncrypt(encryptStr, SLEncrypt.EncryptKey, SLEncrypt.EncryptVect);
        }

        /// <summary>
        /// DES로 복호화
        /// </summary>
        /// <param name="encryptedValue">암호문</param>
        /// <returns></returns>
        public static string DESDecrypt(string encryptedValue)
        {
            return DESDecrypt(encryptedValue, SLEncrypt.EncryptKey, SLEncrypt.EncryptVect);
        }

        /// <summary>
        /// DES로 암호화
        /// </summary>
        /// <param name="encryptStr">암호 평문</param>
        /// <param name="key">key</param>
        /// <param name="IV">IV</param>
        /// <returns></returns>
        public static string DESEncrypt(string encryptStr, string key, string IV)
        {
            System.Security.Cryptography.SymmetricAlgorithm desCryp;
            System.Security.Cryptography.ICryptoTransform desEncrpy;
            System.IO.MemoryStream MStream;
            System.Security.Cryptography.CryptoStream CStream;
            Byte[] ByteArray;
            string result;
            System.Random RAND;
            int ir, rInt;
            char rChar;

            // Appending the pad before cutting to eight characters lets short keys still reach
            // eight characters. The DES Key and IV setters need exactly 8 bytes, so non-ASCII
            // characters that widen in UTF-8 make them throw.
            key = key + "<KEY_PAD>";
            IV = IV + "<IV_PAD>";
            key = key.Substring(0, 8);
            IV = IV.Substring(0, 8);

            desCryp = new System.Security.Cryptography.DESCryptoServiceProvider();
            desCryp.Key = System.Text.Encoding.UTF8.GetBytes(key);
            desCryp.IV = System.Text.Encoding.UTF8.GetBytes(IV);

            desEncrpy = desCryp.CreateEncryptor();
            ByteArray = System.Text.Encoding.UTF8.GetBytes(encryptStr);
            MStream = new System.IO.MemoryStream();
            CStream = new System.Security.Cryptography.CryptoStream(MStream, desEncrpy, System.Security.Cryptography.CryptoStreamMode.Write);

            CStream.Write(ByteArray, 0, ByteArray.Length);

            // FlushFinalBlock writes the last padded block. Without it the output would be missing
            // its final block.
            CStream.FlushFinalBlock();
            CStream.Close();

            result = Convert.ToBase64String(MStream.ToArray());

            RAND = new Random();
            // Each character has a code from 65 to 100, so it is one of 'A' through 'd'. Inserting
            // at index 2*ir+1 in the growing string places the characters at indices 1, 3, and so
            // on up to 15, adding eight characters. The shortest ciphertext is 8 bytes, which is
            // 12 Base64 characters, so the string is 19 long by the last pass and index 15 is
            // always in range.
            for (ir = 0; ir < 8; ir++)
            {
                rInt = RAND.Next(36);
                rChar = Convert.ToChar(rInt + 65);
                result = result.Substring(0, 2 * ir + 1) + rChar.ToString() + result.Substring(2 * ir + 1);
            }

            return result;
        }

        /// <summary>
        /// DES로 복호화
        /// </summary>
        /// <param name="encryptedValue">암호문</param>
        /// <param name="key">key</param>
        /// <param name="IV">IV</param>
        /// <returns></returns>
        public static string DESDecrypt(string encryptedValue, string key, string IV)
        {
            string sEncryptedValue;
            int ir, iSize;
            System.Security.Cryptography.ICryptoTransform desDecrpy;
            System.IO.MemoryStream MStream;
            System.Security.Cryptography.CryptoStream CStream;
            byte[] byteArray;
            string result;

            sEncryptedValue = encryptedValue;
            iSize = sEncryptedValue.Length;

            // Output from DESEncrypt is at least 20 characters long, which is 12 Base64 characters
            // plus 8 inserted. Shorter input returns early, before the removal loop could index
            // past the end.
            if (iSize < 16)
            {
                return "";
            }

            for (ir = 0; ir < 8; ir++)
            {
                // Each removal shifts the remaining characters left by one. Removing index ir+1 on
                // pass ir therefore hits the original indices 1, 3, up to 15. For example, after
                // pass 0 the character from index 3 sits at index 2, which pass 1 then removes.
                sEncryptedValue = sEncryptedValue.Substring(0, ir + 1) + sEncryptedValue.Substring(ir + 2);
            }

            encryptedValue = sEncryptedValue;

            key = key + "<KEY_PAD>";
            IV = IV + "<IV_PAD>";
            key = key.Substring(0, 8);
            IV = IV.Substring(0, 8);

            try
            {

                System.Security.Cryptography.SymmetricAlgorithm desCryp = new System.Security.Cryptography.DESCryptoServiceProvider();
                desCryp.Key = System.Text.Encoding.UTF8.GetBytes(key);
                desCryp.IV = System.Text.Encoding.UTF8.GetBytes(IV);

                desDecrpy = desCryp.CreateDecryptor();
                byteArray = Convert.FromBase64String(encryptedValue);
                MStream = new System.IO.MemoryStream();

                CStream = new System.Security.Cryptography.CryptoStream(MStream, desDecrpy, System.Security.Cryptography.CryptoStreamMode.Write);

                CStream.Write(byteArray, 0, byteArray.Length);

                CStream.FlushFinalBlock();
                CStream.Close();

                result = System.Text.Encoding.UTF8.GetString(MStream.ToArray());

            }
            catch (Exception)
            {
                // A malformed Base64 string, a wrong key or IV causing a padding error, or an
                // invalid key size all end here as an empty string.
                result = "";
            }
            return result;
        }

    }
}
