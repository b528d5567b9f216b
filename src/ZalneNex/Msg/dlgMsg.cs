/*
 * Shows a borderless, always-on-top popup with a title and message text in the bottom-right corner
 * of the screen's working area. Callers go through the static Show, which builds the form, fills
 * it and displays it without blocking. The Detail button closes the popup and then hands off to
 * the optional IMsgHandler. OK and the close label only close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalneNex.DlForm;

namespace ZalneNex.Msg
{
	public class dlgMsg : DevExpress.XtraEditors.XtraForm
	{
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl cpTitle;
        private DevExpress.XtraEditors.LabelControl lbClose;
        private DevExpress.XtraEditors.SimpleButton cmdOk;
        private DevExpress.XtraEditors.SimpleButton cmdDetail;
        private DevExpress.XtraEditors.MemoEdit meMsg;
        private IMsgHandler fHandler ;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 构造
        /// <summary>
        /// The constructor is private, so outside code must create the popup here. Title, message
        /// and handler are set before ShowMsg so the form is filled before it appears.
        /// </summary>
        public static void Show(string strTitle, string strMsg, IMsgHandler handler)
        {
            dlgMsg dlg = new dlgMsg();
            dlg.Title = strTitle;
            dlg.Message = strMsg;
            dlg.Handler = handler;
            dlg.ShowMsg();
        }
		#endregion

        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
		private dlgMsg()
		{
            InitializeComponent();
		}
        #endregion

        #region 内部属性
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            set
            {
                // The value is inserted into the Strings.strMsgTitle format string rather than
                // shown as given.
                cpTitle.Text = string.Format(Strings.strMsgTitle, value);
            }
        }
       
        /// <summary>
        /// 信息
        /// </summary>
        public string Message
        {
            set
            {
                meMsg.Text = value;
            }
        }
        public IMsgHandler Handler
        {
            get { return fHandler; }
            set { fHandler = value; }
        }
        #endregion

        #region 事件处理
        //窗体加载，允许拖动
        private void dlgMsg_Load(object sender, EventArgs e)
        {
            FormDrag.AddForm(this, new Point(0, 0));
            // The group fills the whole form, so it receives the mouse events. They are passed on
            // to the form's own handlers so that dragging still works.
            cpTitle.MouseDown += new MouseEventHandler(cpTitle_MouseDown);
            cpTitle.MouseMove += new MouseEventHandler(cpTitle_MouseMove);
        }
        private void cpTitle_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        private void cpTitle_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }
        //点击详细
        private void cmdDetail_Click(object sender, EventArgs e)
        {
            // Close runs first, so the handler's Show is called after this popup closes. With a
            // null handler, Detail only closes the popup.
            Close();
            if (fHandler != null)
            {
                fHandler.Show();
            }
        }
        //点击确定
        private void cmdOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        //关闭消息窗口
        private void lbClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 内部方法
        //根据屏幕尺寸，显示消息窗体
        public void ShowMsg()
        {
            // With a 1920x1040 working area and a 278x158 form, Top becomes 882 and Left becomes
            // 1642.
            Rectangle r = Screen.GetWorkingArea(this);
            this.Top = r.Bottom - this.Height;
            this.Left = r.Right - this.Width;
            this.Show();
        }
        #endregion

        #region Dispose,Declare and InitializeComponent

        /// <summary>
        /// AcceptButton makes Enter press Detail, and CancelButton makes Escape press OK.
        /// </summary>
        private void InitializeComponent()
		{
            this.cpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lbClose = new DevExpress.XtraEditors.LabelControl();
            this.cmdOk = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDetail = new DevExpress.XtraEditors.SimpleButton();
            this.meMsg = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cpTitle)).BeginInit();
            this.cpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meMsg.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cpTitle
            // 
            this.cpTitle.Controls.Add(this.meMsg);
            this.cpTitle.Controls.Add(this.cmdOk);
            this.cpTitle.Controls.Add(this.cmdDetail);
            this.cpTitle.Controls.Add(this.lbClose);
            this.cpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpTitle.Location = new System.Drawing.Point(0, 0);
            this.cpTitle.LookAndFeel.SkinName = Constants.skinDefaultSkinName;
            this.cpTitle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cpTitle.Name = "cpTitle";
            this.cpTitle.Size = new System.Drawing.Size(278, 158);
            this.cpTitle.TabIndex = 0;
            this.cpTitle.Text = "Title";
            // 
            // meMsg
            // 
            this.meMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.meMsg.EditValue = "";
            this.meMsg.Location = new System.Drawing.Point(2, 23);
            this.meMsg.Name = "meMsg";
            this.meMsg.Properties.LookAndFeel.SkinName = Constants.skinDefaultSkinName;
            this.meMsg.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meMsg.Size = new System.Drawing.Size(274, 100);
            this.meMsg.TabIndex = 3;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOk.Location = new System.Drawing.Point(206, 129);
            this.cmdOk.LookAndFeel.SkinName = Constants.skinDefaultSkinName;
            this.cmdOk.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(60, 22);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "确定";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdDetail
            // 
            this.cmdDetail.Location = new System.Drawing.Point(22, 129);
            this.cmdDetail.LookAndFeel.SkinName = Constants.skinDefaultSkinName;
            this.cmdDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.Size = new System.Drawing.Size(60, 22);
            this.cmdDetail.TabIndex = 1;
            this.cmdDetail.Text = "详情";
            this.cmdDetail.Click += new System.EventHandler(this.cmdDetail_Click);
            // 
            // lbClose
            // 
            this.lbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbClose.Appearance.Image = global::obriTro.Properties.Resources.cancel_16;
            this.lbClose.Appearance.Options.UseImage = true;
            this.lbClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbClose.Location = new System.Drawing.Point(255, 3);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(21, 19);
            this.lbClose.TabIndex = 1;
            this.lbClose.ToolTip = "点击关闭即时通讯信息";
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // dlgMsg
            // 
            this.AcceptButton = this.cmdDetail;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new System.Drawing.Size(278, 158);
            this.Controls.Add(this.cpTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMsg";
            this.Text = "dlgMsg";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.dlgMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cpTitle)).EndInit();
            this.cpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meMsg.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

    }
}
