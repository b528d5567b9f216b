using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex.Dev;

namespace obriTro.Report
{
    // 交班统计窗口的控件，以及其处理函数用到的辅助调用
    public partial class dlgSettlementList
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl1 = new GroupControl { Text = "查询条件", Dock = DockStyle.Top, Height = 70 };
            comboBoxPeriod = new ComboBoxEdit { Location = new Point(60, 30), Size = new Size(90, 21) };
            dateEditBegin = new DateEdit { Location = new Point(195, 30), Size = new Size(100, 21) };
            dateEditEnd = new DateEdit { Location = new Point(320, 30), Size = new Size(100, 21) };
            labelControl1 = new LabelControl { Text = "时间", Location = new Point(10, 33) };
            labelControl2 = new LabelControl { Text = "从", Location = new Point(160, 33) };
            labelControl3 = new LabelControl { Text = "到", Location = new Point(300, 33) };
            labelControl4 = new LabelControl { Text = "收银员", Location = new Point(430, 33) };
            comboBoxHandler = new ComboBoxEdit { Location = new Point(475, 30), Size = new Size(90, 21) };
            textEditGoodsNo = new TextEdit { Location = new Point(575, 30), Size = new Size(90, 21) };
            simpleButton1 = new SimpleButton { Text = "查询", Location = new Point(675, 28), Size = new Size(60, 25) };
            simpleButton2 = new SimpleButton { Text = "重置", Location = new Point(740, 28), Size = new Size(60, 25) };
            btnHelp = new SimpleButton { Text = "帮助", Location = new Point(805, 28), Size = new Size(60, 25) };
            simpleButton1.Click += RefreshTheData;
            simpleButton2.Click += OnResetQuery;
            comboBoxHandler.SelectedIndexChanged += OnShiftChanged;
            comboBoxHandler.TextChanged += OnShiftChanged;
            textEditGoodsNo.TextChanged += OnShiftChanged;
            groupControl1.Controls.AddRange(new Control[] { labelControl1, comboBoxPeriod, labelControl2, dateEditBegin, labelControl3, dateEditEnd,
                labelControl4, comboBoxHandler, textEditGoodsNo, simpleButton1, simpleButton2, btnHelp });

            contextMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem("交班结算");
            toolStripMenuItem2 = new ToolStripMenuItem("新增结算");
            toolStripMenuItem3 = new ToolStripMenuItem("查看");
            toolStripMenuItem4 = new ToolStripMenuItem("删除");
            toolStripMenuItem5 = new ToolStripMenuItem("打印");
            toolStripMenuItem6 = new ToolStripMenuItem("导出");
            toolStripMenuItem7 = new ToolStripMenuItem("筛选");
            menuItemHelp = new ToolStripMenuItem("帮助");
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4,
                toolStripSeparator1, toolStripMenuItem5, toolStripMenuItem6, toolStripMenuItem7, toolStripSeparator2, menuItemHelp });

            gridControl = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, ContextMenuStrip = contextMenuStrip };
            bandedGridView = new BandedGridView(gridControl);
            gridControl.MainView = bandedGridView;
            bandedGridView.OptionsBehavior.Editable = false;
            bandedGridView.OptionsSelection.MultiSelect = true;
            gridBand1 = new GridBand { Caption = "收银员结算" };
            bandedGridView.Bands.Add(gridBand1);
            string[] fields = { "收银员", "上班时间", "下班时间", "入库_商品数量", "入库_商品金额", "出库_商品数量", "出库_商品金额",
                "销售_小票数量", "销售_商品数量", "销售_零售金额", "销售_折扣金额", "销售_实收金额", "销售_会员积分",
                "退货_小票数量", "退货_商品数量", "退货_实退金额", "退货_会员积分", "备注", "时间" };
            foreach (string f in fields)
            {
                BandedGridColumn col = new BandedGridColumn { FieldName = f, Caption = f.Replace('_', ' '), Visible = true, OwnerBand = gridBand1 };
                bandedGridView.Columns.Add(col);
                gridBand1.Columns.Add(col);
            }

            Controls.Add(gridControl);
            Controls.Add(groupControl1);
            ClientSize = new Size(900, 500);
            Text = "交班统计";
            Load += dlgSettlementList_Load;
        }

        private string[] GetSaleMans()
        {
            DataTable dt = DataCRUD.GetUser();
            string[] names = new string[dt == null ? 0 : dt.Rows.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = dt.Rows[i]["姓名"].ToString();
            return names;
        }

        private bool ne() { return DataUser.IsAdmin(); }
        private void nj(long nID) { obriTro.Basic.dlgSettlement.Show(nID); }
        private void nm(object form, bool disposing) { base.Dispose(disposing); }
        private static void nl(ToolStripMenuItem item, EventHandler handler) { item.Click += handler; }
        private static object nk(GridView view, int handle) { return view.GetDataRow(handle); }
        private static object cIs3uLM6iAQFQLLKoFv(Control c) { return c.Text; }
        private static DateTime tq7xAoMnuTU4WdxncZI() { return DateTime.Now; }
        private static void k1T5ZdM3LVge1KCVY1Z(DateEdit edit, object value) { edit.EditValue = value; }
        private static DateTime NcGpkqMPVuSC0lVmcww(string s) { return DateTime.Parse(s); }
        private static object vc77BaM96GmVSlX7vWU(DateEdit edit) { return edit.EditValue; }
        private static object ti5PFmM0tvmnlQM6xKm(string s, string oldValue, string newValue) { return s.Replace(oldValue, newValue); }
        private static void yBidAKMSNyc6vRaZr8i(Control c, bool enabled) { c.Enabled = enabled; }
        private static bool pP8AK9M4wTd5HgQ6ps7(object a, string b) { return (string)a == b; }
        private static void UkjL7BMDHmSm6N7r2sb(Control c, string text) { c.Text = text; }
        private static void OKh3DBMHKxCD5dVorHZ(ComboBoxEdit combo, string text) { combo.Text = text; }
        private static object vIDb3eMYNfOr48OXNnW() { return Main.Instance; }
        private static void A8WTgqMyYTJPtpC9Wju(object main) { obriTro.Basic.dlgSettlement.Show(0L); }
        private static void NKSrOmojaVEYKDkgsHx(object main) { ((Main)main).交班结算(); }
        private static bool bDHl1Yo1wfarwD0EZaT(object main) { return ((Main)main).CanUse(); }
        private static void wxZo3CoOBBGHejVac1i(object main) { ((Main)main).RefreshAllForm(); }
        private static bool UtJrZFM8hkw9rCjnEvR(PowerType pt) { return DataUser.HasPowerWithMsg(pt); }
        private static object uwBn9RMmQvJWty094FY(GridView view) { return view.GetFocusedDataRow(); }
        private static object A15yrvMaschyiyro1pX(DataRow row, string column) { return row[column]; }
        private static int pwUaweobQjGQBokAEoB(GridView view) { return view.SelectedRowsCount; }
        private static object mNREjEoGPVmptUSTFBB(GridView view) { return view.GetSelectedRows(); }
        private static void XiaJ98oRjDmnQ0JlJyy(GridView view, int handle) { view.FocusedRowHandle = handle; }
        private static void XATOawoveVbXy4uZt1d(string msg) { PublicFunc.MsgError(msg); }
        private static bool I50jNpodsUbrNZFrZFb(string msg) { return PublicFunc.MsgQuestion(msg); }
        private static void rcr2kQoW6Pjv8ehWivb(string msg) { PublicFunc.MsgSuccess(msg); }
        private static object iUroe4MemOiyGiW0qem() { return DataMgr.Instance; }
        private static void tMHSFroJxQ7VBbq2AAo(object db) { ((DataMgr)db).BeginTrans(); }
        private static void MEiVh7oVH0yHyscH6Wd(object db) { ((DataMgr)db).Commit(); }
        private static void NL3h55olarxBu8fxrKO(object db) { ((DataMgr)db).Rollback(); }
        private static bool dYuvLOoDOEN43LffJxP(long nID) { return DataCRUD.DeleteSettlementInfo(nID); }
        private static void b4NNaYoZRyrOkSjnNRV(DevExpress.XtraGrid.GridControl grid, object title) { ThisPublic.Print(grid, (string)title); }
        private static void GqRWDaoA5sGvnZxhy1q(DevExpress.XtraGrid.GridControl grid, object title) { ThisPublic.Export(grid, (string)title); }
        private static void AK5ZtjoSx9O7UfwkGY0(GridView view) { view.OptionsView.ShowAutoFilterRow = !view.OptionsView.ShowAutoFilterRow; }
        private static void WlGyAooucHKsoY1tADP(System.ComponentModel.IContainer c) { c.Dispose(); }
    }
}
