namespace obriTro.SysManage.User
{
    partial class dlgUser
    {
         private System.ComponentModel.IContainer components = null;
 
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit textEdit备注;
		private DevExpress.XtraEditors.TextEdit textEdit密码;
		private DevExpress.XtraEditors.LabelControl labelControl备注;
		private DevExpress.XtraEditors.TextEdit textEdit登录帐号;
		private DevExpress.XtraEditors.LabelControl labelControl密码;
		private DevExpress.XtraEditors.LabelControl labelControl登录帐号;
		private DevExpress.XtraEditors.TextEdit textEdit确认密码;
		private DevExpress.XtraEditors.LabelControl labelControl确认密码;
		protected DevExpress.XtraEditors.SimpleButton buttonExit;
		protected DevExpress.XtraEditors.SimpleButton buttonSave;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton buttonHelp;
		private DevExpress.XtraEditors.CheckEdit check销售员;
		private DevExpress.XtraEditors.CheckEdit check管理员;
		private DevExpress.XtraEditors.LabelControl labelControl2;

		#region InitializeComponent
		void Initialize_Components()
		{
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
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit备注 = new DevExpress.XtraEditors.TextEdit();
			this.textEdit确认密码 = new DevExpress.XtraEditors.TextEdit();
			this.textEdit密码 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl备注 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl确认密码 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit登录帐号 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl密码 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl登录帐号 = new DevExpress.XtraEditors.LabelControl();
			this.buttonExit = new DevExpress.XtraEditors.SimpleButton();
			this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
			this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.check管理员 = new DevExpress.XtraEditors.CheckEdit();
			this.check销售员 = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit备注.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit确认密码.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit密码.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit登录帐号.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.check管理员.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.check销售员.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.check销售员);
			this.groupControl1.Controls.Add(this.check管理员);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.textEdit备注);
			this.groupControl1.Controls.Add(this.textEdit确认密码);
			this.groupControl1.Controls.Add(this.textEdit密码);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl备注);
			this.groupControl1.Controls.Add(this.labelControl确认密码);
			this.groupControl1.Controls.Add(this.textEdit登录帐号);
			this.groupControl1.Controls.Add(this.labelControl密码);
			this.groupControl1.Controls.Add(this.labelControl登录帐号);
			this.groupControl1.Location = new System.Drawing.Point(12, 12);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(356, 177);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "基本信息";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.Location = new System.Drawing.Point(331, 84);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(9, 14);
			this.labelControl1.TabIndex = 6;
			this.labelControl1.Text = "*";
			// 
			// textEdit备注
			// 
			this.textEdit备注.EnterMoveNextControl = true;
			this.textEdit备注.Location = new System.Drawing.Point(103, 110);
			this.textEdit备注.Name = "textEdit备注";
			this.textEdit备注.Properties.MaxLength = 500;
			this.textEdit备注.Size = new System.Drawing.Size(222, 21);
			toolTipItem1.Text = "请输入备注信息。";
			superToolTip1.Items.Add(toolTipItem1);
			this.textEdit备注.SuperTip = superToolTip1;
			this.textEdit备注.TabIndex = 10;
			// 
			// textEdit确认密码
			// 
			this.textEdit确认密码.EnterMoveNextControl = true;
			this.textEdit确认密码.Location = new System.Drawing.Point(103, 81);
			this.textEdit确认密码.Name = "textEdit确认密码";
			this.textEdit确认密码.Properties.PasswordChar = '*';
			this.textEdit确认密码.Size = new System.Drawing.Size(222, 21);
			toolTipItem2.Text = "请再次输入密码。";
			superToolTip2.Items.Add(toolTipItem2);
			this.textEdit确认密码.SuperTip = superToolTip2;
			this.textEdit确认密码.TabIndex = 5;
			this.textEdit确认密码.EditValueChanged += new System.EventHandler(this.textEdit密码_EditValueChanged);
			// 
			// textEdit密码
			// 
			this.textEdit密码.EnterMoveNextControl = true;
			this.textEdit密码.Location = new System.Drawing.Point(103, 53);
			this.textEdit密码.Name = "textEdit密码";
			this.textEdit密码.Properties.PasswordChar = '*';
			this.textEdit密码.Size = new System.Drawing.Size(222, 21);
			toolTipItem3.Text = "请输入登录密码。";
			superToolTip3.Items.Add(toolTipItem3);
			this.textEdit密码.SuperTip = superToolTip3;
			this.textEdit密码.TabIndex = 3;
			this.textEdit密码.EditValueChanged += new System.EventHandler(this.textEdit密码_EditValueChanged);
			// 
			// labelControl备注
			// 
			this.labelControl备注.Location = new System.Drawing.Point(43, 113);
			this.labelControl备注.Name = "labelControl备注";
			this.labelControl备注.Size = new System.Drawing.Size(53, 14);
			this.labelControl备注.TabIndex = 9;
			this.labelControl备注.Text = "　备注：";
			// 
			// labelControl确认密码
			// 
			this.labelControl确认密码.Location = new System.Drawing.Point(18, 84);
			this.labelControl确认密码.Name = "labelControl确认密码";
			this.labelControl确认密码.Size = new System.Drawing.Size(78, 14);
			this.labelControl确认密码.TabIndex = 4;
			this.labelControl确认密码.Text = "确认密码：";
			// 
			// textEdit登录帐号
			// 
			this.textEdit登录帐号.EnterMoveNextControl = true;
			this.textEdit登录帐号.Location = new System.Drawing.Point(103, 26);
			this.textEdit登录帐号.Name = "textEdit登录帐号";
			this.textEdit登录帐号.Size = new System.Drawing.Size(222, 21);
			toolTipItem4.Text = "请输入登录帐号。";
			superToolTip4.Items.Add(toolTipItem4);
			this.textEdit登录帐号.SuperTip = superToolTip4;
			this.textEdit登录帐号.TabIndex = 1;
			// 
			// labelControl密码
			// 
			this.labelControl密码.Location = new System.Drawing.Point(18, 56);
			this.labelControl密码.Name = "labelControl密码";
			this.labelControl密码.Size = new System.Drawing.Size(78, 14);
			this.labelControl密码.TabIndex = 2;
			this.labelControl密码.Text = "　密码：";
			// 
			// labelControl登录帐号
			// 
			this.labelControl登录帐号.Location = new System.Drawing.Point(19, 29);
			this.labelControl登录帐号.Name = "labelControl登录帐号";
			this.labelControl登录帐号.Size = new System.Drawing.Size(77, 14);
			this.labelControl登录帐号.TabIndex = 0;
			this.labelControl登录帐号.Text = "登录帐号：";
			// 
			// buttonExit
			// 
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(206, 195);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			toolTipItem5.Text = "点击退出添加用户。";
			superToolTip5.Items.Add(toolTipItem5);
			this.buttonExit.SuperTip = superToolTip5;
			this.buttonExit.TabIndex = 2;
			this.buttonExit.Text = "退出(&X)";
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(119, 195);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			toolTipItem6.Text = "点击保存用户信息。\r\n快捷键：Ctrl+S";
			superToolTip6.Items.Add(toolTipItem6);
			this.buttonSave.SuperTip = superToolTip6;
			this.buttonSave.TabIndex = 1;
			this.buttonSave.Text = "保存(&S)";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Image = obriTro.Properties.Resources.help_example16;
			this.buttonHelp.Location = new System.Drawing.Point(293, 195);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			toolTipItem7.Text = "点击查看帮助。";
			superToolTip7.Items.Add(toolTipItem7);
			this.buttonHelp.SuperTip = superToolTip7;
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Text = "帮助(&H)";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(42, 139);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(54, 14);
			this.labelControl2.TabIndex = 11;
			this.labelControl2.Text = "用户角色：";
			// 
			// check管理员
			// 
			this.check管理员.EditValue = true;
			this.check管理员.Location = new System.Drawing.Point(101, 137);
			this.check管理员.Name = "check管理员";
			this.check管理员.Properties.Caption = "管理员";
			this.check管理员.Size = new System.Drawing.Size(81, 19);
			this.check管理员.TabIndex = 0;
			this.check管理员.CheckedChanged += new System.EventHandler(this.check管理员_CheckedChanged);
			// 
			// check销售员
			// 
			this.check销售员.EditValue = true;
			this.check销售员.Location = new System.Drawing.Point(226, 137);
			this.check销售员.Name = "check销售员";
			this.check销售员.Properties.Caption = "销售员";
			this.check销售员.Size = new System.Drawing.Size(88, 19);
			this.check销售员.TabIndex = 1;
			this.check销售员.CheckedChanged += new System.EventHandler(this.check销售员_CheckedChanged);
			// 
			// dlgUserAddEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(380, 230);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.groupControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgUserAddEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "用户管理";
			this.Load += new System.EventHandler(this.FormLoad);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit备注.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit确认密码.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit密码.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit登录帐号.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.check管理员.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.check销售员.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>  
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != components)
                    components.Dispose();
            }

			base.Dispose(disposing);
        }
    }
}
