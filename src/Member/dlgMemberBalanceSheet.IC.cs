/*
 * Builds the member income/expense list: a read-only grid whose ChangeValue footer shows a sum,
 * with a context menu. Above it sits a two-line query panel laid out by Place, with its buttons
 * and editors wired to their handlers.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // InitializeComponent of the member income/expense list (its fields stand in dlgMemberBalanceSheet.cs).
    public partial class dlgMemberBalanceSheet
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridView1 = new GridView();
            gridControl1 = new GridControl { Dock = DockStyle.Fill, MainView = gridView1 };
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowFooter = true;
            GridColumn[] cols = { gridColumn1 = new GridColumn(), gridColumn2 = new GridColumn(), gridColumn3 = new GridColumn(), gridColumn4 = new GridColumn() };
            string[] fields = { "ID", "TransNoS", "ChangeValue", "PersonID" };
            string[] captions = { "序号", "单号", "金额", "会员" };
            for (int i = 0; i < cols.Length; i++)
            {
                cols[i].FieldName = fields[i];
                cols[i].Caption = captions[i];
                cols[i].Visible = true;
                cols[i].VisibleIndex = i;
                gridView1.Columns.Add(cols[i]);
            }
            gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripMenuItem4 = new ToolStripMenuItem("删除充值"); toolStripMenuItem5 = new ToolStripMenuItem("修改充值");
            toolStripMenuItem2 = new ToolStripMenuItem("打印"); toolStripMenuItem3 = new ToolStripMenuItem("导出");
            toolStripMenuItem1 = new ToolStripMenuItem("列设置"); 帮助F1ToolStripMenuItem = new ToolStripMenuItem("帮助(F1)");
            toolStripSeparator1 = new ToolStripSeparator(); toolStripSeparator2 = new ToolStripSeparator();
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem4, toolStripMenuItem5, toolStripSeparator1,
                toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem1, toolStripSeparator2, 帮助F1ToolStripMenuItem });
            gridControl1.ContextMenuStrip = contextMenuStrip1;

            groupControl1 = new GroupControl { Dock = DockStyle.Top, Height = 92, Text = "查询条件" };
            dtpDateCondition = new ComboBoxEdit(); dteAnchor1 = new DateEdit(); dteAnchor2 = new DateEdit();
            gridLookUpEdit1View = new GridView();
            lueMember = new GridLookUpEdit();
            lueMember.Properties.View = gridLookUpEdit1View;
            txtbTransNo = new TextEdit(); cbxCompare = new ComboBoxEdit(); calcValue = new CalcEdit();
            checkEdit1 = new CheckEdit { Checked = true }; checkEdit2 = new CheckEdit { Checked = true };
            checkEdit1.Properties.Caption = "支出"; checkEdit2.Properties.Caption = "收入";
            labelControl1 = new LabelControl { Text = "日期" }; labelControl2 = new LabelControl { Text = "至" }; labelControl3 = new LabelControl { Text = "会员" };
            labelControl4 = new LabelControl { Text = "金额" }; labelControl5 = new LabelControl { Text = "单号" };
            simpleButton1 = new SimpleButton { Text = "查询" }; simpleButton2 = new SimpleButton { Text = "重置" }; simpleButton3 = new SimpleButton { Text = "打印" };
            simpleButton4 = new SimpleButton { Text = "导出" }; simpleButton5 = new SimpleButton { Text = "关闭" }; btnHelp = new SimpleButton { Text = "帮助" };
            Control[] row1 = { labelControl1, dtpDateCondition, dteAnchor1, labelControl2, dteAnchor2, labelControl3, lueMember, labelControl5, txtbTransNo };
            Control[] row2 = { labelControl4, cbxCompare, calcValue, checkEdit1, checkEdit2, simpleButton1, simpleButton2, simpleButton3, simpleButton4, simpleButton5, btnHelp };
            Place(row1, 28);
            Place(row2, 58);
            checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
            checkEdit2.CheckedChanged += checkEdit2_CheckedChanged;
            lueMember.EditValueChanged += lueMember_EditValueChanged;
            txtbTransNo.EditValueChanged += FilterChanged;
            cbxCompare.SelectedIndexChanged += FilterChanged;
            simpleButton1.Click += FilterChanged;
            simpleButton2.Click += ResetCondition;
            simpleButton3.Click += Print;
            simpleButton4.Click += Export;
            simpleButton5.Click += (s, e) => Close();

            ClientSize = new System.Drawing.Size(900, 520);
            Controls.Add(gridControl1);
            Controls.Add(groupControl1);
            Name = "dlgMemberBalanceSheet";
            Text = "收支明细";
            Load += dlgMemberBalanceSheet_Load;
        }

        /// <summary>
        /// Places controls left to right with 6-pixel gaps. Labels take 13 pixels per character,
        /// buttons and check boxes 56, and other editors 110. For example, 日期 at x 6 moves x to 38.
        /// </summary>
        private void Place(Control[] row, int y)
        {
            int x = 6;
            foreach (Control c in row)
            {
                if (c is LabelControl)
                    c.Location = new System.Drawing.Point(x, y + 3);
                else
                    c.SetBounds(x, y, c is SimpleButton || c is CheckEdit ? 56 : 110, 22);
                groupControl1.Controls.Add(c);
                x += (c is LabelControl ? c.Text.Length * 13 : c.Width) + 6;
            }
        }
    }
}
