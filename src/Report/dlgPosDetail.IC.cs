/*
 * Builds the sales detail window: a read-only grid with a footer fills the form, under a top panel
 * of query editors placed by Data.ThisPublic.LayoutQueryBar. The grid columns bind to generic
 * field names such as colf1, so the loaded data must carry columns with those names. Choosing a
 * pay type, category, supplier or operator, or pressing the query button, raises FilterChanged.
 * The reset button, the sale and return check boxes and form Load each go to their own handler.
 */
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
        /// <summary>
        /// The grid's context menu is created with this container, so the menu is registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private bool isLoaded;
        private GridControl dataGrid;
        private GridView dataView;
        private GridColumn colQuantity, colSales, colBuyPrice, colCost, colProfitRate;
        private ComboBoxEdit cbxDate, cbxPayType, cbxCategory, cbxSupplier, cbxOperator;
        private DateEdit dteBegin, dteEnd;
        private TextEdit txtFlowNo, txtGoodsNo, txtMember, txtGoodsName, txtRemark;
        private CheckEdit chkSale, chkReturn;
        private ContextMenuStrip popMenu;
        private ToolStripMenuItem popMenuAction, popCopyGoodsNo, popHelp, popGridView, popPrint, popExport;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataGrid = new GridControl { Dock = DockStyle.Fill };
            dataView = new GridView();
            popMenu = new ContextMenuStrip(components);
            popCopyGoodsNo = new ToolStripMenuItem("商品入库"); popMenuAction = new ToolStripMenuItem("收银台"); popGridView = new ToolStripMenuItem("复制");
            popPrint = new ToolStripMenuItem("打印"); popExport = new ToolStripMenuItem("导出"); popHelp = new ToolStripMenuItem("帮助");
            popMenu.Items.AddRange(new ToolStripItem[] { popCopyGoodsNo, popMenuAction, new ToolStripSeparator(), popGridView, popPrint, popExport, popHelp });
            dataGrid.MainView = dataView;
            dataGrid.ContextMenuStrip = popMenu;
            dataView.GridControl = dataGrid;
            dataView.OptionsBehavior.Editable = false;
            dataView.OptionsView.ShowFooter = true;
            Col("流水号", "colf1"); Col("收银方式", "colf2"); Col("商品编号", "colf3"); Col("品名", "colf4"); Col("类别", "colf12");
            colQuantity = Col("数量", "colf7"); colSales = Col("金额", "colf8"); colBuyPrice = Col("进价", "colf9"); colCost = Col("成本", "colf10");
            colProfitRate = Col("利润率", "colf6"); Col("日期", "colf13"); Col("收银员", "colf20"); Col("供应商", "colf50");
            foreach (GridColumn c in new[] { colSales, colCost })
                c.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colProfitRate.SummaryItem.FieldName = "colf6";

            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 64 };
            cbxDate = new ComboBoxEdit(); dteBegin = new DateEdit(); dteEnd = new DateEdit();
            cbxPayType = new ComboBoxEdit(); cbxCategory = new ComboBoxEdit(); cbxSupplier = new ComboBoxEdit(); cbxOperator = new ComboBoxEdit();
            txtFlowNo = new TextEdit(); txtGoodsNo = new TextEdit(); txtMember = new TextEdit(); txtGoodsName = new TextEdit(); txtRemark = new TextEdit();
            chkSale = new CheckEdit { Checked = true }; chkReturn = new CheckEdit { Checked = true };
            chkSale.Properties.Caption = "销售"; chkReturn.Properties.Caption = "退货";
            chkSale.CheckedChanged += chkSale_CheckedChanged;
            chkReturn.CheckedChanged += chkReturn_CheckedChanged;
            SimpleButton btnFilter = new SimpleButton { Text = "查询" }, btnReset = new SimpleButton { Text = "重置" };
            btnFilter.Click += FilterChanged;
            btnReset.Click += btnReset_Click;
            foreach (ComboBoxEdit c in new[] { cbxPayType, cbxCategory, cbxSupplier, cbxOperator })
                c.SelectedIndexChanged += FilterChanged;
            object[] items = { "日期", cbxDate, 70, dteBegin, 120, "至", dteEnd, 120, "流水号", txtFlowNo, 110, "商品编号", txtGoodsNo, 100,
                "品名", txtGoodsName, 100, null, "收银方式", cbxPayType, 80, "类别", cbxCategory, 80, "供应商", cbxSupplier, 80, "收银员", cbxOperator, 80,
                "会员", txtMember, 70, "备注", txtRemark, 70, chkSale, 50, chkReturn, 50, btnFilter, 56, btnReset, 56 };
            Data.ThisPublic.LayoutQueryBar(top, items);
            ClientSize = new System.Drawing.Size(1000, 560);
            Controls.Add(dataGrid);
            Controls.Add(top);
            Name = "dlgPosDetail";
            Text = "销售明细";
            Load += dlgPosDetail_Load;
        }

        private GridColumn Col(string strCaption, string strField)
        {
            // VisibleIndex is read before the column is added, so each call appends at the right:
            // the first column gets 0 and the fifth gets 4.
            GridColumn col = new GridColumn { Caption = strCaption, FieldName = strField, Visible = true, VisibleIndex = dataView.Columns.Count };
            dataView.Columns.Add(col);
            return col;
        }

        // Helpers of the (unwired) save-to-file handler.
        private static bool CanUse() => Main.Instance.CanUse();
        private static string GetStartupPath() => Application.StartupPath;
        private static string GetPathSeparator(string s) => s.EndsWith("\\") || s.EndsWith("/") ? "\\" : "";
        /// <summary>
        /// The name is a leading backslash, the form name and a 14-digit timestamp, so the result
        /// can be appended to a folder path.
        /// </summary>
        private string GetSaveFileName() => "\\" + Name + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
        private static DataTable AsTable(DataTable t) => t;
        private static object GetDataSource(GridControl g) => g.DataSource;
        /// <summary>
        /// WriteSchema writes the column definitions together with the rows, so the file can be
        /// read back with its types.
        /// </summary>
        private static void WriteXmlWithSchema(DataTable t, string strPath) => t.WriteXml(strPath, XmlWriteMode.WriteSchema);
        private static void ShowExceptionErr(Exception ex, System.Reflection.MethodBase m, string[] args) => ZalneNex.PublicFunc.ShowExceptionErr(ex, m, args);
        private static System.Reflection.MethodBase GetCurrentMethod() => System.Reflection.MethodBase.GetCurrentMethod();
    }
}
