/*
 * A modal dialog for editing three numbers (cost, money and point) that passes its input and
 * result through static fields. Show stores the caller's values in those fields, the Load handler
 * copies them into the three calc editors, and OK rounds each editor value back into the same
 * fields and closes the dialog with OK. Callers read the fields after Show returns true; Cancel
 * never writes them.
 */
namespace obriTro.POS
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System.Windows.Forms;

    public class dlgAddSpecialGoods : XtraForm
    {
        private IContainer components;
        private GroupControl groupControl1;
        private CalcEdit cEdit_Cost;
        private LabelControl labelControl1;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private CalcEdit cEdit_Point;
        private LabelControl labelControl2;
        private CalcEdit cEdit_Money;
        private LabelControl labelControl3;
        /// <summary>
        /// These static fields are shared by every instance and carry both the initial values and
        /// the result.
        /// </summary>
        public static double m_dbCost;
        public static double m_dbMoney;
        public static double m_dbPoint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.cEdit_Point = new CalcEdit();
            this.labelControl2 = new LabelControl();
            this.cEdit_Money = new CalcEdit();
            this.labelControl3 = new LabelControl();
            this.cEdit_Cost = new CalcEdit();
            this.labelControl1 = new LabelControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.cEdit_Point.Properties)).BeginInit();
            ((ISupportInitialize)(this.cEdit_Money.Properties)).BeginInit();
            ((ISupportInitialize)(this.cEdit_Cost.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new Font("", 14f);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.cEdit_Point);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.cEdit_Money);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cEdit_Cost);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new Point(14, 14);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(313, 152);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "";
            // 
            // cEdit_Point
            // 
            this.cEdit_Point.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cEdit_Point.EnterMoveNextControl = true;
            this.cEdit_Point.ImeMode = ImeMode.Disable;
            this.cEdit_Point.Location = new Point(77, 111);
            this.cEdit_Point.Name = "cEdit_Point";
            this.cEdit_Point.Properties.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.cEdit_Point.Properties.Appearance.Options.UseFont = true;
            this.cEdit_Point.Properties.AutoHeight = false;
            this.cEdit_Point.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cEdit_Point.Properties.DisplayFormat.FormatString = "";
            this.cEdit_Point.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.cEdit_Point.Properties.Precision = 2;
            this.cEdit_Point.Size = new Size(220, 28);
            this.cEdit_Point.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new Point(18, 114);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(47, 23);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "";
            // 
            // cEdit_Money
            // 
            this.cEdit_Money.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cEdit_Money.EnterMoveNextControl = true;
            this.cEdit_Money.ImeMode = ImeMode.Disable;
            this.cEdit_Money.Location = new Point(77, 77);
            this.cEdit_Money.Name = "cEdit_Money";
            this.cEdit_Money.Properties.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.cEdit_Money.Properties.Appearance.Options.UseFont = true;
            this.cEdit_Money.Properties.AutoHeight = false;
            this.cEdit_Money.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cEdit_Money.Properties.DisplayFormat.FormatString = "";
            this.cEdit_Money.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.cEdit_Money.Properties.Precision = 2;
            this.cEdit_Money.Size = new Size(220, 28);
            this.cEdit_Money.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new Point(18, 80);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(47, 23);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "";
            // 
            // cEdit_Cost
            // 
            this.cEdit_Cost.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cEdit_Cost.EnterMoveNextControl = true;
            this.cEdit_Cost.ImeMode = ImeMode.Disable;
            this.cEdit_Cost.Location = new Point(77, 43);
            this.cEdit_Cost.Name = "cEdit_Cost";
            this.cEdit_Cost.Properties.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.cEdit_Cost.Properties.Appearance.Options.UseFont = true;
            this.cEdit_Cost.Properties.AutoHeight = false;
            this.cEdit_Cost.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cEdit_Cost.Properties.DisplayFormat.FormatString = "";
            this.cEdit_Cost.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.cEdit_Cost.Properties.Precision = 2;
            this.cEdit_Cost.Size = new Size(220, 28);
            this.cEdit_Cost.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(18, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(47, 23);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "";
            // 
            // btnOk
            // 
            this.btnOk.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.Location = new Point(85, 172);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(111, 37);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new Font("", 14f, FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(216, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(111, 37);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "";
            // 
            // dlgAddSpecialGoods
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 220);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAddSpecialGoods";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.dlgAddSpecialGoods_Load);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.cEdit_Point.Properties)).EndInit();
            ((ISupportInitialize)(this.cEdit_Money.Properties)).EndInit();
            ((ISupportInitialize)(this.cEdit_Cost.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public static bool Show(double dbCost, double dbMoney, double dbPoint)
        {
            dlgAddSpecialGoods dlgAddSpecialGoods = new dlgAddSpecialGoods();
            m_dbCost = dbCost;
            m_dbMoney = dbMoney;
            m_dbPoint = dbPoint;
            // Returns true only when btnOk_Click sets DialogResult.OK, which closes the modal
            // form; Cancel or closing the window gives false.
            return dlgAddSpecialGoods.ShowDialog() == DialogResult.OK;
        }

        public dlgAddSpecialGoods()
        {
            InitializeComponent();
        }

        private void dlgAddSpecialGoods_Load(object sender, EventArgs e)
        {
            this.TopMost = obriTro.Data.SysCfg.m_bPosFullScreen;
            // The other editors move focus on Enter, so Enter in the last one, the point field,
            // confirms the dialog.
            this.cEdit_Point.KeyDown += new KeyEventHandler(this.cEdit_Point_KeyDown);
            // The double-to-decimal cast throws OverflowException for NaN, infinity or values
            // outside the decimal range.
            this.cEdit_Cost.Value = (decimal)m_dbCost;
            this.cEdit_Money.Value = (decimal)m_dbMoney;
            this.cEdit_Point.Value = (decimal)m_dbPoint;
            // Selecting the cost text means the first keystroke replaces it.
            this.cEdit_Cost.SelectAll();
        }

        private void cEdit_Point_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnOk.PerformClick();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The fields are overwritten only here, after each value is rounded.
            m_dbCost = (double)ZalneNex.Utility.DlMath.Round(this.cEdit_Cost.Value);
            m_dbMoney = (double)ZalneNex.Utility.DlMath.Round(this.cEdit_Money.Value);
            m_dbPoint = (double)ZalneNex.Utility.DlMath.Round(this.cEdit_Point.Value);
            this.DialogResult = DialogResult.OK;
        }
    }
}
