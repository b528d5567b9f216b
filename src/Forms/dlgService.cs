/*
 * A fixed-size dialog with three contact links, which NewLink places at y 20, 50 and 80. Two of
 * them open ResString addresses through ExecWeb, and the third opens the 技术支持 help topic with this
 * dialog as owner. The close button is also the cancel button, so Esc closes the dialog as well.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex.Utility;

namespace obriTro.Forms
{
    /// <summary>
    /// 客户服务: the contact links (website, feedback board, technical-support help page).
    /// </summary>
    public class dlgService : XtraForm
    {
        private LinkLabel lnkWeb;
        private LinkLabel lnkBbs;
        private LinkLabel lnkSupport;
        private Button btnClose;

        public dlgService()
        {
            this.lnkWeb = NewLink("官方网站：" + ResString.WebUrl, 20);
            this.lnkBbs = NewLink("留言反馈：" + ResString.BbsAddress, 50);
            this.lnkSupport = NewLink("技术支持", 80);
            this.btnClose = new Button();
            // With DialogResult set to Cancel, a click closes the dialog when it is shown modally,
            // with no Click handler needed.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(260, 115);
            this.btnClose.Text = "关闭";
            this.lnkWeb.LinkClicked += delegate { ZalneNex.Dev.PublicFunc.ExecWeb(ResString.WebUrl); };
            this.lnkBbs.LinkClicked += delegate { ZalneNex.Dev.PublicFunc.ExecWeb(ResString.BbsAddress); };
            this.lnkSupport.LinkClicked += delegate { HelpManager.Instance.ShowHelp(this, HelpType.技术支持); };
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgService";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客户服务";
        }

        /// <summary>
        /// Adds the link to Controls itself, so callers only wire the click; every link sits at x
        /// 20.
        /// </summary>
        private LinkLabel NewLink(string text, int y)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Location = new System.Drawing.Point(20, y);
            link.Text = text;
            this.Controls.Add(link);
            return link;
        }
    }
}
