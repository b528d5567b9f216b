using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// Shows the rows of a report query (the goods-out detail's sales report) in a grid to print or export.
    /// </summary>
    public class dlgInDetailReport : XtraForm
    {
        private readonly GridControl gridControl;

        public dlgInDetailReport(string strSql)
        {
            GridView view = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = view };
            view.GridControl = gridControl;
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowFooter = true;
            PanelControl bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 36 };
            SimpleButton btnPrint = new SimpleButton { Text = "打印" }, btnExport = new SimpleButton { Text = "导出" }, btnClose = new SimpleButton { Text = "关闭", DialogResult = DialogResult.Cancel };
            btnPrint.SetBounds(8, 6, 70, 24);
            btnExport.SetBounds(84, 6, 70, 24);
            btnClose.SetBounds(160, 6, 70, 24);
            // Text is read when the button is clicked, so the title set further down is the one
            // printed and exported.
            btnPrint.Click += (s, e) => ThisPublic.Print(gridControl, Text);
            btnExport.Click += (s, e) => ThisPublic.Export(gridControl, Text);
            bottom.Controls.AddRange(new Control[] { btnPrint, btnExport, btnClose });
            Controls.Add(gridControl);
            // The bottom panel is added after the grid, so it takes its strip first and the
            // fill-docked grid gets the rest.
            Controls.Add(bottom);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            Text = "物品销售报表";
            // The query runs inside the constructor, so a failing query throws before the form is
            // shown.
            DataTable dt = DataMgr.Instance.ExecuteForTable(strSql);
            gridControl.DataSource = dt;
            // Columns are generated from the bound table, so this call must come after DataSource
            // is set.
            view.PopulateColumns();
        }
    }
}
