namespace obriTro.SysManage.Import
{
    partial class frmImportSelect_Member
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportSelect_Member));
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
            this.pbImport = new System.Windows.Forms.ProgressBar();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grpInstructions = new DevExpress.XtraEditors.GroupControl();
            this.lblNote1 = new DevExpress.XtraEditors.LabelControl();
            this.grpFile = new DevExpress.XtraEditors.GroupControl();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.grpProgress = new DevExpress.XtraEditors.GroupControl();
            this.lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.lblNote2 = new DevExpress.XtraEditors.LabelControl();
            this.lblRequiredColumns = new DevExpress.XtraEditors.LabelControl();
            this.lblNote3 = new DevExpress.XtraEditors.LabelControl();
            this.lblColumns = new DevExpress.XtraEditors.LabelControl();
            this.lnkSample = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstructions)).BeginInit();
            this.grpInstructions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFile)).BeginInit();
            this.grpFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProgress)).BeginInit();
            this.grpProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkSample.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImport
            // 
            this.pbImport.Location = new System.Drawing.Point(93, 45);
            this.pbImport.Name = "pbImport";
            this.pbImport.Size = new System.Drawing.Size(417, 17);
            this.pbImport.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbImport.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(345, 307);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "开始从Excel文件导入会员信息";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnImport.SuperTip = superToolTip1;
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "开始导入(&B)";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(447, 307);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = "关闭窗口";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnClose.SuperTip = superToolTip2;
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭(&Z)";
            // 
            // grpInstructions
            // 
            this.grpInstructions.Controls.Add(this.lblHelp);
            this.grpInstructions.Controls.Add(this.lnkSample);
            this.grpInstructions.Controls.Add(this.lblNote3);
            this.grpInstructions.Controls.Add(this.lblNote2);
            this.grpInstructions.Controls.Add(this.lblColumns);
            this.grpInstructions.Controls.Add(this.lblRequiredColumns);
            this.grpInstructions.Controls.Add(this.lblNote1);
            this.grpInstructions.Location = new System.Drawing.Point(12, 12);
            this.grpInstructions.Name = "grpInstructions";
            this.grpInstructions.Size = new System.Drawing.Size(519, 154);
            this.grpInstructions.TabIndex = 0;
            this.grpInstructions.Text = "使用说明(&I)";
            // 
            // lblNote1
            // 
            this.lblNote1.Location = new System.Drawing.Point(10, 26);
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Size = new System.Drawing.Size(328, 14);
            this.lblNote1.TabIndex = 1;
            this.lblNote1.Text = "1、Excel工作表一定要包含会员卡号、姓名、所属等级";
            // 
            // grpFile
            // 
            this.grpFile.Controls.Add(this.txtFileName);
            this.grpFile.Controls.Add(this.lblFileName);
            this.grpFile.Controls.Add(this.btnBrowse);
            this.grpFile.Location = new System.Drawing.Point(12, 172);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new System.Drawing.Size(519, 54);
            this.grpFile.TabIndex = 1;
            this.grpFile.Text = "选择Excel文件(&X)";
            // 
            // lblFileName
            // 
            this.lblFileName.Appearance.Options.UseTextOptions = true;
            this.lblFileName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblFileName.Location = new System.Drawing.Point(16, 30);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(56, 14);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "文件名(&N)";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(78, 27);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Properties.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(336, 21);
            this.txtFileName.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(435, 26);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            toolTipItem4.Text = "选择要导入的Excel文件";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnBrowse.SuperTip = superToolTip4;
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览(&B)";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.pbImport);
            this.grpProgress.Controls.Add(this.lblProgress);
            this.grpProgress.Controls.Add(this.lblMessage);
            this.grpProgress.Controls.Add(this.lblState);
            this.grpProgress.Location = new System.Drawing.Point(12, 233);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(519, 68);
            this.grpProgress.TabIndex = 2;
            this.grpProgress.Text = "工作表列名(&C)";
            // 
            // lblProgress
            // 
            this.lblProgress.Appearance.Options.UseTextOptions = true;
            this.lblProgress.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblProgress.Location = new System.Drawing.Point(16, 48);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(52, 14);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = "手机号码";
            // 
            // lblMessage
            // 
            this.lblMessage.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Appearance.Options.UseForeColor = true;
            this.lblMessage.Appearance.Options.UseTextOptions = true;
            this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMessage.Location = new System.Drawing.Point(85, 29);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(411, 14);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "会员卡号";
            // 
            // lblState
            // 
            this.lblState.Appearance.Options.UseTextOptions = true;
            this.lblState.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblState.Location = new System.Drawing.Point(16, 29);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(52, 14);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "会员卡号";
            // 
            // lblNote2
            // 
            this.lblNote2.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblNote2.Appearance.Options.UseForeColor = true;
            this.lblNote2.Location = new System.Drawing.Point(10, 51);
            this.lblNote2.Name = "lblNote2";
            this.lblNote2.Size = new System.Drawing.Size(52, 14);
            this.lblNote2.TabIndex = 4;
            this.lblNote2.Text = "地    址";
            // 
            // lblRequiredColumns
            // 
            this.lblRequiredColumns.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblRequiredColumns.Appearance.Options.UseFont = true;
            this.lblRequiredColumns.Location = new System.Drawing.Point(35, 71);
            this.lblRequiredColumns.Name = "lblRequiredColumns";
            this.lblRequiredColumns.Size = new System.Drawing.Size(156, 14);
            this.lblRequiredColumns.TabIndex = 1;
            this.lblRequiredColumns.Text = "固定电话";
            // 
            // lblNote3
            // 
            this.lblNote3.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblNote3.Appearance.Options.UseForeColor = true;
            this.lblNote3.Location = new System.Drawing.Point(10, 98);
            this.lblNote3.Name = "lblNote3";
            this.lblNote3.Size = new System.Drawing.Size(136, 14);
            this.lblNote3.TabIndex = 4;
            this.lblNote3.Text = "备注(可多个字段合并)";
            // 
            // lblColumns
            // 
            this.lblColumns.AllowHtmlString = true;
            this.lblColumns.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblColumns.Appearance.Options.UseFont = true;
            this.lblColumns.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblColumns.Location = new System.Drawing.Point(35, 118);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(475, 30);
            this.lblColumns.TabIndex = 1;
            this.lblColumns.Text = "旧卡";
            // 
            // lnkSample
            // 
            this.lnkSample.EditValue = "示例";
            this.lnkSample.Location = new System.Drawing.Point(360, 26);
            this.lnkSample.Name = "lnkSample";
            this.lnkSample.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkSample.Properties.Appearance.Options.UseBackColor = true;
            this.lnkSample.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkSample.Properties.Caption = "查看示例";
            this.lnkSample.Size = new System.Drawing.Size(150, 19);
            toolTipItem3.Text = "查看Excel工作表示例";
            superToolTip3.Items.Add(toolTipItem3);
            this.lnkSample.SuperTip = superToolTip3;
            this.lnkSample.TabIndex = 5;
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblHelp.Appearance.Image")));
            this.lblHelp.Appearance.Options.UseImage = true;
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHelp.Location = new System.Drawing.Point(470, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(49, 22);
            toolTipItem5.Text = "查看帮助";
            superToolTip5.Items.Add(toolTipItem5);
            this.lblHelp.SuperTip = superToolTip5;
            this.lblHelp.TabIndex = 26;
            this.lblHelp.Text = "选择(&S)";
            // 
            // frmImportSelect_Member
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(544, 338);
            this.Controls.Add(this.grpInstructions);
            this.Controls.Add(this.grpFile);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportSelect_Member";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "从Excel文件导入会员信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportSelect_Member_FormClosing);
            this.Load += new System.EventHandler(this.frmImportSelect_Member_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpInstructions)).EndInit();
            this.grpInstructions.ResumeLayout(false);
            this.grpInstructions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFile)).EndInit();
            this.grpFile.ResumeLayout(false);
            this.grpFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProgress)).EndInit();
            this.grpProgress.ResumeLayout(false);
            this.grpProgress.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ProgressBar pbImport;
        private DevExpress.XtraEditors.SimpleButton btnImport;

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl grpInstructions;
        private DevExpress.XtraEditors.LabelControl lblNote1;
        private DevExpress.XtraEditors.GroupControl grpFile;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.GroupControl grpProgress;
        private DevExpress.XtraEditors.LabelControl lblProgress; 
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.LabelControl lblNote2;
        private DevExpress.XtraEditors.LabelControl lblRequiredColumns;
        private DevExpress.XtraEditors.LabelControl lblNote3;
        private DevExpress.XtraEditors.LabelControl lblColumns;
        private DevExpress.XtraEditors.HyperLinkEdit lnkSample;
        private DevExpress.XtraEditors.LabelControl lblHelp;

    }
}
