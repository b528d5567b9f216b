/*
 * Runs a version check when the form loads and shows the result. The load handler creates the
 * checker with this form and VersionChecked as the callback, then calls Check. The callback picks
 * a message and sound from the state code, shows the download and homepage links when a new
 * version is reported, and stops the marquee.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZalneNex;
using ZalneNex.Msg;

namespace obriTro.SysManage
{
    public class dlgUpdate : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in dlgUpdate_Load rather than the constructor, so it stays null until the form
        /// loads. VersionChecked reads its version and link fields.
        /// </summary>
        private ZalneNex.Msg.NewVersionChecker m_oUpdate;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton scancel;
        private DevExpress.XtraEditors.GroupControl group;
        private DevExpress.XtraEditors.LabelControl label;
        private DevExpress.XtraEditors.HyperLinkEdit HomeLink;
        private DevExpress.XtraEditors.MarqueeProgressBarControl Marquee;
        private DevExpress.XtraEditors.HyperLinkEdit DownLink;

        public dlgUpdate()
        {
            InitializeComponent();
        }

        private void dlgUpdate_Load(object sender, EventArgs e)
        {
            m_oUpdate = new NewVersionChecker(this, VersionChecked);
            m_oUpdate.Check();
        }

        /// <summary>
        /// Only states -1, 4 and 5 are handled. Any other state keeps the default message and plays
        /// no sound, but the label is still set and the marquee still stopped.
        /// </summary>
        private void VersionChecked(int state)
        {
            string strMsg = "CJM=޷غµ汾";
            if (state == -1)
            {
                strMsg = "CJM=Eܰ沿·ֱģص汾Ͳ";
                PublicFunc.PlayErrorSound();
            }
            else if (state == 4)
            {
                strMsg = "CJM=IVصǰ汾";
                PublicFunc.PlayOKSound();
            }
            else if (state == 5)
            {
                strMsg = string.Format("sCJM+ صלُפ{0}.", m_oUpdate.m_strNewVersion);
                PublicFunc.PlayOKSound();
                // Replaces the designer's placeholder link with the one the checker reports.
                this.DownLink.Text = m_oUpdate.m_strDownloadLink;
                this.DownLink.Visible = true;
                this.HomeLink.Visible = true;
            }
            this.label.Text = strMsg;
            Console.WriteLine(state);
            ((DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar)this.Marquee.Properties).Stopped = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.scancel = new DevExpress.XtraEditors.SimpleButton();
            this.group = new DevExpress.XtraEditors.GroupControl();
            this.Marquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.label = new DevExpress.XtraEditors.LabelControl();
            this.DownLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.HomeLink = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.group)).BeginInit();
            this.group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Marquee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HomeLink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // scancel
            // 
            this.scancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.scancel.Location = new System.Drawing.Point(224, 122);
            this.scancel.Name = "scancel";
            this.scancel.Size = new System.Drawing.Size(87, 24);
            this.scancel.TabIndex = 1;
            this.scancel.Text = "Close";
            // 
            // group
            // 
            this.group.Controls.Add(this.Marquee);
            this.group.Controls.Add(this.label);
            this.group.Controls.Add(this.DownLink);
            this.group.Controls.Add(this.HomeLink);
            this.group.Location = new System.Drawing.Point(14, 14);
            this.group.Name = "group";
            this.group.Size = new System.Drawing.Size(303, 102);
            this.group.TabIndex = 2;
            this.group.Text = "Update";
            // 
            // Marquee
            // 
            this.Marquee.EditValue = 0;
            this.Marquee.Location = new System.Drawing.Point(6, 33);
            this.Marquee.Name = "Marquee";
            this.Marquee.Size = new System.Drawing.Size(291, 18);
            this.Marquee.TabIndex = 3;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(6, 57);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(60, 14);
            this.label.TabIndex = 2;
            this.label.Text = "Checking...";
            // 
            // DownLink
            // 
            this.DownLink.EditValue = "http://download.example/";
            this.DownLink.Location = new System.Drawing.Point(110, 78);
            this.DownLink.Name = "DownLink";
            this.DownLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.DownLink.Properties.Appearance.Options.UseBackColor = true;
            this.DownLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DownLink.Properties.Caption = "Download";
            this.DownLink.Size = new System.Drawing.Size(77, 19);
            this.DownLink.TabIndex = 1;
            this.DownLink.Visible = false;
            // 
            // HomeLink
            // 
            this.HomeLink.EditValue = "http://www.product.example/";
            this.HomeLink.Location = new System.Drawing.Point(5, 77);
            this.HomeLink.Name = "HomeLink";
            this.HomeLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.HomeLink.Properties.Appearance.Options.UseBackColor = true;
            this.HomeLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.HomeLink.Properties.Caption = "Homepage";
            this.HomeLink.Size = new System.Drawing.Size(77, 19);
            this.HomeLink.TabIndex = 1;
            this.HomeLink.Visible = false;
            // 
            // dlgUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 155);
            this.Controls.Add(this.group);
            this.Controls.Add(this.scancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check for updates";
            this.Load += new System.EventHandler(this.dlgUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.group)).EndInit();
            this.group.ResumeLayout(false);
            this.group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Marquee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HomeLink.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
