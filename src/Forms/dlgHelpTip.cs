/*
 * A small tool window that greets the user by name, links to the help topic passed in, and lets
 * the user keep or drop the tip for later starts. The check box starts from
 * SysCfg.m_bShowHelpNextTime. When the window closes, the box state is written back to that flag
 * and SysCfg.SaveConfig persists it, so unchecking the box hides the tip on the next start.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;
using ZalneNex.Utility;

namespace obriTro.Forms
{
    /// <summary>
    /// Help tip shown at start while SysCfg.m_bShowHelpNextTime is set: offers the help topic
    /// and lets the user turn the tip off for the next start.
    /// </summary>
    public class dlgHelpTip : XtraForm
    {
        private LinkLabel lnkHelp;
        private CheckBox chkNextTime;
        /// <summary>
        /// Kept so that the link handler opens the same topic that the text names.
        /// </summary>
        private readonly HelpType m_htType;

        public dlgHelpTip(string strUser, HelpType htType)
        {
            m_htType = htType;
            this.lnkHelp = new LinkLabel();
            this.chkNextTime = new CheckBox();
            this.SuspendLayout();
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.Location = new System.Drawing.Point(16, 16);
            this.lnkHelp.Name = "lnkHelp";
            // The topic joins the text through the enum's ToString, so the link shows the HelpType
            // member name.
            this.lnkHelp.Text = strUser + "，欢迎使用！查看帮助：" + htType;
            this.lnkHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            this.chkNextTime.AutoSize = true;
            this.chkNextTime.Checked = SysCfg.m_bShowHelpNextTime;
            this.chkNextTime.Location = new System.Drawing.Point(16, 48);
            this.chkNextTime.Name = "chkNextTime";
            this.chkNextTime.Text = "下次启动时显示";
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.Controls.Add(this.lnkHelp);
            this.Controls.Add(this.chkNextTime);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "dlgHelpTip";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "帮助";
            this.FormClosed += new FormClosedEventHandler(this.dlgHelpTip_FormClosed);
            // ResumeLayout(false) skips the immediate layout pass; the controls sit at fixed
            // locations.
            this.ResumeLayout(false);
        }

        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpManager.Instance.ShowHelp(this, m_htType);
        }

        private void dlgHelpTip_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires however the window is closed, including the title-bar button, so
            // the choice is saved on every close.
            SysCfg.m_bShowHelpNextTime = this.chkNextTime.Checked;
            SysCfg.SaveConfig();
        }
    }
}
