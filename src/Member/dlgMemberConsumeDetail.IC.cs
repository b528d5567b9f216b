using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // Controls, InitializeComponent and small helpers of the consumption detail (the Designer piece holds another field list).
    public partial class dlgMemberConsumeDetail
    {
        private bool jQKbv0jMfB;
        private GridControl DHtTcquBR;
        private GridView yEKOxqlNM;
        private GridColumn hBA6QLKxt, lKMkRvY6e, U7MzEuoaf, fcD9VQ5dw;
        private ContextMenuStrip x8GIoKr48;
        private ToolStripMenuItem ben, beo, S2giV9lcb, rv7yGVg5O, bep, iXhfniU76;
        private ComboBoxEdit VcyQTEICF, qEZa1hADj;
        private DateEdit Qv8lhqoHQ, VOCJ6hBN5;
        private TextEdit IrkY2xMfG, xYHrV3ldP, dvXLcvap2;
        private CheckEdit TX0UwbQZK, JKVDnCiUh;
        private SimpleButton oNq0Rx3Vp;

        private static DateTime GetNow() => DateTime.Now;
        private static object GetMain() => Main.Instance;
        private static void SetEditValue(BaseEdit e, object v) => e.EditValue = v;
        private static object GetEditValue(BaseEdit e) => e.EditValue;
        private static object ReplaceText(string s, string a, string b) => s.Replace(a, b);
        private static void SetEnabled(Control c, bool b) => c.Enabled = b;
        private static bool TextEquals(object a, string b) => (string)a == b;
        private static void SetText(Control c, string s) => c.Text = s;
        private static void SetSelectedItem(ComboBoxEdit c, object o) => c.SelectedItem = o;
        private static bool IsChecked(CheckEdit c) => c.Checked;
        private static object GetText(Control c) => c.Text;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            yEKOxqlNM = new GridView();
            DHtTcquBR = new GridControl { Dock = DockStyle.Fill, MainView = yEKOxqlNM };
            yEKOxqlNM.GridControl = DHtTcquBR;
            yEKOxqlNM.OptionsBehavior.Editable = false;
            yEKOxqlNM.OptionsView.ShowFooter = true;
            hBA6QLKxt = Col("数量"); fcD9VQ5dw = Col("金额"); U7MzEuoaf = Col("成本"); lKMkRvY6e = Col(DxConstant.ProfitRateFieldName);
            foreach (GridColumn c in new[] { hBA6QLKxt, fcD9VQ5dw, U7MzEuoaf })
                c.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            x8GIoKr48 = new ContextMenuStrip(components);
            beo = new ToolStripMenuItem("商品入库"); ben = new ToolStripMenuItem("收银台"); bep = new ToolStripMenuItem("复制");
            S2giV9lcb = new ToolStripMenuItem("打印"); rv7yGVg5O = new ToolStripMenuItem("导出"); iXhfniU76 = new ToolStripMenuItem("帮助");
            x8GIoKr48.Items.AddRange(new ToolStripItem[] { beo, ben, new ToolStripSeparator(), bep, S2giV9lcb, rv7yGVg5O, iXhfniU76 });
            DHtTcquBR.ContextMenuStrip = x8GIoKr48;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            VcyQTEICF = new ComboBoxEdit(); Qv8lhqoHQ = new DateEdit(); VOCJ6hBN5 = new DateEdit(); qEZa1hADj = new ComboBoxEdit();
            IrkY2xMfG = new TextEdit(); xYHrV3ldP = new TextEdit(); dvXLcvap2 = new TextEdit();
            TX0UwbQZK = new CheckEdit { Checked = true }; JKVDnCiUh = new CheckEdit { Checked = true };
            TX0UwbQZK.Properties.Caption = "正常"; JKVDnCiUh.Properties.Caption = "退货";
            TX0UwbQZK.CheckedChanged += TX0UwbQZK_CheckedChanged;
            JKVDnCiUh.CheckedChanged += JKVDnCiUh_CheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            oNq0Rx3Vp = new SimpleButton { Text = "帮助" };
            btnFilter.Click += FilterChanged;
            btnReset.Click += Reset_Click;
            qEZa1hADj.SelectedIndexChanged += FilterChanged;
            object[] items = { "日期", VcyQTEICF, 90, Qv8lhqoHQ, 110, "至", VOCJ6hBN5, 110, "类别", qEZa1hADj, 90, null,
                "会员编号", IrkY2xMfG, 100, "商品", xYHrV3ldP, 90, "品名", dvXLcvap2, 100, TX0UwbQZK, 56, JKVDnCiUh, 56,
                btnFilter, 56, btnReset, 56, oNq0Rx3Vp, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(DHtTcquBR);
            Controls.Add(top);
            Name = "dlgMemberConsumeDetail";
            Text = "消费明细";
            Load += dlgMemberConsumeDetail_Load;
        }

        private GridColumn Col(string strField)
        {
            GridColumn col = new GridColumn { Caption = strField, FieldName = strField, Visible = true, VisibleIndex = yEKOxqlNM.Columns.Count };
            yEKOxqlNM.Columns.Add(col);
            return col;
        }
    }
}
