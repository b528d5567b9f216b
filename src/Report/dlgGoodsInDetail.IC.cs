using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Report
{
    // InitializeComponent of the stock-in statistics and the small helpers its handlers use.
    public partial class dlgGoodsInDetail
    {
        private ToolStripMenuItem miDelete, miStockIn, miFilterRow, miGoodsIn;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridControl = new GridControl { Dock = DockStyle.Fill };
            gridView = new GridView();
            popupMenu = new ContextMenuStrip(components);
            miRefresh = new ToolStripMenuItem("刷新"); miGotoDetail = new ToolStripMenuItem("修改入库"); miGoodsIn = new ToolStripMenuItem("商品入库");
            miStockIn = new ToolStripMenuItem("新增入库"); miDelete = new ToolStripMenuItem("删除"); miFilterRow = new ToolStripMenuItem("筛选行");
            miPrint = new ToolStripMenuItem("打印"); miPreview = new ToolStripMenuItem("预览"); miExportExcel = new ToolStripMenuItem("导出Excel");
            miExportText = new ToolStripMenuItem("导出文本"); miColumnSetting = new ToolStripMenuItem("列设置"); miHelp = new ToolStripMenuItem("帮助");
            toolStripSeparator1 = new ToolStripSeparator(); toolStripSeparator2 = new ToolStripSeparator();
            popupMenu.Items.AddRange(new ToolStripItem[] { miRefresh, miGotoDetail, miGoodsIn, miStockIn, miDelete, miFilterRow, toolStripSeparator1,
                miPrint, miPreview, miExportExcel, miExportText, miColumnSetting, toolStripSeparator2, miHelp });
            miRefresh.Click += RefreshTheData;
            miPreview.Click += PubDevExpressSortGridColumn;
            miExportText.Click += PubDevExpressSaveExcelGridColumn;
            miColumnSetting.Click += ToggleFilterRow;
            gridControl.MainView = gridView;
            gridControl.ContextMenuStrip = popupMenu;
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.DoubleClick += FocusedRecord_Click;
            colGoodsNo = Col("编码", "编码", true); colGoodsName = Col("名称", "名称", true); colPattern = Col("规格", "规格", true);
            colCount = Col("数量", "数量", true); colMoney = Col("金额", "金额", true); colPrice = Col("单均价", "单均价", true);
            colProfit = Col("单均利", "单均利", true); colCostMoney = Col("成本合计", "成本合计", true); colProfitRate = Col("毛利率", "毛利率", true);
            colCostPrice = Col("成本价", "成本价", false); colUnit = Col("单位", "单位", false); colDate = Col("日期", "日期", false);
            colBillNo = Col("单号", "单号", false); colMemo = Col("备注", "备注", false); colSupplier = Col("供应商", "供应商名", false);
            foreach (GridColumn c in new[] { colCount, colMoney, colProfit, colCostMoney })
                c.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

            groupControl1 = new GroupControl { Dock = DockStyle.Top, Height = 96, Text = "查询条件" };
            cboDateRange = new ComboBoxEdit(); dateEditBegin = new DateEdit(); dateTimeEnd = new DateEdit();
            cboGoodsPartInfoType = new ComboBoxEdit(); cboGoodsPartInfoModel = new ComboBoxEdit(); cboGoodsPartInfoCustomer = new ComboBoxEdit();
            txtGoodsNo = new TextEdit(); txtImExportNote = new TextEdit(); txtPayBackNote = new TextEdit(); txtImImportNo = new TextEdit();
            lblDateBegin = Lbl("日期"); lblDateEnd = Lbl("至"); lblType = Lbl("类别"); lblModel = Lbl("规格"); lblCustomer = Lbl("供应商");
            lblGoodsNo = Lbl("编码"); lblImExportNote = Lbl("入库备注"); lblPayBackNote = Lbl("付款备注"); lblImportNo = Lbl("单号");
            btnQuery = Btn("查询"); btnReset = Btn("重置"); btnPrint = Btn("打印"); btnPreview = Btn("预览"); btnExport = Btn("导出");
            btnSetting = Btn("筛选行"); btnHelp = Btn("帮助"); btnClose = Btn("关闭");
            Control[] row1 = { lblDateBegin, cboDateRange, dateEditBegin, lblDateEnd, dateTimeEnd, lblType, cboGoodsPartInfoType, lblModel, cboGoodsPartInfoModel,
                lblCustomer, cboGoodsPartInfoCustomer, btnHelp, btnClose };
            Control[] row2 = { lblGoodsNo, txtGoodsNo, lblImExportNote, txtImExportNote, lblPayBackNote, txtPayBackNote, lblImportNo, txtImImportNo,
                btnQuery, btnReset, btnPrint, btnPreview, btnExport, btnSetting };
            Place(row1, 28);
            Place(row2, 60);
            btnQuery.Click += RefreshTheData;
            btnReset.Click += btnReset_Click;
            btnPrint.Click += PubDevExpressSortGridColumn;
            btnPreview.Click += PubDevExpressSortGridColumn;
            btnExport.Click += PubDevExpressSaveExcelGridColumn;
            btnSetting.Click += ToggleFilterRow;
            btnClose.Click += (s, e) => Close();
            foreach (ComboBoxEdit c in new[] { cboGoodsPartInfoType, cboGoodsPartInfoModel, cboGoodsPartInfoCustomer })
                c.SelectedIndexChanged += GoodsPartInfo_SelectedIndexChanged;

            ClientSize = new System.Drawing.Size(1000, 560);
            Controls.Add(gridControl);
            Controls.Add(groupControl1);
            Name = "dlgGoodsInDetail";
            Text = "入库统计";
            Load += dlgGoodsInDetai_Load;
        }

        private GridColumn Col(string strCaption, string strField, bool bVisible)
        {
            GridColumn col = new GridColumn { Caption = strCaption, FieldName = strField, Visible = bVisible };
            gridView.Columns.Add(col);
            // Visible columns take their position among all columns added so far; the nine visible
            // ones are created first, so they get 0 to 8.
            if (bVisible)
                col.VisibleIndex = gridView.Columns.Count - 1;
            return col;
        }

        private static LabelControl Lbl(string strText) => new LabelControl { Text = strText };

        private static SimpleButton Btn(string strText) => new SimpleButton { Text = strText, Width = 56 };

        private void Place(Control[] row, int y)
        {
            int x = 6;
            foreach (Control c in row)
            {
                if (c is LabelControl)
                    c.Location = new System.Drawing.Point(x, y + 3);
                else
                    c.SetBounds(x, y, c is SimpleButton ? 56 : 90, 22);
                groupControl1.Controls.Add(c);
                // Labels advance by 13 px per character plus a 6 px gap, e.g. a four-character
                // label moves x by 58; other controls advance by their width plus 6.
                x += (c is LabelControl ? c.Text.Length * 13 : c.Width) + 6;
            }
        }

        private static void SetEditValue(BaseEdit edit, object value)
        {
            edit.EditValue = value;
        }

        private static DateTime ParseDate(string strText)
        {
            // Only the three exact formats parse; a missing month or day becomes 1, and any other
            // text throws a FormatException.
            return DateTime.ParseExact(strText, new[] { "yyyyMMdd", "yyyyMM", "yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        // The date editors can be edited only for the custom range.
        private static bool IsCustomRange(string strRange, string strEditor)
        {
            return strRange == "自定义";
        }
    }
}
