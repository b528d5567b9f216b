/*
 * Shows member records in a grid, loading them with an SQL query and then narrowing them on the
 * client through the table's row filter. RefreshTheData runs the query, adds a date clause unless
 * a particular period entry is selected, replaces the grid's table and then calls Filter. Filter
 * rebuilds the row filter from the type, card, name, check box and amount controls. The isLoaded
 * flag keeps both methods idle until the Load handler has set up the grid and combos, so events
 * raised while the constructor runs do not query the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Dev;
using ZalneNex.Interface;
using ZalneNex.Utility;
using ZalneNex.Sql;
using obriTro.Data;

namespace obriTro.Member
{
	//会员资料的查看
	public partial class dlgMemberList : XtraForm, IRefresh, IPrint, IExport
	{
		/// <summary>
		/// False until the end of the Load handler; RefreshTheData and Filter return at once while
		/// it is false.
		/// </summary>
		private bool isLoaded;
		private System.ComponentModel.IContainer components;
		private GroupControl groupControl1;
		private ComboBoxEdit cmbPeriod;
		private ComboBoxEdit cmbMemberType;
		private LabelControl labelControl1;
		private DateEdit dtpEnd;
		private DateEdit dtpStart;
		private LabelControl labelControl2;
		private LabelControl labelControl3;
		private TextEdit txtCardNumber;
		private LabelControl labelControl4;
		private SimpleButton simpleButton1;
		private SimpleButton simpleButton2;
		private SimpleButton simpleButton3;
		private SimpleButton simpleButton4;
		private SimpleButton simpleButton5;
		private SimpleButton simpleButton6;
		private SimpleButton simpleButton7;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripMenuItem8;
		private GridView gridView1;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridControl gridControl1;
		private CheckEdit checkEdit1;
		private CheckEdit checkEdit2;
		private GridColumn gridColumn5;
		private GridColumn gridColumn6;
		private GridColumn gridColumn7;
		private GridColumn gridColumn8;
		private GridColumn gridColumn9;
		private GridColumn gridColumn10;
		private GridColumn gridColumn11;
		private GridColumn gridColumn12;
		private GridColumn gridColumn13;
		private TextEdit txtMemberName;
		private LabelControl labelControl5;
		private CalcEdit calcAmount;
		private SimpleButton simpleButton8;
		private ComboBoxEdit cmbAmountCompare;
		private LabelControl labelControl6;
		private GridColumn gridColumn14;
		private GridColumn gridColumn15;
		private ToolStripMenuItem toolStripMenuItem9;
		private GridColumn gridColumn16;
		private GridColumn gridColumn17;
		private GridColumn gridColumn18;
		private GridColumn gridColumn19;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private GridColumn gridColumn20;

		public dlgMemberList()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it uses the date editors and period combo
			// created there.
			InitPeriodControls();
		}

		private void dlgMemberList_Load(object sender, System.EventArgs e)
		{
			DevFunc.InitGrid(this.gridView1);
			this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
			ThisPublic.InitMemberTypeInfo(this.cmbMemberType);
			// Index 0 is the empty entry, which Filter's switch treats as no amount condition;
			// indexes 1 to 3 each add a comparison against calcAmount.
			this.cmbAmountCompare.Properties.Items.AddRange(new string[] { "", "<unreadable>", "<unreadable>", "<unreadable>" });
			this.cmbAmountCompare.SelectedIndex = 0;
			SetHelp();
			InitPopMenu();
			// Runs after InitPopMenu and is given the same context menu.
			DevColumnConfig.Instance.InitGridColumnConfig(this.gridView1, this.contextMenuStrip1, this.Name);
			// Must be set before the call below, or RefreshTheData would return without loading
			// anything.
			isLoaded = true;
			this.RefreshTheData(null, System.EventArgs.Empty);
		}

		public void RefreshTheData(object sender, EventArgs e)
		{
			if (!isLoaded)
				return;
			string sql = string.Format("<unreadable>", new object[0]);
			// The date clause is skipped only when the period text equals this literal; the period
			// combo cannot be typed into, so its Text is always one of its items.
			if (this.cmbPeriod.Text != "<unreadable>")
				sql = sql + string.Format("<unreadable>", DevDateEdit.FormatBetweenDate(this.dtpStart, this.dtpEnd));
			sql = sql + "<unreadable>";
			DataTable table = DataMgr.Instance.ExecuteForTable(sql);
			// Each refresh binds a new table, and its DefaultView starts with no row filter.
			this.gridControl1.DataSource = table;
			// Reapplies the current filter conditions to the new table.
			Filter();
		}

		protected void Filter()
		{
			if (!isLoaded)
				return;
			string f = "";
			if (this.cmbMemberType.Text.Trim() != "")
				f = f + string.Format("<unreadable>", this.cmbMemberType.Text.Trim());
			if (this.txtCardNumber.Text.Trim() != "")
				f = f + string.Format("<unreadable>", this.txtCardNumber.Text.Trim());
			// EditValue is checked first, so an editor that was never set adds no name condition.
			if (this.txtMemberName.EditValue != null && this.txtMemberName.Text.Trim() != "")
				f = f + string.Format("<unreadable>", this.txtMemberName.Text.Trim());
			// Only one box checked adds a condition, using 0 with checkEdit2 and 1 with
			// checkEdit1; both or neither add nothing, so all rows stay.
			if (this.checkEdit2.Checked && !this.checkEdit1.Checked)
				f = f + string.Format("<unreadable>", (object)0L);
			else if (!this.checkEdit2.Checked && this.checkEdit1.Checked)
				f = f + string.Format("<unreadable>", (object)1L);
			switch (this.cmbAmountCompare.SelectedIndex) {
				case 1:
					f = f + string.Format("<unreadable>", (object)this.calcAmount.Value);
					break;
				case 2:
					f = f + string.Format("<unreadable>", (object)this.calcAmount.Value);
					break;
				case 3:
					f = f + string.Format("<unreadable>", (object)this.calcAmount.Value);
					break;
			}
			// The start of the joined string is trimmed by as many characters as this literal has;
			// an empty string is left alone and clears the filter.
			if (f.Length > 0)
				f = f.Remove(0, "<unreadable>".Length);
			// An expression the DataView cannot parse throws here, and the error is shown instead
			// of ending the handler.
			try {
				(this.gridControl1.DataSource as DataTable).DefaultView.RowFilter = f;
			}
			catch (Exception ex) {
				ZalneNex.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod());
			}
		}

		private void InitPeriodControls()
		{
			// Values are set before the handlers are attached, so these assignments raise no
			// refresh.
			dtpStart.EditValue = DateTime.Now;
			dtpEnd.EditValue = DateTime.Now;
			dtpStart.EditValueChanged += new EventHandler(RefreshTheData);
			dtpEnd.EditValueChanged += new EventHandler(RefreshTheData);
			this.cmbPeriod.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			this.cmbPeriod.Properties.Items.Add("<unreadable>");
			// Attached before the index is set, so the handler also runs for the initial
			// selection.
			this.cmbPeriod.SelectedIndexChanged += new EventHandler(mppDateScop_SelectedIndexChanged);
			// Index 6 is the seventh and last item added above.
			this.cmbPeriod.SelectedIndex = 6;
		}

		private void SetDateRange(DateTime start, DateTime end)
		{
			// DateTime.MinValue as start selects period item 6 instead of setting dates.
			if (start == DateTime.MinValue) {
				this.cmbPeriod.SelectedIndex = 6;
				return;
			}
			// Once the form is loaded, each assignment that changes a value raises
			// EditValueChanged, so a call can run the query twice.
			dtpStart.EditValue = start;
			dtpEnd.EditValue = end;
		}

		/// <summary>
		/// The form, simpleButton1 and toolStripMenuItem8 all get the same help topic.
		/// </summary>
		protected void SetHelp()//设置显示帮助！
		{
			HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.会员信息);
			HelpManager.Instance.AddClick(this.simpleButton1, ZalneNex.Utility.HelpType.会员信息);
			HelpManager.Instance.AddClick(this.toolStripMenuItem8, ZalneNex.Utility.HelpType.会员信息);
			RegisterHelpControl(this.cmbPeriod);
		}

        #region 各种事件

		private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			DataRow dataRow = this.gridView1.GetDataRow(e.RowHandle);
			// GetDataRow returns null for handles without a data row, and those cells keep the
			// default color.
			if (dataRow == null)
				return;
			// The cast needs the column to hold a long; a value of 1 draws the cell text in red.
			if ((long)dataRow["<unreadable>"] == 1L)
				e.Appearance.ForeColor = System.Drawing.Color.Red;
		}
		#endregion
	}
}
