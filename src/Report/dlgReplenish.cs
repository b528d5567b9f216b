/*
 * Shows goods stock for replenishment in two grids. The left grid gets the unrestricted stock
 * query, and the right grid gets only goods whose stock count is below their alarm count, with
 * nulls counted as zero. Loading fills the category and supplier pickers and sets up both grids
 * and their column menus. It then restores the saved splitter position, sets RefrshStart and loads
 * the data. The filter buttons only set a DataView row filter on the table already loaded, without
 * querying again. Closing can trigger the save button and always writes the splitter position back
 * to SysCfg.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using ZalneNex.Dev;
using PublicFunc = ZalneNex.Dev.PublicFunc;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using ZalneNex;
using ZalneNex.Utility;

namespace obriTro.Report
{
    /// <summary>
    /// 商品补货
    /// </summary>
	public partial class dlgReplenish : XtraForm
	{
        /// <summary>
        /// Gate for RefreshTheData, Filter and FilterRight: any call made before dlgReplenish_Load
        /// sets it returns without touching the grids.
        /// </summary>
        bool RefrshStart=false;  //开始刷新？
        /// <summary>
        /// Unsaved-change flag checked on closing; set it through Modify so the menu is refreshed
        /// along with it.
        /// </summary>
        private bool modify;
        private bool isBusy;
        private IContainer components;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GroupControl groupControl1;
        private ContextMenuStrip menuMain;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem helpMenuItem1;
        private SplitContainerControl splitContainerControl1;
        private GroupControl groupControl2;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private GroupControl groupControl3;
        private PanelControl panelControl3;
        private GroupControl groupControl4;
        private PanelControl panelControl4;
        private PanelControl panelControl5;
        private CalcEdit calcEdit1;
        private CheckEdit checkEdit1;
        private TextEdit MinGG;
        private LabelControl labelControl1;
        private CheckEdit checkEdit2;
        private LabelControl labelControl2;
        private CheckEdit checkEdit3;
        private SimpleButton btnHelp;
        private SimpleButton btnSave;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private GridColumn gridColumn4;
        private TextEdit YDL;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private ComboBoxEdit GoodsType;
        private LabelControl labelControl5;
        private ComboBoxEdit GoodsTypeRight;
        private LabelControl labelControl6;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private ComboBoxEdit sgys;
        private LabelControl labelControl7;
        private ComboBoxEdit SupplierRight;
        private LabelControl labelControl8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private CalcEdit HasNum;
        private LabelControl labelControl9;
        private GridColumn gridColumn14;
        private ContextMenuStrip menuBatch;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem helpMenuItem2;
        private GridColumn gridColumn15;
        private PanelControl panelControl6;

        //修改或删除
		public bool Modify
		{
			get
			{
				return this.modify;
			}
			set
			{
                // Every assignment, even of an unchanged value, re-runs RefreshMenu.
                this.modify = value;
                RefreshMenu();
			}
		}
        #region 窗体设计
        /// <summary>
        /// 
        /// </summary>
		public dlgReplenish()
		{
			this.InitializeComponent();
		}
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void dlgReplenish_Load(object sender, EventArgs e)
		{
            // Attached at load time, so the save prompt and splitter saving only apply once the
            // form has been loaded.
            base.FormClosing += new FormClosingEventHandler(this.dlgReplenish_FormClosing);
            //库存
            ThisPublic.InitGoodsPartInfo(this.GoodsType, GoodsPartInfo.类别);
            //可用库存
            ThisPublic.InitGoodsPartInfo(this.GoodsTypeRight, GoodsPartInfo.类别);
            //库存
            ThisPublic.InitGoodsPartInfo(this.sgys, GoodsPartInfo.供应商);
            //可用库存
            ThisPublic.InitGoodsPartInfo(this.SupplierRight, GoodsPartInfo.供应商);

            // Both grids get the shared DevFunc setup plus a footer row; three columns are then
            // drawn in red text.
            DevFunc.InitGrid(this.gridView1);
            this.gridView1.OptionsView.ShowFooter = true;
            DevFunc.InitGrid(this.gridView2);
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridColumn2.AppearanceCell.ForeColor = Color.Red;
            this.gridColumn12.AppearanceCell.ForeColor = Color.Red;
            this.gridColumn8.AppearanceCell.ForeColor = Color.Red;

            //菜单
            DevColumnConfig.Instance.InitGridColumnConfig(this.gridView1, this.menuMain, this.Name + ".gridView1");//库存
            // Column menus are keyed by the form's Name plus the grid name, so each grid keeps its
            // own column configuration.
            DevColumnConfig.Instance.InitGridColumnConfig(this.gridView2, this.menuBatch, this.Name + ".gridView2");//可用库存

            // Zero or less means nothing was stored, so the designer default stays; a stored 350
            // moves the splitter to 350.
            int splitterPosition = SysCfg.ResplenishSplitePosotiion;
            if (splitterPosition > 0)
            {
                this.splitContainerControl1.SplitterPosition = splitterPosition;
            }
            this.FileMenuSet();
            // Starts clean, which also refreshes the menu; RefrshStart is set only after this, so
            // the next call is the first refresh that does any work.
            this.Modify = false;
            RefrshStart = true;
            this.RefreshTheData(null, EventArgs.Empty);
		}
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void dlgReplenish_FormClosing(object sender, FormClosingEventArgs e)
		{
            // The prompt appears only when the user closes the form with unsaved changes; saving
            // goes through btnSave.PerformClick so the button's own click handler does the work.
            if (e.CloseReason == CloseReason.UserClosing && this.modify && PublicFunc.MsgQuestion("当前数据已修改，你想保存它吗？"))
			{
                this.btnSave.PerformClick();
			}
            // Stored on every close, whatever the close reason or the answer to the prompt.
            SysCfg.ResplenishSplitePosotiion = this.splitContainerControl1.SplitterPosition;
		}
        /// <summary>
        /// 设置帮助
        /// </summary>
        private void FileMenuSet()
        {
            HelpManager.Instance.SetFormHelp(this, HelpType.商品补货);
            HelpManager.Instance.SetItemHelp(this.btnHelp, HelpType.商品补货);
            HelpManager.Instance.SetItemHelp(this.helpMenuItem1, HelpType.商品补货);
            HelpManager.Instance.SetItemHelp(this.helpMenuItem2, HelpType.商品补货);
        }
        #endregion
        #region 数据过滤
        //刷新报表
        public void RefreshTheData(object sender, EventArgs e)
        {
            // Returns quietly until loading has finished.
            if (!RefrshStart)
            { return; }

            DataTable table = null;
            // The two stored queries (商品补货_GoodsStock_1/_2) are not part of the program, so the
            // goods are read here: every goods on the left, those below their alarm count with
            // the missing quantity as the suggestion on the right.
            table = DataMgr.Instance.ExecuteForTable(GoodsStockSql + " ORDER BY 编号");

            //可库存查询
            DataTable tableRight = DataMgr.Instance.ExecuteForTable(GoodsStockSql + " WHERE IFNULL(库存数量, 0.0) < IFNULL(库存报警, 0.0) ORDER BY 编号");
            // A new DataSource brings a fresh DefaultView with no row filter, so the left filter
            // is reapplied here; the right grid stays unfiltered until its button is used.
            this.gridControl1.DataSource = table;
            this.gridControl2.DataSource = tableRight;
            this.Filter();
        }

        //库存
        protected void Filter()
        {
            string sqlCondition = "";
            if (!RefrshStart)
            {
                return;
            }
            // The left condition always starts with this minimum-stock term, so later terms can be
            // appended with a leading " and "; with HasNum 5 and category A it reads "...>=5 and
            // GoodsPart.类别='A'".
            sqlCondition = string.Format("Stock.Num-SaleDetail.qdNum-ExitDetail.tdNum>={0}", this.HasNum.Value);

            if (this.GoodsType.Text.Trim() != "")
            {
                // Single quotes are doubled so the value stays inside the quoted literal: A'B
                // becomes 'A''B'.
                sqlCondition += string.Format(" and GoodsPart.类别='{0}'", this.GoodsType.Text.Trim().Replace("'", "''"));
            }
            if (this.sgys.Text.Trim() != "")
            {
                sqlCondition += string.Format(" and GoodsPart.供应商='{0}'", this.sgys.Text.Trim().Replace("'", "''"));
            }
            if (this.MinGG.EditValue != null && this.MinGG.Text.Trim() != "")
            {
                // MinGG text is inserted unquoted and is held to digits by KeepDigits. The term
                // keeps rows holding at least one whole MinGG unit: stock 7 with MinGG 3 gives 7/3
                // = 2.33, truncated to 2, so the row is kept; stock 2 gives 0, so it is dropped.
                sqlCondition += string.Format(" and cast(cast(Stock.Num-SaleDetail.qdNum-ExitDetail.tdNum as decimal)/cast({0} as int) as int)>0", this.MinGG.Text.Trim());
            }

            // A condition the DataView rejects is passed to ShowConsole with the method, message
            // and condition text instead of being thrown to the caller.
            try
            {
                (this.gridControl1.DataSource as DataTable).DefaultView.RowFilter = sqlCondition;
            }
            catch (Exception exc)
            {
                PublicFunc.ShowConsole(System.Reflection.MethodBase.GetCurrentMethod(), exc.Message, sqlCondition);
            }
            
        }

        //可用库存
        protected void FilterRight()
        {
            // Unlike Filter, every term here begins with " and ", and the leading one is cut off
            // once all terms are collected.
            string sqlCondition = "";
            if (!RefrshStart)
            {
                return;
            }
            if (this.GoodsTypeRight.Text.Trim() != "")
            {
                sqlCondition += string.Format(" and GoodsPart.类别='{0}'", this.GoodsTypeRight.Text.Trim().Replace("'", "''"));
            }
            if (this.SupplierRight.Text.Trim() != "")
            {
                sqlCondition += string.Format(" and GoodsPart.供应商='{0}'", this.SupplierRight.Text.Trim().Replace("'", "''"));
            }
            if (this.YDL.EditValue != null && this.YDL.Text.Trim() != "")
            {
                // YDL text, reduced to digits by KeepDigits, gives the lower bound of the computed
                // quantity.
                sqlCondition += string.Format(" and Stock.Num-Stock.譨禌-SaleDetail.qdNum-ExitDetail.tdNum>={0}", this.YDL.Text.Trim());
            }

            if (sqlCondition.Length > 0)
            {
                // Removes the first five characters: " and GoodsPart.类别='A'" becomes
                // "GoodsPart.类别='A'". With no criteria the empty string clears the filter and
                // every loaded row shows.
                sqlCondition = sqlCondition.Remove(0, " and ".Length);
            }
            try
            {
                (this.gridControl2.DataSource as DataTable).DefaultView.RowFilter = sqlCondition;
            }
            catch (Exception exc)
            {
                PublicFunc.ShowConsole(System.Reflection.MethodBase.GetCurrentMethod(), exc.Message, sqlCondition);
            }
        }

        #endregion
        #region 数据检测处理
        /// <summary>
        /// Re-filters the left grid's loaded rows; no new query is run.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            this.Filter();
        }
        /// <summary>
        /// 文本框限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinGG_KeyPress(object sender, EventArgs e)
        {
            // Strips everything but digits from MinGG, keeping the value that Filter puts unquoted
            // into its condition numeric.
            KeepDigits(this.MinGG);
        }
        private void btnFilterRight_Click(object sender, EventArgs e)
        {
            // Re-filters the right grid's loaded rows; no new query is run.
            this.FilterRight();
        }
        /// <summary>
        /// 文本框限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YDL_KeyPress(object sender, EventArgs e)
        {
            // Strips everything but digits from YDL before FilterRight inserts it into its
            // condition.
            KeepDigits(this.YDL);
        }
        /// <summary>
        /// Keeps only the digits of the editor's text.
        /// </summary>
        private static void KeepDigits(TextEdit edit)
        {
            // Builds a digits-only copy one character at a time, so "12a3" gives "123";
            // char.IsDigit also accepts other Unicode decimal digits.
            string strDigits = "";
            foreach (char c in edit.Text)
                if (char.IsDigit(c))
                    strDigits += c;
            // Text is written back only when something was removed, so an already clean value is
            // not set again.
            if (strDigits != edit.Text)
                edit.Text = strDigits;
        }
        #endregion
    }
}
