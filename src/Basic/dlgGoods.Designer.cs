using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace obriTro.Basic
{
    partial class dlgGoods
    {
        public dlgGoods()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places a caption and its editor on one row of a tab page.
        /// </summary>
        private static void AddField(XtraTabPage page, LabelControl lbl, string strCaption, Control edit, int nRow, int nCol)
        {
            int x = 12 + nCol * 250, y = 14 + nRow * 30;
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
            this.swTablePageI = new XtraTabControl();
            this.tabPage基本 = new XtraTabPage();
            this.tabPage其他 = new XtraTabPage();
            this.TB_编号 = new TextEdit();
            this.TB_品名 = new TextEdit();
            this.cboPart_单位 = new ComboBoxEdit();
            this.TB_货号 = new TextEdit();
            this.cboType_规格 = new ComboBoxEdit();
            this.cboPart_类别 = new ComboBoxEdit();
            this.TB_进价 = new CalcEdit();
            this.nEdit_零售价 = new CalcEdit();
            this.nEdit_会员价 = new CalcEdit();
            this.TB_利润 = new TextEdit();
            this.lbl库存 = new LabelControl();
            this.cboPart_供应商 = new ComboBoxEdit();
            this.cboPart_品牌 = new ComboBoxEdit();
            this.nCheck使用保质期 = new CheckEdit();
            this.dE_生产日期 = new DateEdit();
            this.nEdit_保质期 = new CalcEdit();
            this.dE_有效期 = new DateEdit();
            this.TB_生产批号 = new TextEdit();
            this.nEdit_库存下限 = new CalcEdit();
            this.nCheck参与打折 = new CheckEdit();
            this.nCheck参与积分 = new CheckEdit();
            this.nEdit_积分价格 = new CalcEdit();
            this.TBMemo_备注 = new MemoEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lblTip = new LabelControl();
            LabelControl[] labels = new LabelControl[22];
            for (int i = 0; i < labels.Length; i++)
                labels[i] = new LabelControl();
            this.SuspendLayout();
            // 基本
            AddField(this.tabPage基本, labels[0], "编号", this.TB_编号, 0, 0);
            AddField(this.tabPage基本, labels[1], "品名", this.TB_品名, 0, 1);
            AddField(this.tabPage基本, labels[2], "单位", this.cboPart_单位, 1, 0);
            AddField(this.tabPage基本, labels[3], "货号", this.TB_货号, 1, 1);
            AddField(this.tabPage基本, labels[4], "规格", this.cboType_规格, 2, 0);
            AddField(this.tabPage基本, labels[5], "类别", this.cboPart_类别, 2, 1);
            AddField(this.tabPage基本, labels[6], "进价", this.TB_进价, 3, 0);
            AddField(this.tabPage基本, labels[7], "零售价", this.nEdit_零售价, 3, 1);
            AddField(this.tabPage基本, labels[8], "会员价", this.nEdit_会员价, 4, 0);
            AddField(this.tabPage基本, labels[9], "利润", this.TB_利润, 4, 1);
            AddField(this.tabPage基本, labels[10], "库存", this.lbl库存, 5, 0);
            this.TB_利润.Properties.ReadOnly = true;
            this.tabPage基本.Text = "基本信息";
            // 其他
            AddField(this.tabPage其他, labels[11], "供应商", this.cboPart_供应商, 0, 0);
            AddField(this.tabPage其他, labels[12], "品牌", this.cboPart_品牌, 0, 1);
            AddField(this.tabPage其他, labels[13], "生产日期", this.dE_生产日期, 1, 0);
            AddField(this.tabPage其他, labels[14], "保质期(天)", this.nEdit_保质期, 1, 1);
            AddField(this.tabPage其他, labels[15], "到期日期", this.dE_有效期, 2, 0);
            AddField(this.tabPage其他, labels[16], "生产批号", this.TB_生产批号, 2, 1);
            AddField(this.tabPage其他, labels[17], "库存下限", this.nEdit_库存下限, 3, 0);
            AddField(this.tabPage其他, labels[18], "积分价格", this.nEdit_积分价格, 3, 1);
            AddField(this.tabPage其他, labels[19], "备注", this.TBMemo_备注, 5, 0);
            this.TBMemo_备注.Size = new System.Drawing.Size(410, 50);
            this.nCheck使用保质期.Text = "使用保质期";
            this.nCheck使用保质期.Location = new System.Drawing.Point(82, 134);
            this.nCheck参与打折.Text = "参与打折";
            this.nCheck参与打折.Location = new System.Drawing.Point(200, 134);
            this.nCheck参与积分.Text = "参与积分";
            this.nCheck参与积分.Location = new System.Drawing.Point(332, 134);
            this.tabPage其他.Controls.Add(this.nCheck使用保质期);
            this.tabPage其他.Controls.Add(this.nCheck参与打折);
            this.tabPage其他.Controls.Add(this.nCheck参与积分);
            this.tabPage其他.Text = "其他信息";
            this.dE_生产日期.EditValueChanged += new System.EventHandler(this.Dt_EditValueChanged);
            this.nEdit_保质期.EditValueChanged += new System.EventHandler(this.Dt_EditValueChanged);
            this.nEdit_保质期.EditValueChanged += new System.EventHandler(this.dtpProductDate_ValueChanged);
            this.dE_有效期.EditValueChanged += new System.EventHandler(this.Dt_EditValueChanged);
            this.nCheck使用保质期.CheckedChanged += new System.EventHandler(this.cbxUseExpire_CheckedChanged);
            this.nCheck参与积分.CheckedChanged += new System.EventHandler(this.cbxPriceType_CheckedChanged);
            // tab control
            this.swTablePageI.Location = new System.Drawing.Point(8, 8);
            this.swTablePageI.Size = new System.Drawing.Size(510, 230);
            this.swTablePageI.TabPages.AddRange(new XtraTabPage[] { this.tabPage基本, this.tabPage其他 });
            // buttons
            this.lblTip.Location = new System.Drawing.Point(12, 252);
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Location = new System.Drawing.Point(362, 246);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "关闭(&C)";
            this.btnCancel.Location = new System.Drawing.Point(443, 246);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.swTablePageI);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 282);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "dlgGoods";
            this.Text = "商品信息";
            this.Load += new System.EventHandler(this._初始工具);
            this.ResumeLayout(false);
        }
    }
}
