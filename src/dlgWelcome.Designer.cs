namespace obriTro
{
    partial class dlgWelcome
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lbVersion;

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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.lbVersion = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVersion.Appearance.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold);
            this.lbVersion.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbVersion.Appearance.Image = global::obriTro.Properties.Resources.help1;
            this.lbVersion.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbVersion.Appearance.Options.UseFont = true;
            this.lbVersion.Appearance.Options.UseForeColor = true;
            this.lbVersion.Appearance.Options.UseImage = true;
            this.lbVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbVersion.Location = new System.Drawing.Point(416, 487);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(165, 35);
            toolTipItem1.Text = FrmDbManager.VERSION;
            superToolTip1.Items.Add(toolTipItem1);
            this.lbVersion.SuperTip = superToolTip1;
            this.lbVersion.TabIndex = 0;
            this.lbVersion.Text = "版本信息";
            this.lbVersion.Click += new System.EventHandler(this.BtnHelp);
            // 
            // dlgWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 534);
            this.Controls.Add(this.lbVersion);
            this.Name = "dlgWelcome";
            this.Text = "界面欣赏";
            this.Load += new System.EventHandler(this.dlgWelcome_Load);
            this.ResumeLayout(false);
        }
    }
}
