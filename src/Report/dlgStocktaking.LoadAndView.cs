/*
 * Runs a stocktaking form that opens as an MDI child, loads either a saved stocktaking record or
 * the current user's live data into a grid, and lets the user filter, edit, print and export it.
 * The form's state is held in m_status, which the load handler sets from the record type and
 * UpdateUIFromStatus turns into button and grid editability. RefreshTheData and Filter return
 * without work until the load handler sets m_bLoaded. Filter turns the search box, barcode
 * checkbox and category box into a RowFilter on the bound DataTable.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ZalneNex.Db;
using ZalneNex.Interface;
using ZalneNex.Utility;
using obriTro.Data;
using obriTro.Data.Model;
using System.Drawing;

namespace obriTro.Report
{
	public partial class dlgStocktaking : XtraForm, IRefresh, IPrint, IExport
	{
		#region 静态方法

		/// <summary>
		/// A zero ID here makes the load handler look up a temporary stocktaking instead.
		/// </summary>
		public static void Show(long nID)
		{
			dlgStocktaking dlg = new dlgStocktaking();
			dlg.m_nID = nID;
			ShowMdiChild(GetMainInstance(), dlg);
		}

		#endregion

		public dlgStocktaking()
		{
			m_strNo = "";
			m_dtBegin = DateTime.Now;
			m_dtEnd = DateTime.Now;
			// One bold font is created per form and reused by every highlighted difference cell.
			m_boldFont = new Font("Tahoma", 9f, FontStyle.Bold);
			InitializeComponent();
		}

		private void dlgStocktaking_Load(object sender, EventArgs e)
		{
			ThisPublic.InitGridView(gridView);
			ThisPublic.InitGoodsCountPattern(new GridColumn[] { colStockCount,
			                                                    colCheckCount, colCheckIncrement, colDiffCount });
			gridView.OptionsBehavior.Editable = true;
			gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
			// Whether the check count column can be edited follows a system setting, separately
			// from the grid-wide flag.
			colCheckCount.OptionsColumn.AllowEdit = SysCfg.m_bEditWhenStocktaking;
			ThisPublic.InitGoodsPartCombobox(cboCategory, GoodsPartInfo.类别);
			InitPopMenu();
			InitHelp();

			// 初始化查询条件
			if (m_nID == 0)
			{
				// If this also yields zero or less, the else branch shows the live view instead of
				// a saved record.
				m_nID = GetTempStocktaking();
			}
			// Set before RefreshTheData is called below, since that method returns at once while
			// the flag is false.
			m_bLoaded = true;
			if (m_nID > 0)
			{
				StocktakingInfo sinfo = (StocktakingInfo)StocktakingInfo.Load(m_nID);
				m_strNo = sinfo.编号;
				m_dtBegin = sinfo.开始时间;
				lblInfo.Text = string.Format("盘点编号：{0}　盘点开始收银员：{1}",
				                               sinfo.编号, sinfo.收银员);
				gridControl.DataSource = sinfo.data;
				// Record type 1 becomes the paused state; any other type becomes pending.
				m_status = sinfo.类型 == 1 ? StocktakingStatus.暂停盘点 : StocktakingStatus.待盘;
				gridView.OptionsBehavior.Editable = m_status !=
				                                     StocktakingStatus.查看盘点;
			}
			else
			{
				lblInfo.Text = string.Format("盘点开始日期：{0:yyyy-MM-dd}　盘点开始收银员：{1}",
				                               DateTime.Now, DataUser.CurrentUser.姓名);
				// This fills the grid only when m_status is 开始盘点.
				RefreshTheData(null, EventArgs.Empty);
			}

			ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(gridView, popMenu, Name);
			// Runs last so its Editable setting overrides the earlier ones in this handler.
			UpdateUIFromStatus();
		}

		private void InitHelp()
		{
			HelpManager.Instance.SetFormHelp(this, HelpType.库存盘点);
			HelpManager.Instance.BindHelp(btnHelp, HelpType.库存盘点);
			HelpManager.Instance.BindHelp(btnClose, HelpType.库存盘点);
		}

		/// <summary>
		/// Only DiffField cells holding a double are restyled: 3.0 is drawn bold, -2.0 bold and
		/// red, 0 unchanged.
		/// </summary>
		private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column.FieldName != "DiffField")
			{
				return;
			}
			if (!(e.CellValue is double))
			{
				return;
			}
			double d = (double)e.CellValue;
			if (d > 0)
			{
				e.Appearance.Font = m_boldFont;
			}
			else if (d < 0)
			{
				e.Appearance.ForeColor = Color.Red;
				e.Appearance.Font = m_boldFont;
			}
		}

		/// <summary>
		/// 刷新页面数据。
		/// </summary>
		public void RefreshTheData(object sender, EventArgs e)
		{
			// 没有通过查询按钮，程序不能查询。
			if (!m_bLoaded)
			{
				return;
			}
			if (m_status != StocktakingStatus.开始盘点)
			{
				return;
			}
			// The new table replaces the grid source, and Filter then reapplies the current
			// criteria to it.
			string sql = string.Format("GetStocktakingData {0}", DataUser.CurrentUserID);
			DataTable dt = obriTro.Data.DataMgr.Instance.ExecuteForTable(sql);
			gridControl.DataSource = dt;
			Filter();
		}

		#region 数据相关

		protected void Filter()
		{
			if (!m_bLoaded)
			{
				return;
			}
			// Each condition is appended with a leading " and ", which is stripped once at the
			// end. Search "ab" plus category X gives "(条码 like '%ab%' or …) and 类别 = 'X'".
			string filter = "";

			// 基本查询过滤
			if (txtSearch.EditValue != null && txtSearch.Text.Trim() != "")
			{
				// Quotes are doubled so the text stays one RowFilter literal: a'b becomes a''b.
				string val = txtSearch.Text.Trim().Replace("'", "''");
				filter = string.Format(" and (" + GoodsPartInfo.条码 + " like '%{0}%' or " + GoodsPartInfo.货号
				                       + " like '%{0}%' or " + GoodsPartInfo.全名 + " like '%{0}%' or " + GoodsPartInfo.拼音简码
				                       + " like '%{0}%')", val);
			}

			// 过滤掉条形码为""的记录
			if (chkBarcodeOnly.Checked)
			{
				// With no placeholders, string.Format returns the text unchanged.
				filter += string.Format(" and " + GoodsPartInfo.条码 + "<>''", new object[0]);
			}

			// 类别过滤
			if (cboCategory.Text.Trim() != "")
			{
				filter += string.Format(" and " + GoodsPartInfo.类别 + " = '{0}'",
				                        cboCategory.Text.Trim().Replace("'", "''"));
			}

			if (filter.Length > 0)
			{
				filter = filter.Remove(0, " and ".Length);
			}
			
			// A malformed filter, or a source that is not a DataTable, raises an exception that is
			// shown together with the filter text.
			try
			{
				(gridControl.DataSource as DataTable).DefaultView.RowFilter = filter;
			}
			catch (Exception ex)
			{
				ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[] { filter });
			}
		}

		#endregion

		#region IPrint 成员

		/// <summary>
		/// bPreview is not passed on; printing uses only the grid and the form caption.
		/// </summary>
		public void Print(bool bPreview)
		{
			ThisPublic.Print(gridControl, Text);
		}

		#endregion

		#region IExport 成员

		public void Export()
		{
			ThisPublic.Export(gridControl, Text);
		}

		#endregion

		#region 菜单相关

		private void miPrint_Click(object sender, EventArgs e)
		{
			Print(true);
		}

		private void miExport_Click(object sender, EventArgs e)
		{
			Export();
		}

		/// <summary>
		/// Called once from the load handler; calling it again would attach every handler a second
		/// time.
		/// </summary>
		public void InitPopMenu()
		{
			miClear.Click += new EventHandler(miClear_Click);
			miPrint.Click += new EventHandler(miPrint_Click);
			miExport.Click += new EventHandler(miExport_Click);
			miReject.Click += new EventHandler(miReject_Click);
		}

		private void miClear_Click(object sender, EventArgs e)
		{
			DataRow dr = gridView.GetFocusedDataRow();
			if (dr == null)
			{
				return;
			}
			// The cleared values stay as pending changes, so the reject menu item can restore
			// them.
			dr["Field1"] = DBNull.Value;
			dr["Field2"] = DBNull.Value;
			dr["Field3"] = DBNull.Value;
			dr["Field4"] = DBNull.Value;
		}

		/// <summary>
		/// RejectChanges reverts every row of the table, not only the focused one, and nothing
		/// happens when the source is not a DataTable.
		/// </summary>
		private void miReject_Click(object sender, EventArgs e)
		{
			(gridControl.DataSource as DataTable)?.RejectChanges();
		}

		#endregion

		#region 业务操作

		private void btnEditGoods_Click(object sender, EventArgs e)
		{
			// Without a focused row the user is warned and no editor opens.
			DataRow dr = gridView.GetFocusedDataRow();
			if (dr == null)
			{
				ZalneNex.Dev.PublicFunc.MsgWarning("请选择一条记录。");
				return;
			}
			// The goods code is passed on to the goods editor.
			string id = dr[GoodsPartInfo.商品编号.ToString()].ToString();
			Main.Instance.修改商品(id);
		}
		
		private void UpdateUIFromStatus()
		{
			// Only the 查看盘点 state enables Save; the pause button's label switches between pause
			// and resume. A status value not listed leaves the controls as they were.
			switch (m_status)
			{
			case StocktakingStatus.开始盘点:
				btnStockStart.Enabled = false;
				btnStockFinish.Enabled = true;
				btnImport.Enabled = true;
				btnLoadStock.Enabled = true;
				btnStockPause.Enabled = true;
				btnStockPause.Text = "暂停盘点";
				btnSave.Enabled = false;
				gridView.OptionsBehavior.Editable = true;
				break;
			case StocktakingStatus.查看盘点:
				btnStockStart.Enabled = false;
				btnStockFinish.Enabled = false;
				btnImport.Enabled = false;
				btnLoadStock.Enabled = false;
				btnStockPause.Enabled = false;
				btnSave.Enabled = true;
				gridView.OptionsBehavior.Editable = false;
				break;
			case StocktakingStatus.暂停盘点:
				btnStockStart.Enabled = false;
				btnStockFinish.Enabled = false;
				btnImport.Enabled = false;
				btnLoadStock.Enabled = true;
				btnStockPause.Enabled = true;
				btnStockPause.Text = "继续盘点";
				gridView.OptionsBehavior.Editable = false;
				btnSave.Enabled = false;
				break;
			case StocktakingStatus.待盘:
				btnStockStart.Enabled = true;
				btnStockFinish.Enabled = false;
				btnImport.Enabled = false;
				btnLoadStock.Enabled = true;
				btnStockPause.Enabled = false;
				btnSave.Enabled = false;
				gridView.OptionsBehavior.Editable = false;
				break;
			}
		}

		private void txtSearch_ButtonPressed(object sender,
		                                     ButtonPressedEventArgs e)
		{
			// The edit button only shows a hint naming the searchable fields.
			ZalneNex.Dev.PublicFunc.MsgInformation("请输入条码、货号、全名或拼音简码进行查询。");
		}
		#endregion
	}
}
