using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Dev;
using ZalneNex.Interface;
using ZalneNex.Utility;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// Common frame of the grouped sales reports (per shopping guide, per goods): a date range,
    /// a grid of the sales the program recorded (POSINFO/POSDETAIL) in that range, print/export.
    /// </summary>
    public abstract class SaleStatForm : XtraForm, IRefresh, IPrint, IExport
    {
        protected GridControl gridControl;
        protected GridView gridView;
        protected DateEdit dtpBegin, dtpEnd;
        private bool m_bLoaded;

        protected SaleStatForm(string strCaption, HelpType htType)
        {
            gridView = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowFooter = true;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("刷新", null, RefreshTheData);
            menu.Items.Add("打印", null, (s, e) => Print(true));
            menu.Items.Add("导出", null, (s, e) => Export());
            gridControl.ContextMenuStrip = menu;

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            dtpBegin = new DateEdit(); dtpEnd = new DateEdit();
            SimpleButton btnQuery = new SimpleButton { Text = "查询" }, btnPrint = new SimpleButton { Text = "打印" }, btnExport = new SimpleButton { Text = "导出" };
            top.Controls.Add(new LabelControl { Text = "日期", Location = new System.Drawing.Point(8, 11) });
            dtpBegin.SetBounds(40, 8, 110, 22);
            top.Controls.Add(new LabelControl { Text = "至", Location = new System.Drawing.Point(156, 11) });
            dtpEnd.SetBounds(174, 8, 110, 22);
            btnQuery.SetBounds(292, 7, 60, 24);
            btnPrint.SetBounds(358, 7, 60, 24);
            btnExport.SetBounds(424, 7, 60, 24);
            top.Controls.AddRange(new Control[] { dtpBegin, dtpEnd, btnQuery, btnPrint, btnExport });
            btnQuery.Click += RefreshTheData;
            btnPrint.Click += (s, e) => Print(true);
            btnExport.Click += (s, e) => Export();
            dtpBegin.EditValueChanged += RefreshTheData;
            dtpEnd.EditValueChanged += RefreshTheData;
            dtpBegin.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpEnd.EditValue = DateTime.Today;

            ClientSize = new System.Drawing.Size(900, 520);
            Controls.Add(gridControl);
            Controls.Add(top);
            Text = strCaption;
            HelpManager.Instance.Add(this, htType);
            Load += delegate
            {
                DevFunc.InitGrid(gridView);
                m_bLoaded = true;
                RefreshTheData(null, EventArgs.Empty);
            };
        }

        /// <summary>The grouped query; @begin and @end bound POSINFO.日期.</summary>
        protected abstract string QuerySql { get; }

        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!m_bLoaded)
                return;
            DataTable dt = DataMgr.Instance.ExecuteForTable(QuerySql,
                dtpBegin.DateTime.Date.ToString("yyyy-MM-dd HH:mm:ss"), dtpEnd.DateTime.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            gridControl.DataSource = dt;
            gridView.PopulateColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns)
                if (dt != null && dt.Columns[col.FieldName].DataType != typeof(string))
                    col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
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
