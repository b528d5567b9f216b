using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// The goods browser's controls (grid with its menu, filter panel) and the small helpers its
    /// handlers call.
    /// </summary>
    public partial class dlgGoodsView
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Init and ResetQuery clear this while they change several controls, then set it again
        /// before their single reload.
        /// </summary>
        private bool isLoaded;
        private GridControl gridControl1;
        private BandedGridView gridView1;
        private BandedGridColumn colStockCount, colInCount, colSaleCount, colStockAlarm, colReplenishCount;
        private BandedGridColumn colBuyPrice, colStockAvgPrice, colStockMoney, colSaleCost, colSaleProfit, colSaleMoney, colRetailPrice;
        private PanelControl pnlFilter;
        private ComboBoxEdit cboPeriod, cboCategory, cboUnit, cboSpec, cboSupplier;
        private DateEdit dteFrom, dteTo;
        private TextEdit txtCode, txtName, txtRemark;
        private CheckEdit chkBelowAlarm, chkInStock, chkZeroStock, chkHighLight, chkUseLibAlarm;
        private SimpleButton btnReset, btnQuery;
        private ContextMenuStrip popMenu;
        private ToolStripMenuItem mnuQuery, mnuSalesDetail, mnuAddGoods, mnuEditGoods, mnuGoodsIn, mnuStatInStock, mnuDelete,
            mnuAdjustStock, mnuPrint, mnuExport, mnuCopy;

        /// <summary>
        /// Goods with their stock, and what was taken in and sold between @from and @to.
        /// </summary>
        private const string GoodsListSql = @"SELECT * FROM (SELECT g._Rowid_ AS GoodsId, g.编号 AS GOODS_No, g.品名, g.简拼, g.货号,
 g.单位, g.规格, g.类别, g.供应商, g.品牌, g.备注, g.进价, g.进价 AS 上次进价, g.零售价, g.零售价 AS 上次销价, g.会员价,
 IFNULL(g.库存数量, 0.0) AS GOODS_COUNT_STOXK, g.库存金额, g.库存均价, IFNULL(g.库存报警, 0.0) AS 库存报警,
 MAX(IFNULL(g.库存报警, 0.0) - IFNULL(g.库存数量, 0.0), 0.0) AS 补货数量,
 IFNULL((SELECT SUM(i.数量) FROM goodsin i WHERE i.GoodsID = g._Rowid_ AND date(i.日期) BETWEEN date(@from) AND date(@to)), 0.0)
 + IFNULL((SELECT SUM(v.进货数量) FROM devgoods v WHERE v.GoodsID = g._Rowid_ AND date(v.日期) BETWEEN date(@from) AND date(@to)), 0.0) AS 入库数量,
 IFNULL(s.销售数量, 0.0) AS 销售数量, IFNULL(s.销售金额, 0.0) AS 销售金额,
 IFNULL(s.销售数量, 0.0) * IFNULL(g.进价, 0.0) AS 销售成本, IFNULL(s.销售金额, 0.0) - IFNULL(s.销售数量, 0.0) * IFNULL(g.进价, 0.0) AS 销售利润
 FROM GoodsInfo g LEFT JOIN (SELECT d.商品ID, SUM(d.数量) AS 销售数量, SUM(d.小计) AS 销售金额 FROM POSDETAIL d
 JOIN POSINFO p ON p.流水号 = d.流水号 WHERE date(p.日期) BETWEEN date(@from) AND date(@to) GROUP BY d.商品ID) s ON s.商品ID = g._Rowid_) WHERE 1 = 1";

        /// <summary>
        /// Adds the column to both the view and the band. The call order gives the left-to-right
        /// order within the band.
        /// </summary>
        private BandedGridColumn AddColumn(GridBand band, string strField, string strCaption)
        {
            BandedGridColumn col = new BandedGridColumn();
            col.FieldName = strField;
            col.Caption = strCaption;
            col.Visible = true;
            gridView1.Columns.Add(col);
            band.Columns.Add(col);
            return col;
        }

        private ToolStripMenuItem AddMenu(string strText, bool bSeparatorBefore)
        {
            if (bSeparatorBefore)
                popMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem item = new ToolStripMenuItem(strText);
            popMenu.Items.Add(item);
            return item;
        }

        /// <summary>
        /// The label sits 3 pixels lower to line up with the editor text, and the editor starts 52
        /// pixels to its right. Period and date editors get no Condition_Changed handler, so
        /// changing them does not run Filter.
        /// </summary>
        private Control AddFilter(string strCaption, Control edit, int x, int y, int nWidth)
        {
            LabelControl lbl = new LabelControl();
            lbl.Text = strCaption;
            lbl.Location = new System.Drawing.Point(x, y + 3);
            edit.Location = new System.Drawing.Point(x + 52, y);
            edit.Width = nWidth;
            pnlFilter.Controls.Add(lbl);
            pnlFilter.Controls.Add(edit);
            if (edit is BaseEdit && edit != cboPeriod && edit != dteFrom && edit != dteTo)
                ((BaseEdit)edit).EditValueChanged += new EventHandler(Condition_Changed);
            return edit;
        }

        private CheckEdit AddCheck(string strCaption, int x, int y)
        {
            CheckEdit chk = new CheckEdit();
            chk.Text = strCaption;
            chk.Location = new System.Drawing.Point(x, y);
            chk.Width = 100;
            pnlFilter.Controls.Add(chk);
            return chk;
        }

        /// <summary>
        /// The grid is added before the bottom-docked panel. Docking places the later added control
        /// first, so the panel takes its strip and the grid fills the rest. The two stock boxes are
        /// checked before their CheckedChanged handlers are attached, so no filter runs during
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new GridControl();
            this.gridView1 = new BandedGridView();
            this.popMenu = new ContextMenuStrip(this.components);
            this.pnlFilter = new PanelControl();
            this.cboPeriod = new ComboBoxEdit();
            this.dteFrom = new DateEdit();
            this.dteTo = new DateEdit();
            this.cboCategory = new ComboBoxEdit();
            this.cboUnit = new ComboBoxEdit();
            this.cboSpec = new ComboBoxEdit();
            this.cboSupplier = new ComboBoxEdit();
            this.txtCode = new TextEdit();
            this.txtName = new TextEdit();
            this.txtRemark = new TextEdit();
            this.btnReset = new SimpleButton();
            this.btnQuery = new SimpleButton();
            this.SuspendLayout();
            // grid
            GridBand bandGoods = new GridBand();
            bandGoods.Caption = "商品";
            GridBand bandStock = new GridBand();
            bandStock.Caption = "库存";
            GridBand bandPeriod = new GridBand();
            bandPeriod.Caption = "期间";
            this.gridView1.Bands.AddRange(new GridBand[] { bandGoods, bandStock, bandPeriod });
            AddColumn(bandGoods, "GOODS_No", "编号");
            AddColumn(bandGoods, "品名", "品名");
            AddColumn(bandGoods, "货号", "货号");
            AddColumn(bandGoods, "单位", "单位");
            AddColumn(bandGoods, "规格", "规格");
            AddColumn(bandGoods, "类别", "类别");
            AddColumn(bandGoods, "供应商", "供应商");
            AddColumn(bandGoods, "品牌", "品牌");
            this.colBuyPrice = AddColumn(bandGoods, "进价", "进价");
            this.colRetailPrice = AddColumn(bandGoods, "零售价", "零售价");
            AddColumn(bandGoods, "会员价", "会员价");
            this.colStockCount = AddColumn(bandStock, "GOODS_COUNT_STOXK", "库存数量");
            this.colStockAvgPrice = AddColumn(bandStock, "库存均价", "库存均价");
            this.colStockMoney = AddColumn(bandStock, "库存金额", "库存金额");
            this.colStockAlarm = AddColumn(bandStock, "库存报警", "库存报警");
            this.colReplenishCount = AddColumn(bandStock, "补货数量", "补货数量");
            this.colInCount = AddColumn(bandPeriod, "入库数量", "入库数量");
            this.colSaleCount = AddColumn(bandPeriod, "销售数量", "销售数量");
            this.colSaleMoney = AddColumn(bandPeriod, "销售金额", "销售金额");
            this.colSaleCost = AddColumn(bandPeriod, "销售成本", "销售成本");
            this.colSaleProfit = AddColumn(bandPeriod, "销售利润", "销售利润");
            AddColumn(bandGoods, "备注", "备注");
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.DoubleClick += new EventHandler(this.OpenFocusedGoods);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.Add(this.gridView1);
            this.gridControl1.ContextMenuStrip = this.popMenu;
            this.gridControl1.Dock = DockStyle.Fill;
            // menu
            this.mnuQuery = AddMenu("查询(&Q)", false);
            this.mnuSalesDetail = AddMenu("销售明细(&S)", true);
            this.mnuStatInStock = AddMenu("入库统计(&I)", false);
            this.mnuAddGoods = AddMenu("新增商品(&A)", true);
            this.mnuEditGoods = AddMenu("修改商品(&E)", false);
            this.mnuGoodsIn = AddMenu("商品入库(&G)", false);
            this.mnuAdjustStock = AddMenu("调整库存(&J)", false);
            this.mnuDelete = AddMenu("删除(&D)", false);
            this.mnuCopy = AddMenu("复制(&C)", true);
            this.mnuPrint = AddMenu("打印(&P)", false);
            this.mnuExport = AddMenu("导出(&X)", false);
            AddMenu("商品流水(&L)", true).Click += new EventHandler(this.GoodsFlow_Click);
            AddMenu("帮助(&H)", false).Click += new EventHandler(this.Help_Click);
            // filter panel
            this.pnlFilter.Dock = DockStyle.Bottom;
            this.pnlFilter.Height = 96;
            this.cboPeriod.Width = 100;
            AddFilter("期间", this.cboPeriod, 8, 8, 100);
            AddFilter("从", this.dteFrom, 168, 8, 100);
            AddFilter("到", this.dteTo, 328, 8, 100);
            AddFilter("编号", this.txtCode, 488, 8, 120);
            AddFilter("品名", this.txtName, 668, 8, 120);
            AddFilter("类别", this.cboCategory, 8, 36, 100);
            AddFilter("单位", this.cboUnit, 168, 36, 100);
            AddFilter("规格", this.cboSpec, 328, 36, 100);
            AddFilter("供应商", this.cboSupplier, 488, 36, 120);
            AddFilter("备注", this.txtRemark, 668, 36, 120);
            this.chkBelowAlarm = AddCheck("低于库存报警", 8, 66);
            this.chkInStock = AddCheck("有库存", 118, 66);
            this.chkZeroStock = AddCheck("零库存", 228, 66);
            this.chkHighLight = AddCheck("突出显示", 338, 66);
            this.chkUseLibAlarm = AddCheck("售价低于进价时告警", 448, 66);
            this.chkUseLibAlarm.Width = 150;
            this.chkInStock.Checked = true;
            this.chkZeroStock.Checked = true;
            this.chkUseLibAlarm.Checked = SysCfg.m_bUseLibAlarm;
            this.chkBelowAlarm.CheckedChanged += new EventHandler(this.Condition_Changed);
            this.chkInStock.CheckedChanged += new EventHandler(this.Condition_Changed);
            this.chkZeroStock.CheckedChanged += new EventHandler(this.Condition_Changed);
            this.chkHighLight.CheckedChanged += new EventHandler(this.HighLight_CheckedChanged);
            this.chkUseLibAlarm.CheckedChanged += new EventHandler(this.UseLibAlarm_CheckedChanged);
            this.btnQuery.Text = "查询";
            this.btnQuery.Location = new System.Drawing.Point(668, 63);
            this.btnQuery.Size = new System.Drawing.Size(80, 25);
            this.btnQuery.Click += new EventHandler(this.Query_Click);
            this.btnReset.Text = "清空";
            this.btnReset.Location = new System.Drawing.Point(758, 63);
            this.btnReset.Size = new System.Drawing.Size(80, 25);
            this.btnReset.Click += new EventHandler(this.ResetQuery);
            this.pnlFilter.Controls.Add(this.btnQuery);
            this.pnlFilter.Controls.Add(this.btnReset);
            // form
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.pnlFilter);
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Name = "dlgGoodsView";
            this.Text = "商品浏览";
            this.Load += new EventHandler(this.dlgGoodsView_Load);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Narrows the list by the conditions chosen in the query dialog.
        /// </summary>
        private void Query_Click(object sender, EventArgs e)
        {
            // A cancelled query dialog leaves the current row filter untouched.
            if (!ShowQuery())
                return;
            string strQuery = (string)GetQueryFilter();
            string strFilter = GetFilterString();
            if (strQuery != "")
                strFilter = strFilter == "" ? strQuery : "(" + strFilter + ") AND (" + strQuery + ")";
            try
            {
                (gridControl1.DataSource as DataTable).DefaultView.RowFilter = strFilter;
            }
            catch (Exception ex)
            {
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), strFilter);
            }
        }

        private static string GetText(object ctl) { return ((Control)ctl).Text; }
        /// <summary>
        /// Returns DateTime.Now with the time of day, not midnight.
        /// </summary>
        private static DateTime Today() { return DateTime.Now; }
        private static void SetEditValue(object edit, object value) { ((BaseEdit)edit).EditValue = value; }
        private static object GetEditValue(object edit) { return ((BaseEdit)edit).EditValue; }
        /// <summary>
        /// Parses with the current culture's date rules.
        /// </summary>
        private static DateTime ParseDate(string strDate) { return DateTime.Parse(strDate); }
        private static string ReplaceText(string strText, string strOld, string strNew) { return strText.Replace(strOld, strNew); }
        /// <summary>
        /// Uses ordinal, case-sensitive comparison. A value that is not a string throws
        /// InvalidCastException.
        /// </summary>
        private static bool TextEquals(object text, string strOther) { return (string)text == strOther; }
        private static void SetEnabled(object ctl, bool bEnabled) { ((Control)ctl).Enabled = bEnabled; }
        private static void SetText(object ctl, string strText) { ((Control)ctl).Text = strText; }
        private static void SetChecked(object chk, bool bChecked) { ((CheckEdit)chk).Checked = bChecked; }
        private static DataRow GetFocusedRow(object view) { return ((ColumnView)view).GetFocusedDataRow(); }
        private static DataRow GetRow(object view, int nHandle) { return ((ColumnView)view).GetDataRow(nHandle); }
        private static int GetSelectedCount(object view) { return ((ColumnView)view).SelectedRowsCount; }
        private static int GetTopRow(object view) { return ((DevExpress.XtraGrid.Views.Grid.GridView)view).TopRowIndex; }
        private static object GetRowValue(DataRow row, string strField) { return row[strField]; }
        private static string FormatText(string strFormat, string strArg) { return string.Format(strFormat, strArg); }
        private static Main GetMain() { return Main.Instance; }
        private static object GetDb() { return DataMgr.Instance; }
        private static bool CanUse(object main) { return ((Main)main).CanUse(); }
        private static void AddGoods(object main) { ((Main)main).修改商品(""); }
        private static void GoodsIn(object main, string strNo) { ((Main)main).商品入库(strNo); }

        /// <summary>
        /// The top row is set after the focus, so it wins over any scrolling that focusing may
        /// cause.
        /// </summary>
        private static void RestoreFocusedRow(object view, int nFocusedRow, int nTopRow)
        {
            ((ColumnView)view).FocusedRowHandle = nFocusedRow;
            ((DevExpress.XtraGrid.Views.Grid.GridView)view).TopRowIndex = nTopRow;
        }

        /// <summary>
        /// Goods that are not found count as zero stock.
        /// </summary>
        private static object GetStockCount(string strNo)
        {
            obriTro.Data.Model.GoodsInfo info = DataCRUD.GetGoodsInfo(strNo);
            return info == null ? 0d : info.库存数量;
        }

        private bool CanExport() { return gridControl1.DataSource is DataTable; }
        private string DefaultExportName() { return Text; }
        /// <summary>
        /// Gives year, month and day as eight digits with no separators.
        /// </summary>
        private string ExportNameSuffix() { return DateTime.Now.ToString("yyyyMMdd"); }
    }
}
