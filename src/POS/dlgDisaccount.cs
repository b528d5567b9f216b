/*
 * Runs a discount dialog for a sale total. The caller passes the total and the previous rate to
 * Show, which stores them in static fields and opens the form modally. On load, the three editors
 * are filled from those fields. After that, editing any one of rate, discount amount or amount due
 * recomputes the other two and m_dcDiscount, and m_bNeedCalc keeps these programmatic updates from
 * re-entering the handlers. On OK, the amount due is copied to m_dcRealMoney and the rate-mode
 * checkbox is saved to SysCfg, so callers read the static fields after Show returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;
using ZalneNex.Dev;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using ZalneNex.Utility;

namespace obriTro.POS
{
    /// <summary>
    /// Inputs and results pass through static fields, so a second open instance would share and
    /// overwrite the same values.
    /// </summary>
    public class dlgDisaccount : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CalcEdit txtDiscount;
        private DevExpress.XtraEditors.LabelControl lblRealMoney;
        private DevExpress.XtraEditors.LabelControl lblDiscountMoney;
        private DevExpress.XtraEditors.LabelControl lblRate;
        private DevExpress.XtraEditors.CalcEdit edtCost;
        private DevExpress.XtraEditors.CalcEdit edtDiscountMoney;
        private DevExpress.XtraEditors.LabelControl lblLine;
        private DevExpress.XtraEditors.LabelControl lblPercent;
        private DevExpress.XtraEditors.CheckEdit rgUseDiscountRateInPos;

        /// <summary>
        /// Rate as the percent of the total that is due (90 means 90% payable); it is set before
        /// the form opens and updated by each edit handler.
        /// </summary>
        public static double m_dcDiscount;
        public static double m_dcTotalMoney;
        /// <summary>
        /// Amount due, written only when OK is clicked.
        /// </summary>
        public static double m_dcRealMoney;

        /// <summary>
        /// Re-entrancy guard: it stays false until Load finishes and while a handler writes to the
        /// editors, whose EditValueChanged events would otherwise start the other handlers.
        /// </summary>
        public bool m_bNeedCalc;

        public dlgDisaccount()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Key处理
        private void dlgDisaccount_KeyDown(object sender, KeyEventArgs e)
        {
            Keys m = e.KeyCode;

            // KeyPreview, set in Load, lets the form see these keys even while an editor has
            // focus.
            if (m == Keys.OemQuestion || m == Keys.Divide)  // 切换打开/设置 折扣
            {
                this.rgUseDiscountRateInPos.Checked = !this.rgUseDiscountRateInPos.Checked;
            }
        }

        private void edtCost_KeyDown(object e, KeyEventArgs f)
        {
            if (f.KeyCode == Keys.Return)
                this.btnOk.PerformClick();
        }
        #endregion

        /// <summary>
        /// The static fields are set before ShowDialog so Load can read them; the result is true
        /// only when the dialog closes with OK.
        /// </summary>
        public static bool Show(double dcTotalMoney, double dcOldDiscount, bool bSingle)
        {
            dlgDisaccount dlg = new dlgDisaccount();
            m_dcTotalMoney = dcTotalMoney;
            m_dcDiscount = dcOldDiscount;

            if (bSingle)
                dlg.Text = "Item discount";

            return (dlg.ShowDialog() == DialogResult.OK);
        }

        /// <summary>
        /// Amount due of a line at a rate out of ten (8 = 80%); without bUseRate it stays the base
        /// amount.
        /// </summary>
        public static decimal ReCalDisccounts(decimal dcPrice, decimal dcBaseMoney, decimal dcRate, bool bUseRate)
        {
            if (!bUseRate)
                return dcBaseMoney;
            // Example: base 50 at rate 8 gives 50 * 8 / 10 = 40 before rounding.
            return DlMath.Round(dcBaseMoney * dcRate / 10);
        }

        /// <summary>
        /// Share of the base amount that is due: 80 of 100 gives 0.8.
        /// </summary>
        public static decimal ReCalDiscountRate(decimal dcPrice, decimal dcBaseMoney, decimal dcShouldMoney)
        {
            // A zero base gives 0 instead of dividing by zero.
            return dcBaseMoney == 0 ? 0 : dcShouldMoney / dcBaseMoney;
        }

        #region 事件处理函数
        private void dlgDisaccount_Load(object e, EventArgs f)
        {
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.dlgDisaccount_KeyDown);
            this.edtCost.KeyDown += new KeyEventHandler(this.edtCost_KeyDown);

            this.txtDiscount.Value = (decimal)m_dcDiscount;
            // The discount amount is the part of the total not due. Example: total 200 at rate 90
            // gives 200 * 10 / 100 = 20, and amount due 180.
            this.edtDiscountMoney.Value = (decimal)DlMath.Round(m_dcTotalMoney * (100 - m_dcDiscount) / 100);
            this.edtCost.Value = (decimal)(m_dcTotalMoney - (double)this.edtDiscountMoney.Value);
            this.rgUseDiscountRateInPos.Checked = SysCfg.m_bUseDiscountRateInPos;

            // Enabled last so the editor values set above do not trigger the change handlers.
            this.m_bNeedCalc = true;
        }

        // 手动改变折扣
        private void txtDiscount_Changed(object e, EventArgs f)
        {
            if (!this.m_bNeedCalc)
                return;

            // An out-of-range rate returns before any recalculation, so the other editors and
            // m_dcDiscount keep their previous values.
            if (this.txtDiscount.Value < 0 || this.txtDiscount.Value > 100)
            {
                DevFunc.TextEditMsgError(this.txtDiscount, "Discount rate must be between 0 and 100");
                return;
            }

            // Cleared before the writes below, including the rounding of txtDiscount itself, so
            // they do not re-enter this or the other handlers.
            this.m_bNeedCalc = false;

            this.txtDiscount.Value = DlMath.Round(this.txtDiscount.Value);
            this.edtDiscountMoney.Value = DlMath.Round((decimal)m_dcTotalMoney * (100 - this.txtDiscount.Value) / 100);
            this.edtCost.Value = (decimal)m_dcTotalMoney - this.edtDiscountMoney.Value;
            m_dcDiscount = (double)this.txtDiscount.Value;

            this.m_bNeedCalc = true;
        }

        private void edtDiscountMoney_Changed(object e, EventArgs f)
        {
            if (!this.m_bNeedCalc)
                return;

            this.m_bNeedCalc = false;

            this.edtDiscountMoney.Value = DlMath.Round(this.edtDiscountMoney.Value);
            // With a total of 0 there is no rate to derive, so the rate is left as it is.
            if (m_dcTotalMoney != 0)
                this.txtDiscount.Value = DlMath.Round(((decimal)m_dcTotalMoney - this.edtDiscountMoney.Value) / (decimal)m_dcTotalMoney * 100.0m);
            // Example: total 200 with discount 30 gives rate (200 - 30) / 200 * 100 = 85 and
            // amount due 170.
            this.edtCost.Value = (decimal)m_dcTotalMoney - this.edtDiscountMoney.Value;
            m_dcDiscount = (double)this.txtDiscount.Value;

            this.m_bNeedCalc = true;
        }

        private void btnOk_Click(object e, EventArgs f)
        {
            // btnOk has DialogResult OK, so the form closes after this handler and Show returns
            // true.
            m_dcRealMoney = (double)this.edtCost.Value;

            SysCfg.m_bUseDiscountRateInPos = this.rgUseDiscountRateInPos.Checked;
            SysCfg.SaveDbConfig();
        }

        // 手动改变费用,求折扣
        private void edtCost_ValueChanged(object e, EventArgs f)
        {
            if (!this.m_bNeedCalc)
            {
                return;
            }

            this.m_bNeedCalc = false;

            this.edtCost.Value = DlMath.Round(this.edtCost.Value);
            // Rate is the amount due as a percent of the total. Example: 180 of 200 gives 90. With
            // a total of 0 there is no rate to derive, so the rate is left as it is.
            if (m_dcTotalMoney != 0)
                this.txtDiscount.Value = (decimal)DlMath.Round((double)this.edtCost.Value / m_dcTotalMoney * 100);
            // The discount amount is the rest of the total once the amount due is taken out.
            this.edtDiscountMoney.Value = (decimal)m_dcTotalMoney - this.edtCost.Value;
            m_dcDiscount = (double)this.txtDiscount.Value;

            this.m_bNeedCalc = true;
        }
        #endregion

        #region 自动生成函数

        /// <summary>
        /// Designer layout; it wires EditValueChanged before Load runs, which is why m_bNeedCalc
        /// starts false. Cancel or Esc closes the form with DialogResult.Cancel, so Show returns
        /// false.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.edtCost = new DevExpress.XtraEditors.CalcEdit();
            this.edtDiscountMoney = new DevExpress.XtraEditors.CalcEdit();
            this.txtDiscount = new DevExpress.XtraEditors.CalcEdit();
            this.lblLine = new DevExpress.XtraEditors.LabelControl();
            this.lblRealMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblDiscountMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblRate = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.rgUseDiscountRateInPos = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDiscountMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUseDiscountRateInPos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.edtCost);
            this.groupControl1.Controls.Add(this.edtDiscountMoney);
            this.groupControl1.Controls.Add(this.txtDiscount);
            this.groupControl1.Controls.Add(this.lblLine);
            this.groupControl1.Controls.Add(this.lblRealMoney);
            this.groupControl1.Controls.Add(this.lblDiscountMoney);
            this.groupControl1.Controls.Add(this.lblPercent);
            this.groupControl1.Controls.Add(this.lblRate);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(287, 161);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Discount";
            // 
            // edtCost
            // 
            this.edtCost.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtCost.EnterMoveNextControl = true;
            this.edtCost.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.edtCost.Location = new System.Drawing.Point(109, 119);
            this.edtCost.Name = "edtCost";
            this.edtCost.Properties.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.edtCost.Properties.Appearance.Options.UseFont = true;
            this.edtCost.Properties.AutoHeight = false;
            this.edtCost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtCost.Properties.DisplayFormat.FormatString = "n2";
            this.edtCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtCost.Size = new System.Drawing.Size(140, 28);
            this.edtCost.TabIndex = 6;
            this.edtCost.EditValueChanged += new System.EventHandler(this.edtCost_ValueChanged);
            // 
            // edtDiscountMoney
            // 
            this.edtDiscountMoney.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtDiscountMoney.EnterMoveNextControl = true;
            this.edtDiscountMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.edtDiscountMoney.Location = new System.Drawing.Point(109, 75);
            this.edtDiscountMoney.Name = "edtDiscountMoney";
            this.edtDiscountMoney.Properties.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.edtDiscountMoney.Properties.Appearance.Options.UseFont = true;
            this.edtDiscountMoney.Properties.AutoHeight = false;
            this.edtDiscountMoney.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtDiscountMoney.Properties.DisplayFormat.FormatString = "n2";
            this.edtDiscountMoney.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtDiscountMoney.Size = new System.Drawing.Size(140, 28);
            this.edtDiscountMoney.TabIndex = 3;
            this.edtDiscountMoney.EditValueChanged += new System.EventHandler(this.edtDiscountMoney_Changed);
            // 
            // txtDiscount
            // 
            this.txtDiscount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDiscount.EnterMoveNextControl = true;
            this.txtDiscount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDiscount.Location = new System.Drawing.Point(109, 41);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Properties.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.txtDiscount.Properties.Appearance.Options.UseFont = true;
            this.txtDiscount.Properties.AutoHeight = false;
            this.txtDiscount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDiscount.Properties.DisplayFormat.FormatString = "n2";
            this.txtDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiscount.Properties.Precision = 2;
            this.txtDiscount.Size = new System.Drawing.Size(140, 28);
            this.txtDiscount.TabIndex = 1;
            this.txtDiscount.EditValueChanged += new System.EventHandler(this.txtDiscount_Changed);
            // 
            // lblLine
            // 
            this.lblLine.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.lblLine.Appearance.Options.UseFont = true;
            this.lblLine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblLine.Location = new System.Drawing.Point(16, 112);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(232, 2);
            this.lblLine.TabIndex = 4;
            // 
            // lblRealMoney
            // 
            this.lblRealMoney.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.lblRealMoney.Appearance.Options.UseFont = true;
            this.lblRealMoney.Location = new System.Drawing.Point(16, 122);
            this.lblRealMoney.Name = "lblRealMoney";
            this.lblRealMoney.Size = new System.Drawing.Size(87, 23);
            this.lblRealMoney.TabIndex = 5;
            this.lblRealMoney.Text = "Amount due:";
            // 
            // lblDiscountMoney
            // 
            this.lblDiscountMoney.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.lblDiscountMoney.Appearance.Options.UseFont = true;
            this.lblDiscountMoney.Location = new System.Drawing.Point(16, 78);
            this.lblDiscountMoney.Name = "lblDiscountMoney";
            this.lblDiscountMoney.Size = new System.Drawing.Size(87, 23);
            this.lblDiscountMoney.TabIndex = 2;
            this.lblDiscountMoney.Text = "Discount:";
            // 
            // lblPercent
            // 
            this.lblPercent.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.lblPercent.Appearance.Options.UseFont = true;
            this.lblPercent.Location = new System.Drawing.Point(255, 43);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(23, 23);
            this.lblPercent.TabIndex = 0;
            this.lblPercent.Text = "%";
            // 
            // lblRate
            // 
            this.lblRate.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.lblRate.Appearance.Options.UseFont = true;
            this.lblRate.Location = new System.Drawing.Point(18, 42);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(85, 23);
            this.lblRate.TabIndex = 0;
            this.lblRate.Text = "Rate:";
            // 
            // btnOk
            // 
            this.btnOk.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(92, 215);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 32);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // rgUseDiscountRateInPos
            // 
            this.rgUseDiscountRateInPos.Location = new System.Drawing.Point(11, 179);
            this.rgUseDiscountRateInPos.Name = "rgUseDiscountRateInPos";
            this.rgUseDiscountRateInPos.Properties.Appearance.Font = new System.Drawing.Font(AppearanceObject.DefaultFont.FontFamily, 14F);
            this.rgUseDiscountRateInPos.Properties.Appearance.Options.UseFont = true;
            this.rgUseDiscountRateInPos.Properties.Caption = "Use discount rate";
            this.rgUseDiscountRateInPos.Size = new System.Drawing.Size(162, 28);
            toolTipItem1.Text = "Press / to switch";
            superToolTip1.Items.Add(toolTipItem1);
            this.rgUseDiscountRateInPos.SuperTip = superToolTip1;
            this.rgUseDiscountRateInPos.TabIndex = 3;
            // 
            // dlgDisaccount
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 259);
            this.Controls.Add(this.rgUseDiscountRateInPos);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgDisaccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discount";
            this.Load += new System.EventHandler(this.dlgDisaccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDiscountMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUseDiscountRateInPos.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
