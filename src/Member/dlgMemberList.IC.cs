/*
 * Builds the member list window: a query bar docked above a read-only, multi-select grid, with a
 * context menu and buttons that call the list's handlers. Put, Lbl and Btn position each control
 * and return it, so the whole query bar is one array. The small helpers open the detail dialogs,
 * and the grid reloads through RefreshTheData after an add or edit the dialog confirmed. Each edit
 * of the card number or name text calls the same handler as the query button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Utility;
using obriTro.Data;

namespace obriTro.Member
{
    // InitializeComponent and the menu items the handlers use (the .Designer piece belongs to another list).
    public partial class dlgMemberList
    {
        /// <summary>
        /// The field names do not follow the captions set in InitializeComponent (mnuAdd carries
        /// 删除会员, mnuEdit 充值明细), so go by the caption when wiring.
        /// </summary>
        private ToolStripMenuItem mmsPrint, 导出ToolStripMenuItem, 刷新ToolStripMenuItem, 日志记录ToolStripMenuItem, mnuAdd, mnuEdit, mnuDelete,
            复制会员卡号ToolStripMenuItem, mnuStyle, 调整积分记录ToolStripMenuItem, 调分积分详细ToolStripMenuItem, mnuNew, mnuRecharge;

        /// <summary>The focused member's ID, 0 when none (Main.会员充值 reads it).</summary>
        public long SelectID
        {
            // Asks the grid each time instead of caching, so it follows the current focus.
            get { return GetSelectedMemberID(); }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl1 = new GroupControl();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            contextMenuStrip1 = new ContextMenuStrip(components);
            cmbPeriod = new ComboBoxEdit(); dtpStart = new DateEdit(); dtpEnd = new DateEdit();
            cmbMemberType = new ComboBoxEdit(); txtCardNumber = new TextEdit(); txtMemberName = new TextEdit();
            cmbAmountCompare = new ComboBoxEdit(); calcAmount = new CalcEdit();
            checkEdit1 = new CheckEdit(); checkEdit2 = new CheckEdit();
            labelControl1 = new LabelControl(); labelControl2 = new LabelControl(); labelControl3 = new LabelControl();
            labelControl4 = new LabelControl(); labelControl5 = new LabelControl(); labelControl6 = new LabelControl();
            simpleButton1 = new SimpleButton(); simpleButton2 = new SimpleButton(); simpleButton3 = new SimpleButton(); simpleButton4 = new SimpleButton();
            simpleButton5 = new SimpleButton(); simpleButton6 = new SimpleButton(); simpleButton7 = new SimpleButton(); simpleButton8 = new SimpleButton();
            toolStripMenuItem8 = new ToolStripMenuItem("帮助");
            mnuNew = new ToolStripMenuItem("增加会员"); 刷新ToolStripMenuItem = new ToolStripMenuItem("修改会员");
            mnuAdd = new ToolStripMenuItem("删除会员"); 调分积分详细ToolStripMenuItem = new ToolStripMenuItem("调整积分");
            mnuRecharge = new ToolStripMenuItem("会员充值"); mnuEdit = new ToolStripMenuItem("充值明细");
            mnuDelete = new ToolStripMenuItem("消费明细"); 调整积分记录ToolStripMenuItem = new ToolStripMenuItem("积分历史");
            复制会员卡号ToolStripMenuItem = new ToolStripMenuItem("收支明细"); 日志记录ToolStripMenuItem = new ToolStripMenuItem("全部积分记录");
            mmsPrint = new ToolStripMenuItem("打印"); 导出ToolStripMenuItem = new ToolStripMenuItem("导出");
            mnuStyle = new ToolStripMenuItem("显示分组栏");
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { mnuNew, 刷新ToolStripMenuItem, mnuAdd, 调分积分详细ToolStripMenuItem, mnuRecharge,
                new ToolStripSeparator(), mnuEdit, mnuDelete, 调整积分记录ToolStripMenuItem, 复制会员卡号ToolStripMenuItem, 日志记录ToolStripMenuItem,
                new ToolStripSeparator(), mmsPrint, 导出ToolStripMenuItem, mnuStyle, toolStripMenuItem8 });
            mnuNew.Click += (s, e) => AddMember();
            mnuRecharge.Click += (s, e) => Main.Instance.会员充值();

            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ContextMenuStrip = contextMenuStrip1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.DoubleClick += gvMember_DoubleClick;

            groupControl1.Dock = DockStyle.Top;
            groupControl1.Height = 86;
            groupControl1.Text = "查询条件";
            Control[] top = {
                Lbl(labelControl1, "日期", 8, 28), Put(cmbPeriod, 48, 25, 90), Put(dtpStart, 142, 25, 100), Lbl(labelControl2, "至", 246, 28), Put(dtpEnd, 262, 25, 100),
                Lbl(labelControl3, "类型", 372, 28), Put(cmbMemberType, 404, 25, 90), Lbl(labelControl4, "卡号", 504, 28), Put(txtCardNumber, 536, 25, 100),
                Lbl(labelControl5, "姓名", 8, 56), Put(txtMemberName, 48, 53, 90), Lbl(labelControl6, "余额", 146, 56), Put(cmbAmountCompare, 178, 53, 50), Put(calcAmount, 232, 53, 80),
                Put(checkEdit1, 320, 53, 60), Put(checkEdit2, 384, 53, 60),
                Btn(simpleButton2, "查询", 456, 52), Btn(simpleButton3, "重置", 518, 52), Btn(simpleButton4, "增加", 580, 52), Btn(simpleButton5, "修改", 642, 52),
                Btn(simpleButton6, "删除", 704, 52), Btn(simpleButton7, "打印", 766, 52), Btn(simpleButton8, "导出", 828, 52), Btn(simpleButton1, "帮助", 644, 24) };
            groupControl1.Controls.AddRange(top);
            checkEdit1.Properties.Caption = "正常";
            checkEdit2.Properties.Caption = "冻结";
            checkEdit1.Checked = checkEdit2.Checked = true;
            checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
            checkEdit2.CheckedChanged += checkEdit2_CheckedChanged;
            cmbMemberType.SelectedIndexChanged += cmbMemberType_SelectedIndexChanged;
            txtCardNumber.EditValueChanged += btnFilter_Click;
            txtMemberName.EditValueChanged += btnFilter_Click;
            simpleButton2.Click += btnFilter_Click;
            simpleButton3.Click += btnReset_Click;
            simpleButton4.Click += (s, e) => AddMember();
            simpleButton5.Click += 刷新ToolStripMenuItem_Click;
            simpleButton6.Click += mnuAdd_Click;
            simpleButton7.Click += mmsPrint_Click;
            simpleButton8.Click += 导出ToolStripMenuItem_Click;

            ClientSize = new System.Drawing.Size(900, 520);
            Controls.Add(gridControl1);
            Controls.Add(groupControl1);
            Name = "dlgMemberList";
            Text = "会员信息";
            Load += dlgMemberList_Load;
        }

        /// <summary>
        /// Sets only location and width, and hands the control back for use inside an array
        /// initializer.
        /// </summary>
        private static Control Put(Control c, int x, int y, int w)
        {
            c.Location = new System.Drawing.Point(x, y);
            c.Width = w;
            return c;
        }

        private static Control Lbl(LabelControl c, string text, int x, int y)
        {
            c.Text = text;
            // Every label gets the same width of 34.
            return Put(c, x, y, 34);
        }

        private static Control Btn(SimpleButton c, string text, int x, int y)
        {
            c.Text = text;
            // Buttons are 23 high and 58 wide, and their x positions step by 62 (456, 518, 580…),
            // leaving 4 pixels between them.
            c.Height = 23;
            return Put(c, x, y, 58);
        }

        private void AddMember()
        {
            // Short-circuits: without the add right no dialog opens, and the grid reloads only
            // when the member dialog, opened with ID 0, returns true.
            if (!DataUser.HasPowerWithMsg(PowerType.会员管理_添加) || !dlgMember.Show(0))
                return;
            RefreshTheData(null, EventArgs.Empty);
        }

        private bool EditMember(long nID)
        {
            return dlgMember.Show(nID);
        }

        private void ShowMemberInfo(string strCardNo)
        {
            dlgMemberRechargeList.ShowDetail(strCardNo);
        }

        private void ShowMemberRecord(string strCardNo)
        {
            dlgMemberConsumeDetail.ShowDetail(strCardNo);
        }

        private void ShowJifenAdjustRecord(string strCardNo)
        {
            dlgMemberHistory.ShowDetail(strCardNo);
        }

        private void ShowMemberCard(long nID)
        {
            dlgMemberBalanceSheet.ShowDetail(nID);
        }

        // Points are adjusted in the member's own editor.
        private void ShowJifenDetail(GridView view)
        {
            // Needs a focused row, the edit right and a confirmed editor, in that order, before
            // the grid reloads.
            if (view.GetFocusedDataRow() != null && DataUser.HasPowerWithMsg(PowerType.会员管理_修改) && EditMember(GetSelectedMemberID()))
                RefreshTheData(null, EventArgs.Empty);
        }

        private void ShowLog()
        {
            dlgMemberHistory.ShowDetail("");
        }

        private void ChangeStyle()
        {
            // Flips the group panel, and the menu check mark copies the new state so the two stay
            // in step.
            gridView1.OptionsView.ShowGroupPanel = !gridView1.OptionsView.ShowGroupPanel;
            mnuStyle.Checked = gridView1.OptionsView.ShowGroupPanel;
        }

        private void RegisterHelpControl(Control c)
        {
            HelpManager.Instance.Add(c, HelpType.会员信息);
        }
    }
}
