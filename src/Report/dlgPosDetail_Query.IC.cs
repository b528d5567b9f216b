/*
 * Builds a fixed-size query dialog of check boxes paired with editors, plus OK and Cancel buttons.
 * BuildFilter runs on the OK click, so Filter is already set when ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace obriTro.Report
{
    // Controls and InitializeComponent of the sales-detail query dialog (BuildFilter fills Filter).
    public partial class dlgPosDetail_Query
    {
        private ComboBoxEdit cboxOrderType;
        private CheckEdit chkUseStartTime, chkUseEndTime, chkNo, chkNumOver, chkCode, chkName, chkStandard, chkType;
        private DateEdit dtpStartTime, dtpEndTime;
        private TextEdit txtNo, txtCode, txtName, txtStandard, txtType;
        private CalcEdit txtNumStart;

        /// <summary>The row filter built by BuildFilter.</summary>
        public string Filter { get; set; }

        public dlgPosDetail_Query()
        {
            InitializeComponent();
            InitInfo();
        }

        private void InitializeComponent()
        {
            cboxOrderType = new ComboBoxEdit(); dtpStartTime = new DateEdit(); dtpEndTime = new DateEdit(); txtNumStart = new CalcEdit();
            txtNo = new TextEdit(); txtCode = new TextEdit(); txtName = new TextEdit(); txtStandard = new TextEdit(); txtType = new TextEdit();
            chkUseStartTime = Chk("起始时间"); chkUseEndTime = Chk("结束时间"); chkNo = Chk("单号"); chkNumOver = Chk("数量");
            chkCode = Chk("条码"); chkName = Chk("名称"); chkStandard = Chk("规格"); chkType = Chk("型号");
            Control[] rows = { new LabelControl { Text = "单据类型" }, cboxOrderType, chkUseStartTime, dtpStartTime, chkUseEndTime, dtpEndTime,
                chkNo, txtNo, chkNumOver, txtNumStart, chkCode, txtCode, chkName, txtName, chkStandard, txtStandard, chkType, txtType };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].SetBounds(i % 2 == 0 ? 12 : 100, 12 + (i / 2) * 28, i % 2 == 0 ? 84 : 180, 22);
                Controls.Add(rows[i]);
            }
            SimpleButton btnOK = new SimpleButton { Text = "确定", DialogResult = DialogResult.OK }, btnCancel = new SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel };
            btnOK.SetBounds(124, 270, 75, 23);
            btnCancel.SetBounds(205, 270, 75, 23);
            btnOK.Click += (s, e) => BuildFilter();
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(296, 306);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "查询";
        }

        private static CheckEdit Chk(string strCaption)
        {
            CheckEdit c = new CheckEdit();
            c.Properties.Caption = strCaption;
            return c;
        }
    }
}
