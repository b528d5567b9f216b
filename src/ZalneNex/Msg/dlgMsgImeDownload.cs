/*
 * Fixed-size notice with read-only text and a close button, shown through the IMsgHandler
 * interface. The constructor builds every control in code. IMsgHandler.Show opens the form with
 * ShowDialog, so the caller waits until the user closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalneNex.Msg
{
    /// <summary>
    /// 输入法补丁提示窗体（ImePatchChecker 检查到缺少补丁时由 dlgMsg 的“详细”打开）
    /// </summary>
    public class dlgMsgImeDownload : XtraForm, IMsgHandler
    {
        private MemoEdit memoContent;
        private SimpleButton btnClose;

        public dlgMsgImeDownload()
        {
            this.memoContent = new MemoEdit();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.memoContent.Location = new Point(12, 12);
            this.memoContent.Size = new Size(312, 120);
            this.memoContent.Properties.ReadOnly = true;
            this.memoContent.Text = "当前系统的输入法需要安装补丁，请安装后再使用。";
            // Setting both the button's DialogResult and the form's CancelButton means a click or
            // the Esc key closes the dialog with Cancel.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(256, 142);
            this.btnClose.Size = new Size(68, 22);
            this.btnClose.Text = "关闭(&C)";
            this.ClientSize = new Size(336, 176);
            this.Controls.Add(this.memoContent);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "输入法补丁";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Explicit implementation, so this Show is reached only through an IMsgHandler reference
        /// and Form.Show is left as it is.
        /// </summary>
        void IMsgHandler.Show()
        {
            this.ShowDialog();
        }
    }
}
