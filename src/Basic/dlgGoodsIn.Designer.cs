using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace obriTro.Basic
{
    partial class dlgGoodsIn
    {
        public dlgGoodsIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places a caption and its editor on one row of a tab page.
        /// </summary>
        private static void AddField(XtraTabPage page, string strCaption, Control edit, int nRow, int nCol)
        {
            int x = 12 + nCol * 250, y = 14 + nRow * 30;
            LabelControl lbl = new LabelControl();
            lbl.Text = strCaption;
            lbl.Location = new System.Drawing.Point(x, y + 3);
            edit.Location = new System.Drawing.Point(x + 70, y);
            if (edit.Width < 160)
                edit.Width = 160;
            page.Controls.Add(lbl);
            page.Controls.Add(edit);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabBaseInfo = new XtraTabControl();
            this.tabPage1 = new XtraTabPage();
            this.tabPage2 = new XtraTabPage();
            this.dtDate = new DateEdit();
            this.txtNo = new TextEdit();
            this.txtName = new TextEdit();
            this.cboUnit = new ComboBoxEdit();
            this.txtItemNo = new TextEdit();
            this.cboSpec = new ComboBoxEdit();
            this.cboCategory = new ComboBoxEdit();
            this.txtPurchasePrice = new CalcEdit();
            this.txtRetailPrice = new CalcEdit();
            this.txtMemberPrice = new CalcEdit();
            this.txtProfit = new TextEdit();
            this.txtCount = new CalcEdit();
            this.lblStock = new LabelControl();
            this.cboSupplier = new ComboBoxEdit();
            this.cboBrand = new ComboBoxEdit();
            this.chkUseShelfLife = new CheckEdit();
            this.dtProduceDate = new DateEdit();
            this.txtShelfLife = new CalcEdit();
            this.dtExpiryDate = new DateEdit();
            this.txtBatchNo = new TextEdit();
            this.txtStockAlarm = new CalcEdit();
            this.chkDiscount = new CheckEdit();
            this.chkPoints = new CheckEdit();
            this.txtPointsPrice = new CalcEdit();
            this.txtRemark = new MemoEdit();
            this.lblHelp = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 基本
            AddField(this.tabPage1, "编号", this.txtNo, 0, 0);
            AddField(this.tabPage1, "品名", this.txtName, 0, 1);
            AddField(this.tabPage1, "单位", this.cboUnit, 1, 0);
            AddField(this.tabPage1, "货号", this.txtItemNo, 1, 1);
            AddField(this.tabPage1, "规格", this.cboSpec, 2, 0);
            AddField(this.tabPage1, "类别", this.cboCategory, 2, 1);
            AddField(this.tabPage1, "进价", this.txtPurchasePrice, 3, 0);
            AddField(this.tabPage1, "零售价", this.txtRetailPrice, 3, 1);
            AddField(this.tabPage1, "会员价", this.txtMemberPrice, 4, 0);
            AddField(this.tabPage1, "利润", this.txtProfit, 4, 1);
            AddField(this.tabPage1, "数量", this.txtCount, 5, 0);
            AddField(this.tabPage1, "入库后库存", this.lblStock, 5, 1);
            AddField(this.tabPage1, "日期", this.dtDate, 6, 0);
            this.txtProfit.Properties.ReadOnly = true;
            this.tabPage1.Text = "基本信息";
            // 其他
            AddField(this.tabPage2, "供应商", this.cboSupplier, 0, 0);
            AddField(this.tabPage2, "品牌", this.cboBrand, 0, 1);
            AddField(this.tabPage2, "生产日期", this.dtProduceDate, 1, 0);
            AddField(this.tabPage2, "保质期(天)", this.txtShelfLife, 1, 1);
            AddField(this.tabPage2, "到期日期", this.dtExpiryDate, 2, 0);
            AddField(this.tabPage2, "生产批号", this.txtBatchNo, 2, 1);
            AddField(this.tabPage2, "库存报警", this.txtStockAlarm, 3, 0);
            AddField(this.tabPage2, "积分价格", this.txtPointsPrice, 3, 1);
            AddField(this.tabPage2, "备注", this.txtRemark, 5, 0);
            this.txtRemark.Size = new System.Drawing.Size(410, 50);
            this.chkUseShelfLife.Text = "使用保质期";
            this.chkUseShelfLife.Location = new System.Drawing.Point(82, 134);
            this.chkDiscount.Text = "参与打折";
            this.chkDiscount.Location = new System.Drawing.Point(200, 134);
            this.chkPoints.Text = "参与积分";
            this.chkPoints.Location = new System.Drawing.Point(332, 134);
            this.tabPage2.Controls.Add(this.chkUseShelfLife);
            this.tabPage2.Controls.Add(this.chkDiscount);
            this.tabPage2.Controls.Add(this.chkPoints);
            this.tabPage2.Text = "其他信息";
            this.txtNo.Leave += new System.EventHandler(this.QueryBasicData);
            this.txtRetailPrice.EditValueChanged += new System.EventHandler(this.RetailPrice_EditValueChanged);
            this.txtPurchasePrice.EditValueChanged += new System.EventHandler(this.CostPrice_EditValueChanged);
            this.txtCount.EditValueChanged += new System.EventHandler(this.Count_EditValueChanged);
            this.chkPoints.CheckedChanged += new System.EventHandler(this.IntegralCheck_CheckedChanged);
            this.chkUseShelfLife.CheckedChanged += new System.EventHandler(this.UseQuality_CheckedChanged);
            this.txtShelfLife.EditValueChanged += new System.EventHandler(this.Quality_EditValueChanged);
            this.txtShelfLife.EditValueChanged += new System.EventHandler(this.Date_EditValueChanged);
            this.dtProduceDate.EditValueChanged += new System.EventHandler(this.Date_EditValueChanged);
            this.dtExpiryDate.EditValueChanged += new System.EventHandler(this.Date_EditValueChanged);
            // tab control
            this.tabBaseInfo.Location = new System.Drawing.Point(8, 8);
            this.tabBaseInfo.Size = new System.Drawing.Size(510, 260);
            this.tabBaseInfo.TabPages.AddRange(new XtraTabPage[] { this.tabPage1, this.tabPage2 });
            // buttons
            this.lblHelp.Location = new System.Drawing.Point(12, 282);
            this.btnOK.Text = "入库(&S)";
            this.btnOK.Location = new System.Drawing.Point(362, 276);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "关闭(&C)";
            this.btnCancel.Location = new System.Drawing.Point(443, 276);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.tabBaseInfo);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 312);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "dlgGoodsIn";
            this.Text = "商品入库";
            this.Load += new System.EventHandler(this.dlgGoodsIn_Load);
            this.ResumeLayout(false);
        }
    }
}
