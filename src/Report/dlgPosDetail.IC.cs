using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Report
{
    // Controls and InitializeComponent of the sales detail list.
    public partial class dlgPosDetail
    {
        private System.ComponentModel.IContainer components;
        private bool thOb7Y7R0P;
        private GridControl qJ7oRXsLj;
        private GridView DHi3i2s88;
        private GridColumn VcyQTEICF, VOCJ6hBN5, bka, bkb, bke;
        private ComboBoxEdit i49b2hmnLI, ceMh8IDxI, TyhbVPHkq9, XwTbg8Yiqq, vKZb3XMikC;
        private DateEdit pFGbMDKrK9, bki;
        private TextEdit oNq0Rx3Vp, YVqZyFiYW, TsObcIN2Do, IrkY2xMfG, bkj;
        private CheckEdit bkd, jQKbv0jMfB;
        private ContextMenuStrip iXhfniU76;
        private ToolStripMenuItem QZwWjnx72, KdSHpcUN4, qEZa1hADj, bkh, vppwfaCuP, JKVDnCiUh;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            qJ7oRXsLj = new GridControl { Dock = DockStyle.Fill };
            DHi3i2s88 = new GridView();
            iXhfniU76 = new ContextMenuStrip(components);
            KdSHpcUN4 = new ToolStripMenuItem("商品入库"); QZwWjnx72 = new ToolStripMenuItem("收银台"); bkh = new ToolStripMenuItem("复制");
            vppwfaCuP = new ToolStripMenuItem("打印"); JKVDnCiUh = new ToolStripMenuItem("导出"); qEZa1hADj = new ToolStripMenuItem("帮助");
            iXhfniU76.Items.AddRange(new ToolStripItem[] { KdSHpcUN4, QZwWjnx72, new ToolStripSeparator(), bkh, vppwfaCuP, JKVDnCiUh, qEZa1hADj });
            qJ7oRXsLj.MainView = DHi3i2s88;
            qJ7oRXsLj.ContextMenuStrip = iXhfniU76;
            DHi3i2s88.GridControl = qJ7oRXsLj;
            DHi3i2s88.OptionsBehavior.Editable = false;
            DHi3i2s88.OptionsView.ShowFooter = true;
            Col("流水号", "colf1"); Col("收银方式", "colf2"); Col("商品编号", "colf3"); Col("品名", "colf4"); Col("类别", "colf12");
            VcyQTEICF = Col("数量", "colf7"); VOCJ6hBN5 = Col("金额", "colf8"); bka = Col("进价", "colf9"); bkb = Col("成本", "colf10");
            bke = Col("利润率", "colf6"); Col("日期", "colf13"); Col("收银员", "colf20"); Col("供应商", "colf50");
            foreach (GridColumn c in new[] { VOCJ6hBN5, bkb })
                c.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            bke.SummaryItem.FieldName = "colf6";

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            i49b2hmnLI = new ComboBoxEdit(); pFGbMDKrK9 = new DateEdit(); bki = new DateEdit();
            ceMh8IDxI = new ComboBoxEdit(); TyhbVPHkq9 = new ComboBoxEdit(); XwTbg8Yiqq = new ComboBoxEdit(); vKZb3XMikC = new ComboBoxEdit();
            oNq0Rx3Vp = new TextEdit(); YVqZyFiYW = new TextEdit(); TsObcIN2Do = new TextEdit(); IrkY2xMfG = new TextEdit(); bkj = new TextEdit();
            bkd = new CheckEdit { Checked = true }; jQKbv0jMfB = new CheckEdit { Checked = true };
            bkd.Properties.Caption = "销售"; jQKbv0jMfB.Properties.Caption = "退货";
            bkd.CheckedChanged += chkNote_CheckedChanged;
            jQKbv0jMfB.CheckedChanged += chkUseDate_CheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            btnFilter.Click += FilterChanged;
            btnReset.Click += btnReset_Click;
            foreach (ComboBoxEdit c in new[] { ceMh8IDxI, TyhbVPHkq9, XwTbg8Yiqq, vKZb3XMikC })
                c.SelectedIndexChanged += FilterChanged;
            object[] items = { "日期", i49b2hmnLI, 70, pFGbMDKrK9, 120, "至", bki, 120, "流水号", oNq0Rx3Vp, 110, "商品编号", YVqZyFiYW, 100,
                "品名", IrkY2xMfG, 100, null, "收银方式", ceMh8IDxI, 80, "类别", TyhbVPHkq9, 80, "供应商", XwTbg8Yiqq, 80, "收银员", vKZb3XMikC, 80,
                "会员", TsObcIN2Do, 70, "备注", bkj, 70, bkd, 50, jQKbv0jMfB, 50, btnFilter, 56, btnReset, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(1000, 560);
            Controls.Add(qJ7oRXsLj);
            Controls.Add(top);
            Name = "dlgPosDetail";
            Text = "销售明细";
            Load += dlgPosDetail_Load;
        }

        private GridColumn Col(string strCaption, string strField)
        {
            GridColumn col = new GridColumn { Caption = strCaption, FieldName = strField, Visible = true, VisibleIndex = DHi3i2s88.Columns.Count };
            DHi3i2s88.Columns.Add(col);
            return col;
        }

        // Helpers of the (unwired) save-to-file handler.
        private static bool ijjUNTbYFT7sN0s9g1gv() => Main.Instance.CanUse();
        private static string uuEF549km() => Application.StartupPath;
        private static string blh(string s) => s.EndsWith("\\") || s.EndsWith("/") ? "\\" : "";
        private string x8TGpvbYif4oB5gbORW3() => "\\" + Name + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
        private static DataTable blg(DataTable t) => t;
        private static object x5nCLNbHzuJPaT1EBO98(GridControl g) => g.DataSource;
        private static void g12t3xbYbAbGcgmRwnUX(DataTable t, string strPath) => t.WriteXml(strPath, XmlWriteMode.WriteSchema);
        private static void Dk00iHbY1DpOj6H8xk99(Exception ex, System.Reflection.MethodBase m, string[] args) => ZalneNex.PublicFunc.ShowExceptionErr(ex, m, args);
        private static System.Reflection.MethodBase BkNpA9bYvEpH898d2Ag0() => System.Reflection.MethodBase.GetCurrentMethod();
    }
}
