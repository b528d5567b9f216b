#pragma warning disable 1591

namespace obriTro.SysManage
{
    partial class dlgDeluxeInfo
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            panelBottom = new DevExpress.XtraEditors.PanelControl();
            panelMain = new DevExpress.XtraEditors.PanelControl();
            picIcon = new DevExpress.XtraEditors.PictureEdit();
            lblInfo = new DevExpress.XtraEditors.LabelControl();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnBuy = new DevExpress.XtraEditors.SimpleButton();
            linkContact = new DevExpress.XtraEditors.HyperLinkEdit();
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)panelBottom).BeginInit();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelMain).BeginInit();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picIcon.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)linkContact.Properties).BeginInit();
            SuspendLayout();
            //
            // panelBottom
            //
            panelBottom.Controls.Add(btnClose);
            panelBottom.Controls.Add(btnBuy);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.Location = new System.Drawing.Point(0, 151);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(416, 36);
            panelBottom.TabIndex = 1;
            //
            // panelMain
            //
            panelMain.Controls.Add(linkContact);
            panelMain.Controls.Add(lblTitle);
            panelMain.Controls.Add(lblInfo);
            panelMain.Controls.Add(picIcon);

            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(416, 151);
            panelMain.TabIndex = 2;
            //
            // picIcon
            //
            picIcon.EditValue = global::obriTro.Properties.Resources.Alarm_32;
            picIcon.Location = new System.Drawing.Point(5, 5);
            picIcon.Name = "picIcon";
            //
            // picIcon.Properties
            //
            picIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            picIcon.Properties.Appearance.Options.UseBackColor = true;
            picIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            picIcon.Properties.LookAndFeel.UseDefaultLookAndFeel = false;

            picIcon.Size = new System.Drawing.Size(37, 36);
            picIcon.TabIndex = 2;
            //
            // lblInfo
            //
            lblInfo.AllowHtmlString = true;
            lblInfo.Appearance.Options.UseTextOptions = true;
            lblInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblInfo.Location = new System.Drawing.Point(44, 37);
            lblInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new System.Drawing.Size(360, 84);
            lblInfo.TabIndex = 3;
            //
            // btnClose
            //
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(329, 6);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            superToolTip1.Items.Add(toolTipItem1);
            btnClose.SuperTip = superToolTip1;
            btnClose.TabIndex = 5;
            //
            // btnBuy
            //
            btnBuy.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnBuy.Location = new System.Drawing.Point(155, 6);
            btnBuy.Name = "btnBuy";
            btnBuy.Size = new System.Drawing.Size(123, 23);
            superToolTip2.Items.Add(toolTipItem2);
            btnBuy.SuperTip = superToolTip2;
            btnBuy.TabIndex = 4;
            btnBuy.Click += new System.EventHandler(btnBuy_Click);
            //
            // linkContact
            //
            linkContact.Location = new System.Drawing.Point(300, 127);
            linkContact.Name = "linkContact";
            //
            // linkContact.Properties
            //
            linkContact.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            linkContact.Properties.Appearance.Options.UseBackColor = true;
            linkContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            linkContact.Properties.Caption = "qq:12345678";
            linkContact.Properties.Image = global::obriTro.Properties.Resources.help_example16;

            linkContact.Size = new System.Drawing.Size(111, 22);
            linkContact.TabIndex = 4;
            //
            // lblTitle
            // 
            lblTitle.AllowHtmlString = true;
            lblTitle.Appearance.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold);
            lblTitle.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            lblTitle.Appearance.Options.UseFont = true;
            lblTitle.Appearance.Options.UseForeColor = true;
            lblTitle.Appearance.Options.UseTextOptions = true;
            lblTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTitle.Location = new System.Drawing.Point(44, 11);
            lblTitle.LookAndFeel.UseDefaultLookAndFeel = false;
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(360, 21);
            lblTitle.TabIndex = 3;
            //
            // dlgDeluxeInfo
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(416, 187);
            Controls.Add(panelMain);
            Controls.Add(panelBottom);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "dlgDeluxeInfo";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "示例进销存";

            ((System.ComponentModel.ISupportInitialize)panelBottom).EndInit();
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelMain).EndInit();
            panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picIcon.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)linkContact.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.PictureEdit picIcon;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnBuy;
        private DevExpress.XtraEditors.HyperLinkEdit linkContact;
        private DevExpress.XtraEditors.LabelControl lblTitle;
    }
}
#pragma warning restore 1591
