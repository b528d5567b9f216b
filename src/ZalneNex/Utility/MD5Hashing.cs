/*
 * Hashes a string's UTF-8 bytes with MD5 and returns lowercase hex; null is hashed as an empty
 * string.
 */
using System.Security.Cryptography;
using System.Text;

namespace ZalneNex.Utility
{
    /// <summary>
    /// MD5 摘要（密码保存用），结果为小写十六进制
    /// </summary>
    public static class MD5Hashing
    {
        public static string HashString(string strText)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(strText ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // "x2" writes each byte as two lowercase digits, so 0x0A gives "0a" and the
                    // result is always 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
