namespace obriTro.Report
{
    partial class dlgBackup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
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
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();

            this.GrpbBackup = new DevExpress.XtraEditors.GroupControl();
            this.PanelBackup = new DevExpress.XtraEditors.PanelControl();
            this.BtnBackupHelp = new DevExpress.XtraEditors.SimpleButton();
            this.ckbAsConfig = new DevExpress.XtraEditors.CheckEdit();
            this.BtnBackup = new DevExpress.XtraEditors.SimpleButton();
            this.BtnBackupBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.txtSaveAs = new DevExpress.XtraEditors.TextEdit();
            this.PicBackup = new System.Windows.Forms.PictureBox();
            this.LblBackupComment = new System.Windows.Forms.Label();
            this.GrpbRestore = new DevExpress.XtraEditors.GroupControl();
            this.PanelRestore = new DevExpress.XtraEditors.PanelControl();
            this.BtnRestoreHelp = new DevExpress.XtraEditors.SimpleButton();
            this.PicRestore = new System.Windows.Forms.PictureBox();
            this.BtnRestore = new DevExpress.XtraEditors.SimpleButton();
            this.LblRestoreComment = new System.Windows.Forms.Label();
            this.BtnRestoreBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.LblRestoreNote = new System.Windows.Forms.Label();
            this.txtBackupFile = new DevExpress.XtraEditors.TextEdit();
            this.GrpbUpgrade = new DevExpress.XtraEditors.GroupControl();
            this.PanelUpgrade = new DevExpress.XtraEditors.PanelControl();
            this.BtnUpgradeHelp = new DevExpress.XtraEditors.SimpleButton();
            this.LblUpgradeNote = new System.Windows.Forms.Label();
            this.PicUpgrade = new System.Windows.Forms.PictureBox();
            this.BtnUpgrade = new DevExpress.XtraEditors.SimpleButton();
            this.LblUpgradeComment = new System.Windows.Forms.Label();
            this.BtnUpgradeBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.txtUpgradeFile = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpbBackup)).BeginInit();
            this.GrpbBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBackup)).BeginInit();
            this.PanelBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbAsConfig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveAs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpbRestore)).BeginInit();
            this.GrpbRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelRestore)).BeginInit();
            this.PanelRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpbUpgrade)).BeginInit();
            this.GrpbUpgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelUpgrade)).BeginInit();
            this.PanelUpgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgradeFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpbBackup
            // 
            this.GrpbBackup.Controls.Add(this.PanelBackup);
            this.GrpbBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.GrpbBackup.Location = new System.Drawing.Point(0, 0);
            this.GrpbBackup.Name = "GrpbBackup";
            this.GrpbBackup.Size = new System.Drawing.Size(730, 132);
            this.GrpbBackup.TabIndex = 0;
            this.GrpbBackup.Text = "备份";
            // 
            // PanelBackup
            // 
            this.PanelBackup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PanelBackup.Controls.Add(this.BtnBackupHelp);
            this.PanelBackup.Controls.Add(this.ckbAsConfig);
            this.PanelBackup.Controls.Add(this.BtnBackup);
            this.PanelBackup.Controls.Add(this.BtnBackupBrowse);
            this.PanelBackup.Controls.Add(this.txtSaveAs);
            this.PanelBackup.Controls.Add(this.PicBackup);
            this.PanelBackup.Controls.Add(this.LblBackupComment);
            this.PanelBackup.Location = new System.Drawing.Point(20, 24);
            this.PanelBackup.Name = "PanelPath";
            this.PanelBackup.Size = new System.Drawing.Size(688, 104);
            this.PanelBackup.TabIndex = 0;
            // 
            // BtnBackupHelp
            // 
            this.BtnBackupHelp.Image = global::obriTro.Properties.Resources.help_example16;
            this.BtnBackupHelp.Location = new System.Drawing.Point(598, 71);
            this.BtnBackupHelp.Name = "BtnBackupBrowse";
            this.BtnBackupHelp.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "打开备份功能操作指南";
            superToolTip1.Items.Add(toolTipItem1);
            this.BtnBackupHelp.SuperTip = superToolTip1;
            this.BtnBackupHelp.TabIndex = 4;
            this.BtnBackupHelp.Text = "帮助(&H)";
            // 
            // ckbAsConfig
            // 
            this.ckbAsConfig.Location = new System.Drawing.Point(99, 65);
            this.ckbAsConfig.Name = "ckbAsConfig";
            this.ckbAsConfig.Properties.Caption = "&配置程序用法，无关数据（备份配置中的相关信息，通常在备份结构不同的数据库时使用）";
            this.ckbAsConfig.Size = new System.Drawing.Size(108, 19);
            toolTipItem2.Text = "作为配置备份";
            superToolTip2.Items.Add(toolTipItem2);
            this.ckbAsConfig.SuperTip = superToolTip2;
            this.ckbAsConfig.TabIndex = 5;
            // 
            // BtnBackup
            // 
            this.BtnBackup.Location = new System.Drawing.Point(491, 71);
            this.BtnBackup.Name = "BtnBackup";
            this.BtnBackup.Size = new System.Drawing.Size(75, 23);
            toolTipItem3.Text = "备份当前数据库";
            superToolTip3.Items.Add(toolTipItem3);
            this.BtnBackup.SuperTip = superToolTip3;
            this.BtnBackup.TabIndex = 3;
            this.BtnBackup.Text = "备份(&B)...";
            this.BtnBackup.Click += new System.EventHandler(this.BtnBackup_Click);
            // 
            // BtnBackupBrowse
            // 
            this.BtnBackupBrowse.Location = new System.Drawing.Point(491, 31);
            this.BtnBackupBrowse.Name = "BtnRestore_0";
            this.BtnBackupBrowse.Size = new System.Drawing.Size(75, 23);
            toolTipItem4.Text = "选择备份文件“另存为”的位置";
            superToolTip4.Items.Add(toolTipItem4);
            this.BtnBackupBrowse.SuperTip = superToolTip4;
            this.BtnBackupBrowse.TabIndex = 2;
            this.BtnBackupBrowse.Text = "浏览...";
            this.BtnBackupBrowse.Click += new System.EventHandler(this.BtnBackupBrowse_Click);
            // 
            // txtSaveAs
            // 
            this.txtSaveAs.Location = new System.Drawing.Point(101, 32);
            this.txtSaveAs.Name = "EtBackupSaveAs";
            this.txtSaveAs.Properties.ReadOnly = true;
            this.txtSaveAs.Size = new System.Drawing.Size(380, 21);
            this.txtSaveAs.TabIndex = 1;
            // 
            // PicBackup
            // 
            this.PicBackup.Image = global::obriTro.Properties.Resources.backup_48;
            this.PicBackup.Location = new System.Drawing.Point(11, 6);
            this.PicBackup.Name = "PicBackup";
            this.PicBackup.Size = new System.Drawing.Size(48, 48);
            this.PicBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicBackup.TabIndex = 15;
            this.PicBackup.TabStop = false;
            // 
            // LblBackupComment
            // 
            this.LblBackupComment.AutoSize = true;
            this.LblBackupComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LblBackupComment.Location = new System.Drawing.Point(98, 12);
            this.LblBackupComment.Name = "LblBackupComment";
            this.LblBackupComment.Size = new System.Drawing.Size(175, 14);
            this.LblBackupComment.TabIndex = 0;
            this.LblBackupComment.Text = "将当前客户端数据库保存为出来";
            // 
            // GrpbRestore
            // 
            this.GrpbRestore.Controls.Add(this.PanelRestore);
            this.GrpbRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrpbRestore.Location = new System.Drawing.Point(0, 132);
            this.GrpbRestore.Name = "GrpbRestore";
            this.GrpbRestore.Size = new System.Drawing.Size(730, 168);
            this.GrpbRestore.TabIndex = 1;
            this.GrpbRestore.Text = "恢复";
            // 
            // PanelRestore
            // 
            this.PanelRestore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PanelRestore.Controls.Add(this.BtnRestoreHelp);
            this.PanelRestore.Controls.Add(this.PicRestore);
            this.PanelRestore.Controls.Add(this.BtnRestore);
            this.PanelRestore.Controls.Add(this.LblRestoreComment);
            this.PanelRestore.Controls.Add(this.BtnRestoreBrowse);
            this.PanelRestore.Controls.Add(this.LblRestoreNote);
            this.PanelRestore.Controls.Add(this.txtBackupFile);
            this.PanelRestore.Location = new System.Drawing.Point(20, 42);
            this.PanelRestore.Name = "PanelRestore";
            this.PanelRestore.Size = new System.Drawing.Size(688, 104);
            this.PanelRestore.TabIndex = 0;
            // 
            // BtnRestoreHelp
            // 
            this.BtnRestoreHelp.Image = global::obriTro.Properties.Resources.help_example16;
            this.BtnRestoreHelp.Location = new System.Drawing.Point(598, 74);
            this.BtnRestoreHelp.Name = "BtnRestoreBrowse";
            this.BtnRestoreHelp.Size = new System.Drawing.Size(75, 23);
            toolTipItem5.Text = "打开备份功能操作指南";
            superToolTip5.Items.Add(toolTipItem5);
            this.BtnRestoreHelp.SuperTip = superToolTip5;
            this.BtnRestoreHelp.TabIndex = 4;
            this.BtnRestoreHelp.Text = "帮助(&H)";
            // 
            // PicRestore
            // 
            this.PicRestore.Image = global::obriTro.Properties.Resources.restore_48;
            this.PicRestore.Location = new System.Drawing.Point(11, 5);
            this.PicRestore.Name = "PicUpgrade";
            this.PicRestore.Size = new System.Drawing.Size(48, 48);
            this.PicRestore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicRestore.TabIndex = 0;
            this.PicRestore.TabStop = false;
            // 
            // BtnRestore
            // 
            this.BtnRestore.Location = new System.Drawing.Point(491, 74);
            this.BtnRestore.Name = "BtnBrowse_0";
            this.BtnRestore.Size = new System.Drawing.Size(75, 23);
            toolTipItem6.Text = "恢复备份数据库，将覆盖现有数据";
            superToolTip6.Items.Add(toolTipItem6);
            this.BtnRestore.SuperTip = superToolTip6;
            this.BtnRestore.TabIndex = 3;
            this.BtnRestore.Text = "恢复(&R)";
            this.BtnRestore.Click += new System.EventHandler(this.BtnRestore_Click);
            // 
            // LblRestoreComment
            // 
            this.LblRestoreComment.AutoSize = true;
            this.LblRestoreComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LblRestoreComment.Location = new System.Drawing.Point(98, 8);
            this.LblRestoreComment.Name = "LblRestoreComment";
            this.LblRestoreComment.Size = new System.Drawing.Size(199, 14);
            this.LblRestoreComment.TabIndex = 0;
            this.LblRestoreComment.Text = "请下载或其他渠道获取最新版本数据库。";
            // 
            // BtnRestoreBrowse
            // 
            this.BtnRestoreBrowse.Location = new System.Drawing.Point(491, 34);
            this.BtnRestoreBrowse.Name = "BtnRestore";
            this.BtnRestoreBrowse.Size = new System.Drawing.Size(75, 23);
            toolTipItem7.Text = "浏览要恢复的备份文件所在的位置";
            superToolTip7.Items.Add(toolTipItem7);
            this.BtnRestoreBrowse.SuperTip = superToolTip7;
            this.BtnRestoreBrowse.TabIndex = 2;
            this.BtnRestoreBrowse.Text = "浏览...";
            this.BtnRestoreBrowse.Click += new System.EventHandler(this.BtnRestoreBrowse_Click);
            // 
            // LblRestoreNote
            // 
            this.LblRestoreNote.AutoSize = true;
            this.LblRestoreNote.ForeColor = System.Drawing.Color.Red;
            this.LblRestoreNote.Location = new System.Drawing.Point(98, 74);
            this.LblRestoreNote.Name = "LblUpgradeNote";
            this.LblRestoreNote.Size = new System.Drawing.Size(331, 14);
            this.LblRestoreNote.TabIndex = 5;
            this.LblRestoreNote.Text = "恢复是个危险的操作，建议使用新买卖宝专门的备份数据库。";
            // 
            // txtBackupFile
            // 
            this.txtBackupFile.Location = new System.Drawing.Point(101, 35);
            this.txtBackupFile.Name = "EtDownLoadSaveAs";
            this.txtBackupFile.Properties.ReadOnly = true;
            this.txtBackupFile.Size = new System.Drawing.Size(380, 21);
            this.txtBackupFile.TabIndex = 1;
            // 
            // GrpbUpgrade
            // 
            this.GrpbUpgrade.Controls.Add(this.PanelUpgrade);
            this.GrpbUpgrade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GrpbUpgrade.Location = new System.Drawing.Point(0, 300);
            this.GrpbUpgrade.Name = "GrpbUpgrade";
            this.GrpbUpgrade.Size = new System.Drawing.Size(730, 132);
            this.GrpbUpgrade.TabIndex = 2;
            this.GrpbUpgrade.Text = "升级";
            this.GrpbUpgrade.Visible = false;
            // 
            // PanelUpgrade
            // 
            this.PanelUpgrade.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PanelUpgrade.Controls.Add(this.BtnUpgradeHelp);
            this.PanelUpgrade.Controls.Add(this.LblUpgradeNote);
            this.PanelUpgrade.Controls.Add(this.PicUpgrade);
            this.PanelUpgrade.Controls.Add(this.BtnUpgrade);
            this.PanelUpgrade.Controls.Add(this.LblUpgradeComment);
            this.PanelUpgrade.Controls.Add(this.BtnUpgradeBrowse);
            this.PanelUpgrade.Controls.Add(this.txtUpgradeFile);
            this.PanelUpgrade.Location = new System.Drawing.Point(20, 25);
            this.PanelUpgrade.Name = "PanelBackup";
            this.PanelUpgrade.Size = new System.Drawing.Size(688, 104);
            this.PanelUpgrade.TabIndex = 0;
            // 
            // BtnUpgradeHelp
            // 
            this.BtnUpgradeHelp.Image = global::obriTro.Properties.Resources.help_example16;
            this.BtnUpgradeHelp.Location = new System.Drawing.Point(598, 71);
            this.BtnUpgradeHelp.Name = "BtnHelpBackup";
            this.BtnUpgradeHelp.Size = new System.Drawing.Size(75, 23);
            toolTipItem8.Text = "打开备份功能操作指南";
            superToolTip8.Items.Add(toolTipItem8);
            this.BtnUpgradeHelp.SuperTip = superToolTip8;
            this.BtnUpgradeHelp.TabIndex = 5;
            this.BtnUpgradeHelp.Text = "帮助(&H)";
            // 
            // LblUpgradeNote
            // 
            this.LblUpgradeNote.AutoSize = true;
            this.LblUpgradeNote.ForeColor = System.Drawing.Color.Red;
            this.LblUpgradeNote.Location = new System.Drawing.Point(98, 71);
            this.LblUpgradeNote.Name = "LblRestoreNote";
            this.LblUpgradeNote.Size = new System.Drawing.Size(331, 14);
            this.LblUpgradeNote.TabIndex = 3;
            this.LblUpgradeNote.Text = "在线升级时，请勿关闭程序电源，也请勿操作其他软件。";
            // 
            // PicUpgrade
            // 
            this.PicUpgrade.Image = global::obriTro.Properties.Resources.upgrade_48;
            this.PicUpgrade.Location = new System.Drawing.Point(11, 5);
            this.PicUpgrade.Name = "PicUpgrade_0";
            this.PicUpgrade.Size = new System.Drawing.Size(48, 48);
            this.PicUpgrade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicUpgrade.TabIndex = 0;
            this.PicUpgrade.TabStop = false;
            // 
            // BtnUpgrade
            // 
            this.BtnUpgrade.Location = new System.Drawing.Point(491, 71);
            this.BtnUpgrade.Name = "BtnUpgradeBrowse";
            this.BtnUpgrade.Size = new System.Drawing.Size(75, 23);
            toolTipItem9.Text = "把以前的备份数据库升级到版本";
            superToolTip9.Items.Add(toolTipItem9);
            this.BtnUpgrade.SuperTip = superToolTip9;
            this.BtnUpgrade.TabIndex = 4;
            this.BtnUpgrade.Text = "升级";
            this.BtnUpgrade.Click += new System.EventHandler(this.BtnUpgrade_Click);
            // 
            // LblUpgradeComment
            // 
            this.LblUpgradeComment.AutoSize = true;
            this.LblUpgradeComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LblUpgradeComment.Location = new System.Drawing.Point(98, 5);
            this.LblUpgradeComment.Name = "LblBackupFileFullName";
            this.LblUpgradeComment.Size = new System.Drawing.Size(139, 14);
            this.LblUpgradeComment.TabIndex = 0;
            this.LblUpgradeComment.Text = "backup_20091207163612.dat";
            // 
            // BtnUpgradeBrowse
            // 
            this.BtnUpgradeBrowse.Location = new System.Drawing.Point(491, 32);
            this.BtnUpgradeBrowse.Name = "BtnUpgrade";
            this.BtnUpgradeBrowse.Size = new System.Drawing.Size(75, 23);
            toolTipItem10.Text = "浏览要升级的备份文件";
            superToolTip10.Items.Add(toolTipItem10);
            this.BtnUpgradeBrowse.SuperTip = superToolTip10;
            this.BtnUpgradeBrowse.TabIndex = 2;
            this.BtnUpgradeBrowse.Text = "浏览...";
            this.BtnUpgradeBrowse.Click += new System.EventHandler(this.BtnUpgradeBrowse_Click);
            // 
            // txtUpgradeFile
            // 
            this.txtUpgradeFile.Location = new System.Drawing.Point(101, 33);
            this.txtUpgradeFile.Name = "EtUpgradeFile";
            this.txtUpgradeFile.Properties.ReadOnly = true;
            this.txtUpgradeFile.Size = new System.Drawing.Size(380, 21);
            this.txtUpgradeFile.TabIndex = 1;
            // 
            // dlgBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 432);
            this.Controls.Add(this.GrpbRestore);
            this.Controls.Add(this.GrpbBackup);
            this.Controls.Add(this.GrpbUpgrade);
            this.Name = "dlgBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "备份与恢复";
            this.Load += new System.EventHandler(this.dlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrpbBackup)).EndInit();
            this.GrpbBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelBackup)).EndInit();
            this.PanelBackup.ResumeLayout(false);
            this.PanelBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbAsConfig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveAs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpbRestore)).EndInit();
            this.GrpbRestore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelRestore)).EndInit();
            this.PanelRestore.ResumeLayout(false);
            this.PanelRestore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpbUpgrade)).EndInit();
            this.GrpbUpgrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelUpgrade)).EndInit();
            this.PanelUpgrade.ResumeLayout(false);
            this.PanelUpgrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgradeFile.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl GrpbBackup;
        private DevExpress.XtraEditors.GroupControl GrpbRestore;
        private System.Windows.Forms.PictureBox PicRestore;
        private DevExpress.XtraEditors.SimpleButton BtnRestore;
        private DevExpress.XtraEditors.SimpleButton BtnRestoreBrowse;
        private DevExpress.XtraEditors.TextEdit txtBackupFile;
        private System.Windows.Forms.Label LblRestoreComment;
        private DevExpress.XtraEditors.GroupControl GrpbUpgrade;
        private DevExpress.XtraEditors.SimpleButton BtnUpgrade;
        private DevExpress.XtraEditors.SimpleButton BtnUpgradeBrowse;
        private DevExpress.XtraEditors.TextEdit txtUpgradeFile;
        private System.Windows.Forms.PictureBox PicUpgrade;
        private System.Windows.Forms.Label LblUpgradeComment;
        private System.Windows.Forms.Label LblRestoreNote;
        private DevExpress.XtraEditors.PanelControl PanelBackup;
        private DevExpress.XtraEditors.SimpleButton BtnBackupHelp;
        private DevExpress.XtraEditors.CheckEdit ckbAsConfig;
        private DevExpress.XtraEditors.SimpleButton BtnBackup;
        private DevExpress.XtraEditors.SimpleButton BtnBackupBrowse;
        private DevExpress.XtraEditors.TextEdit txtSaveAs;
        private System.Windows.Forms.PictureBox PicBackup;
        private System.Windows.Forms.Label LblBackupComment;
        private DevExpress.XtraEditors.PanelControl PanelRestore;
        private DevExpress.XtraEditors.PanelControl PanelUpgrade;
        private System.Windows.Forms.Label LblUpgradeNote;
        private DevExpress.XtraEditors.SimpleButton BtnRestoreHelp;
        private DevExpress.XtraEditors.SimpleButton BtnUpgradeHelp;
    }
}
