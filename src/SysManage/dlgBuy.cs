/*
 * When the form loads, it reads an embedded resource as Shift_JIS text, replaces each "{HardID}"
 * with the configured hardware ID, writes the result to HardInfo.html in the application path and
 * points the browser at that file. When that page finishes loading, the completion handler
 * unsubscribes itself. It then builds a second page the same way from another embedded resource
 * and hands it to the browser as in-memory text.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace obriTro.SysManage
{
    public class dlgBuy : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;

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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(747, 542);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // dlgBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 542);
            this.Controls.Add(this.webBrowser1);
            this.Name = "dlgBuy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dlgBuy";
            this.Load += new System.EventHandler(this.dlgBuy_Load);
            this.ResumeLayout(false);
        }

        public dlgBuy()
        {
            InitializeComponent();
        }

        private void dlgBuy_Load(object sender, EventArgs e)
        {
            string fileName = ZalneNex.Utility.Ini.IniAppPath() + "HardInfo.html";

            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream strm = asm.GetManifestResourceStream("obriTro.SysManage.style.css");
            System.IO.StreamReader rdr;
            rdr = new System.IO.StreamReader(strm, System.Text.Encoding.GetEncoding("shift_jis"));
            char[] chars;
            // The buffer is sized by the resource's byte count, which is never less than its
            // decoded character count, since each Shift_JIS character takes one or two bytes.
            chars = new char[strm.Length];
            rdr.Read(chars, 0, (int)strm.Length);
            rdr.Close();
            string htmlContent;
            htmlContent = new string(chars);
            htmlContent = htmlContent.Replace("{HardID}", Data.SysCfg.HardID);

            // Passing false as the append flag overwrites any earlier HardInfo.html on every load.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
            writer.Write(htmlContent);
            writer.Close();
            webBrowser1.Navigate(fileName);
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Setting DocumentText below raises DocumentCompleted again, so detaching first keeps
            // this handler from running over and over.
            webBrowser1.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);

            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream strm = asm.GetManifestResourceStream("obriTro.SysManage.file.chm");
            System.IO.StreamReader rdr;
            rdr = new System.IO.StreamReader(strm, System.Text.Encoding.GetEncoding("shift_jis"));
            char[] chars;
            chars = new char[strm.Length];
            rdr.Read(chars, 0, (int)strm.Length);
            rdr.Close();
            string htmlContent;
            htmlContent = new string(chars);
            htmlContent = htmlContent.Replace("{HardID}", Data.SysCfg.HardID);
            // This replaces the file-based page with one held only in memory, and writes no file.
            webBrowser1.DocumentText = htmlContent;
        }
    }
}
