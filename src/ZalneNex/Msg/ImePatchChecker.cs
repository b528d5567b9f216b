/*
 * Runs a one-time check about a minute after Init and shows an IME patch download dialog if the
 * check fails. Check passes right away on OS major version 6 or higher. On older systems it passes
 * only if a subkey name under the machine's Uninstall registry key contains ImeKeyName. Init must
 * be called for the timer to start.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalneNex.Msg {
    public class ImePatchChecker {
        private readonly string InputMethodKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        private readonly string ImeKeyName = "megcDxfgv2T84RxXYaPs";
        /// <summary>
        /// The value is in milliseconds, so 60000 is 60 seconds.
        /// </summary>
        private readonly int InitTime = 60000; // 개체 만들때부터 확인하기 위해 소요시간 고려

        public ImePatchChecker() {
        }

        public void Init() {
            chkTimer = new Timer();
            chkTimer.Interval = InitTime;
            chkTimer.Tick += new EventHandler(chkTimer_Tick);
            chkTimer.Enabled = true;
        }

        private System.Windows.Forms.Timer chkTimer;

        private void chkTimer_Tick(object sender, EventArgs e) {
            // Turning the timer off on the first tick makes the check run once; otherwise the
            // dialog would reappear every minute.
            if(null != chkTimer) chkTimer.Enabled = false;
            if(Check()) return;
            string msg = string.Format("An IME patch is required.");
            dlgMsgImeDownload f = new dlgMsgImeDownload();
            dlgMsg.Show("IME Patch", msg, f);
        }

        public bool Check() {
            if(Environment.OSVersion.Version.Major >= 6) {//윈도우 Vista 이상 제외.
                return true;
            }

            string[] Keys;
            bool isIMEUse=false;
            using(Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(InputMethodKey)) {
                Keys=Key.GetSubKeyNames();
                for(int i=0;i<Keys.Length;i++) {
                    // This is a substring match, so any subkey name containing the marker counts.
                    if(Keys[i].Contains(ImeKeyName)) {
                        isIMEUse=true;
                        break;
                    }
                }
            }            

            return isIMEUse;
        }
    }
}
