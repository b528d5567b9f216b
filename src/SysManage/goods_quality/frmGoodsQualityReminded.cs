using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex.Interface;

namespace obriTro.SysManage.goods_quality
{
    /// <summary>
    /// 保质期提醒: goods that use a shelf life and whose expiry date falls within the alarm days.
    /// </summary>
    public class frmGoodsQualityReminded : XtraForm, IRefresh, IPrint, IExport
    {
        private PanelControl pnlTop;
        private LabelControl lblDays;
        private SpinEdit spnDays;
        private SimpleButton btnRefresh;
        private GridControl gridControl;
        private GridView gridView;

        public frmGoodsQualityReminded()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pnlTop = new PanelControl();
            lblDays = new LabelControl();
            spnDays = new SpinEdit();
            btnRefresh = new SimpleButton();
            gridControl = new GridControl();
            gridView = new GridView();
            SuspendLayout();
            lblDays.Text = "到期天数:";
            lblDays.Location = new System.Drawing.Point(12, 14);
            spnDays.Location = new System.Drawing.Point(80, 11);
            spnDays.Size = new System.Drawing.Size(80, 21);
            spnDays.Properties.IsFloatValue = false;
            spnDays.Properties.MinValue = 0;
            spnDays.Properties.MaxValue = 3650;
            btnRefresh.Text = "刷新";
            btnRefresh.Location = new System.Drawing.Point(170, 9);
            btnRefresh.Size = new System.Drawing.Size(75, 25);
            btnRefresh.Click += new EventHandler(RefreshTheData);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 44;
            pnlTop.Controls.Add(lblDays);
            pnlTop.Controls.Add(spnDays);
            pnlTop.Controls.Add(btnRefresh);
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            Controls.Add(gridControl);
            Controls.Add(pnlTop);
            ClientSize = new System.Drawing.Size(760, 480);
            Name = "frmGoodsQualityReminded";
            Text = "保质期提醒";
            Load += new EventHandler(frmGoodsQualityReminded_Load);
            ResumeLayout(false);
        }

        private void frmGoodsQualityReminded_Load(object sender, EventArgs e)
        {
            spnDays.Value = SysCfg.m_nExpirationDaysAlarm;
            RefreshTheData(null, EventArgs.Empty);
        }

        public void RefreshTheData(object sender, EventArgs e)
        {
            string strLast = DateTime.Today.AddDays((double)spnDays.Value).ToString("yyyy-MM-dd");
            gridControl.DataSource = DataMgr.Instance.ExecuteForTable(
                "select 编号, 品名, 规格, 单位, 类别, 供应商, 库存数量, 生产日期, 保质期, 到期日期 from GoodsInfo"
                + " where 使用保质期 = 1 and 到期日期 is not null and date(到期日期) <= date(?) order by 到期日期", strLast);
        }

        public void Print(bool bPreview)
        {
            ThisPublic.Print(gridControl, Text);
        }

        public void Export()
        {
            ThisPublic.Export(gridControl, Text);
        }
    }
}
