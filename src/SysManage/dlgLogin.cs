/*
 * Login dialog that prepares the database and configuration behind a splash window, then
 * authenticates a user picked from a list. Init, which receives the splash dialog, opens the
 * database and loads configuration while sending progress messages. When the form loads, it closes
 * itself unless the database is open and the registration, version and upgrade checks pass;
 * otherwise it lists the users and preselects the last one who logged in. Logging on hashes the
 * entered password, checks the user's type bits against POS or management mode, then records the
 * user, saves configuration and returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms ;

namespace obriTro.SysManage
{
    public class dlgLogin : DevExpress.XtraEditors.XtraForm, SplashWindow.IWaitingBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelLine;
        private DevExpress.XtraEditors.PictureEdit picLogo;
        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.SimpleButton sbtnLogon;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.XtraEditors.ComboBoxEdit APNames;

        /// <summary>
        /// Set to true by the constructor; OnLoad shows the splash window only while it is true.
        /// </summary>
        public bool FirstLogin { get ; set ; }

        /// <summary>
        /// 进度条 
        /// </summary>
        public SplashWindow.SplashProgressDelegate  ProgressMsg { get; set; }
         
         

        public dlgLogin()
        { 
            InitializeComponent(); 

            FirstLogin  = true ;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The splash is shown before base.OnLoad, which raises the Load event handled by
            // dlgLogin_Load.
            if (FirstLogin)
                SplashWindow.SplashDlg.Show(this);

            base.OnLoad(e);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="dlg"></param>
        public void Init(SplashWindow.SplashDlg dlg)
        { 
            // Progress goes 3, then 50, then 100 with mtOver if the database opened, or 90 with
            // mtError if it did not.
            SplashWindow.SplashDlg.GetInstance(this).SendMsg(SplashWindow.MsgType.mtMsg, "加载配置...ing", 3);
            obriTro.Data.DataMgr.Instance.OpenDb();
            SplashWindow.SplashDlg.GetInstance(this).SendMsg(SplashWindow.MsgType.mtMsg, "加载数据库...ing", 50);
            obriTro.Data.SysCfg.LoadConfig();
            obriTro.Data.SysCfg.LoadDbConfig();

            if (obriTro.Data.DataMgr.Instance.IsOpened)
            {
                SplashWindow.SplashDlg.GetInstance(this).SendMsg(SplashWindow.MsgType.mtOver, "准备完毕", 100);
            }
            else
            {
                SplashWindow.SplashDlg.GetInstance(this).SendMsg(SplashWindow.MsgType.mtError, "数据库错误", 90);
            }

            Console.WriteLine(@"############################################################");
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dlgLogin_Load(object sender, EventArgs e)
        {
            // Each failed check closes the form before the user list is filled, and shows no
            // message here.
            if (!obriTro.Data.DataMgr.Instance.IsOpened)
            {
                this.Close();
                return;
            }

            if (!Main.Instance.PrepareReg())
            {
                this.Close();
                return;
            }

            if (!obriTro.SysManage.Upgrade.UpgradeVersion.IsLatestVersion())
            {
                this.Close();
                return;
            }

            if (!obriTro.SysManage.Upgrade.UpgradeVersion.CheckAndUpgrade())
            {
                this.Close();
                return;
            }

            this.Text = obriTro.Data.SysCfg.AppCaptionVersionNo;

            // Each row is wrapped with its 姓名 text, so the selected item carries the whole row
            // along with the shown name.
            DataTable dt = (DataTable)obriTro.Data.DataCRUD.GetUser() ;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                ZalneNex.Utility.KeyValuePairEx<DataRow, string> kvp = new ZalneNex.Utility.KeyValuePairEx<DataRow, string>(dr, dr["姓名"].ToString());
                this.APNames.Properties.Items.Add(kvp);
                // The ID column is unboxed as long, so it must hold a 64-bit integer for this cast
                // to succeed.
                if (obriTro.Data.SysCfg.m_nLastLoginID == (long)dr["ID"])
                    this.APNames.SelectedItem = kvp;
            }
            // When no row matches the last login ID, the first user is selected instead.
            if (this.APNames.SelectedIndex < 0)
                this.APNames.SelectedIndex = 0;

            PreLogin();
        }

        /// <summary>
        /// 帮助提示
        /// </summary>
        private void PreLogin()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.登录);
            ZalneNex.Utility.HelpManager.Instance.AddClick(this.lblHelp, ZalneNex.Utility.HelpType.登录);

            ZalneNex.Dev.Help.TipManager.SetTipInfo(this.lblHelp);
            ZalneNex.Dev.Help.TipManager.SetTipInfo(this.txtPassword);
            ZalneNex.Dev.Help.TipManager.SetTipInfo(this.APNames);

        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnLogon_Click(object sender, EventArgs e)
        {
            // The user is looked up by the combo's trimmed text, not by the row stored in the
            // item.
            string pre = this.APNames.Text.Trim();
            // The password is trimmed before MD5 hashing and is later compared with the stored 密码
            // value.
            string pass = ZalneNex.Utility.MD5Hashing.HashString(this.txtPassword.Text.Trim());

            if (string.IsNullOrEmpty(pre))
            {
                ZalneNex.PublicFunc.MsgError("请选择用户");
                this.APNames.Focus();
                return;
            }

            obriTro.Data.Model.UserInfo objTemp = (obriTro.Data.Model.UserInfo)obriTro.Data.DataCRUD.GetUserInfo(0, pre);
            if (objTemp == null)
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(this.txtPassword, "用户不存在");
                return;
            }

            // 类型 is read as bit flags: bit 2 is required in POS mode and bit 1 otherwise. For
            // example, type 3 passes both checks, while type 2 fails in management mode because 2
            // & 1 is 0.
            if (obriTro.Data.SysCfg.m_bIsPos)
            {
                if ((objTemp.类型 & 2) != 2)
                {
                    ZalneNex.Dev.DevFunc.TextEditMsgError(this.txtPassword, "该用户无收银权限");
                    return;
                }
            }
            else if ((objTemp.类型 & 1) != 1)
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(this.txtPassword, "该用户无管理权限");
                return;
            }

            if (objTemp.密码 != pass)
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(this.txtPassword, "密码错误");
                this.txtPassword.SelectAll();
                return  ;
            }

            // The current user and the last login ID are set before SaveConfig, so the saved
            // configuration preselects this user on the next launch.
            obriTro.Data.DataUser.SetCurrentUser(objTemp);
            obriTro.Data.SysCfg.m_nLastLoginID = objTemp.ID ;

            obriTro.Data.SysCfg.SaveConfig();

            // Setting DialogResult ends the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box runs the same path as clicking the logon button.
            if (e.KeyCode == Keys.Return)
                this.sbtnLogon.PerformClick() ;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnClose returns Cancel and is the form's CancelButton, so Escape cancels. APNames
        /// disables typing, so the name always comes from the loaded list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgLogin));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            this.panelLine = new DevExpress.XtraEditors.PanelControl();
            this.picLogo = new DevExpress.XtraEditors.PictureEdit();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.sbtnLogon = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblUser = new DevExpress.XtraEditors.LabelControl();
            this.APNames = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APNames.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLine
            // 
            this.panelLine.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLine.Appearance.Options.UseBackColor = true;
            this.panelLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.panelLine.Location = new System.Drawing.Point(20, 130);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(372, 2);
            this.panelLine.TabIndex = 7;
            // 
            // picLogo
            // 
            this.picLogo.EditValue = resources.GetObject("picLogo.EditValue");
            this.picLogo.Location = new System.Drawing.Point(19, 16);
            this.picLogo.Name = "picLogo";
            this.picLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Properties.Appearance.Options.UseBackColor = true;
            this.picLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLogo.Size = new System.Drawing.Size(95, 95);
            this.picLogo.TabIndex = 0;
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelp.Appearance.Image = obriTro.Properties.Resources.help_example16;
            this.lblHelp.Appearance.Options.UseImage = true;
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHelp.Location = new System.Drawing.Point(375, 27);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(22, 22);
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Text = "帮助";
            superToolTip1.Items.Add(toolTipItem1);
            this.lblHelp.SuperTip = superToolTip1;
            this.lblHelp.TabIndex = 3;
            // 
            // lblNote
            // 
            this.lblNote.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNote.Appearance.Options.UseForeColor = true;
            this.lblNote.Location = new System.Drawing.Point(122, 100);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(260, 14);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "请选择用户并输入密码";
            // 
            // sbtnLogon
            // 
            this.sbtnLogon.Location = new System.Drawing.Point(197, 144);
            this.sbtnLogon.Name = "sbtnLogon";
            this.sbtnLogon.Size = new System.Drawing.Size(72, 23);
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem2.Text = "登录系统";
            superToolTip2.Items.Add(toolTipItem2);
            this.sbtnLogon.SuperTip = superToolTip2;
            this.sbtnLogon.TabIndex = 8;
            this.sbtnLogon.Text = "登录";
            this.sbtnLogon.Click += new System.EventHandler(this.sbtnLogon_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(187, 64);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 21);
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem3.Text = "输入密码，回车登录";
            superToolTip3.Items.Add(toolTipItem3);
            this.txtPassword.SuperTip = superToolTip3;
            this.txtPassword.TabIndex = 5;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 144);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            toolTipItem4.Text = "取消登录";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnClose.SuperTip = superToolTip4;
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "取消";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(121, 67);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 14);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "密    码：";
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(121, 31);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(54, 14);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "用户名：";
            // 
            // APNames
            // 
            this.APNames.EnterMoveNextControl = true;
            this.APNames.Location = new System.Drawing.Point(187, 28);
            this.APNames.Name = "APNames";
            this.APNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.APNames.Properties.DropDownRows = 20;
            this.APNames.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.APNames.Size = new System.Drawing.Size(180, 21);
            superToolTip5.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem5.Text = "选择用户";
            superToolTip5.Items.Add(toolTipItem5);
            this.APNames.SuperTip = superToolTip5;
            this.APNames.TabIndex = 2;
            // 
            // dlgLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(409, 177);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.sbtnLogon);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.APNames);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.dlgLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APNames.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
