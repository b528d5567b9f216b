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

		public static void Show(long nID)
		{
			dlgStocktaking dlg = new dlgStocktaking();
			dlg.ox7bmAOKCQ = nID;
			ShowMdiChild(GetMainInstance(), dlg);
		}

		#endregion

		public dlgStocktaking()
		{
			PikbP4O5W7 = "";
			crUbQfG8a7 = DateTime.Now;
			nYbbpXgeta = DateTime.Now;
			xERbLm3oVs = new Font("Tahoma", 9f, FontStyle.Bold);
			InitializeComponent();
		}

		private void dlgStocktaking_Load(object sender, EventArgs e)
		{
			ThisPublic.InitGridView(LWf6Q8aiL);
			// These four columns are set up to show goods quantities.
			ThisPublic.InitGoodsCountPattern(new GridColumn[] { lb,
			                                                    lc, RA6bvVShLF, cesfQdP55 });
			LWf6Q8aiL.OptionsBehavior.Editable = true;
			LWf6Q8aiL.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
			// Whether this column can be edited comes from the system setting, not from the count
			// status.
			lc.OptionsColumn.AllowEdit = SysCfg.m_bEditWhenStocktaking;
			ThisPublic.InitGoodsPartCombobox(wV5b1W37cZ, GoodsPartInfo.类别);
			InitPopMenu();
			InitHelp();

			// 初始化查询条件
			if (ox7bmAOKCQ == 0)
			{
				ox7bmAOKCQ = GetTempStocktaking();
			}
			// Set before any loading so RefreshTheData and Filter are allowed to run.
			YsEbcc5c2r = true;
			if (ox7bmAOKCQ > 0)
			{
				StocktakingInfo sinfo = (StocktakingInfo)StocktakingInfo.Load(ox7bmAOKCQ);
				PikbP4O5W7 = sinfo.编号;
				crUbQfG8a7 = sinfo.开始时间;
				rG9HXCNCj.Text = string.Format("盘点编号：{0}　盘点开始收银员：{1}",
				                               sinfo.编号, sinfo.收银员);
				aqJi3yKql.DataSource = sinfo.data;
				// A stored type of 1 resumes as paused; anything else waits to start. The editable
				// flag set next is replaced by UpdateUIFromStatus at the end of Load.
				m_status = sinfo.类型 == 1 ? StocktakingStatus.暂停盘点 : StocktakingStatus.待盘;
				LWf6Q8aiL.OptionsBehavior.Editable = m_status !=
				                                     StocktakingStatus.查看盘点;
			}
			else
			{
				rG9HXCNCj.Text = string.Format("盘点开始日期：{0:yyyy-MM-dd}　盘点开始收银员：{1}",
				                               DateTime.Now, DataUser.CurrentUser.姓名);
				RefreshTheData(null, EventArgs.Empty);
			}

			ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(LWf6Q8aiL, TDksNkInQ, Name);
			// Must run after the status is set above, since it decides which buttons are enabled
			// and whether the grid can be edited.
			UpdateUIFromStatus();
		}

		private void InitHelp()
		{
			HelpManager.Instance.SetFormHelp(this, HelpType.库存盘点);
			HelpManager.Instance.BindHelp(JmK4m6fr3, HelpType.库存盘点);
			HelpManager.Instance.BindHelp(GM6Ze3dmM, HelpType.库存盘点);
		}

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
			// A gain is shown bold and a loss bold red; exactly zero keeps the default appearance.
			if (d > 0)
			{
				e.Appearance.Font = xERbLm3oVs;
			}
			else if (d < 0)
			{
				e.Appearance.ForeColor = Color.Red;
				e.Appearance.Font = xERbLm3oVs;
			}
		}

		/// <summary>
		/// 刷新页面数据。
		/// </summary>
		public void RefreshTheData(object sender, EventArgs e)
		{
			// 没有通过查询按钮，程序不能查询。
			if (!YsEbcc5c2r)
			{
				return;
			}
			// Only a running count pulls fresh data; a paused, waiting or read-only count keeps
			// the table it loaded.
			if (m_status != StocktakingStatus.开始盘点)
			{
				return;
			}
			// The current user's ID is formatted straight into the procedure call text.
			string sql = string.Format("GetStocktakingData {0}", DataUser.CurrentUserID);
			DataTable dt = obriTro.Data.DataMgr.Instance.ExecuteForTable(sql);
			aqJi3yKql.DataSource = dt;
			Filter();
		}

		#region 数据相关

		protected void Filter()
		{
			if (!YsEbcc5c2r)
			{
				return;
			}
			string filter = "";

			// 基本查询过滤
			if (QPjJ35TQC.EditValue != null && QPjJ35TQC.Text.Trim() != "")
			{
				// Single quotes are doubled so the search text stays inside the quoted literal of
				// the filter expression.
				string val = QPjJ35TQC.Text.Trim().Replace("'", "''");
				filter = string.Format(" and (" + GoodsPartInfo.条码 + " like '%{0}%' or " + GoodsPartInfo.货号
				                       + " like '%{0}%' or " + GoodsPartInfo.全名 + " like '%{0}%' or " + GoodsPartInfo.拼音简码
				                       + " like '%{0}%')", val);
			}

			// 过滤掉条形码为""的记录
			if (VljnXYs0Z.Checked)
			{
				filter += string.Format(" and " + GoodsPartInfo.条码 + "<>''", new object[0]);
			}

			// 类别过滤
			if (wV5b1W37cZ.Text.Trim() != "")
			{
				filter += string.Format(" and " + GoodsPartInfo.类别 + " = '{0}'",
				                        wV5b1W37cZ.Text.Trim().Replace("'", "''"));
			}

			if (filter.Length > 0)
			{
				// Each clause starts with " and ", so the first one is stripped to leave a valid
				// RowFilter expression. An empty filter shows all rows.
				filter = filter.Remove(0, " and ".Length);
			}
			
			// A malformed filter expression makes the assignment throw; it is logged with the
			// filter text and the previous filter stays in effect.
			try
			{
				(aqJi3yKql.DataSource as DataTable).DefaultView.RowFilter = filter;
			}
			catch (Exception ex)
			{
				ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[] { filter });
			}
		}

		#endregion

		#region IPrint 成员

		public void Print(bool bPreview)
		{
			ThisPublic.Print(aqJi3yKql, Text);
		}

		#endregion

		#region IExport 成员

		public void Export()
		{
			ThisPublic.Export(aqJi3yKql, Text);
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

		public void InitPopMenu()
		{
			oN7bKTQ6K9.Click += new EventHandler(miClear_Click);
			Lt0TU28cD.Click += new EventHandler(miPrint_Click);
			la.Click += new EventHandler(miExport_Click);
			fH7bgenlpq.Click += new EventHandler(miReject_Click);
		}

		private void miClear_Click(object sender, EventArgs e)
		{
			DataRow dr = LWf6Q8aiL.GetFocusedDataRow();
			if (dr == null)
			{
				return;
			}
			// Clears the four entry fields of the focused row to DBNull; no row focused means
			// nothing happens.
			dr["Field1"] = DBNull.Value;
			dr["Field2"] = DBNull.Value;
			dr["Field3"] = DBNull.Value;
			dr["Field4"] = DBNull.Value;
		}

		private void miReject_Click(object sender, EventArgs e)
		{
			// Undoes the grid's pending edits.
			(aqJi3yKql.DataSource as DataTable)?.RejectChanges();
		}

		#endregion

		#region 业务操作

		private void btnEditGoods_Click(object sender, EventArgs e)
		{
			DataRow dr = LWf6Q8aiL.GetFocusedDataRow();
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
			switch (m_status)
			{
			case StocktakingStatus.开始盘点:
				MJrtxarY7.Enabled = false;
				k3xAHVWt0.Enabled = true;
				ld.Enabled = true;
				Z9SbjtahrK.Enabled = true;
				EU9NQceVm.Enabled = true;
				EU9NQceVm.Text = "暂停盘点";
				hjAbqMvVXe.Enabled = false;
				LWf6Q8aiL.OptionsBehavior.Editable = true;
				break;
			case StocktakingStatus.查看盘点:
				MJrtxarY7.Enabled = false;
				k3xAHVWt0.Enabled = false;
				ld.Enabled = false;
				Z9SbjtahrK.Enabled = false;
				EU9NQceVm.Enabled = false;
				hjAbqMvVXe.Enabled = true;
				LWf6Q8aiL.OptionsBehavior.Editable = false;
				break;
			case StocktakingStatus.暂停盘点:
				MJrtxarY7.Enabled = false;
				k3xAHVWt0.Enabled = false;
				ld.Enabled = false;
				Z9SbjtahrK.Enabled = true;
				EU9NQceVm.Enabled = true;
				EU9NQceVm.Text = "继续盘点";
				LWf6Q8aiL.OptionsBehavior.Editable = false;
				hjAbqMvVXe.Enabled = false;
				break;
			case StocktakingStatus.待盘:
				MJrtxarY7.Enabled = true;
				k3xAHVWt0.Enabled = false;
				ld.Enabled = false;
				Z9SbjtahrK.Enabled = true;
				EU9NQceVm.Enabled = false;
				hjAbqMvVXe.Enabled = false;
				LWf6Q8aiL.OptionsBehavior.Editable = false;
				break;
			}
		}

		private void txtSearch_ButtonPressed(object sender,
		                                     ButtonPressedEventArgs e)
		{
			ZalneNex.Dev.PublicFunc.MsgInformation("请输入条码、货号、全名或拼音简码进行查询。");
		}
		#endregion
	}
}
