namespace obriTro.Basic
{
    partial class dlgGoodsType
    {
        private DevExpress.XtraEditors.ListBoxControl lstType;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.TextEdit txtType;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        private void InitializeComponent()
        {
            this.lstType = new DevExpress.XtraEditors.ListBoxControl();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.txtType = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lstType.Location = new System.Drawing.Point(12, 12);
            this.lstType.Size = new System.Drawing.Size(410, 300);
            this.lstType.SelectedIndexChanged += new System.EventHandler(this.lstType_SelectedIndexChanged);
            this.lblType.Location = new System.Drawing.Point(12, 330);
            this.lblType.Text = "类别";
            this.txtType.Location = new System.Drawing.Point(60, 327);
            this.txtType.Size = new System.Drawing.Size(362, 21);
            this.btnSave.Location = new System.Drawing.Point(266, 365);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "修改";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Location = new System.Drawing.Point(347, 365);
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.Controls.Add(this.lstType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "dlgGoodsType";
            this.Text = "商品类别管理";
            this.EditCaption = this.Text;
            this.Load += new System.EventHandler(this.dlgGoodsType_Load);
            this.ResumeLayout(false);
        }
    }
}
