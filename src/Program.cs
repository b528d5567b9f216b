/*
 * Starts the application. The static constructor and Main each call
 * a.tYnjqBmW4fKZ67I589.kLjw4iIsCLsZtxc4lksN0j. Main then quits early if the Tajb5eUKA check fails,
 * or if AppSingle reports that the instance name is already taken. Otherwise it shows the login
 * dialog, and only after an OK result does it run either the POS dialog or the main form as the
 * message loop.
 */
using System;
using System.Windows.Forms;

namespace obriTro
{
    static class Program
    {
        public static object SharedState;

        /// <summary>
        /// Runs before Main's first statement, so InitRuntime has already run once when Main
        /// repeats the same call.
        /// </summary>
        static Program()
        {
            InitRuntime();
        }

        [STAThread]
        private static void Main(string[] args)
        {
            // A false result ends the process before any window, mutex check or login.
            if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(1584))
            {
                return;
            }

            a.tYnjqBmW4fKZ67I589.kLjw4iIsCLsZtxc4lksN0j();
            // Any argument at all, whatever its text, switches SysCfg into POS mode. This happens
            // before the instance name is built, so that the name reflects the mode.
            if (args.Length > 0)
            {
                obriTro.Data.SysCfg.m_bIsPos = true;
            }

            string mutexName = obriTro.Data.SysCfg.AppCaptionVersionNo;
            // In POS mode the string from cup(296602) is appended to the name. A POS instance and
            // a normal instance therefore get different names, and a second copy of the same kind
            // is refused.
            if (obriTro.Data.SysCfg.m_bIsPos)
            {
                mutexName += PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(296602);
            }

            if (ZalneNex.Utility.AppSingle.IsMutextExist(mutexName))
            {
                MessageBox.Show(string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(296612), obriTro.Data.SysCfg.AppCaptionVersionNo), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(296634), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Application.Exit();
                return;
            }

            // Both calls must come before any form is created. SetCompatibleTextRenderingDefault
            // throws once a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            b.s.DycTmKFzxfyX4();

            obriTro.Main mainForm = new obriTro.Main();
            obriTro.SysManage.dlgLogin loginForm = new obriTro.SysManage.dlgLogin();

            // 先登录，后载入数据
            if (loginForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The XPaint text-rendering mode is forced only while the POS dialog runs. It is
            // switched back to API painting after Run returns.
            if (obriTro.Data.SysCfg.m_bIsPos)
            {
                DevExpress.Utils.Paint.XPaint.ForceTextRenderPaint();
                obriTro.POS.dlgPos posForm = new obriTro.POS.dlgPos();
                posForm.StartPosition = FormStartPosition.CenterScreen;
                Application.Run(posForm);
                DevExpress.Utils.Paint.XPaint.ForceAPIPaint();
            }
            else
            {
                Application.Run(mainForm);
            }
        }

        internal static void InitRuntime()
        {
            a.tYnjqBmW4fKZ67I589.kLjw4iIsCLsZtxc4lksN0j();
        }
    }
}
