using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // Controls and InitializeComponent of the points history (the _Designer piece holds another field list).
    public partial class dlgMemberHistory
    {
        private bool I1dbckOGKq;
        private GridControl lcYoQUI0K;
        private GridView VsgYO6eKX;
        private GridColumn JwwWdKVso, hmF4m817r;
        private ContextMenuStrip YdD04qbxe;
        private ToolStripMenuItem TfAXYjiZs, k4x5gxc3D, sFKeSh4v4, TApUQOc3A, rxGqp7lvw, UG788opP1, MPIPyakAh, byi, dxY6C9e4w;
        private ComboBoxEdit n6ZtHA8dp, mxcb1YdA4k;
        private DateEdit vpDpNViJl, N4XMyjqe4;
        private TextEdit kb9bHEV9Tx, sDdbFsi5LL, wi5yQ8HCQ;
        private CheckEdit IlQx4vrCq, WONVY2SkY;
        private SimpleButton DgbfQfDPd;

        private static object GetMain() => Main.Instance;
        private static object GetDb() => obriTro.Data.DataMgr.Instance;
        private static bool TextEquals(string a, string b) => a == b;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            VsgYO6eKX = new GridView();
            lcYoQUI0K = new GridControl { Dock = DockStyle.Fill, MainView = VsgYO6eKX };
            VsgYO6eKX.GridControl = lcYoQUI0K;
            VsgYO6eKX.OptionsBehavior.Editable = false;
            VsgYO6eKX.OptionsSelection.MultiSelect = true;
            VsgYO6eKX.OptionsView.ShowFooter = true;
            VsgYO6eKX.DoubleClick += DetailShortcut;
            string[] cols = { "录入日期", "单据编号", "会员编号", "会员姓名", "会员类型", "会员积分", "商品编号", "品名", "单位", "数量", "零售单价", "金额", "成本", "操作员", "备注" };
            foreach (string c in cols)
            {
                GridColumn col = new GridColumn { Caption = c, FieldName = c, Visible = true, VisibleIndex = VsgYO6eKX.Columns.Count };
                VsgYO6eKX.Columns.Add(col);
                if (c == "数量") JwwWdKVso = col;
                if (c == "成本") hmF4m817r = col;
            }
            YdD04qbxe = new ContextMenuStrip(components);
            TfAXYjiZs = new ToolStripMenuItem("销售明细"); k4x5gxc3D = new ToolStripMenuItem("打印小票"); rxGqp7lvw = new ToolStripMenuItem("删除");
            TApUQOc3A = new ToolStripMenuItem("商品入库"); sFKeSh4v4 = new ToolStripMenuItem("收银台"); byi = new ToolStripMenuItem("复制");
            UG788opP1 = new ToolStripMenuItem("打印"); MPIPyakAh = new ToolStripMenuItem("导出"); dxY6C9e4w = new ToolStripMenuItem("帮助");
            YdD04qbxe.Items.AddRange(new ToolStripItem[] { TfAXYjiZs, k4x5gxc3D, rxGqp7lvw, new ToolStripSeparator(), TApUQOc3A, sFKeSh4v4,
                new ToolStripSeparator(), byi, UG788opP1, MPIPyakAh, dxY6C9e4w });
            lcYoQUI0K.ContextMenuStrip = YdD04qbxe;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            n6ZtHA8dp = new ComboBoxEdit(); vpDpNViJl = new DateEdit(); N4XMyjqe4 = new DateEdit(); mxcb1YdA4k = new ComboBoxEdit();
            kb9bHEV9Tx = new TextEdit(); sDdbFsi5LL = new TextEdit(); wi5yQ8HCQ = new TextEdit();
            IlQx4vrCq = new CheckEdit { Checked = true }; WONVY2SkY = new CheckEdit { Checked = true };
            IlQx4vrCq.Properties.Caption = "正常"; WONVY2SkY.Properties.Caption = "作废";
            IlQx4vrCq.CheckedChanged += AutoCheckChanged;
            WONVY2SkY.CheckedChanged += AutoCheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            DgbfQfDPd = new SimpleButton { Text = "帮助" };
            btnFilter.Click += SearchEventToRefresh;
            btnReset.Click += btnSearch_Click;
            mxcb1YdA4k.SelectedIndexChanged += SearchEventToRefresh;
            object[] items = { "日期", n6ZtHA8dp, 80, vpDpNViJl, 110, "至", N4XMyjqe4, 110, "会员类型", mxcb1YdA4k, 90, null,
                "会员编号", kb9bHEV9Tx, 100, "姓名", sDdbFsi5LL, 90, "品名", wi5yQ8HCQ, 100, IlQx4vrCq, 56, WONVY2SkY, 56,
                btnFilter, 56, btnReset, 56, DgbfQfDPd, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(lcYoQUI0K);
            Controls.Add(top);
            Name = "dlgMemberHistory";
            Text = "积分历史";
            Load += dlgMemberHistory_Load;
        }
    }
}
