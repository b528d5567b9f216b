/*
 * Adds or edits one member record. InitializeComponent builds a two-column form, and the Load
 * handler fills it from the stored member or from defaults. The Add and Edit overrides check the
 * input with CheckInput and save what GetInfo collects. m_info is shared by these steps, so fields
 * the form never shows keep their loaded values. Adding puts the member row and any opening
 * balance in one transaction.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex.Dev;
using ZalneNex.Utility;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Member
{
    /// <summary>
    /// 会员资料的增加/修改
    /// </summary>
    public class dlgMember : obriTro.Temp.dlgBaseAddEdit
    {
        /// <summary>
        /// Starts as an empty record. When editing, the Load handler replaces it with the stored
        /// member, and GetInfo writes the form values back into it.
        /// </summary>
        private MemberInfo m_info = new MemberInfo();
        private TextEdit txtNo, txtName, txtTel, txtIDCard, txtEmail, txtQQ, txtAddress, txtPassword;
        private ComboBoxEdit cboType, cboBirthdayAlarm;
        private DateEdit dateBirthday, dateOpen;
        private CalcEdit calcDiscount, calcInitPoint, calcPoint, calcBalance;
        private CheckEdit chkMemberPrice, chkStop;
        private MemoEdit memoRemark;
        private LabelControl lblHelp;
        private SimpleButton btnSave, btnClose;

        public dlgMember()
        {
            InitializeComponent();
        }

        /// <summary>
        /// EditID is assigned only for a positive ID; zero or less leaves it untouched.
        /// </summary>
        public dlgMember(long nID) : this()
        {
            if (nID > 0)
                EditID = nID;
        }

        /// <summary>
        /// 增加(nID&lt;=0)或修改会员，保存后返回true
        /// </summary>
        public static bool Show(long nID)
        {
            using (dlgMember dlg = new dlgMember(nID))
                return dlg.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Lays out rows as label/editor pairs, two pairs per line. Pair n goes to column n % 2 (x
        /// 12 or 282) and to line n / 2 (y = 14 + 30 per line), with the editor 80 pixels right of
        /// its label. For example, pair 4 (电话) puts its label at (12, 77) and its editor at (92,
        /// 74). The 16 pairs fill eight lines ending at y 224, above the check boxes at 256.
        /// </summary>
        private void InitializeComponent()
        {
            txtNo = new TextEdit(); txtName = new TextEdit(); txtTel = new TextEdit(); txtIDCard = new TextEdit();
            txtEmail = new TextEdit(); txtQQ = new TextEdit(); txtAddress = new TextEdit(); txtPassword = new TextEdit();
            cboType = new ComboBoxEdit(); cboBirthdayAlarm = new ComboBoxEdit();
            dateBirthday = new DateEdit(); dateOpen = new DateEdit();
            calcDiscount = new CalcEdit(); calcInitPoint = new CalcEdit(); calcPoint = new CalcEdit(); calcBalance = new CalcEdit();
            chkMemberPrice = new CheckEdit(); chkStop = new CheckEdit();
            memoRemark = new MemoEdit(); lblHelp = new LabelControl(); btnSave = new SimpleButton(); btnClose = new SimpleButton();
            SuspendLayout();
            object[] rows = {
                "卡号", txtNo, "姓名", txtName, "类型", cboType, "开卡日期", dateOpen,
                "电话", txtTel, "证件号码", txtIDCard, "生日", dateBirthday, "生日提醒", cboBirthdayAlarm,
                "邮箱", txtEmail, "QQ", txtQQ, "地址", txtAddress, "密码", txtPassword,
                "会员折扣(%)", calcDiscount, "初始积分", calcInitPoint, "积分", calcPoint, "账户余额", calcBalance };
            for (int i = 0; i < rows.Length; i += 2)
            {
                int n = i / 2, x = (n % 2) * 270 + 12, y = (n / 2) * 30 + 14;
                Controls.Add(new LabelControl { Text = (string)rows[i], Location = new System.Drawing.Point(x, y + 3) });
                Control c = (Control)rows[i + 1];
                c.Location = new System.Drawing.Point(x + 80, y);
                c.Width = 170;
                Controls.Add(c);
            }
            chkMemberPrice.Properties.Caption = "使用会员价";
            chkMemberPrice.SetBounds(12, 256, 120, 20);
            chkStop.Properties.Caption = "停用";
            chkStop.SetBounds(150, 256, 80, 20);
            Controls.Add(new LabelControl { Text = "备注", Location = new System.Drawing.Point(12, 287) });
            memoRemark.SetBounds(92, 284, 440, 50);
            lblHelp.Text = "帮助";
            lblHelp.Location = new System.Drawing.Point(12, 353);
            btnSave.Text = "保存(&S)";
            btnSave.SetBounds(370, 346, 75, 23);
            btnSave.Click += btnSave_Click;
            btnClose.Text = "关闭(&C)";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(457, 346, 75, 23);
            Controls.AddRange(new Control[] { chkMemberPrice, chkStop, memoRemark, lblHelp, btnSave, btnClose });
            calcBalance.Properties.ReadOnly = true;
            cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboBirthdayAlarm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboBirthdayAlarm.Properties.Items.AddRange(Enum.GetNames(typeof(BirthdayInformType)));
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(548, 382);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            EditCaption = "修改会员";
            Text = "增加会员";
            Load += dlgMember_Load;
            ResumeLayout(false);
        }

        private void dlgMember_Load(object sender, EventArgs e)
        {
            ThisPublic.InitMemberTypeInfo(cboType);
            HelpManager.Instance.Add(this, HelpType.会员增加);
            HelpManager.Instance.AddClick(lblHelp, HelpType.会员增加);
            // A member that cannot be loaded falls back to an empty record. A new member starts at
            // 会员折扣 100, which GetInfo treats as no discount.
            if (m_bIsEdit)
                m_info = DataCRUD.GetMemberInfo(m_nEditID) ?? new MemberInfo();
            else
                m_info.会员折扣 = 100.0;
            ShowInfo(m_info);
            // The balance can be typed only when adding, where Add books it as an opening top-up.
            // When editing it stays read-only, and GetInfo never reads it back.
            calcBalance.Properties.ReadOnly = m_bIsEdit;
        }

        private void ShowInfo(MemberInfo info)
        {
            txtNo.Text = info.卡号; txtName.Text = info.姓名; cboType.Text = info.类型; dateOpen.EditValue = info.开卡日期;
            txtTel.Text = info.电话; txtIDCard.Text = info.证件号码; dateBirthday.EditValue = info.生日;
            // The enum value is used as an index into the BirthdayInformType names, listed in
            // declaration order.
            cboBirthdayAlarm.SelectedIndex = (int)info.生日提醒2;
            txtEmail.Text = info.邮箱; txtQQ.Text = info.QQ; txtAddress.Text = info.地址; txtPassword.Text = info.密码;
            calcDiscount.Value = (decimal)info.会员折扣; calcInitPoint.Value = (decimal)info.初始积分;
            calcPoint.Value = (decimal)info.积分; calcBalance.Value = (decimal)info.账户余额;
            chkMemberPrice.Checked = info.使用会员价 != 0; chkStop.Checked = info.Status == MemberStatus.停用;
            memoRemark.Text = info.备注;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and makes Show return true. A failed
            // save leaves the dialog open with the entered values.
            if (Exec())
                DialogResult = DialogResult.OK;
        }

        private bool CheckInput()
        {
            if (DevFunc.TextEditMsgEmpty(txtNo, "请输入会员卡号！") || DevFunc.TextEditMsgEmpty(txtName, "请输入会员姓名！"))
                return false;
            // A card number may belong to one member only.
            string strNo = txtNo.Text.Trim();
            // Skips the lookup when an edit keeps its card number, because the lookup would find
            // the member being edited. For example, editing card A and keeping A passes, while
            // changing it to an existing B fails.
            if ((!m_bIsEdit || strNo != m_info.卡号) && DataCRUD.IsMemberExist(strNo))
            {
                DevFunc.TextEditMsgError(txtNo, "此会员卡号已存在！");
                return false;
            }
            return true;
        }

        private MemberInfo GetInfo()
        {
            // Starts from m_info so that fields the form does not set, such as 账户余额, keep their
            // loaded values.
            MemberInfo info = m_info;
            info.卡号 = txtNo.Text.Trim(); info.姓名 = txtName.Text.Trim(); info.简拼 = PublicFunc.Get拼音简码(info.姓名);
            info.类型 = cboType.Text.Trim(); info.开卡日期 = dateOpen.DateTime; info.电话 = txtTel.Text.Trim();
            info.证件号码 = txtIDCard.Text.Trim(); info.生日 = dateBirthday.DateTime;
            // No selection (-1) is stored as the first enum value.
            info.生日提醒2 = (BirthdayInformType)Math.Max(0, cboBirthdayAlarm.SelectedIndex);
            info.邮箱 = txtEmail.Text.Trim(); info.QQ = txtQQ.Text.Trim(); info.地址 = txtAddress.Text.Trim(); info.密码 = txtPassword.Text;
            // Zero means no discount and is stored as 100, and 使用折扣率 flags any other value. For
            // example, 95 gives 会员折扣 95 and 使用折扣率 1, while 0 or 100 gives 100 and 0.
            info.会员折扣 = calcDiscount.Value == 0 ? 100.0 : (double)calcDiscount.Value;
            info.使用折扣率 = info.会员折扣 != 100.0 ? 1 : 0;
            info.初始积分 = (double)calcInitPoint.Value; info.积分 = (double)calcPoint.Value;
            info.使用会员价 = chkMemberPrice.Checked ? 1 : 0;
            info.Status = chkStop.Checked ? MemberStatus.停用 : MemberStatus.正常;
            info.备注 = memoRemark.Text.Trim();
            return info;
        }

        protected override bool Add()
        {
            if (!CheckInput())
                return false;
            MemberInfo info = GetInfo();
            double dbBalance = (double)calcBalance.Value;
            info.账户余额 = dbBalance;
            // The member row and its opening top-up are committed together or rolled back
            // together.
            DataMgr.Instance.BeginTrans();
            bool bOk = DataCRUD.SaveMemberInfo(info);
            // An opening balance is booked as a top-up, as the database initialisation does.
            if (bOk && dbBalance != 0)
            {
                // The new record's ID is read back by card number, which CheckInput keeps unique.
                info.ID = DataCRUD.GetMemberInfo(0, info.卡号).ID;
                bOk = DataCRUD.SaveMemberRechargeWhenInit(info.ID, dbBalance, "开卡余额");
            }
            if (!bOk)
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError("保存会员失败！");
                return false;
            }
            DataMgr.Instance.Commit();
            PublicFunc.PlayOKSound();
            return true;
        }

        protected override bool Edit()
        {
            if (!CheckInput())
                return false;
            // Editing saves a single row, so it runs without a transaction.
            if (!DataCRUD.SaveMemberInfo(GetInfo()))
            {
                PublicFunc.MsgError("保存会员失败！");
                return false;
            }
            PublicFunc.PlayOKSound();
            return true;
        }
    }
}
