/*
 * A registration dialog. On load it fills the read-only hardware ID, window title and notice text,
 * stores two purchase addresses from SysCfg with their tooltips, and writes an embedded HTML
 * resource to the Res folder under the application path so the browser pane can show it. The user
 * copies the hardware ID, types or pastes a serial, enters a customer string and picks one of two
 * modes. The register button checks these inputs, passes them to VerifyHandler.SaveNameSN and
 * closes with DialogResult.OK. Both buy buttons read fields set in Load, so they depend on Load
 * having run first.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Reg;
using ZalneNex.Utility;
using obriTro.Data;
using System.Runtime.CompilerServices;

namespace obriTro.SysManage
{
    public class dlgReg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled from SysCfg.BuyLinkAddr in Load and opened by btnBuy; until Load runs it stays an
        /// empty string.
        /// </summary>
        private string cmdReg1 = "";
        private string cmdReg2 = ""; //go to buy..

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpReg;
        private DevExpress.XtraEditors.MemoEdit memoSN;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.SimpleButton btnBuy;
        private DevExpress.XtraEditors.SimpleButton btnReg;
        private DevExpress.XtraEditors.LabelControl lblSN;
        private DevExpress.XtraEditors.GroupControl grpInfo;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.TextEdit txtHardID;
        private DevExpress.XtraEditors.LabelControl lblHardID;
        private DevExpress.XtraEditors.SimpleButton btnPaste;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.HyperLinkEdit hlnkHelp;
        /// <summary>
        /// chkMode0 and chkMode1 share RadioGroupIndex 1, so checking one clears the other; btnReg
        /// saves mode 0 for chkMode0 and 1 otherwise.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkMode1;
        private DevExpress.XtraEditors.CheckEdit chkMode0;
        private System.Windows.Forms.WebBrowser webReg;
        private DevExpress.XtraEditors.SimpleButton btnBuyDog;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public dlgReg()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dlgReg_Load(object e, System.EventArgs f)
        {
            this.txtHardID.Text = SysCfg.HardID;
            this.Text = string.Format("{0}", SysCfg.AppCaptionVersion);
            this.lblInfo.Text =
               string.Format(@"版权声明：此软件为星河进销存管理软件，编写者为星河软件有限公司、远航电脑软件公司、明德信息研发中心联合研发。-上海总公司", new object[0]);
            this.cmdReg1 = Data.SysCfg.BuyLinkAddr;

            DevExpress.Utils.ToolTipItem tti;
            DevExpress.Utils.SuperToolTip stt;

            // Each buy button gets its own ToolTipItem and SuperToolTip instance, both showing the
            // same SysCfg.BuyToolTip text.
            tti = new DevExpress.Utils.ToolTipItem();
            tti.Text = Data.SysCfg.BuyToolTip;
            stt = new DevExpress.Utils.SuperToolTip();
            stt.Items.Add(tti);
            this.btnBuy.SuperTip = stt;

            this.cmdReg2 = Data.SysCfg.BuyLinkAddrDog;
            tti = new DevExpress.Utils.ToolTipItem();
            tti.Text = Data.SysCfg.BuyToolTip;
            stt = new DevExpress.Utils.SuperToolTip();
            stt.Items.Add(tti);
            this.btnBuyDog.SuperTip = stt;

            // FileMode.Create overwrites any earlier copy of the page; the Res folder under the
            // app path must already exist, or the FileStream constructor throws and Load stops
            // before Navigate and InitHelp.
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string rndLink = Ini.IniAppPath() + @"\Res\reg.htm";
            System.IO.Stream myStream = currentAssembly.GetManifestResourceStream("res.reg.htm");
            byte[] streamByte = new byte[myStream.Length];
            System.IO.FileStream fs = new System.IO.FileStream(rndLink, System.IO.FileMode.Create);
            myStream.Read(streamByte, 0, (int)myStream.Length);
            fs.Write(streamByte, 0, streamByte.Length);
            fs.Close();
            this.webReg.Navigate(rndLink);
            InitHelp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, HelpType.注册认证);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuy_Click(object e, System.EventArgs f)
        {
            ZalneNex.PublicFunc.ExecWeb(this.cmdReg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuyDog_Click(object e, System.EventArgs f)
        {
            ZalneNex.PublicFunc.ExecWeb(this.cmdReg2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnReg_Click(object e, System.EventArgs f)
        {
            // Checks run in order and stop at the first failure: customer string, then serial,
            // then a mode choice; a true result from TextEditMsgEmpty ends the handler and the
            // dialog stays open.
            if (DevFunc.TextEditMsgEmpty(this.txtName, "请填写客户串号")) { return; }
            if (DevFunc.TextEditMsgEmpty(this.memoSN, "请填写序列号")) { return; }
            if (this.chkMode0.Checked == false && this.chkMode1.Checked == false)
            {
                ZalneNex.Dev.PublicFunc.MsgError("请填写使用规则,勾选<&我已阅读并接受以上协议>");
                return;
            }
            // Both texts are trimmed before saving; because of the check above, mode 1 here always
            // means chkMode1 was checked. Setting DialogResult closes the dialog when it is shown
            // modally.
            VerifyHandler.SaveNameSN(txtName.Text.Trim(), memoSN.Text.Trim(),
                this.chkMode0.Checked ? 0 : 1);
            string titl = "软件注册成功!";
            ZalneNex.PublicFunc.MsgSuccess(titl);
            this.DialogResult = DialogResult.OK;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCopy_Click(object e, System.EventArgs f)
        {
            // Puts the trimmed hardware ID on the clipboard, then plays the confirmation sound.
            Clipboard.SetText(txtHardID.Text.Trim());
            ZalneNex.PublicFunc.PlayOKSound();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPaste_Click(object e, System.EventArgs f)
        {
            // Replaces the whole serial box with the trimmed clipboard text; if the clipboard
            // holds no text, the box ends up empty.
            this.memoSN.Text = Clipboard.GetText().Trim();
            ZalneNex.PublicFunc.PlayOKSound();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkMode0_CheckedChanged(object e, System.EventArgs f)
        {
            // The notice is shown only when chkMode0 becomes checked, not when it is cleared by
            // selecting chkMode1.
            if (this.chkMode0.Checked)
            {
                ZalneNex.Dev.PublicFunc.MsgInformation("提供最佳平面技术支持以及最佳创意的平面公司（集体）仅限云帆股份有限公司享用，他一般指的是星河软件在东莞府的分公司。该公司技术极不熟悉，且仅限于公司本部。请知悉！");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once from the constructor to build and place the controls and to wire the Load,
        /// Click and CheckedChanged handlers; Load then replaces the title and notice text set
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgReg));
            this.grpReg = new DevExpress.XtraEditors.GroupControl();
            this.chkMode1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkMode0 = new DevExpress.XtraEditors.CheckEdit();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.txtHardID = new DevExpress.XtraEditors.TextEdit();
            this.lblHardID = new DevExpress.XtraEditors.LabelControl();
            this.btnPaste = new DevExpress.XtraEditors.SimpleButton();
            this.btnReg = new DevExpress.XtraEditors.SimpleButton();
            this.memoSN = new DevExpress.XtraEditors.MemoEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblSN = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.btnBuy = new DevExpress.XtraEditors.SimpleButton();
            this.grpInfo = new DevExpress.XtraEditors.GroupControl();
            this.webReg = new System.Windows.Forms.WebBrowser();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.hlnkHelp = new DevExpress.XtraEditors.HyperLinkEdit();
            this.btnBuyDog = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpReg)).BeginInit();
            this.grpReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMode0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlnkHelp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpReg
            // 
            this.grpReg.Controls.Add(this.chkMode1);
            this.grpReg.Controls.Add(this.chkMode0);
            this.grpReg.Controls.Add(this.btnCopy);
            this.grpReg.Controls.Add(this.txtHardID);
            this.grpReg.Controls.Add(this.lblHardID);
            this.grpReg.Controls.Add(this.btnPaste);
            this.grpReg.Controls.Add(this.btnReg);
            this.grpReg.Controls.Add(this.memoSN);
            this.grpReg.Controls.Add(this.txtName);
            this.grpReg.Controls.Add(this.lblSN);
            this.grpReg.Controls.Add(this.lblName);
            this.grpReg.Location = new System.Drawing.Point(12, 113);
            this.grpReg.Name = "grpReg";
            this.grpReg.Size = new System.Drawing.Size(357, 211);
            this.grpReg.TabIndex = 1;
            this.grpReg.Text = "";
            // 
            // chkMode1
            // 
            this.chkMode1.Location = new System.Drawing.Point(163, 181);
            this.chkMode1.Name = "chkMode1";
            this.chkMode1.Properties.Caption = "";
            this.chkMode1.Properties.RadioGroupIndex = 1;
            this.chkMode1.Size = new System.Drawing.Size(75, 19);
            this.chkMode1.TabIndex = 6;
            this.chkMode1.TabStop = false;
            // 
            // chkMode0
            // 
            this.chkMode0.Location = new System.Drawing.Point(62, 181);
            this.chkMode0.Name = "chkMode0";
            this.chkMode0.Properties.Caption = "";
            this.chkMode0.Properties.RadioGroupIndex = 1;
            this.chkMode0.Size = new System.Drawing.Size(75, 19);
            this.chkMode0.TabIndex = 6;
            this.chkMode0.TabStop = false;
            this.chkMode0.CheckedChanged += new System.EventHandler(this.chkMode0_CheckedChanged);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(299, 31);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(51, 23);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCopy.SuperTip = superToolTip1;
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtHardID
            // 
            this.txtHardID.Location = new System.Drawing.Point(64, 32);
            this.txtHardID.Name = "txtHardID";
            this.txtHardID.Properties.ReadOnly = true;
            this.txtHardID.Size = new System.Drawing.Size(229, 21);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.txtHardID.SuperTip = superToolTip2;
            this.txtHardID.TabIndex = 1;
            // 
            // lblHardID
            // 
            this.lblHardID.Location = new System.Drawing.Point(10, 35);
            this.lblHardID.Name = "lblHardID";
            this.lblHardID.Size = new System.Drawing.Size(48, 14);
            this.lblHardID.TabIndex = 0;
            this.lblHardID.Text = "";
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(299, 150);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(51, 23);
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnPaste.SuperTip = superToolTip3;
            this.btnPaste.TabIndex = 4;
            this.btnPaste.Text = "";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(299, 183);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(53, 23);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnReg.SuperTip = superToolTip4;
            this.btnReg.TabIndex = 4;
            this.btnReg.Text = "";
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // memoSN
            // 
            this.memoSN.Location = new System.Drawing.Point(64, 87);
            this.memoSN.Name = "memoSN";
            this.memoSN.Size = new System.Drawing.Size(229, 86);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.memoSN.SuperTip = superToolTip5;
            this.memoSN.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(64, 59);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(229, 21);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.txtName.SuperTip = superToolTip6;
            this.txtName.TabIndex = 1;
            // 
            // lblSN
            // 
            this.lblSN.Location = new System.Drawing.Point(10, 89);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(48, 14);
            this.lblSN.TabIndex = 2;
            this.lblSN.Text = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 62);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(48, 14);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "";
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(244, 62);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(106, 23);
            this.btnBuy.TabIndex = 3;
            this.btnBuy.Text = "";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.webReg);
            this.grpInfo.Location = new System.Drawing.Point(375, 17);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(253, 307);
            this.grpInfo.TabIndex = 2;
            this.grpInfo.Text = "";
            // 
            // webReg
            // 
            this.webReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webReg.Location = new System.Drawing.Point(2, 23);
            this.webReg.MinimumSize = new System.Drawing.Size(20, 20);
            this.webReg.Name = "webReg";
            this.webReg.Size = new System.Drawing.Size(249, 282);
            this.webReg.TabIndex = 1;
            this.webReg.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // lblInfo
            // 
            this.lblInfo.AllowHtmlString = true;
            this.lblInfo.Appearance.Image = global::obriTro.Properties.Resources._16_16msg;
            this.lblInfo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfo.Appearance.Options.UseImage = true;
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblInfo.Location = new System.Drawing.Point(5, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(345, 54);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.hlnkHelp);
            this.panelTop.Controls.Add(this.btnBuyDog);
            this.panelTop.Controls.Add(this.btnBuy);
            this.panelTop.Controls.Add(this.lblInfo);
            this.panelTop.Location = new System.Drawing.Point(12, 17);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(357, 90);
            this.panelTop.TabIndex = 0;
            // 
            // hlnkHelp
            // 
            this.hlnkHelp.EditValue = "";
            this.hlnkHelp.Location = new System.Drawing.Point(25, 66);
            this.hlnkHelp.Name = "hlnkHelp";
            this.hlnkHelp.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hlnkHelp.Properties.Appearance.Options.UseBackColor = true;
            this.hlnkHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlnkHelp.Properties.Caption = "";
            this.hlnkHelp.Size = new System.Drawing.Size(84, 19);
            this.hlnkHelp.TabIndex = 1;
            // 
            // btnBuyDog
            // 
            this.btnBuyDog.Location = new System.Drawing.Point(132, 62);
            this.btnBuyDog.Name = "btnBuyDog";
            this.btnBuyDog.Size = new System.Drawing.Size(106, 23);
            this.btnBuyDog.TabIndex = 2;
            this.btnBuyDog.Text = "";
            this.btnBuyDog.Click += new System.EventHandler(this.btnBuyDog_Click);
            // 
            // dlgReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 336);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.dlgReg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpReg)).EndInit();
            this.grpReg.ResumeLayout(false);
            this.grpReg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMode0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            this.grpInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hlnkHelp.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
