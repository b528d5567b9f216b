/*
 * Lets the user tick goods in the left grid, give them a positive point value or mark them as not
 * allowed, and move them to the right grid, or move ticked rows back again. On load the dialog
 * fills both category combos, sets up the grids and help, marks itself loaded and calls
 * RefreshTheData. That method binds the query result to the left grid and an empty copy of its
 * columns to the right grid. Filter and FilterRight narrow each grid through its DataView
 * RowFilter. Rows move between the two tables according to their 需操作 tick.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.ComponentModel;
using obriTro.Data;
using System.Data;
using ZalneNex;
using ZalneNex.Utility;

namespace obriTro.Report
{
	/// <summary>
	/// 商品积分设置对话框。
	/// </summary>
	public partial class dlgPointSetup : XtraForm
	{

		#region 构造函数
		public dlgPointSetup()
		{
			InitializeComponent();
		}
		#endregion

		#region 变量
		/// <summary>
		/// 是否装入了数据。
		/// </summary>
		bool _blFormLoadData = false;
		bool _blFlagEdit = false;
		/// <summary>
		/// 组件设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraEditors.GroupControl groupControl23;
		/// <summary>
		/// 弹出菜单。
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		/// <summary>
		/// 复制。
		/// </summary>
		private ToolStripMenuItem 复制OToolStripMenuItem;
		/// <summary>
		/// 粘贴。
		/// </summary>
		private ToolStripMenuItem 粘贴PToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem 帮助HToolStripMenuItem;
		/// <summary>
		/// 左右面板底板。
		/// </summary>
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.GroupControl groupControl6;
		private DevExpress.XtraEditors.PanelControl panelControl8;
		private DevExpress.XtraEditors.GroupControl groupControl24;
		private DevExpress.XtraEditors.PanelControl panelControl20;
		private DevExpress.XtraEditors.PanelControl panelControl21;
		private DevExpress.XtraEditors.CalcEdit calcEdit1;
		private DevExpress.XtraEditors.CheckEdit checkEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit textEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.CheckEdit checkEdit3;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.CheckEdit checkEdit4;
		private DevExpress.XtraEditors.SimpleButton simpleButtonHelp;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraEditors.TextEdit textEdit2;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		#endregion

		#region 内部方法
		/// <summary>
		/// _blFormLoadData is set only after the combos and grids are prepared, so any call to
		/// RefreshTheData, Filter or FilterRight before then returns at once instead of touching a
		/// grid with no DataSource.
		/// </summary>
		void GoDialog_Load(object sender, EventArgs e)
		{
			ThisPublic.InitGoodsPartInfo(comboBoxEdit1, GoodsPartInfo.类别);
			ThisPublic.InitGoodsPartInfo(comboBoxEdit2, GoodsPartInfo.类别);
			SetRight(gridView1, true);
			SetRight(gridView2, true);
			InitHelp();
			_blFormLoadData = true;
			RefreshTheData(null, EventArgs.Empty);
		}
		void InitHelp()
		{
			HelpManager.Instance.SetHelp(this, HelpType.商品积分设置);

			HelpManager.Instance.SetHelpButton(simpleButtonHelp, HelpType.商品积分设置);

			HelpManager.Instance.SetHelp(帮助HToolStripMenuItem, HelpType.商品积分设置);
		}
		#endregion

		#region 接口方法 RefreshTheData()
		/// <summary>
		/// 刷新数据。
		/// </summary>
		public void RefreshTheData(object sender, EventArgs e)
		{
			if (!_blFormLoadData)
				return;
			string sql = SQLString;
			DataTable dt = obriTro.Data.DataMgr.Instance.ExecuteForTable(sql);
			ShowData(gridControl1, dt);
			// Clone copies the columns but no rows, so the right grid starts empty and ImportRow
			// can copy rows into it with matching columns.
			ShowData(gridControl2, dt.Clone());
			// The left grid now has a new table, so the current category and code filter is
			// applied again; the right table is empty and needs none.
			Filter();
		}
		#endregion

		/// <summary>
		/// 生成查满足过滤条件的SQL字符。
		/// </summary>
		protected void Filter()
		{
			if (!_blFormLoadData)
				return;
			// Example: category combo "A" and code text "12" build " and <category>='A' and <code>
			// like '%12%'", and the leading " and " is then cut off; with both inputs empty the
			// filter stays "" and all rows show.
			string sqlWhere = "";
			if (comboBoxEdit1.Text.Trim() != "")
			{
				// Doubling single quotes keeps a typed quote inside the quoted literal of the
				// filter expression.
				sqlWhere += " and " + GoodsPartInfo.类别 + "='" + comboBoxEdit1.Text.Trim().Replace("'", "''") + "'";
			}
			if (textEdit1.EditValue != null && textEdit1.Text.Trim() != "")
			{
				sqlWhere += " and " + GoodsPartInfo.商品编号 + " like '%" + textEdit1.Text.Trim().Replace("'", "''") + "%'";
			}
			if (sqlWhere.Length > 0)
			{
				sqlWhere = sqlWhere.Remove(0, " and ".Length);
			}

			// If RowFilter cannot parse the expression, the error and the filter text are shown to
			// the user instead of being thrown.
			try
			{
				(gridControl1.DataSource as DataTable).DefaultView.RowFilter = sqlWhere;
			}
			catch (Exception ex)
			{
				ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { sqlWhere });
			}
		}

		/// <summary>
		/// Same as Filter, but reads comboBoxEdit2 and textEdit2 and filters the right grid.
		/// </summary>
		protected void FilterRight()
		{
			if (!_blFormLoadData)
				return;
			string sqlWhere = "";
			if (comboBoxEdit2.Text.Trim() != "")
			{
				sqlWhere += " and " + GoodsPartInfo.类别 + "='" + comboBoxEdit2.Text.Trim().Replace("'", "''") + "'";
			}
			if (textEdit2.EditValue != null && textEdit2.Text.Trim() != "")
			{
				sqlWhere += " and " + GoodsPartInfo.商品编号 + " like '%" + textEdit2.Text.Trim().Replace("'", "''") + "%'";
			}
			if (sqlWhere.Length > 0)
			{
				sqlWhere = sqlWhere.Remove(0, " and ".Length);
			}

			try
			{
				(gridControl2.DataSource as DataTable).DefaultView.RowFilter = sqlWhere;
			}
			catch (Exception ex)
			{
				ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { sqlWhere });
			}
		}

		private void TextEdit1_EditValueChanged(object sender, EventArgs e)
		{
			Filter();
		}
		private void SelectCustomer_Click(object sender, EventArgs e)
		{
			// Filter skips the code condition when EditValue is null, so this clears that part of
			// the filter.
			textEdit1.EditValue = null;
		}

		private void TextEdit2_EditValueChanged(object sender, EventArgs e)
		{
			FilterRight();
		}
		private void SelectSale_Click(object sender, EventArgs e)
		{
			textEdit2.EditValue = null;
		}
		/// <summary>
		/// 设置选中商品的积分，并移到右边列表。
		/// </summary>
		private void ExecuteSQL_Click(object sender, EventArgs e)
		{
			// The default of 1 is never stored; when checkEdit1 is ticked, rows move with no
			// points.
			double intPoint = 1d;
			bool blnSel = false;

			// Unticked means the rows are allowed and get the entered points, which must be above
			// zero; ticked moves them as not allowed with 积分转让 set to DBNull.
			if (!checkEdit1.Checked)
			{
				blnSel = true;
				intPoint = (double)(calcEdit1.Value);
				if (intPoint <= 0d)
				{
					// The error is shown on the editor and no rows are moved.
					calcEdit1.ErrorText = "积分必须大于0";
					return;
				}
			}

			// Moving focus off every row closes the cell being edited, so a tick just made in 需操作
			// is in the table before the loop reads it.
			gridView1.FocusedRowHandle = -1;
			DataTable dtSupplierPlan = gridControl1.DataSource as DataTable;
			DataTable dtPart = gridControl2.DataSource as DataTable;

			bool blHas = false;
			// The loop runs backwards because rows are removed inside it; going forwards would
			// skip the row after each one removed.
			for (int i = dtSupplierPlan.Rows.Count - 1; i >= 0; i--)
			{
				DataRow dr = dtSupplierPlan.Rows[i];
				// Every 需操作 value must be a non-null bool for this cast to work.
				if (!(bool)dr["需操作"])
					continue;
				// The tick is cleared before the copy, so the moved row arrives unticked.
				dr["需操作"] = false;
				dr["允许操作"] = blnSel;
				if (blnSel)
					dr["积分转让"] = intPoint;
				else
					dr["积分转让"] = DBNull.Value;
				// The copy goes to the right table and the original leaves the left one, so each
				// product is listed in only one grid.
				dtPart.ImportRow(dr);
				dtSupplierPlan.Rows.Remove(dr);
				blHas = true;
			}

			if (!blHas)
			{
				XtraMessageBox.Show("请先选择商品。");
			}
		}

		/// <summary>
		/// 把右边选中的商品移回左边列表。
		/// </summary>
		private void CancelPlan_Click(object sender, EventArgs e)
		{
			// As in ExecuteSQL_Click, clearing the focus commits a pending tick before rows are
			// read.
			gridView2.FocusedRowHandle = -1;
			DataTable dtSupplierPlan = gridControl1.DataSource as DataTable;
			DataTable dtPart = gridControl2.DataSource as DataTable;

			bool blHas = false;
			for (int i = dtPart.Rows.Count - 1; i >= 0; i--)
			{
				DataRow dr = dtPart.Rows[i];
				if (!(bool)dr["需操作"])
					continue;
				dr["需操作"] = false;
				// Rows come back with the 允许操作 and 积分转让 values set when they were moved right.
				dtSupplierPlan.ImportRow(dr);
				dtPart.Rows.Remove(dr);
				blHas = true;
			}

			if (!blHas)
			{
				XtraMessageBox.Show("请先选择商品。");
			}
		}

		/// <summary>
		/// 复制。
		/// </summary>
		private void C1_复制_Click(object sender, EventArgs e)
		{
			// SourceControl is the control that opened the menu, so true means the left grid; the
			// copy handler passes true and the paste handler false as the first argument.
			bool blnSel = contextMenuStrip1.SourceControl == gridControl1;
			Clipboard(true, blnSel);
		}

		/// <summary>
		/// 粘贴。
		/// </summary>
		private void C2_粘贴_Click(object sender, EventArgs e)
		{
			bool blnSel = contextMenuStrip1.SourceControl == gridControl1;
			Clipboard(false, blnSel);
		}
	}
}
