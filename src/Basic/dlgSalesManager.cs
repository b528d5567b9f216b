using System;
using System.Data;
using obriTro.Data;

namespace obriTro.Basic
{
    /// <summary>
    /// 导购员管理: list of sellers (shopping guides) with add, rename and delete.
    /// </summary>
    public partial class dlgSalesManager : DevExpress.XtraEditors.XtraForm
    {
        public dlgSalesManager()
        {
            InitializeComponent();
        }

        private void dlgSalesManager_Load(object sender, EventArgs e)
        {
            LoadSellers();
        }

        private void LoadSellers()
        {
            lstSeller.Items.Clear();
            DataTable dt = DataCRUD.GetSeller();
            if (dt == null)
                return;
            foreach (DataRow dr in dt.Rows)
                lstSeller.Items.Add(dr[0].ToString());
        }

        private string SelectedSeller
        {
            get { return lstSeller.SelectedItem == null ? "" : lstSeller.SelectedItem.ToString(); }
        }

        private void lstSeller_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtName.Text = SelectedSeller;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string strName = txtName.Text.Trim();
            if (strName == "")
                return;
            if (!DataCRUD.SaveSeller(strName))
            {
                ZalneNex.Dev.PublicFunc.MsgError("导购员保存失败");
                return;
            }
            LoadSellers();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string strName = txtName.Text.Trim();
            if (SelectedSeller == "" || strName == "")
                return;
            if (!DataCRUD.SaveSeller(SelectedSeller, strName))
            {
                ZalneNex.Dev.PublicFunc.MsgError("导购员修改失败");
                return;
            }
            LoadSellers();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedSeller == "")
                return;
            if (!ZalneNex.Dev.PublicFunc.MsgQuestion("确定要删除导购员 [" + SelectedSeller + "] 吗？"))
                return;
            if (!DataCRUD.DeleteSeller(SelectedSeller))
            {
                ZalneNex.Dev.PublicFunc.MsgError("导购员删除失败");
                return;
            }
            txtName.Text = "";
            LoadSellers();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private DevExpress.XtraEditors.ListBoxControl lstSeller;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRename;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        private void InitializeComponent()
        {
            this.lstSeller = new DevExpress.XtraEditors.ListBoxControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRename = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lstSeller.Location = new System.Drawing.Point(12, 12);
            this.lstSeller.Size = new System.Drawing.Size(330, 280);
            this.lstSeller.SelectedIndexChanged += new System.EventHandler(this.lstSeller_SelectedIndexChanged);
            this.lblName.Location = new System.Drawing.Point(12, 308);
            this.lblName.Text = "导购员";
            this.txtName.Location = new System.Drawing.Point(60, 305);
            this.txtName.Size = new System.Drawing.Size(282, 21);
            this.btnAdd.Location = new System.Drawing.Point(12, 340);
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRename.Location = new System.Drawing.Point(97, 340);
            this.btnRename.Size = new System.Drawing.Size(75, 25);
            this.btnRename.Text = "修改";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            this.btnDelete.Location = new System.Drawing.Point(182, 340);
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new System.Drawing.Point(267, 340);
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(354, 377);
            this.Controls.Add(this.lstSeller);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "dlgSalesManager";
            this.Text = "导购员管理";
            this.Load += new System.EventHandler(this.dlgSalesManager_Load);
            this.ResumeLayout(false);
        }
    }
}
