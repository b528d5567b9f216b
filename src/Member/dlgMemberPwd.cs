/*
 * Guards use of a member behind its password when the member configuration asks for one. Show
 * returns true at once when the option is off or the member has no password, and otherwise opens a
 * modal dialog. The OK button does not close the dialog by itself: btnOK_Click checks the entry
 * and sets DialogResult only on a match. A wrong entry keeps the dialog open with an error on the
 * box, and Cancel or Esc gives false.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Member
{
    /// <summary>
    /// 会员密码验证: asks for the member's password when the member configuration requires it.
    /// </summary>
    public class dlgMemberPwd : XtraForm
    {
        private readonly MemberInfo m_info;
        private readonly TextEdit txtPwd = new TextEdit();

        private dlgMemberPwd(MemberInfo info)
        {
            m_info = info;
            txtPwd.Properties.PasswordChar = '*';
            txtPwd.SetBounds(90, 16, 150, 22);
            // btnOK has no DialogResult, so Enter through AcceptButton runs the check rather than
            // closing.
            SimpleButton btnOK = new SimpleButton { Text = "确定" }, btnCancel = new SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel };
            btnOK.SetBounds(84, 52, 75, 24);
            btnCancel.SetBounds(165, 52, 75, 24);
            btnOK.Click += btnOK_Click;
            Controls.Add(new LabelControl { Text = "会员密码", Location = new System.Drawing.Point(20, 19) });
            Controls.AddRange(new Control[] { txtPwd, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(260, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "会员 " + info.卡号;
        }

        /// <summary>
        /// True when the member may be used: no password is required, or the right one was entered.
        /// </summary>
        public static bool Show(MemberInfo info)
        {
            // An empty or null stored password means the member is never asked.
            if (!SysCfg.m_bUseMemberPwd || string.IsNullOrEmpty(info.密码))
                return true;
            using (dlgMemberPwd dlg = new dlgMemberPwd(info))
                return dlg.ShowDialog() == DialogResult.OK;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Exact, case-sensitive string comparison with no trimming against the stored text.
            if (txtPwd.Text != m_info.密码)
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(txtPwd, "会员密码错误！");
                return;
            }
            // Setting DialogResult closes the modal dialog, and Show then returns true.
            DialogResult = DialogResult.OK;
        }
    }
}
