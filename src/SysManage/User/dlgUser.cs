/*
 * Adds or edits a user account in a modal dialog. Show sets EditID only for a positive id, and in
 * edit mode FormLoad fetches the stored record into m_editInfo and copies it into the fields. The
 * password boxes keep a match marker in labelControl1, which CheckInput reads before saving. Add
 * and Edit both validate, build a record with GetUserInfo, save it, and set DialogResult to OK
 * only when the save succeeds.
 */
using System;
using System.Windows.Forms;
using obriTro.Data.Model;
using DevExpress.XtraEditors;
using obriTro.Data;
using ZalneNex.Utility;

using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Dev;
using PublicFunc = ZalneNex.Dev.PublicFunc;
using DevExpress.XtraEditors.Repository;
using obriTro.Properties;
using obriTro.Temp;

namespace obriTro.SysManage.User
{
    /// <summary>
    /// 用户管理，提供添加、编辑用户的功能
    /// </summary>
    public partial class dlgUser : dlgBaseAddEdit
    {
        /// <summary>
        /// Static, so it is shared by every dialog instance. In edit mode GetUserInfo and
        /// CheckInput read its ID and password from here.
        /// </summary>
        public static UserInfo m_editInfo;

        public dlgUser()
        {
            Initialize_Components();
        }

        #region 外部接口
        /// <summary>
        /// 静态方法，提供添加或编辑用户的接口
        /// </summary>
        /// <param name="nEditID">nEditID &lt;= 0，为添加模式, nEditID &gt; 0 为编辑模式。</param>
        /// <returns>保存成功时返回 DialogResult.OK</returns>
        public static DialogResult Show(long nEditID)
        {
            dlgUser dlg = new dlgUser();
            // An id of 0 or less leaves EditID unset, so the dialog opens in add mode.
            if (nEditID > 0)
                dlg.EditID = nEditID;
            return dlg.ShowDialog();
        }
        #endregion

        #region 窗口事件

        private void FormLoad(object sender, EventArgs e)
        {
            //如果是编辑模式
            if (m_bIsEdit)
            {
                //载入用户信息
                m_editInfo = (UserInfo)DataCRUD.GetUserInfo(m_nEditID, "");
                textEdit登录帐号.Text = m_editInfo.姓名;
                textEdit备注.Text = m_editInfo.备注;
                // 类型 is a bit mask: bit 1 is administrator and bit 2 is salesperson. For example,
                // 3 checks both boxes.
                check管理员.Checked = (m_editInfo.类型 & 1L) == 1L;
                check销售员.Checked = (m_editInfo.类型 & 2L) == 2L;
            }
            SetHelpFile();
        }

        private void SetHelpFile()
        {
            HelpManager.Instance.Add(this, HelpType.用户管理);
            HelpManager.Instance.AddClick(buttonHelp, HelpType.用户管理);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Exec();
        }

        //两次输入的密码是否一致
        private void textEdit密码_EditValueChanged(object sender, EventArgs e)
        {
            string pwd1 = textEdit密码.Text.Trim();
            string pwd2 = textEdit确认密码.Text.Trim();

            // The label starts as "*", so if neither box is edited it never reads "no ok" and
            // CheckInput lets the password through.
            labelControl1.Text = (pwd1 == pwd2) ? "ok" : "no ok";
        }

        //管理员和销售员至少选择一个
        private void check管理员_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking administrator while salesperson is already off turns salesperson back on,
            // so at least one role stays selected.
            if (!check管理员.Checked && !check销售员.Checked)
                check销售员.Checked = true;
        }

        private void check销售员_CheckedChanged(object sender, EventArgs e)
        {
            if (!check管理员.Checked && !check销售员.Checked)
                check管理员.Checked = true;
        }

        #endregion

        #region 重载函数

        protected override bool Add()
        {
            UserInfo info;
            if (!CheckInput(false))
                return false;
            info = GetUserInfo();
            if (!DataCRUD.SaveUser(info))
            {
                PublicFunc.MsgError("保存失败");
                return false;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            return true;
        }

        protected override bool Edit()
        {
            UserInfo info;
            if (!CheckInput(true))
                return false;
            info = GetUserInfo();
            if (!DataCRUD.SaveUser(info))
            {
                PublicFunc.MsgError("保存失败");
                return false;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            return true;
        }
        #endregion

        #region 私有函数
        #region 验证部分

        private UserInfo GetUserInfo()
        {
            UserInfo info = new UserInfo();
            // The account is trimmed and lowercased the same way CheckInput does, so the
            // uniqueness check and the saved name agree.
            info.姓名 = textEdit登录帐号.Text.Trim().ToLower();
            string pwd = textEdit密码.Text.Trim();
            // A blank password in edit mode keeps the stored hash. Otherwise the trimmed text is
            // MD5-hashed, even when it is empty in add mode.
            info.密码 = (m_bIsEdit && pwd.Length == 0) ? m_editInfo.密码 : MD5Hashing.HashString(pwd);
            info.备注 = textEdit备注.Text.Trim();
            // With both boxes checked this gives 1 + 2 = 3. With only salesperson checked, 2 is
            // added to the value 类型 starts with.
            if (check管理员.Checked)
                info.类型 = 1L;
            if (check销售员.Checked)
                info.类型 += 2L;
            if (m_bIsEdit)
                info.ID = m_editInfo.ID;
            return info;
        }

        private bool CheckInput(bool isEdit)
        {
            if (DevFunc.TextEditMsgEmpty(textEdit登录帐号, "帐号"))
                return false;
            if (labelControl1.Text == "no ok")
            {
                DevFunc.TextEditMsgError(textEdit确认密码, "两次输入的密码不一致");
                textEdit确认密码.SelectAll();
                return false;
            }
            string userId = textEdit登录帐号.Text.Trim().ToLower();
            if (isEdit)
            {
                // In edit mode the current record's ID is passed along, so keeping the same
                // account name is not reported as a duplicate.
                if (ZalneNex.Db.Sqlite.IsExistToEdit("user", m_editInfo.ID, "姓名", userId))
                {
                    DevFunc.TextEditMsgError(textEdit登录帐号, "登录帐号已存在");
                    return false;
                }
            }
            else if (ZalneNex.Db.Sqlite.IsExistToAdd("user", "姓名", userId))
            {
                DevFunc.TextEditMsgError(textEdit登录帐号, "登录帐号已存在");
                return false;
            }
            return true;
        }
        #endregion

        #endregion

    }
}
