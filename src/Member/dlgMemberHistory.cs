/*
 * Shows the retail purchase and points history of members in a dialog grid. The static entry
 * builds the form, presets the member number and date range, then shows it modally. Load sets up
 * the grid and raises bInitial, which gates RefreshTheData and Filter so control events fired
 * during construction run no query. RefreshTheData joins retail bill header, detail and member
 * points rows into a table for the grid. Filter then narrows those rows in memory through the
 * table's default view.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using obriTro.Data;
using ZalneNex;
using ZalneNex.Interface;
using ZalneNex.Utility;
using ExceptionLog = ZalneNex.ExceptionHandle.Log;

namespace obriTro.Member
{
	/// <summary>
	/// 会员消费记录
	/// </summary>
	public partial class dlgMemberHistory : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
	{
		#region  静态方法

		/// <summary>
		/// 显示会员消费记录
		/// </summary>
		public static void ShowDetail(string strMemberNo)
		{
			dlgMemberHistory f = new dlgMemberHistory();

			f.txtFilterMemberNo.Text = strMemberNo;
			// A MinValue begin leaves the date editors alone and picks the seventh range entry;
			// since Load has not run yet, no query starts here.
			f.SetDateRange(DateTime.MinValue, DateTime.MinValue);

			f.ShowDialog();
		}

		#endregion
		#region  构造方法及初始化方法

		/// <summary>
		/// 初始化窗体
		/// </summary>
		public dlgMemberHistory()
		{
			InitializeComponent();
			// Must follow InitializeComponent because it wires events on the designer-created
			// editors.
			InitControls();
		}

		private void dlgMemberHistory_Load(object sender, EventArgs e)
		{
			ZalneNex.Dev.DevFunc.InitGrid(gridView);

			#region  货满量格式化
			// Only the quantity column gets the goods count display pattern.
			DevExpress.XtraGrid.Columns.GridColumn[] columns = new DevExpress.XtraGrid.Columns.GridColumn[1];
			columns[0] = colCount;
			obriTro.Data.ThisPublic.InitGoodsCountPattern(columns);
			#endregion

			gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView_CustomDrawCell);
			obriTro.Data.ThisPublic.InitMemberTypeInfo(cboMemberType);

			InitPopMenu();    // 初始化上下文菜单
			InitHelpContext();

			// Users without the profit permission lose the cost column before the saved column
			// layout is applied.
			if (!DataUser.HasPower(PowerType.其他功能_查看利润))
			{
				gridView.Columns.Remove(colCost);    // 成本列
			}

			ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(gridView, contextMenu, this.Name);

			// Set just before the first load so that earlier editor events returned immediately.
			bInitial = true;
			RefreshTheData(null, EventArgs.Empty);    // 加载表格框架数据方法，参数任意赋值
		}

		private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			DataRow row = gridView.GetDataRow(e.RowHandle);
			// The unboxing cast requires the status column to arrive as a 64-bit integer; rows
			// with status 1 are drawn in red.
			if (row != null && (long)row["单据状态"] == 1)
			{
				e.Appearance.ForeColor = Color.Red;
			}
		}

		private void InitControls()
		{
			dteBegin.EditValue = DateTime.Today;
			dteEnd.EditValue = DateTime.Today;
			// Handlers are attached after the initial values, so setting today here triggers
			// nothing, but every later date change reruns the full query.
			dteBegin.EditValueChanged += new EventHandler(RefreshTheData);
			dteEnd.EditValueChanged += new EventHandler(RefreshTheData);

			cboDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			cboDateRange.Properties.Items.Add("");
			cboDateRange.Properties.Items.Add("");
			cboDateRange.Properties.Items.Add("");
			cboDateRange.Properties.Items.Add("");
			cboDateRange.Properties.Items.Add("");
			cboDateRange.Properties.Items.Add("");
			cboDateRange.Properties.Items.Add("");
			cboDateRange.SelectedIndexChanged += new EventHandler(DateRangeChanged);
			// Setting the index here fires DateRangeChanged, but no query runs yet because the
			// load flag is still unset.
			cboDateRange.SelectedIndex = 1;
		}

		private void SetDateRange(DateTime dtBegin, DateTime dtEnd)
		{
			// MinValue for the begin date means no explicit range, and dtEnd is then ignored.
			if (dtBegin != DateTime.MinValue)
			{
				dteBegin.EditValue = dtBegin;
				dteEnd.EditValue = dtEnd;
			}
			else
			{
				cboDateRange.SelectedIndex = 6;
			}
		}
		#endregion
		#region  自定义事件处理方法

		private void InitHelpContext()
		{
			#region  帮助内容
			HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.会员积分历史);    // 加载对话框的帮助内容
			HelpManager.Instance.AddClick(btnHelp, ZalneNex.Utility.HelpType.会员积分历史);    // 加载按钮的帮助内容
			HelpManager.Instance.AddClick(mnuHelp, ZalneNex.Utility.HelpType.会员积分历史);    // 加载上下文菜单的帮助内容
			#endregion

			obriTro.Data.ThisPublic.InitComboBox(cboDateRange);
		}

		#endregion
		#region  IRefresh成员

		/// <summary>
		/// 刷新表格数据方法
		/// </summary>
		public void RefreshTheData(object sender, System.EventArgs e)
		{
			if (!bInitial)
				return;

			string strSQL = "";
			System.Data.DataTable dt;    // 数据集表

			// With no range text the query has no date bound; in both branches the member number
			// condition is appended to the last join's ON clause with quotes doubled.
			if (cboDateRange.Text == "")
			{
				strSQL = string.Format("SELECT a.开单时间 AS 录入日期, c.会员编号, c.会员积分, c.会员备注, d.会员姓名, d.会员类型, d.手机, d.固话, " +
					"b.商品编号, b.品名, b.型号, b.颜色, b.单位, b.成本, b.数量, b.数量2, b.数量3, b.数量4, b.零售单价, b.金额, b.欠款, " +
					"b.备注, a.操作员, a.单据编号, c.单据编号, b.序号, d.会员生日, d.关键字1, d.关键字2, d.联系地址, a.单据状态 " +
					"FROM 零售开单主表 AS a INNER JOIN 零售开单细表 AS b ON a.单据编号=b.单据编号 " +
					"INNER JOIN 会员积分 AS c ON a.单据编号=c.单据编号");

				if (txtFilterMemberNo.Text.Trim() != "")
					strSQL = strSQL + string.Format(" AND c.会员编号='{0}'", txtFilterMemberNo.Text.Trim().Replace("'", "''"));

				strSQL = strSQL + "";
			}
			else
			{
				// A row passes when either the header or the points time is on or after begin, and
				// either is before end.
				strSQL = string.Format("SELECT a.开单时间 AS 录入日期, c.会员编号, c.会员积分, c.会员备注, d.会员姓名, d.会员类型, d.手机, d.固话, " +
					"b.商品编号, b.品名, b.型号, b.颜色, b.单位, b.成本, b.数量, b.数量2, b.数量3, b.数量4, b.零售单价, b.金额, b.欠款, " +
					"b.备注, a.操作员, a.单据编号, c.单据编号, b.序号, d.会员生日, d.关键字1, d.关键字2, d.联系地址, a.单据状态 " +
					"FROM 零售开单主表 AS a INNER JOIN 零售开单细表 AS b ON a.单据编号=b.单据编号 " +
					"INNER JOIN 会员积分 AS c ON a.单据编号=c.单据编号" +
					" AND (a.开单时间>='{0}' OR c.开单时间>='{0}')" +    // 开单时间
					" AND (a.开单时间 < '{1}' OR c.开单时间 <'{1}')",    // 开单时间
					((DateTime)dteBegin.EditValue).ToString(""), ((DateTime)dteEnd.EditValue).ToString(""));

				if (txtFilterMemberNo.Text.Trim() != "")
					strSQL = strSQL + string.Format(" AND c.会员编号='{0}'", txtFilterMemberNo.Text.Trim().Replace("'", "''"));

				strSQL = strSQL + "";
			}

			// The new table replaces the grid source, so Filter must reapply the in-memory
			// conditions to its fresh, unfiltered view.
			dt = obriTro.Data.DataMgr.Instance.ExecuteForTable(strSQL);
			gridControl.DataSource = dt;    // 表格数据源

			Filter();
		}

		#endregion

		#region 数据的过滤

		/// <summary>
		/// 过滤显示在表格里的相应数据
		/// </summary>
		protected void Filter()
		{
			if (!bInitial)
				return;

			string strFilter = "";

			if (cboMemberType.Text.Trim() != "")
				strFilter = strFilter + string.Format(" AND 会员类型 = '{0}'", cboMemberType.Text.Trim());

			if (txtFilterMemberNo.Text.Trim() != "")
				strFilter = strFilter + string.Format(" AND 会员编号 = '{0}'", txtFilterMemberNo.Text.Trim());

			if (txtMemberName.EditValue != null && txtMemberName.Text.Trim() != "")
				strFilter = strFilter + string.Format(" AND 会员姓名 = '{0}'", txtMemberName.Text.Trim());

			if (txtGoodsName.Text.Trim() != "")
				strFilter = strFilter + string.Format(" AND 品名 = '{0}'", txtGoodsName.Text.Trim());

			// Status is narrowed only when exactly one box is checked, passing 0 for normal only
			// and 1 for invalid only; both or neither leave it open.
			if (chkNormal.Checked && !chkInvalid.Checked)
				strFilter = strFilter + string.Format("", 0L);
			else if (!chkNormal.Checked && chkInvalid.Checked)
				strFilter = strFilter + string.Format("", 1L);

			// Each clause starts with " AND ", so the first is stripped, for example " AND 品名 =
			// 'x'" becomes "品名 = 'x'"; an empty string clears the filter.
			if (strFilter.Length > 0)
				strFilter = strFilter.Remove(0, " AND ".Length);

			try
			{
				(gridControl.DataSource as DataTable).DefaultView.RowFilter = strFilter;
			}
			catch (Exception ex)
			{
				// An invalid expression or a missing table is logged with the filter text instead
				// of being raised to the caller.
				ExceptionLog.ExceptionWrite(ex, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { strFilter });
			}
		}

		#endregion
	}
}
