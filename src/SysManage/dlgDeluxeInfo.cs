/*
 * Plays an error sound, then shows this dialog modally; its buy button calls Main.Instance.购买软件,
 * and the designer-set DialogResult of OK then closes the dialog.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace obriTro.SysManage
{
    /// <summary>
    /// 综合版软件介绍对话框类。
    /// </summary>
    public partial class dlgDeluxeInfo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 弹出本对话框。
        /// </summary>
        public static void ShowDeluxe()
        {
            ZalneNex.PublicFunc.PlayErrorSound();
            new dlgDeluxeInfo().ShowDialog();
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public dlgDeluxeInfo()
        {
            InitializeComponent();
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes, while ShowDialog in ShowDeluxe is still blocking.
            Main.Instance.购买软件();
        }
    }
}

#pragma warning restore 1591
