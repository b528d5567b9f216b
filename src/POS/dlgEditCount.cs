/*
 * Edits a sale line's quantity in a modal dialog. Show seeds the calculator editor with the
 * current quantity, returns the edited value on OK and the untouched input otherwise. When the
 * dialog appears, the editor takes focus with its text selected, so typing replaces the old
 * number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace obriTro.POS
{
    /// <summary>
    /// Quantity edit of a sale line.
    /// </summary>
    public class dlgEditCount : XtraForm
    {
        private LabelControl lblCount;
        private CalcEdit edtCount;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public dlgEditCount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the quantity entered, or dcInput when the dialog is cancelled.
        /// </summary>
        public static double Show(double dcInput)
        {
            using (dlgEditCount dlg = new dlgEditCount())
            {
                // double goes through decimal here and back on return; the editor shows 3
                // decimals.
                dlg.edtCount.Value = (decimal)dcInput;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return dcInput;
                // No range check: zero or negative quantities come back as entered.
                return (double)dlg.edtCount.Value;
            }
        }

        private void dlgEditCount_Shown(object sender, EventArgs e)
        {
            edtCount.Focus();
            edtCount.SelectAll();
        }

        private void InitializeComponent()
        {
            this.lblCount = new LabelControl();
            this.edtCount = new CalcEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount.Properties)).BeginInit();
            this.SuspendLayout();
            this.lblCount.Location = new Point(16, 22);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "数量";
            this.edtCount.Location = new Point(70, 16);
            this.edtCount.Name = "edtCount";
            this.edtCount.Properties.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.edtCount.Properties.Appearance.Options.UseFont = true;
            this.edtCount.Properties.Precision = 3;
            this.edtCount.Size = new Size(170, 28);
            this.edtCount.TabIndex = 0;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(70, 62);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(260, 104);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.edtCount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgEditCount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改数量";
            this.Shown += new EventHandler(this.dlgEditCount_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.edtCount.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
