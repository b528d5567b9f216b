/*
 * A modal dialog that shows a point balance and an amount to redeem, lets the user edit both, and
 * hands the edited values back through static fields. Show seeds the fields and opens the form,
 * Load copies them into the editors, and the OK handler writes the edited values back, so callers
 * read the fields after Show returns true.
 */
namespace obriTro.POS
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using ZalneNex.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using obriTro.Data;

    public class dlgExchangeCalc : XtraForm
    {
        /// <summary>
        /// Static so that Show can seed them before the form loads and the caller can read them
        /// after it closes.
        /// </summary>
        public static double m_dbMoney;
        public static double m_dbPoint;

        private IContainer components;
        private GroupControl gcInfo;
        private CalcEdit m_tePoint;
        private LabelControl LabelControl2;
        private SimpleButton m_BtnOk;
        private SimpleButton m_BtnCancel;
        private CalcEdit m_teExchange;
        private LabelControl LabelControl1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Show(double dbPoint, double dbMoney)
        {
            dlgExchangeCalc dlg = new dlgExchangeCalc();
            // These are set before ShowDialog, which raises Load, so the editors see the new
            // values.
            m_dbPoint = dbPoint;
            m_dbMoney = dbMoney;
            // The result is true only when the OK handler ran; Cancel leaves the fields as they
            // were passed in.
            return (dlg.ShowDialog() == DialogResult.OK);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public dlgExchangeCalc()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dlgExchangeCalc_Load(object sender, EventArgs e)
        {
            this.TopMost = SysCfg.m_bPosFullScreen;
            this.m_teExchange.KeyDown += new KeyEventHandler(this.m_teExchange_KeyDown);
            // The casts to decimal are needed because CalcEdit.Value is decimal while the shared
            // fields are double.
            this.m_teExchange.Value = (decimal) m_dbMoney;
            this.m_tePoint.Value = (decimal) m_dbPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            m_dbMoney = (double) DlMath.Round(this.m_teExchange.Value);
            // Setting DialogResult closes the form only after this handler returns, so the next
            // line still runs before Show returns.
            base.DialogResult = DialogResult.OK;
            m_dbPoint = (double) DlMath.Round(this.m_tePoint.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_teExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the exchange editor confirms the dialog as if OK were clicked.
            if (e.KeyCode == Keys.Return)
            {
                this.m_BtnOk.PerformClick();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components may be null when the designer created none.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.gcInfo = new GroupControl();
            this.m_tePoint = new CalcEdit();
            this.LabelControl2 = new LabelControl();
            this.m_BtnCancel = new SimpleButton();
            this.m_teExchange = new CalcEdit();
            this.LabelControl1 = new LabelControl();
            this.m_BtnOk = new SimpleButton();
            ((ISupportInitialize) this.gcInfo).BeginInit();
            this.gcInfo.SuspendLayout();
            this.m_teExchange.Properties.BeginInit();
            this.m_tePoint.Properties.BeginInit();
            base.SuspendLayout();
            this.gcInfo.AppearanceCaption.Font = new Font("微软雅黑", 14f);
            this.gcInfo.AppearanceCaption.Options.UseFont = true;
            this.gcInfo.Controls.Add(this.m_teExchange);
            this.gcInfo.Controls.Add(this.LabelControl1);
            this.gcInfo.Controls.Add(this.m_tePoint);
            this.gcInfo.Controls.Add(this.LabelControl2);
            this.gcInfo.Location = new Point(14, 14);
            this.gcInfo.Name = "gcInfo";
            this.gcInfo.Size = new Size(313, 0x80);
            this.gcInfo.TabIndex = 0;
            this.gcInfo.Text = "兑换积分";
            this.m_teExchange.EditValue = (decimal) 0;
            this.m_teExchange.EnterMoveNextControl = true;
            this.m_teExchange.ImeMode = ImeMode.Disable;
            this.m_teExchange.Location = new Point(110, 0x54);
            this.m_teExchange.Name = "m_teExchange";
            this.m_teExchange.Properties.Appearance.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
            this.m_teExchange.Properties.Appearance.Options.UseFont = true;
            this.m_teExchange.Properties.AutoHeight = false;
            this.m_teExchange.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.m_teExchange.Properties.DisplayFormat.FormatString = "\x0002n2";
            this.m_teExchange.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.m_teExchange.Properties.Precision = 2;
            this.m_teExchange.Size = new Size(0xbb, 28);
            this.m_teExchange.TabIndex = 5;
            this.LabelControl1.Appearance.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
            this.LabelControl1.Appearance.Options.UseFont = true;
            this.LabelControl1.Location = new Point(0x12, 0x56);
            this.LabelControl1.Name = "LabelControl1";
            this.LabelControl1.Size = new Size(0x57, 0x17);
            this.LabelControl1.TabIndex = 2;
            this.LabelControl1.Text = "应兑金额:";
            this.m_tePoint.EditValue = (decimal) 0;
            this.m_tePoint.EnterMoveNextControl = true;
            this.m_tePoint.ImeMode = ImeMode.Disable;
            this.m_tePoint.Location = new Point(110, 0x2b);
            this.m_tePoint.Name = "m_tePoint";
            this.m_tePoint.Properties.Appearance.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
            this.m_tePoint.Properties.Appearance.Options.UseFont = true;
            this.m_tePoint.Properties.AutoHeight = false;
            this.m_tePoint.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.m_tePoint.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.m_tePoint.Properties.Precision = 2;
            this.m_tePoint.Size = new Size(0xbb, 28);
            this.m_tePoint.TabIndex = 1;
            this.LabelControl2.Appearance.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
            this.LabelControl2.Appearance.Options.UseFont = true;
            this.LabelControl2.Location = new Point(0x12, 0x2e);
            this.LabelControl2.Name = "LabelControl2";
            this.LabelControl2.Size = new Size(0x57, 0x17);
            this.LabelControl2.TabIndex = 0;
            this.LabelControl2.Text = "积分:";
            this.m_BtnOk.Appearance.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
            this.m_BtnOk.Appearance.Options.UseFont = true;
            this.m_BtnOk.Location = new Point(0x55, 0x99);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new Size(0x6f, 0x25);
            this.m_BtnOk.TabIndex = 1;
            this.m_BtnOk.Text = "兑换";
            this.m_BtnOk.Click += new EventHandler(this.m_BtnOk_Click);
            this.m_BtnCancel.Appearance.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
            this.m_BtnCancel.Appearance.Options.UseFont = true;
            this.m_BtnCancel.DialogResult = DialogResult.Cancel;
            this.m_BtnCancel.Location = new Point(0xd8, 0x99);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new Size(0x6f, 0x25);
            this.m_BtnCancel.TabIndex = 2;
            this.m_BtnCancel.Text = "取消";
            this.AcceptButton = this.m_BtnOk;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_BtnCancel;
            this.ClientSize = new Size(340, 0xca);
            this.Controls.Add(this.gcInfo);
            this.Controls.Add(this.m_BtnOk);
            this.Controls.Add(this.m_BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgExchangeCalc";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "兑换提示";
            base.Load += new EventHandler(this.dlgExchangeCalc_Load);
            ((ISupportInitialize) this.gcInfo).EndInit();
            this.gcInfo.ResumeLayout(false);
            this.gcInfo.PerformLayout();
            this.m_teExchange.Properties.EndInit();
            this.m_tePoint.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
