using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex.Utility;

namespace obriTro.Report
{
    // 商品折扣设置窗口的控件，以及其处理函数用到的辅助调用
    public partial class dlgGoodsDiscountSetup
    {
        // 表格列：勾选、零售价、现会员价、现折扣状态，右侧预览的会员价与折扣状态
        private const string CheckStatusColName = "选择";
        private const string PriceColName = "零售价";
        private const string NowRealPriceColName = "会员价格";
        private const string sRealCheckStatusColName = "使用会员折扣";
        /// <summary>
        /// These match the ChangeRate and IsSale fields that the handlers read and write by literal
        /// name.
        /// </summary>
        private const string sViewPriceColName = "ChangeRate";
        private const string sViewCheckStatusColName = "IsSale";

        /// <summary>
        /// isBusy is set only while GoodsCellValueChanged runs, so the cell writes it makes do not
        /// re-enter it.
        /// </summary>
        private bool isLoaded, isBusy;
        private GridControl gridLeft, gridRight;
        private GridView viewLeft, viewRight;
        private ComboBoxEdit cboLeftCategory, cboRightCategory;
        private TextEdit txtLeftName, txtRightName, txtRate, txtReduce;
        private CheckEdit chkCalcPrice, chkByRate, chkByReduce, chkSetStatus, chkStatus, chkSelectAllGoods, chkSelectAllCategories;
        private SimpleButton btnMoveRight, btnMoveLeft, btnSave, btnHelp;
        private LabelControl lblHint;
        private ContextMenuStrip menuCheck;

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
            grid = new GridControl { Dock = DockStyle.Fill, ContextMenuStrip = menuCheck };
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsSelection.MultiSelect = true;
            parent.Controls.Add(grid);
            return view;
        }

        /// <summary>
        /// Docking lays out the last-added control first, so adding right, middle, left puts left
        /// at the edge, middle beside it and right in the rest. The two closing calls bring the
        /// enabled and read-only states in line with the initial check boxes.
        /// </summary>
        private void InitializeComponent()
        {
            menuCheck = new ContextMenuStrip();
            menuCheck.Items.Add("全部勾选", null, menuCheckAll_Click);
            menuCheck.Items.Add("全部取消", null, menuUncheckAll_Click);
            menuCheck.Opening += (s, e) => menuCheck.Tag = menuCheck.SourceControl;

            PanelControl left = new PanelControl { Dock = DockStyle.Left, Width = 380 };
            PanelControl right = new PanelControl { Dock = DockStyle.Fill };
            PanelControl middle = new PanelControl { Dock = DockStyle.Left, Width = 170 };
            PanelControl leftTop = new PanelControl { Dock = DockStyle.Top, Height = 60 };
            PanelControl rightTop = new PanelControl { Dock = DockStyle.Top, Height = 60 };
            viewLeft = NewGrid(left, out gridLeft);
            viewRight = NewGrid(right, out gridRight);
            left.Controls.Add(leftTop);
            right.Controls.Add(rightTop);

            cboLeftCategory = Put(leftTop, new ComboBoxEdit(), 8, 6, 110, "");
            txtLeftName = Put(leftTop, new TextEdit(), 124, 6, 140);
            Put(leftTop, new SimpleButton(), 270, 5, 50, "清除").Click += btnClearLeftName_Click;
            chkSelectAllCategories = Put(leftTop, new CheckEdit(), 8, 34, 120, "全选");
            cboRightCategory = Put(rightTop, new ComboBoxEdit(), 8, 6, 110, "");
            txtRightName = Put(rightTop, new TextEdit(), 124, 6, 140);
            Put(rightTop, new SimpleButton(), 270, 5, 50, "清除").Click += btnClearRightName_Click;
            chkSelectAllGoods = Put(rightTop, new CheckEdit(), 8, 34, 120, "全选");

            chkCalcPrice = Put(middle, new CheckEdit(), 8, 10, 150, "计算会员价");
            chkByRate = Put(middle, new CheckEdit(), 20, 36, 80, "按折扣%");
            txtRate = Put(middle, new TextEdit(), 100, 36, 60);
            chkByReduce = Put(middle, new CheckEdit(), 20, 62, 80, "按减价");
            txtReduce = Put(middle, new TextEdit(), 100, 62, 60);
            chkSetStatus = Put(middle, new CheckEdit(), 8, 94, 150, "设置折扣状态");
            chkStatus = Put(middle, new CheckEdit(), 20, 120, 140, "使用会员折扣");
            btnMoveRight = Put(middle, new SimpleButton(), 20, 160, 130, ">>");
            btnMoveLeft = Put(middle, new SimpleButton(), 20, 192, 130, "<<");
            btnSave = Put(middle, new SimpleButton(), 20, 240, 130, "保存");
            btnHelp = Put(middle, new SimpleButton(), 20, 272, 130, "帮助");
            lblHint = Put(middle, new LabelControl(), 8, 310, 150, "右侧为待保存的商品");
            chkByRate.Checked = true;
            chkStatus.Checked = true;

            cboLeftCategory.SelectedIndexChanged += FilterClick;
            txtLeftName.TextChanged += textBox1_TextChanged;
            cboRightCategory.SelectedIndexChanged += FilterRightClick;
            txtRightName.TextChanged += textBox2_TextChanged;
            chkSelectAllCategories.CheckedChanged += SelectAllCategories;
            chkSelectAllGoods.CheckedChanged += SelectAllGoods;
            chkCalcPrice.CheckedChanged += EnableCheckedChanged;
            chkByRate.CheckedChanged += RateEditCheckedChanged;
            chkByReduce.CheckedChanged += GoodsRateCheckedChanged;
            chkSetStatus.CheckedChanged += CategoryCheckReadOnlyChanged;
            chkStatus.CheckedChanged += CategoryRateCheckedChanged;
            btnMoveRight.Click += btnMoveRight_Click;
            btnMoveLeft.Click += btnMoveLeft_Click;
            btnSave.Click += SaveDiscount;
            viewLeft.DoubleClick += ToggleCategorySale;
            viewRight.DoubleClick += ToggleGoodsSale;
            viewRight.CellValueChanged += GoodsCellValueChanged;

            Controls.Add(right);
            Controls.Add(middle);
            Controls.Add(left);
            ClientSize = new Size(960, 520);
            Text = "商品折扣设置";
            VisibleChanged += dlgGoodsDiscountSetup_VisibleChanged;
            EnableCheckedChanged(null, EventArgs.Empty);
            CategoryCheckReadOnlyChanged(null, EventArgs.Empty);
        }

        private object BasicHelper { get { return HelpManager.Instance; } }
        private void RegistHelpTopicID(object helper, object obj, HelpType htType) { ((HelpManager)helper).SetHelp(obj, htType); }
        private void InitializeComboItem(ComboBoxEdit combo, GoodsPartInfo infoType) { ThisPublic.InitGoodsPartInfo(combo, infoType); }
        private void SetDataGridViewAbility(GridView view) { ThisPublic.InitGridView(view); }
        private void SetInputControlListener(GridControl grid, bool listen) { grid.ContextMenuStrip = listen ? menuCheck : null; }

        // 表格显示数据；勾选列由界面添加
        private void ShowDataInUI(GridControl grid, DataTable dt)
        {
            // Every row is reset to unchecked on each call, so checks never survive a reload; a
            // null table just empties the grid.
            if (dt != null && !dt.Columns.Contains(CheckStatusColName))
                dt.Columns.Add(CheckStatusColName, typeof(bool)).DefaultValue = false;
            if (dt != null)
                foreach (DataRow dr in dt.Rows) dr[CheckStatusColName] = false;
            grid.DataSource = dt;
        }

        // 全部勾选或取消：checkedData 为 true 时是左侧表格
        private void ResetCheckState(bool bCheck, bool checkedData)
        {
            DataTable dt = (checkedData ? gridLeft : gridRight).DataSource as DataTable;
            if (dt == null) return;
            foreach (DataRowView drv in dt.DefaultView)
                drv[CheckStatusColName] = bCheck;
        }

        private static string SqlString(string s) { return (s ?? "").Trim().Replace("'", "''"); }
        private static string 形成对数据库字段判断sql查询字符串(GoodsPartInfo field, string value)
        {
            // The value is placed inside the quoted literal as given, so it must already be
            // escaped, e.g. by SqlString.
            return string.Format(" and ([{0}] like '%{1}%')", field, value);
        }

        private static object GetDataMgr() { return DataMgr.Instance; }
        private static void BeginTransOn(object db) { BeginTrans(db); }
        private static void CommitOn(object db) { Commit(db); }
        private static void RollbackOn(object db) { Rollback(db); }
        private static bool SaveGoodsDiscountRow(string code, bool isSale, double rate) { return SaveGoodsDiscount(code, isSale, rate); }
    }
}
