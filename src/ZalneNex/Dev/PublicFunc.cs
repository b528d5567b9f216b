/*
 * Central place for user feedback: DevExpress message boxes with fixed Chinese captions, system
 * sounds, and trace text sent to subscribers of MessageTraceHandler. ShowConsole and
 * ShowExceptionErr both name the method as declaring type and method name, followed by the
 * arguments in parentheses. The exception path also sends the full exception to the trace and
 * shows the short message to the user. The class also has DBNull-aware null tests, opening an
 * address with the shell, and a helper that maps two-byte characters to letters through a table of
 * ranges.
 */
using System;
using System.Diagnostics;
using System.Media;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalneNex.Dev
{
    /// <summary>
    /// 公共函数：消息框、提示音、跟踪信息和异常显示
    /// </summary>
    public class PublicFunc
    {
        public delegate void MessageTraceDelegate(string strMsg);

        /// <summary>
        /// 跟踪信息（Logger 订阅后写入日志）
        /// </summary>
        public static event MessageTraceDelegate MessageTraceHandler;

        protected PublicFunc()
        {
        }

        public static void MsgError(string strMsg)
        {
            XtraMessageBox.Show(strMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MsgSuccess(string strMsg)
        {
            XtraMessageBox.Show(strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MsgInformation(string strMsg)
        {
            XtraMessageBox.Show(strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MsgWarning(string strMsg)
        {
            XtraMessageBox.Show(strMsg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool MsgQuestion(string strMsg)
        {
            // Only Yes gives true.
            return XtraMessageBox.Show(strMsg, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void PlayOKSound()
        {
            SystemSounds.Asterisk.Play();
        }

        public static void PlayErrorSound()
        {
            SystemSounds.Hand.Play();
        }

        /// <summary>
        /// 输出跟踪信息：方法名和参数
        /// </summary>
        public static void ShowConsole(MethodBase method, params string[] args)
        {
            // Copying the event to a local first keeps a subscriber that leaves between the null
            // test and the call from causing a null call.
            MessageTraceDelegate handler = MessageTraceHandler;
            if (handler != null)
            {
                handler(FormatMethod(method, args));
            }
        }

        /// <summary>
        /// 显示异常信息并输出跟踪，返回显示的文字
        /// </summary>
        public static string ShowExceptionErr(Exception ex, MethodBase method, params string[] args)
        {
            // For example, method Foo.Bar with argument "x" gives "Foo.Bar(x)", a new line, then
            // the exception message.
            string strMsg = FormatMethod(method, args) + Environment.NewLine + ex.Message;
            MessageTraceDelegate handler = MessageTraceHandler;
            if (handler != null)
            {
                // The trace receives the full exception text, including its type and stack; the
                // message box shows only ex.Message.
                handler(strMsg + Environment.NewLine + ex);
            }
            MsgError(strMsg);
            return strMsg;
        }

        private static string FormatMethod(MethodBase method, string[] args)
        {
            // A null method gives only the argument list. DeclaringType prints the full type name,
            // with its namespace.
            string strName = method == null ? "" : method.DeclaringType + "." + method.Name;
            if (args != null && args.Length > 0)
            {
                strName += "(" + string.Join(", ", args) + ")";
            }
            return strName;
        }

        public static bool IsNull(object value)
        {
            // Treating DBNull as null lets database values be tested the same way as references.
            return value == null || value is DBNull;
        }

        public static object IsNull(object value, object defaultValue)
        {
            return IsNull(value) ? defaultValue : value;
        }

        /// <summary>
        /// Opens the address in the system's browser; where none can be started the error is shown.
        /// </summary>
        public static void ExecWeb(string strUrl)
        {
            // Only Win32Exception is caught, for example when no program is registered for the
            // address; other exceptions reach the caller.
            try { Process.Start(strUrl); }
            catch (System.ComponentModel.Win32Exception ex) { MsgError(ex.Message); }
        }

        // GB2312 一级汉字按拼音排序，各声母首字的区位码
        private static readonly int[] s_areaCode = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7,
            0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        /// <summary>
        /// Letter i covers codes from s_areaCode[i] up to, but not including, s_areaCode[i+1], so
        /// the table has one more entry than there are letters.
        /// </summary>
        private const string s_letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 取汉字的拼音首字母（其他字符原样保留）
        /// </summary>
        public static string Get拼音简码(string strText)
        {
            // Null and empty both give "".
            if (string.IsNullOrEmpty(strText))
            {
                return "";
            }
            // Encoding 936 writes ASCII as one byte and Chinese characters as two.
            Encoding gb = Encoding.GetEncoding(936);
            StringBuilder sb = new StringBuilder();
            foreach (char c in strText)
            {
                byte[] bytes = gb.GetBytes(c.ToString());
                // One-byte characters are kept and upper-cased; for example, "ab1" gives "AB1".
                if (bytes.Length < 2)
                {
                    sb.Append(char.ToUpper(c));
                    continue;
                }
                // The first byte is high and the second low; for example, bytes B0 and A1 give
                // 0xB0A1.
                int code = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < s_letters.Length; i++)
                {
                    // A two-byte character whose code falls in no range adds nothing to the
                    // result.
                    if (code >= s_areaCode[i] && code < s_areaCode[i + 1])
                    {
                        sb.Append(s_letters[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }
    }
}
