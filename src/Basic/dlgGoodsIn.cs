/*
 * Runs a modal dialog for entering or editing one goods-in record: the two static Show methods
 * build the form, and its Load handler fills the lookup combo boxes, hides cost and profit from
 * users without those permissions and, when editing, copies the stored record into the editors.
 * Load also turns Num Lock on, hooks the KeyDown handler and, for a form opened with a prepare
 * number, runs the basic-data lookup for that number. KeyDown walks focus through the fields in
 * entry order on Enter and swaps the two tab pages on Page Up or Page Down. SetModified clears or
 * sets the changed flag on every editor, however deeply nested.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZalneNex;
using ZalneNex.Utility;
using ZalneNex.Dev;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Basic
{
    public partial class dlgGoodsIn : obriTro.Temp.dlgBaseAddEdit
    {
        /// <summary>
        /// Record loaded from DataCRUD in edit mode; it stays unset for a new entry.
        /// </summary>
        GoodsInInfo m_info;
        /// <summary>
        /// Becomes true once Load has filled the editors, just before the prepare-number lookup and
        /// the production-date handler run.
        /// </summary>
        bool m_bLoaded;
        /// <summary>
        /// Set only by Show(string) and read once in Load; null or empty means no lookup.
        /// </summary>
        string m_strPrepareNo;

        private System.ComponentModel.IContainer components;
        private TextEdit txtName;
        private LabelControl labelControl1;
        private TextEdit txtNo;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private TextEdit txtItemNo;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private ComboBoxEdit cboCategory;
        private CalcEdit txtCount;
        private CalcEdit txtRetailPrice;
        private CalcEdit txtPurchasePrice;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private MemoEdit txtRemark;
        private DateEdit dtDate;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private ComboBoxEdit cboSpec;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private ComboBoxEdit cboSupplier;
        private LabelControl labelControl11;
        private LabelControl lblHelp;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private LabelControl labelControl16;
        private CalcEdit txtMemberPrice;
        private LabelControl labelControl17;
        private TextEdit txtProfit;
        private LabelControl labelControl18;
        private ComboBoxEdit cboUnit;
        private LabelControl labelControl19;
        private LabelControl lblStock;
        private LabelControl labelControl20;
        private LabelControl labelControl21;
        private XtraTabControl tabBaseInfo;
        private XtraTabPage tabPage1;
        private XtraTabPage tabPage2;
        private CheckEdit chkUseShelfLife;
        private DateEdit dtProduceDate;
        private CalcEdit txtShelfLife;
        private LabelControl labelControl22;
        private LabelControl labelControl23;
        private CheckEdit chkDiscount;
        private CheckEdit chkPoints;
        private CalcEdit txtPointsPrice;
        private LabelControl labelControl24;
        private LabelControl labelControl25;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        private DateEdit dtExpiryDate;
        private LabelControl labelControl28;
        private LabelControl labelControl29;
        private TextEdit txtBatchNo;
        private CalcEdit txtStockAlarm;
        private LabelControl labelControl30;
        private ComboBoxEdit cboBrand;
        private LabelControl labelControl31;

        /// <summary>
        /// Any ID of zero or below opens a blank form for a new entry; only a positive ID is passed
        /// as EditID. ShowDialog blocks until the form closes.
        /// </summary>
        public static void Show(long nEditID)
        {
            dlgGoodsIn frm;
            if (nEditID > 0)
            {
                frm = new dlgGoodsIn();
                frm.EditID = nEditID;
            }
            else
                frm = new dlgGoodsIn();
            frm.ShowDialog();
        }
        /// <summary>
        /// An empty string opens a blank form, while a null string takes the else branch and stores
        /// null, which Load's IsNullOrEmpty check then skips just the same.
        /// </summary>
        public static void Show(string strPrepareNo)
        {
            dlgGoodsIn frm;            
            if (strPrepareNo == "")
            {
                frm = new dlgGoodsIn();                
            }
            else
            {
                frm = new dlgGoodsIn();
                frm.m_strPrepareNo = strPrepareNo;
            }
            frm.ShowDialog();
        }

        private void dlgGoodsIn_Load(object sender, EventArgs e)
        {
            // When this call returns false, Load stops at once: no defaults, lookups, key handler
            // or edit data are set, and m_bLoaded stays false.
            if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(396))
                return;

            // All three dates default to now; in edit mode the stored dates overwrite them below.
            InitDateEdit(dtDate);
            dtProduceDate.EditValue = DateTime.Now;
            dtExpiryDate.EditValue = DateTime.Now;
            NumberLock(this, true);
            this.KeyDown += new KeyEventHandler(dlgGoodsIn_KeyDown);
            InitHelp();

            ThisPublic.InitGoodsPartInfo(cboSpec, GoodsPartInfo.规格);
            ThisPublic.InitGoodsPartInfo(cboSupplier, GoodsPartInfo.供应商);
            ThisPublic.InitGoodsPartInfo(cboCategory, GoodsPartInfo.类别);
            ThisPublic.InitGoodsPartInfo(cboUnit, GoodsPartInfo.单位);
            ThisPublic.InitGoodsPartInfo(cboBrand, GoodsPartInfo.品牌);

            // Without this permission the purchase price can't be changed and its text is masked
            // with asterisks.
            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                txtPurchasePrice.Properties.ReadOnly = true;
                txtPurchasePrice.Properties.PasswordChar = '*';
            }
            if (!DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                txtProfit.Properties.ReadOnly = true;
                txtProfit.Properties.PasswordChar = '*';
            }

            if (m_bIsEdit)
            {
                m_info = DataCRUD.GetGoodsInInfo(m_nEditID);
                dtDate.EditValue = m_info.日期;
                txtNo.Text = m_info.编号;
                txtName.Text = m_info.品名;
                txtName.Tag = m_info.GoodsID;
                txtItemNo.Text = m_info.货号;
                txtPurchasePrice.Value = Convert.ToDecimal((double)m_info.进价);
                txtRetailPrice.Value = Convert.ToDecimal((double)m_info.零售价);
                // Holds the stock without this entry's own quantity, so with a stored stock of 50
                // of which this entry added 10, the tag holds 40.
                lblStock.Tag = m_info.库存数量 - m_info.数量;
                txtCount.Value = Convert.ToDecimal((double)m_info.数量);
                cboUnit.Text = m_info.单位;
                cboCategory.Text = m_info.类别;
                cboSpec.Text = m_info.规格;
                txtMemberPrice.Value = Convert.ToDecimal((double)m_info.会员价);
                cboSupplier.Text = m_info.供应商;
                cboBrand.Text = m_info.品牌;
                // The stored flags count as set when above zero, so a value of 0 leaves the box
                // unchecked.
                chkUseShelfLife.Checked = m_info.使用保质期 > 0;
                dtProduceDate.EditValue = m_info.生产日期;
                txtShelfLife.Value = Convert.ToDecimal(m_info.保质期);
                dtExpiryDate.EditValue = m_info.到期日期;
                txtBatchNo.Text = m_info.生产批号;
                txtStockAlarm.Value = Convert.ToDecimal((double)m_info.库存报警);
                chkPoints.Checked = m_info.参与积分 > 0;
                txtPointsPrice.Value = Convert.ToDecimal((double)m_info.积分价格);
                chkDiscount.Checked = m_info.参与打折 > 0;
                txtRemark.Text = m_info.备注;

                // The number can't be changed when editing an existing record.
                txtNo.Properties.ReadOnly = true;
                // Run after every editor is filled so the loaded values don't count as user
                // changes.
                SetModified(false);
                RecalcCount();
                btnOK.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71150);
            }

            m_bLoaded = true;

            // The prepare number is written into the number box first, because the lookup is
            // called directly with a null sender rather than through an edit event.
            if (!string.IsNullOrEmpty(m_strPrepareNo))
            {
                txtNo.Text = m_strPrepareNo;
                QueryBasicData(null, EventArgs.Empty);
            }
            // Calls the production-date change handler once by hand, so whatever it derives starts
            // from the default or loaded date.
            Date_EditValueChanged(dtProduceDate, EventArgs.Empty);
            txtNo.Select();
        }

        private void dlgGoodsIn_KeyDown(object sender, KeyEventArgs e)
        {
            // When this call returns true, the form skips all of its own key handling.
            if (PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(400))
                return;

            // Enter moves to the next field of the entry order; for the brand box, the check boxes
            // and the shelf-life box it instead marks the key handled and sends a keystroke
            // string. Enter in the count, stock-alarm and remark editors matches no branch, so
            // nothing happens here.
            if (e.KeyCode == Keys.Return)
            {
                if (txtNo.ContainsFocus)
                    txtName.Focus();
                else if (txtName.ContainsFocus)
                    cboUnit.Focus();
                else if (cboUnit.ContainsFocus)
                    txtItemNo.Focus();
                else if (txtItemNo.ContainsFocus)
                    cboSpec.Focus();
                else if (cboSpec.ContainsFocus)
                    cboCategory.Focus();
                else if (cboCategory.ContainsFocus)
                    txtPurchasePrice.Focus();
                else if (txtPurchasePrice.ContainsFocus)
                    txtRetailPrice.Focus();
                else if (txtRetailPrice.ContainsFocus)
                    txtMemberPrice.Focus();
                else if (txtMemberPrice.ContainsFocus)
                    txtCount.Focus();
                else if (cboSupplier.ContainsFocus)
                    cboBrand.Focus();
                else if (cboBrand.ContainsFocus)
                {
                    e.Handled = true;
                    SendKeys.Send(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71166));
                }
                else if (chkUseShelfLife.ContainsFocus)
                {
                    e.Handled = true;
                    SendKeys.Send(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71180));
                }
                else if (dtProduceDate.ContainsFocus)
                    txtShelfLife.Focus();
                else if (txtShelfLife.ContainsFocus)
                {
                    e.Handled = true;
                    SendKeys.Send(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71194));
                }
                else if (dtExpiryDate.ContainsFocus)
                    txtBatchNo.Focus();
                else if (txtBatchNo.ContainsFocus)
                    txtStockAlarm.Focus();
                else if (chkDiscount.ContainsFocus)
                {
                    e.Handled = true;
                    SendKeys.Send(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71208));
                }
                else if (chkPoints.ContainsFocus)
                {
                    e.Handled = true;
                    SendKeys.Send(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71222));
                }
                else if (txtPointsPrice.ContainsFocus)
                    txtRemark.Focus();
            }

            if (e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next)
            {
                // 1 minus the index swaps between the two pages: 0 becomes 1 and 1 becomes 0.
                tabBaseInfo.SelectedTabPageIndex = 1 - tabBaseInfo.SelectedTabPageIndex;
                // Switching to the second page focuses the supplier box, and switching back
                // focuses the number box, each with its text selected for overtyping.
                if (tabBaseInfo.SelectedTabPageIndex != 0)
                {
                    cboSupplier.SelectAll();
                    cboSupplier.Focus();
                }
                else
                {
                    txtNo.SelectAll();
                    txtNo.Focus();
                }
            }
        }

        /// <summary>
        /// Sets the editor to the current date and time, not midnight.
        /// </summary>
        private static void InitDateEdit(DateEdit edit)
        {
            edit.EditValue = DateTime.Now;
        }

        /// <summary>
        /// Switches Num Lock to the wanted state, for entering figures on the keypad.
        /// </summary>
        private static void NumberLock(Control owner, bool bOn)
        {
            // Num Lock is toggled only when its state differs from the one wanted, so a second
            // call asking for the same state sends nothing.
            if (Control.IsKeyLocked(Keys.NumLock) != bOn)
                SendKeys.Send("{NUMLOCK}");
        }

        /// <summary>
        /// Marks every editor of the form as changed or unchanged.
        /// </summary>
        private void SetModified(bool bModified)
        {
            SetModified(Controls, bModified);
        }

        private static void SetModified(Control.ControlCollection controls, bool bModified)
        {
            // Recursion reaches editors inside containers such as tab pages; containers that
            // aren't editors are still searched, though their own flag isn't touched.
            foreach (Control ctl in controls)
            {
                if (ctl is BaseEdit)
                    ((BaseEdit)ctl).IsModified = bModified;
                SetModified(ctl.Controls, bModified);
            }
        }

        private void InitHelp()
        {
            // Links the form and the help label to the goods-in help entry.
            HelpManager.Instance.SetHelp(this, HelpType.商品入库);
            HelpManager.Instance.SetHelpLabel(lblHelp, HelpType.商品入库);
        }
    }
}
