using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;

namespace obriTro.Report
{
    // 商品积分设置窗口的控件，以及其处理函数用到的辅助调用
    public partial class dlgPointSetup
    {
        private SimpleButton btnMoveRight, btnMoveLeft, btnClearLeft, btnClearRight, btnCancel;
        private object[] _clipValues;

        // 左侧列出全部商品：勾选列、商品编号、品名、类别、零售价、是否参与积分、积分价格
        private string SQLString
        {
            // Every row starts with 需操作 set to 0. ShowData finds that column by this alias and
            // turns it into a checkbox column.
            get { return "select 0 as 需操作, 编号 as 商品编号, 品名, 类别, 零售价, 参与积分 as 允许操作, 积分价格 as 积分转让 from GoodsInfo order by 编号"; }
        }

        private static T Put<T>(Control parent, T c, int x, int y, int w, string text = null) where T : Control
        {
            c.Location = new Point(x, y);
            c.Width = w;
            if (text != null) c.Text = text;
            parent.Controls.Add(c);
            return c;
        }

        private GridView NewGrid(Control parent, out GridControl grid)
        {
            grid = new GridControl { Dock = DockStyle.Fill, ContextMenuStrip = contextMenuStrip1 };
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsSelection.MultiSelect = true;
            parent.Controls.Add(grid);
            // Index 0 puts the fill-docked grid at the front, so it is docked last and gets only
            // the space the top and bottom panels leave.
            parent.Controls.SetChildIndex(grid, 0);
            return view;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMenuStrip1 = new ContextMenuStrip(components);
            复制OToolStripMenuItem = new ToolStripMenuItem("复制(&O)", null, C1_复制_Click);
            粘贴PToolStripMenuItem = new ToolStripMenuItem("粘贴(&P)", null, C2_粘贴_Click);
            toolStripSeparator1 = new ToolStripSeparator();
            帮助HToolStripMenuItem = new ToolStripMenuItem("帮助(&H)");
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { 复制OToolStripMenuItem, 粘贴PToolStripMenuItem, toolStripSeparator1, 帮助HToolStripMenuItem });

            groupControl4 = new GroupControl { Text = "商品", Dock = DockStyle.Left, Width = 400 };
            groupControl24 = new GroupControl { Text = "积分设置", Dock = DockStyle.Left, Width = 160 };
            groupControl6 = new GroupControl { Text = "待保存", Dock = DockStyle.Fill };
            panelControl3 = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            panelControl4 = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            panelControl8 = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            panelControl20 = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            panelControl1 = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            groupControl4.Controls.AddRange(new Control[] { panelControl3, panelControl4 });
            groupControl6.Controls.AddRange(new Control[] { panelControl8, panelControl20 });
            gridView1 = NewGrid(groupControl4, out gridControl1);
            gridView2 = NewGrid(groupControl6, out gridControl2);

            labelControl1 = Put(panelControl3, new LabelControl(), 6, 10, 30, "类别");
            comboBoxEdit1 = Put(panelControl3, new ComboBoxEdit(), 40, 7, 110);
            labelControl3 = Put(panelControl3, new LabelControl(), 160, 10, 30, "编号");
            textEdit1 = Put(panelControl3, new TextEdit(), 194, 7, 120);
            btnClearLeft = Put(panelControl3, new SimpleButton(), 320, 6, 50, "清除");
            checkEdit3 = Put(panelControl4, new CheckEdit(), 6, 5, 120, "全选");
            labelControl2 = Put(panelControl8, new LabelControl(), 6, 10, 30, "类别");
            comboBoxEdit2 = Put(panelControl8, new ComboBoxEdit(), 40, 7, 110);
            labelControl4 = Put(panelControl8, new LabelControl(), 160, 10, 30, "编号");
            textEdit2 = Put(panelControl8, new TextEdit(), 194, 7, 120);
            btnClearRight = Put(panelControl8, new SimpleButton(), 320, 6, 50, "清除");
            checkEdit4 = Put(panelControl20, new CheckEdit(), 6, 5, 120, "全选");

            labelControl5 = Put(groupControl24, new LabelControl(), 10, 34, 140, "积分价格");
            calcEdit1 = Put(groupControl24, new CalcEdit(), 10, 54, 140);
            checkEdit1 = Put(groupControl24, new CheckEdit(), 10, 82, 140, "不参与积分");
            btnMoveRight = Put(groupControl24, new SimpleButton(), 10, 120, 140, "设置 >>");
            btnMoveLeft = Put(groupControl24, new SimpleButton(), 10, 152, 140, "<< 取消");
            labelControl6 = Put(groupControl24, new LabelControl(), 10, 190, 140, "勾选商品后设置积分");
            calcEdit1.Value = 1;

            simpleButton2 = Put(panelControl1, new SimpleButton(), 10, 8, 80, "保存");
            btnCancel = Put(panelControl1, new SimpleButton(), 96, 8, 80, "关闭");
            simpleButtonHelp = Put(panelControl1, new SimpleButton(), 182, 8, 80, "帮助");
            btnCancel.Click += (s, e) => Close();

            Load += GoDialog_Load;
            comboBoxEdit1.SelectedIndexChanged += btnFilter_Click;
            comboBoxEdit2.SelectedIndexChanged += btnFilterRight_Click;
            textEdit1.EditValueChanged += TextEdit1_EditValueChanged;
            textEdit2.EditValueChanged += TextEdit2_EditValueChanged;
            btnClearLeft.Click += SelectCustomer_Click;
            btnClearRight.Click += SelectSale_Click;
            btnMoveRight.Click += ExecuteSQL_Click;
            btnMoveLeft.Click += CancelPlan_Click;
            simpleButton2.Click += btnOK_Click;
            checkEdit1.CheckedChanged += checkPointOption_CheckedChanged;
            checkEdit3.CheckedChanged += checkPointFreAll_CheckedChanged;
            checkEdit4.CheckedChanged += checkPointShowNumber_CheckedChanged;
            gridView1.DoubleClick += btnAllSel_Click;
            gridView2.DoubleClick += btnSelAll_Click;
            gridView2.CellValueChanged += gridView2_CellValueChanged;

            Controls.Add(groupControl6);
            Controls.Add(groupControl24);
            Controls.Add(groupControl4);
            Controls.Add(panelControl1);
            ClientSize = new Size(1000, 540);
            Text = "商品积分设置";
        }

        // 勾选列与积分列可编辑，其余只读
        private void SetRight(GridView view, bool bEdit)
        {
            ThisPublic.InitGridView(view);
            view.OptionsBehavior.Editable = bEdit;
        }

        // 显示查询结果；勾选与是否参与积分两列转为布尔列
        private void ShowData(GridControl grid, DataTable dt)
        {
            foreach (string name in new string[] { "需操作", Txt.Column_Used })
            {
                // Missing columns and columns that are already boolean are skipped, so calling
                // this again on the same table changes nothing.
                if (dt == null || !dt.Columns.Contains(name) || dt.Columns[name].DataType == typeof(bool)) continue;
                DataColumn col = dt.Columns.Add(name + "_", typeof(bool));
                foreach (DataRow dr in dt.Rows)
                    dr[col] = dr[name] != DBNull.Value && Convert.ToInt64(dr[name]) != 0;
                // A column's type cannot change once it holds data, so the bool copy takes over
                // the old column's name and position after the old one is removed.
                int ordinal = dt.Columns[name].Ordinal;
                dt.Columns.Remove(name);
                col.ColumnName = name;
                col.SetOrdinal(ordinal);
            }
            grid.DataSource = dt;
        }

        // 复制当前行的积分设置，粘贴到选中的行
        private void Clipboard(bool bCopy, bool bLeft)
        {
            GridView view = bLeft ? gridView1 : gridView2;
            if (bCopy)
            {
                DataRow dr = view.GetFocusedDataRow();
                if (dr != null)
                    _clipValues = new object[] { dr[Txt.Column_Used], dr[Txt.Column_Win] };
                return;
            }
            // A paste before any copy changes nothing. A paste writes both copied values to every
            // selected row.
            if (_clipValues == null) return;
            foreach (int handle in view.GetSelectedRows())
            {
                DataRow dr = view.GetDataRow(handle);
                dr[Txt.Column_Used] = _clipValues[0];
                dr[Txt.Column_Win] = _clipValues[1];
            }
        }
    }
}
