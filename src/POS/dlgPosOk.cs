/*
 * Shows a borderless modal dialog with two amounts, each formatted to two decimals. If the first
 * amount's text is long, it shrinks the font of both amount labels. The static Show builds the
 * dialog and blocks until it closes. The constructor fills the labels, and the Load handler then
 * resizes them. The one button is both accept and cancel button, so Enter or Escape closes the
 * dialog.
 */
namespace obriTro.POS
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class dlgPosOK : XtraForm
    {
        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl lblPos;
        private SimpleButton btnOK;
        private PanelControl panelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private PanelControl panelControl2;

        public static void Show(double dbPay, double dbReturn)
        {
            new dlgPosOK(dbPay, dbReturn).ShowDialog();
        }

        public dlgPosOK(double dbPay, double dbReturn)
        {
            b.s.DycTmKFzxfyX4();
            // Labels exist only after InitializeComponent, so the amounts are written after it;
            // "0.00" turns 5 into "5.00".
            this.InitializeComponent();
            this.labelControl3.Text = dbPay.ToString("0.00");
            this.labelControl2.Text = dbReturn.ToString("0.00");
        }

        private void dlgPosOK_Load(object sender, EventArgs e)
        {
            // Only the first amount's length picks the size; up to 7 characters keeps the 40pt
            // designer font.
            int num = this.labelControl3.Text.Length;
            if (num <= 7)
            {
                return;
            }
            Font font = this.labelControl3.Appearance.GetFont();
            float num2 = 40f;
            switch (num)
            {
                case 8:
                    num2 = 34f;
                    break;

                case 9:
                    num2 = 28f;
                    break;

                case 10:
                    num2 = 22f;
                    break;

                default:
                    // Reached from 11 characters on: 12 gives 40 - 5*6 = 10pt, and 13 gives 4pt,
                    // raised to the 9pt floor.
                    num2 -= (num - 7) * 6;
                    if (num2 <= 9f)
                    {
                        num2 = 9f;
                    }
                    break;
            }
            font = new Font(font.Name, num2, font.Style, font.Unit);
            this.labelControl3.Font = font;
            // Both amount labels get the same font so they stay equally sized.
            this.labelControl2.Font = font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.btnOK = new SimpleButton();
            this.panelControl2 = new PanelControl();
            this.lblPos = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.panelControl1 = new PanelControl();
            ((ISupportInitialize) this.panelControl2).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize) this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            base.SuspendLayout();
            this.labelControl1.Appearance.Font = new Font("微软雅黑", 40f, FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(12, 0x13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x7f, 0x40);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "收到（元）：";
            this.btnOK.Appearance.Font = new Font("微软雅黑", 30f, FontStyle.Bold);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(0x7c, 5);
            this.btnOK.Name = "btnOk";
            this.btnOK.Size = new Size(170, 0x35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.lblPos);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(0x1b7, 0x10a);
            this.panelControl2.TabIndex = 3;
            this.lblPos.Appearance.Font = new Font("微软雅黑", 40f, FontStyle.Bold);
            this.lblPos.Appearance.Options.UseFont = true;
            this.lblPos.Location = new Point(12, 0x74);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new Size(0x7f, 0x40);
            this.lblPos.TabIndex = 0;
            this.lblPos.Text = "lblPos";
            this.labelControl3.Appearance.Font = new Font("微软雅黑", 40f, FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl3.Location = new Point(0xb8, 0x13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0xd8, 0x40);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "labelControl3";
            this.labelControl2.Appearance.Font = new Font("微软雅黑", 40f, FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.Location = new Point(0xb8, 0x74);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0xd8, 0x40);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "labelControl2";
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 0xc7);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(0x1b7, 0x43);
            this.panelControl1.TabIndex = 3;
            base.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnOK;
            base.ClientSize = new Size(0x1b7, 0x10a);
            base.Controls.Add(this.panelControl1);
            base.Controls.Add(this.panelControl2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgPos";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "pos通用收款框";
            base.Load += new EventHandler(this.dlgPosOK_Load);
            ((ISupportInitialize) this.panelControl2).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((ISupportInitialize) this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
