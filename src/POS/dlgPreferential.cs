/*
 * Asks for the amount waived off a sale total. Show fills the total label and the current waived
 * amount, runs the dialog modally and returns the edited value only when the dialog closes with
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace obriTro.POS
{
    /// <summary>
    /// Odd change (抹零) of a sale: how much of the amount due is waived.
    /// </summary>
    public class dlgPreferential : XtraForm
    {
        private LabelControl lblTotal;
        private LabelControl lblPreferential;
        private CalcEdit edtPreferential;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public dlgPreferential()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the amount waived, or dbPreferential when the dialog is cancelled.
        /// </summary>
        public static double Show(double dbTotal, double dbPreferential)
        {
            // The value is read inside the using block, before the form is disposed.
            using (dlgPreferential dlg = new dlgPreferential())
            {
                dlg.lblTotal.Text = "合计：" + dbTotal.ToString("f2");
                dlg.edtPreferential.Value = (decimal)dbPreferential;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return dbPreferential;
                return (double)dlg.edtPreferential.Value;
            }
        }

        private void dlgPreferential_Shown(object sender, EventArgs e)
        {
            // Selecting the text lets the first keystroke replace the preset amount instead of
            // adding to it.
            edtPreferential.Focus();
            edtPreferential.SelectAll();
        }

        /// <summary>
        /// The editor keeps two decimals, which matches the f2 format of the total label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTotal = new LabelControl();
            this.lblPreferential = new LabelControl();
            this.edtPreferential = new CalcEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edtPreferential.Properties)).BeginInit();
            this.SuspendLayout();
            this.lblTotal.Location = new Point(16, 14);
            this.lblTotal.Name = "lblTotal";
            this.lblPreferential.Location = new Point(16, 48);
            this.lblPreferential.Name = "lblPreferential";
            this.lblPreferential.Text = "抹零";
            this.edtPreferential.Location = new Point(70, 42);
            this.edtPreferential.Name = "edtPreferential";
            this.edtPreferential.Properties.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.edtPreferential.Properties.Appearance.Options.UseFont = true;
            this.edtPreferential.Properties.Precision = 2;
            this.edtPreferential.Size = new Size(170, 28);
            this.edtPreferential.TabIndex = 0;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(70, 88);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(260, 130);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblPreferential);
            this.Controls.Add(this.edtPreferential);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPreferential";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "抹零";
            this.Shown += new EventHandler(this.dlgPreferential_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.edtPreferential.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
