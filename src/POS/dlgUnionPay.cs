/*
 * Builds a checkout dialog that splits an amount due across cash, stored-value card, bank card and
 * voucher, and accepts it only when the amounts balance. m_dbShoudPay and m_dbBalance are read in
 * the Load handler, so they must be set before the form is shown. Choosing a pay type, by combo or
 * keyboard, shows only the matching amount editors and reruns DoCalcBalance. Every amount edit
 * also reruns DoCalcBalance, which rewrites the public amount, change and balance-left fields. The
 * confirm button checks those fields before closing with OK, so the caller can read the split from
 * them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;


using obriTro;
using obriTro.Data;
using obriTro.Report;

using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Model;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.UserModel.Helpers;

using DevExpress.XtraCharts;

using ZalneNex;
using ZalneNex.Dev;

using log4net;

using System.Management;


namespace obriTro.POS
{
    /// <summary>
    /// 前台销售通用方式支付面板
    /// </summary>
    public class dlgUnionPay : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 应付账面值
        /// </summary>
        public double m_dbShoudPay;

        /// <summary>
        /// 现金账户余额
        /// </summary>
        public double m_dbBalance;

        /// <summary>
        /// 现金支付的金额
        /// </summary>
        public double m_dbCash;


        /// <summary>
        /// 储值卡支付的金额
        /// </summary>
        public double m_dbStore;


        /// <summary>
        /// 银行卡支付的金额
        /// </summary>
        public double m_dbBank;

        /// <summary>
        /// 代金券支付的金额
        /// </summary>
        public double m_dbCoupon;

        /// <summary>
        /// 找零的金额
        /// </summary>
        public double m_dbReturn;


        /// <summary>
        /// 账面额剩余
        /// </summary>
        public double m_dbBalanceLeft;

        /// <summary>
        /// 选择的结账类型
        /// </summary>
        public PayType m_ptType;


        public static  double Show()
        {
            dlgUnionPay frm = new dlgUnionPay();
  
            return 0d;
        }


        public dlgUnionPay()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the combo with the PayType values themselves, which is why later code can cast
        /// SelectedItem straight back to PayType. Then it picks a default type: a card balance of
        /// 100 with 80 due selects stored-value card and fills in 80; a balance of 50 with 80 due
        /// selects combined and fills in 50 from the card; no balance selects cash.
        /// </summary>
        private void dlgUnionPay_Load(object sender, EventArgs e)
        {
            PayType[] types = (PayType[])Enum.GetValues(typeof(PayType));
            cbPToClosedType.Properties.Items.AddRange(types);

            // KeyPreview is set in InitializeComponent, so the form sees these keys before the
            // focused editor does.
            this.KeyDown += new KeyEventHandler(KeyDownProc);

            lbShouldPay.Text = m_dbShoudPay.ToString("c");

            // With no card balance the card editor cannot be typed into, but combined mode still
            // shows it.
            txStore.Enabled = m_dbBalance > 0d;

            if(m_dbBalance > 0d)
            {
                if (m_dbBalance >= m_dbShoudPay)
                {
                    SetPayType(PayType.储值卡);
                    // SetPayType has already recalculated with the old card amount; assigning
                    // Value raises txStore_EditValueChanged, which recalculates again with this
                    // amount.
                    txStore.Value = (decimal)m_dbShoudPay;
                }
                else
                {
                    SetPayType(PayType.联合结账);
                    txStore.Value = (decimal)m_dbBalance;
                }
            }
            else
            {
                SetPayType(PayType.现金);
            }
        }

        /// <summary>
        /// 登记联合结账的帮助
        /// </summary>
        private void AddHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.联合结账);
        }

        /// <summary>
        /// Keys 1 to 5, on the number pad or their OEM equivalents, choose a type only while the
        /// combo has focus, so digits typed into an amount editor are left alone. The plus key
        /// first moves focus to the combo; later presses step the type in the order combined, cash,
        /// card, bank, voucher and back to combined.
        /// </summary>
        private void KeyDownProc(object sender, KeyEventArgs e)
        {
            PayType pt;

            switch (e.KeyCode)
            {
                case Keys.OemSemicolon:
                case Keys.NumPad1:
                    if(cbPToClosedType.Focused)
                    {
                        SetPayType(PayType.现金);
                    }
                    break;

                case Keys.OemQuestion:
                case Keys.NumPad2:
                    if(cbPToClosedType.Focused)
                    {
                        SetPayType(PayType.储值卡);
                    }
                    break;

                case Keys.Oemtilde:
                case Keys.NumPad3:
                    if(cbPToClosedType.Focused)
                    {
                        SetPayType(PayType.银行卡);
                    }
                    break;

                case Keys.OemOpenBrackets:
                case Keys.NumPad4:
                    if(cbPToClosedType.Focused)
                    {
                        SetPayType(PayType.代金券);
                    }
                    break;

                case Keys.OemPipe:
                case Keys.NumPad5:
                    if(cbPToClosedType.Focused)
                    {
                        SetPayType(PayType.联合结账);
                    }
                    break;

                case Keys.Oemplus:
                case Keys.Add:
                    if (!cbPToClosedType.Focused)
                    {
                        cbPToClosedType.Select();
                        break;
                    }

                    pt = PayType.现金;

                    switch ((PayType)cbPToClosedType.SelectedItem)
                    {
                        case PayType.联合结账:
                            pt = PayType.现金;
                            break;

                        case PayType.现金:
                            pt = PayType.储值卡;
                            break;

                        case PayType.储值卡:
                            pt = PayType.银行卡;
                            break;

                        case PayType.银行卡:
                            pt = PayType.代金券;
                            break;

                        case PayType.代金券:
                            pt = PayType.联合结账;
                            break;
                    }

                    SetPayType(pt);
                    break;
            }
        }

        /// <summary>
        /// Assigning SelectedItem makes the combo raise SelectedIndexChanged, which leads to
        /// EnablePayType and a fresh total.
        /// </summary>
        private void SetPayType(PayType ptPayType)
        {
            cbPToClosedType.SelectedItem = ptPayType;
        }

        private void cbPToClosedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnablePayType();
        }

        /// <summary>
        /// 按结账方式设置输入框的状态
        /// </summary>
        private void EnablePayType()
        {
            lbCash.Visible = false;
            txCash.Visible = false;

            lbBank.Visible = false;
            txBank.Visible = false;

            lbCoupon.Visible = false;
            txCoupon.Visible = false;

            lbStore.Visible = false;
            txStore.Visible = false;

            switch ((PayType)cbPToClosedType.SelectedItem)
            {
                case PayType.现金:
                    lbCash.Visible = true;
                    txCash.Visible = true;

                    txCash.Select();
                    break;

                case PayType.储值卡:
                    lbStore.Visible = true;
                    txStore.Visible = true;

                    txStore.Select();
                    break;

                case PayType.银行卡:
                    lbBank.Visible = true;
                    txBank.Visible = true;

                    txBank.Select();
                    break;

                case PayType.代金券:
                    lbCoupon.Visible = true;
                    txCoupon.Visible = true;

                    txCoupon.Select();
                    break;

                default:
                    lbCash.Visible = true;
                    txCash.Visible = true;

                    lbStore.Visible = true;
                    txStore.Visible = true;

                    lbBank.Visible = true;
                    txBank.Visible = true;

                    lbCoupon.Visible = true;
                    txCoupon.Visible = true;

                    txCash.Select();
                    break;
            }

            DoCalcBalance();
        }

        /// <summary>
        /// Confirm handler. It recalculates first so the checks see the current editors rather than
        /// values from an earlier event. m_dbReturn below zero means the entries fall short of the
        /// amount due; the error goes on the editor of the chosen type, or on cash in combined
        /// mode. Example: 80 due, combined with cash 50 and card 30, card balance 20: change is 0
        /// but balance left is -10, so the dialog stays open.
        /// </summary>
        private void btnImportBarCode_Click(object sender, EventArgs e)
        {
            if (cbPToClosedType.SelectedIndex == -1)
            {
                DevFunc.TextEditMsgError(cbPToClosedType, "请选择结账方式。");
                return;
            }

            DoCalcBalance();

            if (m_dbReturn < 0d)
            {
                switch (m_ptType)
                {
                    case PayType.储值卡:
                        ShowEditError(txStore, "账面金额不平");
                        break;

                    case PayType.联合结账:
                        ShowEditError(txCash, "账面金额不平");
                        break;

                    case PayType.银行卡:
                        ShowEditError(txBank, "账面金额不平");
                        break;

                    case PayType.代金券:
                        ShowEditError(txCoupon, "账面金额不平");
                        break;

                    case PayType.现金:
                        ShowEditError(txCash, "账面金额不平");
                        break;
                }
                return;
            }

            if (m_dbBalanceLeft < 0d)
            {
                ShowEditError(txStore, "会员卡余额不足，请用其他支付方式。");
                return;
            }

            // Setting DialogResult closes a modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 在输入框上提示错误
        /// </summary>
        private void ShowEditError(TextEdit edit, string strMsg)
        {
            DevFunc.TextEditMsgError(edit, strMsg);
        }


        /// <summary>
        /// Recalculates only when DevFunc.Round returns true for this editor; the bank, card and
        /// voucher handlers below follow the same pattern.
        /// </summary>
        private void txCash_EditValueChanged(object sender, EventArgs e)
        {
            if (!DevFunc.Round(txCash))
            {
                return;
            }

            DoCalcBalance();
        }

        /// <summary>
        /// 重新计算剩余金额和找零
        /// </summary>
        private void DoCalcBalance()
        {
            m_dbCash = 0d;
            m_dbStore = 0d;
            m_dbBank = 0d;
            m_dbCoupon = 0d;
            m_dbReturn = 0d;
            m_dbBalanceLeft = 0d;

            m_ptType = (PayType)cbPToClosedType.SelectedItem;

            switch (m_ptType)
            {
                case PayType.储值卡:
                    m_dbStore = (double)txStore.Value;
                    break;

                case PayType.联合结账:
                    m_dbCash = (double)txCash.Value;
                    m_dbStore = (double)txStore.Value;
                    m_dbBank = (double)txBank.Value;
                    m_dbCoupon = (double)txCoupon.Value;
                    break;

                case PayType.银行卡:
                    m_dbBank = (double)txBank.Value;
                    break;

                case PayType.代金券:
                    m_dbCoupon = (double)txCoupon.Value;
                    break;

                case PayType.现金:
                    m_dbCash = (double)txCash.Value;
                    break;

                default:
                    return;
            }

            // The card balance stays whole unless card money is used. Example: balance 50, card 30
            // gives 20 left; a negative result is what the confirm handler rejects.
            m_dbBalanceLeft = m_dbBalance - m_dbStore;

            // Positive means change to give back, negative means a shortfall. Example: 100 due,
            // cash 80 and card 30 gives 10 change; cash 70 alone gives -30.
            m_dbReturn = m_dbCash + m_dbBank + m_dbCoupon + m_dbStore - m_dbShoudPay;

            lbBalanceLeft.Text = m_dbBalanceLeft.ToString("c");
            lbReturn.Text = m_dbReturn.ToString("c");
        }

        private void txBank_EditValueChanged(object sender, EventArgs e)
        {
            if (!DevFunc.Round(txBank))
            {
                return;
            }

            DoCalcBalance();
        }

        private void txStore_EditValueChanged(object sender, EventArgs e)
        {
            if (!DevFunc.Round(txStore))
            {
                return;
            }

            DoCalcBalance();
        }

        private void txCoupon_EditValueChanged(object sender, EventArgs e)
        {
            if (!DevFunc.Round(txCoupon))
            {
                return;
            }

            DoCalcBalance();
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Amount editors keep two decimal places, and Enter moves to the next
        /// control. The confirm button is the form's AcceptButton. The cancel button returns Cancel
        /// and is the CancelButton, so Escape closes the dialog. KeyPreview is switched on for
        /// KeyDownProc.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.grpPay = new DevExpress.XtraEditors.GroupControl();
            this.lbShouldPayCaption = new DevExpress.XtraEditors.LabelControl();
            this.lbCash = new DevExpress.XtraEditors.LabelControl();
            this.txBank = new DevExpress.XtraEditors.CalcEdit();
            this.lbCoupon = new DevExpress.XtraEditors.LabelControl();
            this.txCash = new DevExpress.XtraEditors.CalcEdit();
            this.txCoupon = new DevExpress.XtraEditors.CalcEdit();
            this.lbBank = new DevExpress.XtraEditors.LabelControl();
            this.lbStore = new DevExpress.XtraEditors.LabelControl();
            this.lbShouldPay = new DevExpress.XtraEditors.LabelControl();
            this.txStore = new DevExpress.XtraEditors.CalcEdit();
            this.btnImportBarCode = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbBalanceLeftCaption = new DevExpress.XtraEditors.LabelControl();
            this.lbReturnCaption = new DevExpress.XtraEditors.LabelControl();
            this.cbPToClosedType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbClosedType = new DevExpress.XtraEditors.LabelControl();
            this.pnlClosedType = new DevExpress.XtraEditors.PanelControl();
            this.lbTypeHint = new DevExpress.XtraEditors.LabelControl();
            this.pnlResult = new DevExpress.XtraEditors.PanelControl();
            this.lbBalanceLeft = new DevExpress.XtraEditors.LabelControl();
            this.lbReturn = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpPay)).BeginInit();
            this.grpPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txCoupon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPToClosedType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClosedType)).BeginInit();
            this.pnlClosedType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResult)).BeginInit();
            this.pnlResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPay
            // 
            this.grpPay.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 14F);
            this.grpPay.AppearanceCaption.Options.UseFont = true;
            this.grpPay.Controls.Add(this.lbShouldPayCaption);
            this.grpPay.Controls.Add(this.lbCash);
            this.grpPay.Controls.Add(this.txBank);
            this.grpPay.Controls.Add(this.lbCoupon);
            this.grpPay.Controls.Add(this.txCash);
            this.grpPay.Controls.Add(this.txCoupon);
            this.grpPay.Controls.Add(this.lbBank);
            this.grpPay.Controls.Add(this.lbStore);
            this.grpPay.Controls.Add(this.lbShouldPay);
            this.grpPay.Controls.Add(this.txStore);
            this.grpPay.Location = new System.Drawing.Point(12, 64);
            this.grpPay.Name = "grpPay";
            this.grpPay.Size = new System.Drawing.Size(355, 230);
            this.grpPay.TabIndex = 1;
            this.grpPay.Text = "支付金额";
            // 
            // lbShouldPayCaption
            // 
            this.lbShouldPayCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbShouldPayCaption.Appearance.Options.UseFont = true;
            this.lbShouldPayCaption.Location = new System.Drawing.Point(61, 34);
            this.lbShouldPayCaption.Name = "lbShouldPayCaption";
            this.lbShouldPayCaption.Size = new System.Drawing.Size(52, 25);
            this.lbShouldPayCaption.TabIndex = 0;
            this.lbShouldPayCaption.Text = "应付";
            // 
            // lbCash
            // 
            this.lbCash.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbCash.Appearance.Options.UseFont = true;
            this.lbCash.Location = new System.Drawing.Point(61, 69);
            this.lbCash.Name = "lbCash";
            this.lbCash.Size = new System.Drawing.Size(52, 25);
            this.lbCash.TabIndex = 2;
            this.lbCash.Text = "现金";
            // 
            // txBank
            // 
            this.txBank.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txBank.EnterMoveNextControl = true;
            this.txBank.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txBank.Location = new System.Drawing.Point(142, 145);
            this.txBank.Name = "txBank";
            this.txBank.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.txBank.Properties.Appearance.Options.UseFont = true;
            this.txBank.Properties.AutoHeight = false;
            this.txBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txBank.Properties.DisplayFormat.FormatString = "n2";
            this.txBank.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txBank.Properties.Precision = 2;
            this.txBank.Size = new System.Drawing.Size(163, 35);
            this.txBank.TabIndex = 7;
            this.txBank.EditValueChanged += new System.EventHandler(this.txBank_EditValueChanged);
            // 
            // lbCoupon
            // 
            this.lbCoupon.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbCoupon.Appearance.Options.UseFont = true;
            this.lbCoupon.Location = new System.Drawing.Point(39, 190);
            this.lbCoupon.Name = "lbCoupon";
            this.lbCoupon.Size = new System.Drawing.Size(74, 25);
            this.lbCoupon.TabIndex = 8;
            this.lbCoupon.Text = "代金券";
            // 
            // txCash
            // 
            this.txCash.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txCash.EnterMoveNextControl = true;
            this.txCash.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txCash.Location = new System.Drawing.Point(142, 65);
            this.txCash.Name = "txCash";
            this.txCash.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.txCash.Properties.Appearance.Options.UseFont = true;
            this.txCash.Properties.AutoHeight = false;
            this.txCash.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txCash.Properties.DisplayFormat.FormatString = "n2";
            this.txCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txCash.Properties.Precision = 2;
            this.txCash.Size = new System.Drawing.Size(163, 35);
            this.txCash.TabIndex = 3;
            this.txCash.EditValueChanged += new System.EventHandler(this.txCash_EditValueChanged);
            // 
            // txCoupon
            // 
            this.txCoupon.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txCoupon.EnterMoveNextControl = true;
            this.txCoupon.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txCoupon.Location = new System.Drawing.Point(142, 185);
            this.txCoupon.Name = "txCoupon";
            this.txCoupon.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.txCoupon.Properties.Appearance.Options.UseFont = true;
            this.txCoupon.Properties.AutoHeight = false;
            this.txCoupon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txCoupon.Properties.DisplayFormat.FormatString = "n2";
            this.txCoupon.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txCoupon.Properties.Precision = 2;
            this.txCoupon.Size = new System.Drawing.Size(163, 35);
            this.txCoupon.TabIndex = 9;
            this.txCoupon.EditValueChanged += new System.EventHandler(this.txCoupon_EditValueChanged);
            // 
            // lbBank
            // 
            this.lbBank.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbBank.Appearance.Options.UseFont = true;
            this.lbBank.Location = new System.Drawing.Point(39, 151);
            this.lbBank.Name = "lbBank";
            this.lbBank.Size = new System.Drawing.Size(74, 25);
            this.lbBank.TabIndex = 6;
            this.lbBank.Text = "银行卡";
            // 
            // lbStore
            // 
            this.lbStore.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbStore.Appearance.Options.UseFont = true;
            this.lbStore.Location = new System.Drawing.Point(47, 110);
            this.lbStore.Name = "lbStore";
            this.lbStore.Size = new System.Drawing.Size(66, 25);
            this.lbStore.TabIndex = 4;
            this.lbStore.Text = "储值卡";
            // 
            // lbShouldPay
            // 
            this.lbShouldPay.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbShouldPay.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbShouldPay.Appearance.Options.UseFont = true;
            this.lbShouldPay.Appearance.Options.UseForeColor = true;
            this.lbShouldPay.Appearance.Options.UseTextOptions = true;
            this.lbShouldPay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbShouldPay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbShouldPay.Location = new System.Drawing.Point(142, 34);
            this.lbShouldPay.Name = "lbShouldPay";
            this.lbShouldPay.Size = new System.Drawing.Size(142, 25);
            this.lbShouldPay.TabIndex = 1;
            this.lbShouldPay.Text = "0.00";
            // 
            // txStore
            // 
            this.txStore.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txStore.EnterMoveNextControl = true;
            this.txStore.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txStore.Location = new System.Drawing.Point(142, 105);
            this.txStore.Name = "txStore";
            this.txStore.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.txStore.Properties.Appearance.Options.UseFont = true;
            this.txStore.Properties.AutoHeight = false;
            this.txStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txStore.Properties.DisplayFormat.FormatString = "n2";
            this.txStore.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txStore.Properties.Precision = 2;
            this.txStore.Size = new System.Drawing.Size(163, 35);
            this.txStore.TabIndex = 5;
            this.txStore.EditValueChanged += new System.EventHandler(this.txStore_EditValueChanged);
            // 
            // btnImportBarCode
            // 
            this.btnImportBarCode.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btnImportBarCode.Appearance.Options.UseFont = true;
            this.btnImportBarCode.Location = new System.Drawing.Point(125, 378);
            this.btnImportBarCode.Name = "btnImportBarCode";
            this.btnImportBarCode.Size = new System.Drawing.Size(111, 37);
            this.btnImportBarCode.TabIndex = 3;
            this.btnImportBarCode.Text = "确定";
            this.btnImportBarCode.Click += new System.EventHandler(this.btnImportBarCode_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 37);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // lbBalanceLeftCaption
            // 
            this.lbBalanceLeftCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbBalanceLeftCaption.Appearance.Options.UseFont = true;
            this.lbBalanceLeftCaption.Location = new System.Drawing.Point(17, 39);
            this.lbBalanceLeftCaption.Name = "lbBalanceLeftCaption";
            this.lbBalanceLeftCaption.Size = new System.Drawing.Size(96, 25);
            this.lbBalanceLeftCaption.TabIndex = 2;
            this.lbBalanceLeftCaption.Text = "储值余额";
            // 
            // lbReturnCaption
            // 
            this.lbReturnCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbReturnCaption.Appearance.Options.UseFont = true;
            this.lbReturnCaption.Location = new System.Drawing.Point(61, 2);
            this.lbReturnCaption.Name = "lbReturnCaption";
            this.lbReturnCaption.Size = new System.Drawing.Size(52, 25);
            this.lbReturnCaption.TabIndex = 0;
            this.lbReturnCaption.Text = "找零";
            // 
            // cbPToClosedType
            // 
            this.cbPToClosedType.Location = new System.Drawing.Point(142, 8);
            this.cbPToClosedType.Name = "cbPToClosedType";
            this.cbPToClosedType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.cbPToClosedType.Properties.Appearance.Options.UseFont = true;
            this.cbPToClosedType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPToClosedType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPToClosedType.Size = new System.Drawing.Size(163, 32);
            toolTipItem1.Text = "小键盘1-5选择结账方式，+ 键切换结账方式。";
            superToolTip1.Items.Add(toolTipItem1);
            this.cbPToClosedType.SuperTip = superToolTip1;
            this.cbPToClosedType.TabIndex = 1;
            this.cbPToClosedType.SelectedIndexChanged += new System.EventHandler(this.cbPToClosedType_SelectedIndexChanged);
            // 
            // lbClosedType
            // 
            this.lbClosedType.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbClosedType.Appearance.Options.UseFont = true;
            this.lbClosedType.Location = new System.Drawing.Point(17, 11);
            this.lbClosedType.Name = "lbClosedType";
            this.lbClosedType.Size = new System.Drawing.Size(96, 25);
            this.lbClosedType.TabIndex = 0;
            this.lbClosedType.Text = "结账方式";
            // 
            // pnlClosedType
            // 
            this.pnlClosedType.Controls.Add(this.lbTypeHint);
            this.pnlClosedType.Controls.Add(this.cbPToClosedType);
            this.pnlClosedType.Controls.Add(this.lbClosedType);
            this.pnlClosedType.Location = new System.Drawing.Point(12, 12);
            this.pnlClosedType.Name = "pnlClosedType";
            this.pnlClosedType.Size = new System.Drawing.Size(355, 46);
            this.pnlClosedType.TabIndex = 0;
            // 
            // lbTypeHint
            // 
            this.lbTypeHint.Location = new System.Drawing.Point(315, 16);
            this.lbTypeHint.Name = "lbTypeHint";
            this.lbTypeHint.Size = new System.Drawing.Size(18, 14);
            this.lbTypeHint.TabIndex = 2;
            this.lbTypeHint.Text = "+";
            // 
            // pnlResult
            // 
            this.pnlResult.Controls.Add(this.lbReturnCaption);
            this.pnlResult.Controls.Add(this.lbBalanceLeftCaption);
            this.pnlResult.Controls.Add(this.lbBalanceLeft);
            this.pnlResult.Controls.Add(this.lbReturn);
            this.pnlResult.Location = new System.Drawing.Point(12, 300);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(355, 72);
            this.pnlResult.TabIndex = 2;
            // 
            // lbBalanceLeft
            // 
            this.lbBalanceLeft.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbBalanceLeft.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbBalanceLeft.Appearance.Options.UseFont = true;
            this.lbBalanceLeft.Appearance.Options.UseForeColor = true;
            this.lbBalanceLeft.Appearance.Options.UseTextOptions = true;
            this.lbBalanceLeft.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbBalanceLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBalanceLeft.Location = new System.Drawing.Point(145, 39);
            this.lbBalanceLeft.Name = "lbBalanceLeft";
            this.lbBalanceLeft.Size = new System.Drawing.Size(142, 25);
            this.lbBalanceLeft.TabIndex = 3;
            this.lbBalanceLeft.Text = "0.00";
            // 
            // lbReturn
            // 
            this.lbReturn.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbReturn.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbReturn.Appearance.Options.UseFont = true;
            this.lbReturn.Appearance.Options.UseForeColor = true;
            this.lbReturn.Appearance.Options.UseTextOptions = true;
            this.lbReturn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbReturn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbReturn.Location = new System.Drawing.Point(145, 5);
            this.lbReturn.Name = "lbReturn";
            this.lbReturn.Size = new System.Drawing.Size(142, 25);
            this.lbReturn.TabIndex = 1;
            this.lbReturn.Text = "0.00";
            // 
            // dlgUnionPay
            // 
            this.AcceptButton = this.btnImportBarCode;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(379, 424);
            this.Controls.Add(this.pnlResult);
            this.Controls.Add(this.pnlClosedType);
            this.Controls.Add(this.grpPay);
            this.Controls.Add(this.btnImportBarCode);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgUnionPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结账";
            this.Load += new System.EventHandler(this.dlgUnionPay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpPay)).EndInit();
            this.grpPay.ResumeLayout(false);
            this.grpPay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txCoupon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPToClosedType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClosedType)).EndInit();
            this.pnlClosedType.ResumeLayout(false);
            this.pnlClosedType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResult)).EndInit();
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpPay;
        /// <summary>
        /// The four CalcEdit amount editors hold decimal values, which DoCalcBalance casts to
        /// double when it reads them.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit txCash;
        private DevExpress.XtraEditors.SimpleButton btnImportBarCode;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lbCash;
        private DevExpress.XtraEditors.CalcEdit txCoupon;
        private DevExpress.XtraEditors.LabelControl lbCoupon;
        private DevExpress.XtraEditors.CalcEdit txBank;
        private DevExpress.XtraEditors.LabelControl lbBank;
        private DevExpress.XtraEditors.CalcEdit txStore;
        private DevExpress.XtraEditors.LabelControl lbStore;
        private DevExpress.XtraEditors.LabelControl lbShouldPayCaption;
        private DevExpress.XtraEditors.LabelControl lbShouldPay;
        private DevExpress.XtraEditors.LabelControl lbBalanceLeftCaption;
        private DevExpress.XtraEditors.LabelControl lbReturnCaption;
        private DevExpress.XtraEditors.ComboBoxEdit cbPToClosedType;
        private DevExpress.XtraEditors.LabelControl lbClosedType;
        private DevExpress.XtraEditors.PanelControl pnlClosedType;
        private DevExpress.XtraEditors.PanelControl pnlResult;
        private DevExpress.XtraEditors.LabelControl lbBalanceLeft;
        private DevExpress.XtraEditors.LabelControl lbReturn;
        private DevExpress.XtraEditors.LabelControl lbTypeHint;
    }
}
