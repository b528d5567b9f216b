/*
 * A modal dialog for adding or editing one goods record. Show stores the goods code on a new
 * instance before opening it modally, and _初始工具 then reads that code to load the record, or a
 * blank one, into the editors across two tab pages. _初始工具 also fills the lookup combos, masks cost
 * and profit when the user lacks the matching power, and wires Enter and PageUp/PageDown
 * navigation. The save button passes control to CheckInput and Exec.
 */
#region
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using ZalneNex;
using ZalneNex.Utility;
using obriTro.Data;
using obriTro.Temp;
using obriTro.Data.Model;

#endregion
namespace obriTro.Basic
{
    public partial class dlgGoods : dlgBaseAddEdit
    {

        #region Vars
        /// <summary>
        /// Filled once by _initialisation from GetInfoFunction, so it is never null after that
        /// method runs.
        /// </summary>
        private GoodsInfo _info;
        /// <summary>
        /// Set to true only at the very end of initialisation, after every editor has received its
        /// loaded value.
        /// </summary>
        private bool m_IsEdit;
        /// <summary>
        /// Code of the goods to open. A null or unknown code yields a new empty record.
        /// </summary>
        private string m_strNo;
        private IContainer components;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        private LabelControl lblTip;
        /// <summary>
        /// Holds the two pages 基本 and 其他. The PageUp/PageDown toggle computes 1 minus the index, so
        /// it relies on there being exactly pages 0 and 1.
        /// </summary>
        private XtraTabControl swTablePageI;
        private XtraTabPage tabPage基本;
        private CalcEdit nEdit_会员价;
        private LabelControl lbl库存;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private ComboBoxEdit cboPart_单位;
        private TextEdit TB_编号;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit TB_利润;
        private LabelControl labelControl7;
        private TextEdit TB_货号;
        private TextEdit TB_品名;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private CalcEdit nEdit_零售价;
        private LabelControl labelControl12;
        private CalcEdit TB_进价;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private ComboBoxEdit cboType_规格;
        private LabelControl labelControl15;
        private ComboBoxEdit cboPart_类别;
        private XtraTabPage tabPage其他;
        private CalcEdit nEdit_库存下限;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private TextEdit TB_生产批号;
        private CheckEdit nCheck参与打折;
        private CheckEdit nCheck参与积分;
        private CalcEdit nEdit_积分价格;
        private LabelControl labelControl18;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private LabelControl labelControl21;
        private CheckEdit nCheck使用保质期;
        private DateEdit dE_有效期;
        private DateEdit dE_生产日期;
        private CalcEdit nEdit_保质期;
        private LabelControl labelControl22;
        private LabelControl labelControl23;
        private LabelControl labelControl24;
        private ComboBoxEdit cboPart_品牌;
        private LabelControl labelControl25;
        private ComboBoxEdit cboPart_供应商;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        private MemoEdit TBMemo_备注;
        #endregion

        #region 初始化 成员函数 Function
        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the caller gets control back only after
        /// save or cancel.
        /// </summary>
        public static void Show(string strNo)
        {
            dlgGoods frm = new dlgGoods();
            frm.m_strNo = strNo;
            frm.ShowDialog();
        }
        /// <summary>
        /// The lookup combos are filled before their Text is set from the record, so the loaded
        /// values appear alongside the list entries. Both dates are first set to now and are then
        /// overwritten by the record's dates.
        /// </summary>
        private void _初始工具(object e, EventArgs f)
        {
            dE_生产日期.EditValue = DateTime.Now;
            dE_有效期.EditValue = DateTime.Now;
            KeyPreview = true;
            KeyDown += new KeyEventHandler(按键处理);
            TB_进价.EditValueChanged += new EventHandler(edtPrice_EditValueChanged);
            nEdit_零售价.EditValueChanged += new EventHandler(edtCost_EditValueChanged);
            UpdateAccessLog();
            ThisPublic.InitGoodsPartInfo(cboType_规格, GoodsPartInfo.规格);
            ThisPublic.InitGoodsPartInfo(cboPart_供应商, GoodsPartInfo.供应商);
            ThisPublic.InitGoodsPartInfo(cboPart_类别, GoodsPartInfo.类别);
            ThisPublic.InitGoodsPartInfo(cboPart_单位, GoodsPartInfo.单位);
            ThisPublic.InitGoodsPartInfo(cboPart_品牌, GoodsPartInfo.品牌);
            // Without the view-cost power the cost editor stays visible but becomes read-only and
            // shows '*' in place of digits. Profit is handled the same way below.
            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                TB_进价.Properties.ReadOnly = true;
                TB_进价.Properties.PasswordChar = '*';
            }
            if (!DataUser.HasPower(PowerType.其他功能_查看利润))
            {
                TB_利润.Properties.ReadOnly = true;
                TB_利润.Properties.PasswordChar = '*';
            }
            // The editors are copied from this record. Numeric fields pass through double before
            // becoming decimal for the CalcEdits.
            _info = (GoodsInfo)GetInfoFunction(m_strNo);
            TB_编号.Text = _info.编号;
            TB_品名.Text = _info.品名;
            TB_货号.Text = _info.货号;
            cboPart_单位.Text = _info.单位;
            TB_进价.Value = Convert.ToDecimal((double)_info.进价);
            nEdit_零售价.Value = Convert.ToDecimal((double)_info.零售价);
            nEdit_会员价.Value = Convert.ToDecimal((double)_info.会员价);
            cboPart_类别.Text = _info.类别;
            cboType_规格.Text = _info.规格;
            cboPart_供应商.Text = _info.供应商;
            cboPart_品牌.Text = _info.品牌;
            TBMemo_备注.Text = _info.备注;
            // These flags are stored as numbers. Any value above 0 checks the box, while 0 or a
            // negative value leaves it unchecked.
            nCheck参与积分.Checked = _info.参与积分 > 0;
            nEdit_积分价格.Value = Convert.ToDecimal((double)_info.积分价格);
            nCheck参与打折.Checked = _info.参与打折 > 0;
            nCheck使用保质期.Checked = _info.使用保质期 > 0;
            dE_生产日期.EditValue = _info.生产日期;
            nEdit_保质期.Value = Convert.ToDecimal(_info.保质期);
            dE_有效期.EditValue = _info.到期日期;
            TB_生产批号.Text = _info.生产批号;
            nEdit_库存下限.Value = Convert.ToDecimal((double)_info.库存报警);
            // Stock is looked up again by the code now in the editor. When no record is found,
            // GetStock returns 0.
            lbl库存.Text = GetStock(TB_编号.Text).ToString("");
            // Only an existing record, one with a non-empty code, gets a locked code field, a
            // cleared and disabled 参与打折 box, and the base-class edit flags. A new record skips all
            // of this.
            if (!string.IsNullOrEmpty(_info.编号))
            {
                TB_编号.Properties.ReadOnly = !string.IsNullOrEmpty(_info.编号);
                nCheck参与打折.Checked = false;
                nCheck参与打折.Enabled = false;
                EditCaption = Text;
                IsEdit = true;
            }
            m_IsEdit = true;
            // The date handler is invoked once directly, with the production-date editor as
            // sender, so anything it derives is based on the values just loaded.
            Dt_EditValueChanged(dE_生产日期, EventArgs.Empty);
            TB_编号.Select();
        }
        /// <summary>
        /// Enter walks focus along a fixed chain of editors. For a few controls it instead sends
        /// Tab, so focus follows the form's tab order. Focused controls not listed here leave Enter
        /// untouched.
        /// </summary>
        private void 按键处理(object e, KeyEventArgs f)
        {
            switch (f.KeyCode)
            {
                case Keys.Return:
                    // On the first page the chain runs 编号 → 品名 → 单位 → 货号 → 规格 → 类别 → 进价 → 零售价 →
                    // 会员价.
                    if (TB_编号.Focused) { TB_品名.Focus(); break; }
                    else if (TB_品名.Focused) { cboPart_单位.Focus(); break; }
                    else if (cboPart_单位.Focused) { TB_货号.Focus(); break; }
                    else if (TB_货号.Focused) { cboType_规格.Focus(); break; }
                    else if (cboType_规格.Focused) { cboPart_类别.Focus(); break; }
                    else if (cboPart_类别.Focused) { TB_进价.Focus(); break; }
                    else if (TB_进价.Focused) { nEdit_零售价.Focus(); break; }
                    else if (nEdit_零售价.Focused) { nEdit_会员价.Focus(); break; }
                    else if (cboPart_供应商.Focused) { cboPart_品牌.Focus(); break; }
                    else if (cboPart_品牌.Focused)
                    {
                        // Marking the key handled stops the Enter from going further, and the
                        // simulated Tab moves to the next control in tab order rather than a fixed
                        // target.
                        f.Handled = true;
                        SendKeys.Send("{tab}");
                        break;
                    }
                    else if (nCheck使用保质期.Focused)
                    {
                        f.Handled = true;
                        SendKeys.Send("{tab}");
                        break;
                    }
                    else if (dE_生产日期.Focused) { nEdit_保质期.Focus(); break; }
                    else if (nEdit_保质期.Focused)
                    {
                        f.Handled = true;
                        SendKeys.Send("{tab}");
                        break;
                    }
                    else if (dE_有效期.Focused) { TB_生产批号.Focus(); break; }
                    else if (TB_生产批号.Focused) { nEdit_库存下限.Focus(); break; }
                    else if (nCheck参与打折.Focused)
                    {
                        f.Handled = true;
                        SendKeys.Send("{tab}");
                        break;
                    }
                    else if (nCheck参与积分.Focused)
                    {
                        f.Handled = true;
                        SendKeys.Send("{tab}");
                        break;
                    }
                    else if (nEdit_积分价格.Focused) { TBMemo_备注.Focus(); break; }
                    // This is reached when no editor in the chain has focus, so the key passes on
                    // unchanged.
                    break;
                case Keys.Prior:
                case Keys.Next:
                    // PageUp and PageDown both flip between the pages. From index 0, 1 − 0 gives
                    // 1, and from index 1, 1 − 1 gives 0.
                    swTablePageI.SelectedTabPageIndex = 1 - swTablePageI.SelectedTabPageIndex;
                    if (swTablePageI.SelectedTabPageIndex == 0)
                    {
                        // Page 0 puts the cursor in the code field with its text selected, ready
                        // for overtyping. Page 1 does the same with the supplier combo.
                        TB_编号.SelectAll();
                        TB_编号.Focus();
                    }
                    else
                    {
                        cboPart_供应商.SelectAll();
                        cboPart_供应商.Focus();
                    }
                    break;
            }
        }
        /// <summary>
        /// Registers the form and a click on lblTip with the help manager under the 商品浏览 help type.
        /// </summary>
        private void UpdateAccessLog()
        {
            HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.商品浏览);
            HelpManager.Instance.AddClick(lblTip, ZalneNex.Utility.HelpType.商品浏览);
        }

        /// <summary>
        /// The goods with this code, or an empty record dated today for a new one.
        /// </summary>
        private GoodsInfo GetInfoFunction(string strNo)
        {
            // A null code is turned into an empty string before the lookup, so the data call never
            // receives null.
            GoodsInfo info = DataCRUD.GetGoodsInfo(strNo ?? "");
            if (info == null)
            {
                info = new GoodsInfo();
                info.生产日期 = DateTime.Now;
                info.到期日期 = DateTime.Now;
            }
            return info;
        }

        /// <summary>
        /// Returns the stored 库存数量 when a record exists for the code, and 0 otherwise.
        /// </summary>
        private double GetStock(string strNo)
        {
            GoodsInfo info = DataCRUD.GetGoodsInfo(strNo);
            return info == null ? 0 : info.库存数量;
        }
        #endregion

        /// <summary>
        /// Switches read-only on six text and combo editors together, where false locks them all.
        /// The code, price and date editors are not touched.
        /// </summary>
        private void EnableControl(bool isEnable)
        {
            TB_品名.Properties.ReadOnly = !isEnable;
            TB_货号.Properties.ReadOnly = !isEnable;
            cboPart_供应商.Properties.ReadOnly = !isEnable;
            cboType_规格.Properties.ReadOnly = !isEnable;
            cboPart_类别.Properties.ReadOnly = !isEnable;
            cboPart_单位.Properties.ReadOnly = !isEnable;
        }
        /// <summary>
        /// Exec runs only after CheckInput returns true, so a failed check leaves the dialog open
        /// with nothing executed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckInput()) return;
            Exec();
        }
    }
}
