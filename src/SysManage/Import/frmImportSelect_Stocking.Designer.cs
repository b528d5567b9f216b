namespace obriTro.SysManage.Import
{
    partial class frmImportSelect_Stocking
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportSelect_Stocking));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpInfo = new DevExpress.XtraEditors.GroupControl();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.lnkSheet = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblNote1 = new DevExpress.XtraEditors.LabelControl();
            this.lblNote2 = new DevExpress.XtraEditors.LabelControl();
            this.lblColumns = new DevExpress.XtraEditors.LabelControl();
            this.lblColumnsTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.grpFile = new DevExpress.XtraEditors.GroupControl();
            this.txt_File = new DevExpress.XtraEditors.TextEdit();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.grpProgress = new DevExpress.XtraEditors.GroupControl();
            this.lblProgressTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusTitle = new DevExpress.XtraEditors.LabelControl();
            this.lnkDetail = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkSheet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFile)).BeginInit();
            this.grpFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProgress)).BeginInit();
            this.grpProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkDetail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(93, 45);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(417, 17);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 3;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(345, 320);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "开始导入";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnStart.SuperTip = superToolTip1;
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "开始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = "关闭窗口";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnCancel.SuperTip = superToolTip2;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "关闭";
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lblHelp);
            this.grpInfo.Controls.Add(this.lnkSheet);
            this.grpInfo.Controls.Add(this.lnkDetail);
            this.grpInfo.Controls.Add(this.lblNote1);
            this.grpInfo.Controls.Add(this.lblNote2);
            this.grpInfo.Controls.Add(this.lblColumns);
            this.grpInfo.Controls.Add(this.lblColumnsTitle);
            this.grpInfo.Controls.Add(this.lblDescription);
            this.grpInfo.Location = new System.Drawing.Point(12, 12);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(519, 167);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.Text = "说明";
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
            toolTipItem3.Text = "查看帮助";
            superToolTip3.Items.Add(toolTipItem3);
            this.lblHelp.SuperTip = superToolTip3;
            this.lblHelp.TabIndex = 25;
            this.lblHelp.Text = "帮助";
            // 
            // lnkSheet
            // 
            this.lnkSheet.EditValue = "工作表";
            this.lnkSheet.Location = new System.Drawing.Point(333, 46);
            this.lnkSheet.Name = "lnkSheet";
            this.lnkSheet.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkSheet.Properties.Appearance.Options.UseBackColor = true;
            this.lnkSheet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkSheet.Properties.Caption = "工作表";
            this.lnkSheet.Size = new System.Drawing.Size(177, 19);
            toolTipItem4.Text = "工作表说明";
            superToolTip4.Items.Add(toolTipItem4);
            this.lnkSheet.SuperTip = superToolTip4;
            this.lnkSheet.TabIndex = 6;
            // 
            // lblNote1
            // 
            this.lblNote1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNote1.Appearance.Options.UseForeColor = true;
            this.lblNote1.Location = new System.Drawing.Point(10, 98);
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Size = new System.Drawing.Size(100, 14);
            this.lblNote1.TabIndex = 3;
            this.lblNote1.Text = "导入的列：";
            // 
            // lblNote2
            // 
            this.lblNote2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNote2.Appearance.Options.UseForeColor = true;
            this.lblNote2.Location = new System.Drawing.Point(10, 51);
            this.lblNote2.Name = "lblNote2";
            this.lblNote2.Size = new System.Drawing.Size(52, 14);
            this.lblNote2.TabIndex = 1;
            this.lblNote2.Text = "工作表：";
            // 
            // lblColumns
            // 
            this.lblColumns.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblColumns.Appearance.Options.UseFont = true;
            this.lblColumns.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblColumns.Location = new System.Drawing.Point(35, 118);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(455, 14);
            this.lblColumns.TabIndex = 4;
            this.lblColumns.Text = "";
            // 
            // lblColumnsTitle
            // 
            this.lblColumnsTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblColumnsTitle.Appearance.Options.UseFont = true;
            this.lblColumnsTitle.Location = new System.Drawing.Point(35, 71);
            this.lblColumnsTitle.Name = "lblColumnsTitle";
            this.lblColumnsTitle.Size = new System.Drawing.Size(156, 14);
            this.lblColumnsTitle.TabIndex = 2;
            this.lblColumnsTitle.Text = "盘点数据";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 26);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(328, 14);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "请选择要导入的 Excel 文件。";
            // 
            // grpFile
            // 
            this.grpFile.Controls.Add(this.txt_File);
            this.grpFile.Controls.Add(this.lblFile);
            this.grpFile.Controls.Add(this.btnBrowse);
            this.grpFile.Location = new System.Drawing.Point(12, 185);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new System.Drawing.Size(519, 54);
            this.grpFile.TabIndex = 1;
            this.grpFile.Text = "文件";
            // 
            // txt_File
            // 
            this.txt_File.Location = new System.Drawing.Point(78, 27);
            this.txt_File.Name = "txt_File";
            this.txt_File.Properties.ReadOnly = true;
            this.txt_File.Size = new System.Drawing.Size(336, 21);
            this.txt_File.TabIndex = 1;
            // 
            // lblFile
            // 
            this.lblFile.Appearance.Options.UseTextOptions = true;
            this.lblFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblFile.Location = new System.Drawing.Point(16, 30);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(56, 14);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "文件：";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(435, 26);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            toolTipItem5.Text = "选择 Excel 文件";
            superToolTip5.Items.Add(toolTipItem5);
            this.btnBrowse.SuperTip = superToolTip5;
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.progressBar);
            this.grpProgress.Controls.Add(this.lblProgressTitle);
            this.grpProgress.Controls.Add(this.lblStatus);
            this.grpProgress.Controls.Add(this.lblStatusTitle);
            this.grpProgress.Location = new System.Drawing.Point(12, 246);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(519, 68);
            this.grpProgress.TabIndex = 2;
            this.grpProgress.Text = "进度";
            // 
            // lblProgressTitle
            // 
            this.lblProgressTitle.Appearance.Options.UseTextOptions = true;
            this.lblProgressTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblProgressTitle.Location = new System.Drawing.Point(16, 48);
            this.lblProgressTitle.Name = "lblProgressTitle";
            this.lblProgressTitle.Size = new System.Drawing.Size(52, 14);
            this.lblProgressTitle.TabIndex = 2;
            this.lblProgressTitle.Text = "进度：";
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(85, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(411, 14);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "";
            // 
            // lblStatusTitle
            // 
            this.lblStatusTitle.Appearance.Options.UseTextOptions = true;
            this.lblStatusTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblStatusTitle.Location = new System.Drawing.Point(16, 29);
            this.lblStatusTitle.Name = "lblStatusTitle";
            this.lblStatusTitle.Size = new System.Drawing.Size(52, 14);
            this.lblStatusTitle.TabIndex = 0;
            this.lblStatusTitle.Text = "状态：";
            // 
            // lnkDetail
            // 
            this.lnkDetail.EditValue = "明细";
            this.lnkDetail.Location = new System.Drawing.Point(360, 26);
            this.lnkDetail.Name = "lnkDetail";
            this.lnkDetail.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkDetail.Properties.Appearance.Options.UseBackColor = true;
            this.lnkDetail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkDetail.Properties.Caption = "明细";
            this.lnkDetail.Size = new System.Drawing.Size(150, 19);
            toolTipItem6.Text = "明细说明";
            superToolTip6.Items.Add(toolTipItem6);
            this.lnkDetail.SuperTip = superToolTip6;
            this.lnkDetail.TabIndex = 5;
            // 
            // frmImportSelect_Stocking
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 356);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.grpFile);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportSelect_Stocking";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入盘点数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportPatient_FormClosing);
            this.Load += new System.EventHandler(this.frmImportSelect_Stocking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkSheet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFile)).EndInit();
            this.grpFile.ResumeLayout(false);
            this.grpFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProgress)).EndInit();
            this.grpProgress.ResumeLayout(false);
            this.grpProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkDetail.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpInfo;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.GroupControl grpFile;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.TextEdit txt_File;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.GroupControl grpProgress;
        private DevExpress.XtraEditors.LabelControl lblProgressTitle;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblStatusTitle;
        private DevExpress.XtraEditors.LabelControl lblNote2;
        private DevExpress.XtraEditors.LabelControl lblColumnsTitle;
        private DevExpress.XtraEditors.LabelControl lblNote1;
        private DevExpress.XtraEditors.LabelControl lblColumns;
        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.HyperLinkEdit lnkSheet;
        private DevExpress.XtraEditors.HyperLinkEdit lnkDetail;
        private System.Windows.Forms.ProgressBar progressBar;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
