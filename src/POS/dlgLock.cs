/*
 * Keeps the till locked in a top-most modal dialog until the logged-in user's password is given.
 * ShowLock shows the user's name and returns true only after a match. btnOk_Click hashes the
 * trimmed entry with MD5 and compares it to the user's stored 密码. A mismatch shows an error and
 * selects the text for retyping, and Cancel returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;

namespace obriTro.POS
{
    /// <summary>
    /// Unlocks the till with the password of the user logged in.
    /// </summary>
    public class dlgLock : XtraForm
    {
        private LabelControl lblUser;
        private LabelControl lblPassword;
        private TextEdit txtPassword;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public dlgLock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True once the right password is given.
        /// </summary>
        public static bool ShowLock(Form owner)
        {
            using (dlgLock dlg = new dlgLock())
            {
                dlg.lblUser.Text = "操作员：" + DataUser.CurrentUser.姓名;
                // The owner is passed so the dialog is modal to that form.
                return dlg.ShowDialog(owner) == DialogResult.OK;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces are ignored, and the stored value must be in the same
            // string form HashString produces.
            if (ZalneNex.Utility.MD5Hashing.HashString(txtPassword.Text.Trim()) != DataUser.CurrentUser.密码)
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(txtPassword, "密码错误");
                txtPassword.SelectAll();
                return;
            }
            // Closing with OK only here, since btnOk itself has no DialogResult.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblUser = new LabelControl();
            this.lblPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.SuspendLayout();
            this.lblUser.Location = new Point(16, 14);
            this.lblUser.Name = "lblUser";
            this.lblPassword.Location = new Point(16, 46);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密码";
            this.txtPassword.Location = new Point(70, 42);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(170, 24);
            this.txtPassword.TabIndex = 0;
            this.btnOk.Location = new Point(70, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "解锁";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(260, 122);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLock";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "解锁收银台";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
