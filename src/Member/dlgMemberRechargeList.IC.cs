using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // Controls and InitializeComponent of the top-up statistics.
    public partial class dlgMemberRechargeList
    {
        // Column names of the list query (a resource text not in the tree).
        private const string FIELD_SLIPDATE = "充值日期", FIELD_USER_NO = "类型", FIELD_CARD_NO = "卡号", FIELD_N_CHNAME = "姓名",
            FIELD_USERNAME = "操作员", FIELD_SHOP_NO = "支付方式";
        private System.ComponentModel.IContainer components;
        private bool oN7bKTQ6K9;
        private GridControl k3xAHVWt0;
        private GridView aqJi3yKql;
        private ContextMenuStrip WDvhMaQjD;
        private ToolStripMenuItem GM6Ze3dmM, LWf6Q8aiL, uWseJt6ti, jKWkt4sEW, qn, qq, H8abF7FdHB, mnuPrintTicket, qo;
        private ComboBoxEdit L5B0oHS7R, hC9aD1HWG, qr, QPjJ35TQC;
        private DateEdit pvwIClFCp, afWoqHxmK;
        private TextEdit O6KObmFcm, n7dRDGalE, wV5b1W37cZ;
        private CalcEdit F6b3c4qcu;
        private SimpleButton rG9HXCNCj;

        private void TS5FHCyK7(DateTime dateStart, DateTime dateEnd)
        {
            SetDateRange(dateStart, dateEnd);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            aqJi3yKql = new GridView();
            k3xAHVWt0 = new GridControl { Dock = DockStyle.Fill, MainView = aqJi3yKql };
            aqJi3yKql.GridControl = k3xAHVWt0;
            aqJi3yKql.OptionsBehavior.Editable = false;
            aqJi3yKql.OptionsSelection.MultiSelect = true;
            aqJi3yKql.OptionsView.ShowFooter = true;
            aqJi3yKql.DoubleClick += OpenFocusedRow_Click;
            WDvhMaQjD = new ContextMenuStrip(components);
            GM6Ze3dmM = new ToolStripMenuItem("充值"); LWf6Q8aiL = new ToolStripMenuItem("修改"); uWseJt6ti = new ToolStripMenuItem("删除");
            mnuPrintTicket = new ToolStripMenuItem("打印小票"); H8abF7FdHB = new ToolStripMenuItem("收支明细"); qq = new ToolStripMenuItem("复制");
            jKWkt4sEW = new ToolStripMenuItem("打印"); qn = new ToolStripMenuItem("导出"); qo = new ToolStripMenuItem("帮助");
            WDvhMaQjD.Items.AddRange(new ToolStripItem[] { GM6Ze3dmM, LWf6Q8aiL, uWseJt6ti, mnuPrintTicket, H8abF7FdHB, new ToolStripSeparator(), qq, jKWkt4sEW, qn, qo });
            mnuPrintTicket.Click += ShowFocusedRowInfo_Click;
            k3xAHVWt0.ContextMenuStrip = WDvhMaQjD;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            L5B0oHS7R = new ComboBoxEdit(); pvwIClFCp = new DateEdit(); afWoqHxmK = new DateEdit();
            hC9aD1HWG = new ComboBoxEdit(); qr = new ComboBoxEdit(); QPjJ35TQC = new ComboBoxEdit(); F6b3c4qcu = new CalcEdit();
            O6KObmFcm = new TextEdit(); n7dRDGalE = new TextEdit(); wV5b1W37cZ = new TextEdit();
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            rG9HXCNCj = new SimpleButton { Text = "帮助" };
            btnFilter.Click += btnFilter_Click;
            btnReset.Click += btnReset_Click;
            object[] items = { "日期", L5B0oHS7R, 80, pvwIClFCp, 110, "至", afWoqHxmK, 110, "会员类型", hC9aD1HWG, 90, "操作员", qr, 90, null,
                "卡号", O6KObmFcm, 100, "姓名", n7dRDGalE, 90, "支付方式", wV5b1W37cZ, 80, "金额", QPjJ35TQC, 50, F6b3c4qcu, 80,
                btnFilter, 56, btnReset, 56, rG9HXCNCj, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(k3xAHVWt0);
            Controls.Add(top);
            Name = "dlgMemberRechargeList";
            Text = "充值统计";
            Load += dlgMemberRechargeList_Load;
        }
    }
}
