/*
 * A modal memo dialog for a point-of-sale order, shown through the static Show method. During a
 * sale the caller passes the memo text; otherwise Show first loads the stored record by order
 * number and refuses to open if none is found. The two check boxes switch the editor between the
 * current order and the lazily loaded previous one. OK trims the text into a shared static and
 * either saves it to the chosen record or, during a sale with the current order selected, only
 * sets m_bSaveSalingMemo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using obriTro.Data;
using obriTro.Data.Model;
using ZalneNex.Dev;

namespace obriTro.POS
{
    public class dlgPosMemo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Memo shown for the current order when there is no loaded record, which is always the
        /// case during a sale.
        /// </summary>
        public string m_strOldMemo;
        public string m_strCurrNo;
        /// <summary>
        /// Loaded on first demand by chkPrevMemo_CheckedChanged and then reused.
        /// </summary>
        public PosInfo m_PrevPosInfo;
        public PosInfo m_CurrPosInfo;
        /// <summary>
        /// Selects the flow: true enables the previous-order option and skips loading the current
        /// record.
        /// </summary>
        public bool m_bIsSaling;

        /// <summary>
        /// Static outputs shared by all instances, holding the last OK result after the dialog
        /// closes.
        /// </summary>
        public static string m_strInputMemo;
        public static bool m_bSaveSalingMemo;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpMemo;
        private DevExpress.XtraEditors.TextEdit txtCurrNo;
        private DevExpress.XtraEditors.LabelControl lblCurrNo;
        private DevExpress.XtraEditors.MemoEdit memoContent;
        private DevExpress.XtraEditors.LabelControl lblMemo;
        private DevExpress.XtraEditors.CheckEdit chkPrevMemo;
        private DevExpress.XtraEditors.CheckEdit chkAutoChange;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Returns true only when OK succeeds; Cancel, a failed save or an unknown order number
        /// gives false.
        /// </summary>
        public static bool Show(string strCurrNo, bool bIsSaling, string strOldMemo)
        {
            dlgPosMemo oMemoBox = new dlgPosMemo();
            oMemoBox.m_strCurrNo = strCurrNo;
            oMemoBox.m_bIsSaling = bIsSaling;
            oMemoBox.m_strOldMemo = strOldMemo;
            if (!bIsSaling)
            {
                oMemoBox.m_CurrPosInfo = (PosInfo)DataCRUD.GetPosInfo(strCurrNo);
                if (oMemoBox.m_CurrPosInfo == null)
                {
                    PublicFunc.MsgError(string.Format(UiMsg.cup(140424), strCurrNo));
                    return false;
                }
            }
            return (oMemoBox.ShowDialog() == System.Windows.Forms.DialogResult.OK);
        }
        public dlgPosMemo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// KeyPreview routes arrows here first: Up shows the previous note, Down returns to the
        /// current one. While a multi-line note is being edited, the arrows move the caret instead.
        /// </summary>
        void dlgPosMemo_KeyDown(object sender, KeyEventArgs e)
        {
            // Example: with the memo focused and text "a\nb", both arrows move the caret; with
            // "ab" they switch orders.
            bool bEditingLines = memoContent.ContainsFocus && memoContent.Text.Contains("\n");
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Enabled is set in Load only during a sale, so outside a sale Up does
                    // nothing.
                    if (chkPrevMemo.Enabled && !bEditingLines)
                    {
                        chkPrevMemo.Checked = true;
                    }
                    break;
                case Keys.Down:
                    if (!bEditingLines)
                    {
                        chkAutoChange.Checked = true;
                    }
                    break;
                case Keys.Left:
                    break;
                case Keys.Right:
                    break;
                default:
                    break;
            }
        }

        private void chkPrevMemo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPrevMemo.Checked == false)
            {
                return;
            }
            // If no previous order exists the box unchecks itself and the editor keeps its text.
            if (m_PrevPosInfo == null)
            {
                m_PrevPosInfo = (PosInfo)DataCRUD.GetPosPrevInfo(m_strCurrNo);
                if (m_PrevPosInfo == null)
                {
                    chkPrevMemo.Checked = false;
                }
            }

            if (m_PrevPosInfo == null)
            {
                return;
            }
            txtCurrNo.Text = m_PrevPosInfo.流水号;
            memoContent.Text = m_PrevPosInfo.备注;
        }

        private void chkAutoChange_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every checked change, not only on checking.
            txtCurrNo.Text = m_strCurrNo;
            if (m_CurrPosInfo == null)
            {
                memoContent.Text = m_strOldMemo;
                return;
            }
            memoContent.Text = m_CurrPosInfo.备注;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            long nID = 0;
            m_strInputMemo = memoContent.Text.Trim();
            // The previous order wins even during a sale, so m_bSaveSalingMemo stays false and the
            // memo is saved here.
            if (chkPrevMemo.Checked)
            {
                nID = m_PrevPosInfo.ID;
            }
            else if (m_bIsSaling)
            {
                m_bSaveSalingMemo = true;
            }
            else
            {
                nID = m_CurrPosInfo.ID;
            }
            // An ID of zero means nothing is saved here; the caller uses the statics.
            if (nID > 0)
            {
                if (!DataCRUD.SavePosMemo(nID, m_strInputMemo))
                {
                    // On a failed save the dialog stays open with the edited text.
                    PublicFunc.MsgError(UiMsg.cup(140472));
                    return;
                }
            }
            (this).DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void dlgPosMemo_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(dlgPosMemo_KeyDown);
            // Cleared on each load because the static would otherwise keep the previous dialog's
            // value.
            m_bSaveSalingMemo = false;
            chkPrevMemo.Enabled = m_bIsSaling;    //是否允许修改前一条
            txtCurrNo.Text = m_strCurrNo;   //设置当前单号

            //判断要显示的备注信息
            if(m_bIsSaling)
            {
                memoContent.Text = m_strOldMemo;
            }
            // Runs after the sale branch, so a loaded record's memo takes precedence.
            if(m_CurrPosInfo != null)
            {
                memoContent.Text = m_CurrPosInfo.备注;
            }
            memoContent.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both check edits share RadioGroupIndex 1, so at most one is checked; chkAutoChange
        /// starts checked. Cancel's DialogResult closes the form so Show returns false.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.grpMemo = new DevExpress.XtraEditors.GroupControl();
            this.txtCurrNo = new DevExpress.XtraEditors.TextEdit();
            this.lblCurrNo = new DevExpress.XtraEditors.LabelControl();
            this.memoContent = new DevExpress.XtraEditors.MemoEdit();
            this.lblMemo = new DevExpress.XtraEditors.LabelControl();
            this.chkPrevMemo = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoChange = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpMemo)).BeginInit();
            this.grpMemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrevMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoChange.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMemo
            // 
            this.grpMemo.Controls.Add(this.chkPrevMemo);
            this.grpMemo.Controls.Add(this.chkAutoChange);
            this.grpMemo.Controls.Add(this.memoContent);
            this.grpMemo.Controls.Add(this.txtCurrNo);
            this.grpMemo.Controls.Add(this.lblMemo);
            this.grpMemo.Controls.Add(this.lblCurrNo);
            this.grpMemo.Location = new System.Drawing.Point(12, 12);
            this.grpMemo.Name = "grpMemo";
            this.grpMemo.Size = new System.Drawing.Size(311, 208);
            this.grpMemo.TabIndex = 0;
            this.grpMemo.Text = UiMsg.cup(140524);
            // 
            // txtCurrNo
            // 
            this.txtCurrNo.EnterMoveNextControl = true;
            this.txtCurrNo.Location = new System.Drawing.Point(70, 61);
            this.txtCurrNo.Name = "txtCurrNo";
            this.txtCurrNo.Properties.ReadOnly = true;
            this.txtCurrNo.Size = new System.Drawing.Size(224, 21);
            this.txtCurrNo.TabIndex = 3;
            // 
            // lblCurrNo
            // 
            this.lblCurrNo.Location = new System.Drawing.Point(16, 64);
            this.lblCurrNo.Name = "lblCurrNo";
            this.lblCurrNo.Size = new System.Drawing.Size(48, 14);
            this.lblCurrNo.TabIndex = 2;
            this.lblCurrNo.Text = "当前单号";
            // 
            // memoContent
            // 
            this.memoContent.EnterMoveNextControl = true;
            this.memoContent.Location = new System.Drawing.Point(70, 88);
            this.memoContent.Name = "memoContent";
            this.memoContent.Size = new System.Drawing.Size(224, 106);
            toolTipItem1.Text = UiMsg.cup(140652);
            superToolTip1.Items.Add(toolTipItem1);
            this.memoContent.SuperTip = superToolTip1;
            this.memoContent.TabIndex = 5;
            // 
            // lblMemo
            // 
            this.lblMemo.Location = new System.Drawing.Point(16, 90);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(48, 14);
            this.lblMemo.TabIndex = 4;
            this.lblMemo.Text = "备注内容";
            // 
            // chkPrevMemo
            // 
            this.chkPrevMemo.Location = new System.Drawing.Point(68, 32);
            this.chkPrevMemo.Name = "chkPrevMemo";
            this.chkPrevMemo.Properties.Caption = "显示前一条备注";
            this.chkPrevMemo.Properties.RadioGroupIndex = 1;
            this.chkPrevMemo.Size = new System.Drawing.Size(99, 19);
            this.chkPrevMemo.TabIndex = 0;
            this.chkPrevMemo.TabStop = false;
            this.chkPrevMemo.CheckedChanged += new System.EventHandler(this.chkPrevMemo_CheckedChanged);
            // 
            // chkAutoChange
            // 
            this.chkAutoChange.EditValue = true;
            this.chkAutoChange.Location = new System.Drawing.Point(195, 32);
            this.chkAutoChange.Name = "chkAutoChange";
            this.chkAutoChange.Properties.Caption = "自动换单并备注";
            this.chkAutoChange.Properties.RadioGroupIndex = 1;
            this.chkAutoChange.Size = new System.Drawing.Size(99, 19);
            this.chkAutoChange.TabIndex = 1;
            this.chkAutoChange.CheckedChanged += new System.EventHandler(this.chkAutoChange_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(248, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // dlgPosMemoNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 264);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpMemo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPosMemoNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "销售备注";
            this.Load += new EventHandler(dlgPosMemo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpMemo)).EndInit();
            this.grpMemo.ResumeLayout(false);
            this.grpMemo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrevMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoChange.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
