/*
 * A fixed-size dialog for upgrade notices that shows a text body above three hyperlink editors and
 * a close button. Callers fill it through four string properties, which read and write the Text of
 * the matching editor, so the values live only in those controls. Callers show it modally through
 * IMsgHandler.Show. Its check box writes a setting to SysCfg and saves it at once.
 */
namespace ZalneNex.Msg
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System.Drawing;
    using System.Windows.Forms;
    using obriTro.Data;
    using log4net;

    /// <summary>
    /// 升级版本提示窗体
    /// </summary>
    public class dlgMsgUpdate : XtraForm, IMsgHandler
    {
        private IContainer components;
        private MemoEdit memoContent;
        private GroupControl gcContent;
        private HyperLinkEdit meMoreLink;
        private HyperLinkEdit meDownLoadLinkReg;
        private SimpleButton SimpleButton1;
        private PanelControl panel2;
        private CheckEdit ceShowThisConst;
        private HyperLinkEdit meDownLoadLinkFree;

        /// <summary>
        /// 销毁窗体
        /// </summary>
        /// <param name="disposing">bool</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so it stays null here and the
            // check skips disposing it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.memoContent = new DevExpress.XtraEditors.MemoEdit();
            this.gcContent = new DevExpress.XtraEditors.GroupControl();
            this.meMoreLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.meDownLoadLinkReg = new DevExpress.XtraEditors.HyperLinkEdit();
            this.SimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.meDownLoadLinkFree = new DevExpress.XtraEditors.HyperLinkEdit();
            this.ceShowThisConst = new DevExpress.XtraEditors.CheckEdit();
            ((ISupportInitialize)(this.memoContent.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcContent)).BeginInit();
            this.gcContent.SuspendLayout();
            ((ISupportInitialize)(this.meMoreLink.Properties)).BeginInit();
            ((ISupportInitialize)(this.meDownLoadLinkReg.Properties)).BeginInit();
            ((ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.meDownLoadLinkFree.Properties)).BeginInit();
            ((ISupportInitialize)(this.ceShowThisConst.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoContent
            // 
            this.memoContent.Dock = DockStyle.Fill;
            this.memoContent.Location = new Point(2, 23);
            this.memoContent.Name = "memoContent";
            this.memoContent.Size = new Size(308, 219);
            this.memoContent.TabIndex = 0;
            // 
            // gcContent
            // 
            this.gcContent.Controls.Add(this.memoContent);
            this.gcContent.Location = new Point(12, 12);
            this.gcContent.Name = "gcContent";
            this.gcContent.Size = new Size(312, 244);
            this.gcContent.TabIndex = 0;
            this.gcContent.Text = "";
            // 
            // meMoreLink
            // 
            this.meMoreLink.EditValue = "";
            this.meMoreLink.Location = new Point(198, 6);
            this.meMoreLink.Name = "meMoreLink";
            this.meMoreLink.Properties.Appearance.BackColor = Color.Transparent;
            this.meMoreLink.Properties.Appearance.Options.UseBackColor = true;
            this.meMoreLink.Properties.BorderStyle = BorderStyles.NoBorder;
            this.meMoreLink.Properties.Caption = "更多信息";
            this.meMoreLink.Size = new Size(105, 19);
            this.meMoreLink.TabIndex = 1;
            this.meMoreLink.ToolTip = "";
            this.meMoreLink.ToolTipIconType = ToolTipIconType.Hand;
            this.meMoreLink.ToolTipTitle = "";
            // 
            // meDownLoadLinkReg
            // 
            this.meDownLoadLinkReg.EditValue = "";
            this.meDownLoadLinkReg.Location = new Point(5, 6);
            this.meDownLoadLinkReg.Name = "meDownLoadLinkReg";
            this.meDownLoadLinkReg.Properties.Appearance.BackColor = Color.Transparent;
            this.meDownLoadLinkReg.Properties.Appearance.Options.UseBackColor = true;
            this.meDownLoadLinkReg.Properties.BorderStyle = BorderStyles.NoBorder;
            this.meDownLoadLinkReg.Properties.Caption = "购买版本下载";
            this.meDownLoadLinkReg.Size = new Size(71, 19);
            this.meDownLoadLinkReg.TabIndex = 0;
            this.meDownLoadLinkReg.ToolTip = "";
            this.meDownLoadLinkReg.ToolTipIconType = ToolTipIconType.Hand;
            this.meDownLoadLinkReg.ToolTipTitle = "";
            // 
            // SimpleButton1
            // 
            this.SimpleButton1.DialogResult = DialogResult.Cancel;
            this.SimpleButton1.Location = new Point(254, 308);
            this.SimpleButton1.Name = "SimpleButton1";
            this.SimpleButton1.Size = new Size(68, 22);
            this.SimpleButton1.TabIndex = 2;
            this.SimpleButton1.Text = "关闭(&C)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.meDownLoadLinkFree);
            this.panel2.Controls.Add(this.meDownLoadLinkReg);
            this.panel2.Controls.Add(this.meMoreLink);
            this.panel2.Location = new Point(13, 262);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(311, 36);
            this.panel2.TabIndex = 1;
            // 
            // meDownLoadLinkFree
            // 
            this.meDownLoadLinkFree.EditValue = "";
            this.meDownLoadLinkFree.Location = new Point(82, 6);
            this.meDownLoadLinkFree.Name = "meDownLoadLinkFree";
            this.meDownLoadLinkFree.Properties.Appearance.BackColor = Color.Transparent;
            this.meDownLoadLinkFree.Properties.Appearance.Options.UseBackColor = true;
            this.meDownLoadLinkFree.Properties.BorderStyle = BorderStyles.NoBorder;
            this.meDownLoadLinkFree.Properties.Caption = "免费版本下载";
            this.meDownLoadLinkFree.Size = new Size(71, 19);
            this.meDownLoadLinkFree.TabIndex = 0;
            this.meDownLoadLinkFree.ToolTip = "";
            this.meDownLoadLinkFree.ToolTipIconType = ToolTipIconType.Hand;
            this.meDownLoadLinkFree.ToolTipTitle = "";
            // 
            // ceShowThisConst
            // 
            this.ceShowThisConst.Location = new Point(12, 308);
            this.ceShowThisConst.Name = "ceShowThisConst";
            this.ceShowThisConst.Properties.Caption = "不再显示此提示";
            this.ceShowThisConst.Size = new Size(111, 19);
            this.ceShowThisConst.TabIndex = 3;
            this.ceShowThisConst.CheckedChanged += new EventHandler(this.ceShowThisConst_CheckedChanged);
            // 
            // dlgMsgUpdate
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(336, 339);
            this.Controls.Add(this.ceShowThisConst);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.SimpleButton1);
            this.Controls.Add(this.gcContent);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMsgUpdate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.dlgMsgUpdate_Load);
            ((ISupportInitialize)(this.memoContent.Properties)).EndInit();
            ((ISupportInitialize)(this.gcContent)).EndInit();
            this.gcContent.ResumeLayout(false);
            ((ISupportInitialize)(this.meMoreLink.Properties)).EndInit();
            ((ISupportInitialize)(this.meDownLoadLinkReg.Properties)).EndInit();
            ((ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.meDownLoadLinkFree.Properties)).EndInit();
            ((ISupportInitialize)(this.ceShowThisConst.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 免费版本下载链接
        /// </summary>
        public string DownloadLinkFree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The setters dereference the editors, so they need InitializeComponent to have
                // run, which the constructor does.
                return this.meDownLoadLinkFree.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.meDownLoadLinkFree.Text = value;
            }
        }

        /// <summary>
        /// 购买版本下载链接
        /// </summary>
        public string DownloadLinkReg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.meDownLoadLinkReg.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.meDownLoadLinkReg.Text = value;
            }
        }

        /// <summary>
        /// 升级说明页面
        /// </summary>
        public string MoreInfoLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.meMoreLink.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.meMoreLink.Text = value;
            }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.memoContent.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.memoContent.Text = value;
            }
        }

        #region IMsgHandler 成员

        /// <summary>
        /// 显示更新提示
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IMsgHandler.Show()
        {
            // ShowDialog blocks until the form closes, for example through SimpleButton1, whose
            // DialogResult is Cancel. The result is discarded.
            this.ShowDialog();
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public dlgMsgUpdate()
        {
            // This must run before any property is used, or the editors are still null.
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dlgMsgUpdate_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ceShowThisConst_CheckedChanged(object sender, EventArgs e)
        {
            // Both checking and unchecking the box turn the setting off, so unchecking does not
            // turn notices back on. SaveConfig then writes the change right away rather than when
            // the dialog closes.
            SysCfg.m_bUpdateInform = false;
            SysCfg.SaveConfig();
        }
    }
}
