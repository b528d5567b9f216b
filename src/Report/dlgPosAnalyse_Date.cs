/*
 * Runs a sales statistics query over a date range and shows one row per day or per month in a grid
 * whose columns carry footer totals. RefreshTheData builds the SQL from the date editors, the
 * day/month choice and the optional class, code, name and provider inputs. It loads the result
 * into a DataTable and hands it to Filter for an optional row filter. The _canRefresh flag gates
 * both methods: it stays false through construction, where setting dates and the range selector
 * raises change events, and becomes true only at the end of Load, which then runs the first query.
 * Print, export and copy all act on the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace obriTro.Report
{
	public partial class dlgPosAnalyse_Date : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn GridColCount;
		private DevExpress.XtraGrid.Columns.GridColumn GridColQuantity;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraGrid.Columns.GridColumn GridColDate;
		private DevExpress.XtraGrid.GridControl GridControlMS;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewMS;
		private DevExpress.XtraEditors.ComboBoxEdit cmbDateRange;
		private DevExpress.XtraEditors.ComboBoxEdit cmbGoodsProvider;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ComboBoxEdit cmbGoodsClass;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.DateEdit dtpDateTo;
		private DevExpress.XtraEditors.DateEdit dtpDateFrom;
		private DevExpress.XtraEditors.TextEdit txtGoodsName;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.TextEdit txtGoodsCode;
		private DevExpress.XtraEditors.LabelControl label13;
		private DevExpress.XtraGrid.Columns.GridColumn GridColAmount;
		private DevExpress.XtraEditors.SimpleButton btnQuery;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.SimpleButton btnExport;
		private DevExpress.XtraEditors.SimpleButton btnPrint;
		private System.Windows.Forms.ContextMenuStrip MnGrid;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private DevExpress.XtraGrid.Columns.GridColumn GridColDiscount;
		private DevExpress.XtraGrid.Columns.GridColumn GridColProfit;
		private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
		private DevExpress.XtraEditors.CheckEdit checkByMonth;
		private DevExpress.XtraEditors.CheckEdit checkByDay;
		private DevExpress.XtraEditors.CheckEdit checkFilter;
		
		/// <summary>
		/// Gate for RefreshTheData and Filter: false by default, so events raised before Load
		/// finishes do not query; cmbDateRange_SelectedIndexChanged also clears it briefly to batch
		/// date changes.
		/// </summary>
		private bool _canRefresh;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// checkByDay and checkByMonth share RadioGroupIndex 0, so checking one unchecks the other;
		/// day mode starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			this.GridColCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridColQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.checkFilter = new DevExpress.XtraEditors.CheckEdit();
			this.checkByMonth = new DevExpress.XtraEditors.CheckEdit();
			this.checkByDay = new DevExpress.XtraEditors.CheckEdit();
			this.btnExport = new DevExpress.XtraEditors.SimpleButton();
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
			this.cmbDateRange = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbGoodsProvider = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.cmbGoodsClass = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.dtpDateTo = new DevExpress.XtraEditors.DateEdit();
			this.dtpDateFrom = new DevExpress.XtraEditors.DateEdit();
			this.txtGoodsName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.label8 = new DevExpress.XtraEditors.LabelControl();
			this.txtGoodsCode = new DevExpress.XtraEditors.TextEdit();
			this.label13 = new DevExpress.XtraEditors.LabelControl();
			this.GridColDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridControlMS = new DevExpress.XtraGrid.GridControl();
			this.MnGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GridViewMS = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GridColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridColDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridColProfit = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkFilter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkByMonth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkByDay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDateRange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbGoodsProvider.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbGoodsClass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateTo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateFrom.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGoodsName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGoodsCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridControlMS)).BeginInit();
			this.MnGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridViewMS)).BeginInit();
			this.SuspendLayout();
			// 
			// GridColCount
			// 
			this.GridColCount.AppearanceCell.Options.UseTextOptions = true;
			this.GridColCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridColCount.AppearanceHeader.Options.UseTextOptions = true;
			this.GridColCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridColCount.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316830);
			this.GridColCount.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316842);
			this.GridColCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColCount.FieldName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316848);
			this.GridColCount.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316860);
			this.GridColCount.SummaryItem.DisplayFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316886);
			this.GridColCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColCount.Visible = true;
			this.GridColCount.VisibleIndex = 1;
			// 
			// GridColQuantity
			// 
			this.GridColQuantity.AppearanceCell.Options.UseTextOptions = true;
			this.GridColQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColQuantity.AppearanceHeader.Options.UseTextOptions = true;
			this.GridColQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColQuantity.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316896);
			this.GridColQuantity.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316908);
			this.GridColQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColQuantity.FieldName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316922);
			this.GridColQuantity.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316934);
			this.GridColQuantity.SummaryItem.DisplayFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316960);
			this.GridColQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColQuantity.Visible = true;
			this.GridColQuantity.VisibleIndex = 2;
			this.GridColQuantity.Width = 80;
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.checkFilter);
			this.groupControl1.Controls.Add(this.checkByMonth);
			this.groupControl1.Controls.Add(this.checkByDay);
			this.groupControl1.Controls.Add(this.btnExport);
			this.groupControl1.Controls.Add(this.btnPrint);
			this.groupControl1.Controls.Add(this.btnHelp);
			this.groupControl1.Controls.Add(this.btnQuery);
			this.groupControl1.Controls.Add(this.cmbDateRange);
			this.groupControl1.Controls.Add(this.cmbGoodsProvider);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.cmbGoodsClass);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.dtpDateTo);
			this.groupControl1.Controls.Add(this.dtpDateFrom);
			this.groupControl1.Controls.Add(this.txtGoodsName);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.label8);
			this.groupControl1.Controls.Add(this.txtGoodsCode);
			this.groupControl1.Controls.Add(this.label13);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupControl1.Location = new System.Drawing.Point(0, 345);
			this.groupControl1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(316982);
			this.groupControl1.Size = new System.Drawing.Size(984, 87);
			this.groupControl1.TabIndex = 1;
			this.groupControl1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317012);
			// 
			// checkFilter
			// 
			this.checkFilter.Location = new System.Drawing.Point(628, 29);
			this.checkFilter.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317020);
			this.checkFilter.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317056);
			this.checkFilter.Size = new System.Drawing.Size(167, 19);
			this.checkFilter.TabIndex = 19;
			this.checkFilter.CheckedChanged += new System.EventHandler(this.checkFilter_CheckedChanged);
			// 
			// checkByMonth
			// 
			this.checkByMonth.Location = new System.Drawing.Point(12, 55);
			this.checkByMonth.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317080);
			this.checkByMonth.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317104);
			this.checkByMonth.Properties.RadioGroupIndex = 0;
			this.checkByMonth.Size = new System.Drawing.Size(75, 19);
			this.checkByMonth.TabIndex = 15;
			this.checkByMonth.TabStop = false;
			// 
			// checkByDay
			// 
			this.checkByDay.EditValue = true;
			this.checkByDay.Location = new System.Drawing.Point(12, 29);
			this.checkByDay.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317114);
			this.checkByDay.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317142);
			this.checkByDay.Properties.RadioGroupIndex = 0;
			this.checkByDay.Size = new System.Drawing.Size(75, 19);
			this.checkByDay.TabIndex = 0;
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(812, 56);
			this.btnExport.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317152);
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			toolTipItem1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317184);
			superToolTip1.Items.Add(toolTipItem1);
			this.btnExport.SuperTip = superToolTip1;
			this.btnExport.TabIndex = 17;
			this.btnExport.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317218);
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(720, 55);
			this.btnPrint.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317234);
			this.btnPrint.Size = new System.Drawing.Size(75, 23);
			toolTipItem2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317266);
			superToolTip2.Items.Add(toolTipItem2);
			this.btnPrint.SuperTip = superToolTip2;
			this.btnPrint.TabIndex = 16;
			this.btnPrint.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317290);
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Image = global::obriTro.Properties.Resources.help_example16;
			this.btnHelp.Location = new System.Drawing.Point(904, 56);
			this.btnHelp.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317306);
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			toolTipItem3.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317338);
			superToolTip3.Items.Add(toolTipItem3);
			this.btnHelp.SuperTip = superToolTip3;
			this.btnHelp.TabIndex = 18;
			this.btnHelp.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317366);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(628, 54);
			this.btnQuery.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317382);
			this.btnQuery.Size = new System.Drawing.Size(75, 23);
			toolTipItem4.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317418);
			superToolTip4.Items.Add(toolTipItem4);
			this.btnQuery.SuperTip = superToolTip4;
			this.btnQuery.TabIndex = 14;
			this.btnQuery.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317468);
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// cmbDateRange
			// 
			this.cmbDateRange.EnterMoveNextControl = true;
			this.cmbDateRange.Location = new System.Drawing.Point(367, 56);
			this.cmbDateRange.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317484);
			this.cmbDateRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbDateRange.Size = new System.Drawing.Size(63, 21);
			superToolTip5.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem5.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317516);
			superToolTip5.Items.Add(toolTipItem5);
			this.cmbDateRange.SuperTip = superToolTip5;
			this.cmbDateRange.TabIndex = 11;
			// 
			// cmbGoodsProvider
			// 
			this.cmbGoodsProvider.EnterMoveNextControl = true;
			this.cmbGoodsProvider.Location = new System.Drawing.Point(504, 56);
			this.cmbGoodsProvider.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317744);
			this.cmbGoodsProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbGoodsProvider.Properties.DropDownRows = 20;
			this.cmbGoodsProvider.Size = new System.Drawing.Size(110, 21);
			toolTipItem6.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317778);
			superToolTip6.Items.Add(toolTipItem6);
			this.cmbGoodsProvider.SuperTip = superToolTip6;
			this.cmbGoodsProvider.TabIndex = 13;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(451, 59);
			this.labelControl1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317810);
			this.labelControl1.Size = new System.Drawing.Size(48, 14);
			this.labelControl1.TabIndex = 12;
			this.labelControl1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317842);
			// 
			// cmbGoodsClass
			// 
			this.cmbGoodsClass.EnterMoveNextControl = true;
			this.cmbGoodsClass.Location = new System.Drawing.Point(142, 27);
			this.cmbGoodsClass.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317854);
			this.cmbGoodsClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbGoodsClass.Properties.DropDownRows = 20;
			this.cmbGoodsClass.Size = new System.Drawing.Size(89, 21);
			toolTipItem7.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317886);
			superToolTip7.Items.Add(toolTipItem7);
			this.cmbGoodsClass.SuperTip = superToolTip7;
			this.cmbGoodsClass.TabIndex = 2;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(100, 30);
			this.labelControl2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317920);
			this.labelControl2.Size = new System.Drawing.Size(36, 14);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317950);
			// 
			// dtpDateTo
			// 
			this.dtpDateTo.EditValue = null;
			this.dtpDateTo.EnterMoveNextControl = true;
			this.dtpDateTo.Location = new System.Drawing.Point(272, 56);
			this.dtpDateTo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317960);
			this.dtpDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtpDateTo.Size = new System.Drawing.Size(89, 21);
			superToolTip8.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem8.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(317982);
			superToolTip8.Items.Add(toolTipItem8);
			this.dtpDateTo.SuperTip = superToolTip8;
			this.dtpDateTo.TabIndex = 10;
			// 
			// dtpDateFrom
			// 
			this.dtpDateFrom.EditValue = null;
			this.dtpDateFrom.EnterMoveNextControl = true;
			this.dtpDateFrom.Location = new System.Drawing.Point(142, 55);
			this.dtpDateFrom.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318100);
			this.dtpDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtpDateFrom.Size = new System.Drawing.Size(89, 21);
			superToolTip9.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem9.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318122);
			superToolTip9.Items.Add(toolTipItem9);
			this.dtpDateFrom.SuperTip = superToolTip9;
			this.dtpDateFrom.TabIndex = 8;
			// 
			// txtGoodsName
			// 
			this.txtGoodsName.EnterMoveNextControl = true;
			this.txtGoodsName.Location = new System.Drawing.Point(504, 27);
			this.txtGoodsName.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318240);
			this.txtGoodsName.Properties.NullText = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318264);
			this.txtGoodsName.Size = new System.Drawing.Size(110, 21);
			toolTipItem10.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318284);
			superToolTip10.Items.Add(toolTipItem10);
			this.txtGoodsName.SuperTip = superToolTip10;
			this.txtGoodsName.TabIndex = 6;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(237, 58);
			this.labelControl4.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318318);
			this.labelControl4.Size = new System.Drawing.Size(24, 14);
			this.labelControl4.TabIndex = 9;
			this.labelControl4.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318348);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(100, 58);
			this.labelControl5.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318356);
			this.labelControl5.Size = new System.Drawing.Size(36, 14);
			this.labelControl5.TabIndex = 7;
			this.labelControl5.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318388);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(463, 30);
			this.label8.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318398);
			this.label8.Size = new System.Drawing.Size(36, 14);
			this.label8.TabIndex = 5;
			this.label8.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318428);
			// 
			// txtGoodsCode
			// 
			this.txtGoodsCode.EnterMoveNextControl = true;
			this.txtGoodsCode.Location = new System.Drawing.Point(321, 27);
			this.txtGoodsCode.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318438);
			this.txtGoodsCode.Size = new System.Drawing.Size(109, 21);
			toolTipItem11.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318462);
			superToolTip11.Items.Add(toolTipItem11);
			this.txtGoodsCode.SuperTip = superToolTip11;
			this.txtGoodsCode.TabIndex = 4;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(238, 30);
			this.label13.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318500);
			this.label13.Size = new System.Drawing.Size(77, 14);
			this.label13.TabIndex = 3;
			this.label13.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318530);
			// 
			// GridColDate
			// 
			this.GridColDate.AppearanceCell.Options.UseTextOptions = true;
			this.GridColDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridColDate.AppearanceHeader.Options.UseTextOptions = true;
			this.GridColDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridColDate.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318548);
			this.GridColDate.FieldName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318556);
			this.GridColDate.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318564);
			this.GridColDate.SummaryItem.DisplayFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318592);
			this.GridColDate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.GridColDate.Visible = true;
			this.GridColDate.VisibleIndex = 0;
			this.GridColDate.Width = 130;
			// 
			// GridControlMS
			// 
			this.GridControlMS.ContextMenuStrip = this.MnGrid;
			this.GridControlMS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridControlMS.Location = new System.Drawing.Point(0, 0);
			this.GridControlMS.MainView = this.GridViewMS;
			this.GridControlMS.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318612);
			this.GridControlMS.Size = new System.Drawing.Size(984, 345);
			this.GridControlMS.TabIndex = 0;
			this.GridControlMS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.GridViewMS});
			// 
			// MnGrid
			// 
			this.MnGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.CopyToolStripMenuItem,
				this.printToolStripMenuItem,
				this.exportToolStripMenuItem,
				this.toolStripSeparator1,
				this.helpToolStripMenuItem});
			this.MnGrid.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318640);
			this.MnGrid.Size = new System.Drawing.Size(154, 98);
			// 
			// CopyToolStripMenuItem
			// 
			this.CopyToolStripMenuItem.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318678);
			this.CopyToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
			this.CopyToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.CopyToolStripMenuItem.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318692);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318708);
			this.printToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.printToolStripMenuItem.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318722);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318738);
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.exportToolStripMenuItem.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318752);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318768);
			this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318810);
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.helpToolStripMenuItem.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318824);
			// 
			// GridViewMS
			// 
			this.GridViewMS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.GridColDate,
				this.GridColCount,
				this.GridColQuantity,
				this.GridColAmount,
				this.GridColDiscount,
				this.GridColProfit});
			this.GridViewMS.GridControl = this.GridControlMS;
			this.GridViewMS.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318840);
			this.GridViewMS.OptionsSelection.MultiSelect = true;
			this.GridViewMS.OptionsView.ColumnAutoWidth = false;
			this.GridViewMS.OptionsView.ShowFooter = true;
			this.GridViewMS.OptionsView.ShowGroupPanel = false;
			// 
			// GridColAmount
			// 
			this.GridColAmount.AppearanceCell.Options.UseTextOptions = true;
			this.GridColAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColAmount.AppearanceHeader.Options.UseTextOptions = true;
			this.GridColAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColAmount.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318862);
			this.GridColAmount.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318872);
			this.GridColAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColAmount.FieldName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318878);
			this.GridColAmount.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318888);
			this.GridColAmount.SummaryItem.DisplayFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318914);
			this.GridColAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColAmount.Visible = true;
			this.GridColAmount.VisibleIndex = 3;
			this.GridColAmount.Width = 100;
			// 
			// GridColDiscount
			// 
			this.GridColDiscount.AppearanceCell.Options.UseTextOptions = true;
			this.GridColDiscount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColDiscount.AppearanceHeader.Options.UseTextOptions = true;
			this.GridColDiscount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColDiscount.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318928);
			this.GridColDiscount.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318936);
			this.GridColDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColDiscount.FieldName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318948);
			this.GridColDiscount.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318956);
			this.GridColDiscount.SummaryItem.DisplayFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318978);
			this.GridColDiscount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColDiscount.Visible = true;
			this.GridColDiscount.VisibleIndex = 5;
			this.GridColDiscount.Width = 100;
			// 
			// GridColProfit
			// 
			this.GridColProfit.AppearanceCell.Options.UseTextOptions = true;
			this.GridColProfit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColProfit.AppearanceHeader.Options.UseTextOptions = true;
			this.GridColProfit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.GridColProfit.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(318998);
			this.GridColProfit.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319006);
			this.GridColProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColProfit.FieldName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319012);
			this.GridColProfit.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319020);
			this.GridColProfit.SummaryItem.DisplayFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319042);
			this.GridColProfit.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColProfit.Visible = true;
			this.GridColProfit.VisibleIndex = 4;
			this.GridColProfit.Width = 100;
			// 
			// dlgPosAnalyse_Date
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 432);
			this.Controls.Add(this.GridControlMS);
			this.Controls.Add(this.groupControl1);
			this.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319056);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319096);
			this.Load += new System.EventHandler(this.dlgPosAnalyse_Date_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkFilter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkByMonth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkByDay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDateRange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbGoodsProvider.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbGoodsClass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateTo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateFrom.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDateFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGoodsName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGoodsCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridControlMS)).EndInit();
			this.MnGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridViewMS)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// InitDateRange must follow InitializeComponent because it sets values on and subscribes
		/// to controls created there.
		/// </summary>
		public dlgPosAnalyse_Date()
		{
			obriTro.Data.ThisPublic.InitFormStyle(this);
			InitializeComponent();
			InitDateRange();
		}

		private void dlgPosAnalyse_Date_Load(object sender, System.EventArgs e)
		{
			// The view and quantity column are set up first, then the provider and class
			// drop-downs are filled before the first query can read their text.
			ZalneNex.Dev.DevFunc.InitGrid(GridViewMS);
			obriTro.Data.ThisPublic.InitGoodsCountPattern(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColQuantity });
			
			obriTro.Data.ThisPublic.InitGoodsPartInfo(cmbGoodsProvider, obriTro.Data.GoodsPartInfo.供应商);
			obriTro.Data.ThisPublic.InitGoodsPartInfo(cmbGoodsClass, obriTro.Data.GoodsPartInfo.类别);
			
			InitPopMenu();
			InitHelp();
			
			// The profit column is removed from the view before InitGridColumnConfig receives it,
			// for users without the profit power.
			if (!obriTro.Data.DataUser.HasPower( obriTro.Data.PowerType.其他功能_查看利润 ))
				GridViewMS.Columns.Remove(GridColProfit);

			ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(GridViewMS, MnGrid, this.Name);
			
			// Opening the gate before the explicit call lets this first query run; the earlier
			// calls from InitDateRange returned at the gate.
			_canRefresh = true;
			RefreshTheData(null, System.EventArgs.Empty);
		}
		
		private void InitHelp()
		{
			((ZalneNex.Utility.HelpManager)ZalneNex.Utility.HelpManager.Instance).Add(this, ZalneNex.Utility.HelpType.销售日月统计);
			((ZalneNex.Utility.HelpManager)ZalneNex.Utility.HelpManager.Instance).AddClick(btnHelp, ZalneNex.Utility.HelpType.销售日月统计);
			((ZalneNex.Utility.HelpManager)ZalneNex.Utility.HelpManager.Instance).AddClick(helpToolStripMenuItem, ZalneNex.Utility.HelpType.销售日月统计);

			ZalneNex.Dev.Help.TipManager.SetTipInfo(cmbDateRange);
		}
		
		/// <summary>
		/// 查询统计数据
		/// </summary>
		public void RefreshTheData(object sender, System.EventArgs e)
		{
			// While the gate is closed nothing is queried and the grid keeps its current data
			// source.
			if (!_canRefresh)
				return;

			string sql = "";
			string dateColumns = "";
			// Both date editors must hold a DateTime for these casts; .Date drops the time part so
			// values taken from DateTime.Now compare by calendar day.
			System.DateTime DateFrom = (System.DateTime)dtpDateFrom.EditValue;
			System.DateTime DateTo = (System.DateTime)dtpDateTo.EditValue;
			DateFrom = DateFrom.Date;
			DateTo = DateTo.Date;

			// resultFilter starts with the date range condition; goodsFilter gains one clause per
			// non-empty input, each value passed through EscapeSqlValue.
			string resultFilter = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319114), ZalneNex.Dev.DevDateEdit.FormatBetweenDate(DateFrom, DateTo));
			string goodsFilter = "";

			if (cmbGoodsClass.Text.Trim() != "")
				goodsFilter += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319144), EscapeSqlValue(cmbGoodsClass.Text.Trim()));

			if (txtGoodsCode.Text.Trim() != "")
				goodsFilter += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319192), EscapeSqlValue(txtGoodsCode.Text.Trim()));

			// The name input additionally requires a non-null EditValue before its text is used.
			if (txtGoodsName.EditValue != null && txtGoodsName.Text.Trim() != "")
				goodsFilter += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319240), EscapeSqlValue(txtGoodsName.Text.Trim()));

			if (cmbGoodsProvider.Text.Trim() != "")
				goodsFilter += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319364), EscapeSqlValue(cmbGoodsProvider.Text.Trim()));

			string sql_GroupBy;
			string dateTimeFormat;
			// Day mode adds one date column entry per day, DateFrom through DateTo inclusive: Mar
			// 1 to Mar 3 gives Mar 1 here and Mar 2, Mar 3 from the loop.
			if (checkByDay.Checked)
			{
				sql_GroupBy = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319454);
				dateTimeFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319474);
				dateColumns = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319498), DateFrom.ToString(dateTimeFormat));

				System.TimeSpan span = DateTo.Subtract(DateFrom);
				// A span of 501 days is rejected with a message and no query runs; 500 days is
				// accepted. Month mode has no such limit.
				if (span.Days > 500)
				{
					ZalneNex.Dev.PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319540));
					return;
				}

				for (System.DateTime day = DateFrom.AddDays(1d); day <= DateTo; day = day.AddDays(1d))
					dateColumns += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319602), day.ToString(dateTimeFormat));
			}
			else
			{
				sql_GroupBy = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319670);
				dateTimeFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319684);
				dateColumns = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319702), DateFrom.ToString(dateTimeFormat));

				// Months step from the first day of DateFrom's month. A month is listed if its
				// first day is on or before DateTo: from Jan 20 to Mar 15 lists Jan, Feb and Mar.
				for (System.DateTime month = new System.DateTime(DateFrom.Year, DateFrom.Month, 1).AddMonths(1); month <= DateTo; month = month.AddMonths(1))
					dateColumns += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319744), month.ToString(dateTimeFormat));
			}

			// Two SQL templates take the same three arguments; only the second one receives the
			// goods clauses, appended to resultFilter.
			if (goodsFilter == "")
			{
				sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(319812), dateColumns, sql_GroupBy, resultFilter);
			}
			else
			{
				resultFilter += goodsFilter;
				sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(321022), dateColumns, sql_GroupBy, resultFilter);
			}

			// The new table replaces the grid's data source, and Filter then reapplies the
			// checkbox row filter to its DefaultView.
			DataTable tableTmp = (DataTable)obriTro.Data.DataMgr.Instance.ExecuteForTable(sql);
			GridControlMS.DataSource = tableTmp;
			Filter();
		}

		/// <summary>
		/// Doubles every single quote, so a'b becomes a''b; no other characters are changed.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value.Replace("'", "''");
		}
		
		/// <summary>
		/// 筛选、查询
		/// </summary>
		protected void Filter()
		{
			// Shares the same gate as RefreshTheData.
			if (!_canRefresh)
				return;

			string WhereStr = "";
			// With the checkbox cleared the filter is an empty string, which shows every row of
			// the table.
			if (checkFilter.Checked)
				WhereStr = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322112));

			// Errors from the RowFilter expression are reported with the filter text; a data
			// source that is not a DataTable also ends up in this catch.
			try
			{
				(GridControlMS.DataSource as DataTable).DefaultView.RowFilter = WhereStr;
			}
			catch(Exception err)
			{
				ZalneNex.PublicFunc.ShowExceptionErr(err, 
				         System.Reflection.MethodBase.GetCurrentMethod(),
				         new string[] { WhereStr });
			}
		}
		
		/// <summary>
		/// Both editors start at now, and their EditValueChanged events call RefreshTheData. The
		/// selector accepts only its six list items, and setting SelectedIndex to 1 runs the
		/// handler, which sets the dates while the gate is still closed.
		/// </summary>
		private void InitDateRange()
		{
			dtpDateFrom.EditValue = System.DateTime.Now;
			dtpDateTo.EditValue = System.DateTime.Now;
			dtpDateFrom.EditValueChanged += new System.EventHandler(RefreshTheData);
			dtpDateTo.EditValueChanged += new System.EventHandler(RefreshTheData);

			cmbDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cmbDateRange.Properties.Items.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322132));
			cmbDateRange.Properties.Items.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322140));
			cmbDateRange.Properties.Items.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322152));
			cmbDateRange.Properties.Items.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322160));
			cmbDateRange.Properties.Items.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322168));
			cmbDateRange.Properties.Items.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322176));
			cmbDateRange.SelectedIndexChanged += new System.EventHandler(cmbDateRange_SelectedIndexChanged);
			cmbDateRange.SelectedIndex = 1;
		}
		
		#region 界面事件处理
		/// <summary>
		/// 快捷选择，快速设置时间范围
		/// </summary>
		private void cmbDateRange_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// The gate is closed during the date assignments so that each EditValueChanged does
			// not query separately; it is restored afterwards, and one RefreshTheData call
			// follows.
			bool canRefresh = _canRefresh;
			if (canRefresh)
				_canRefresh = false;

			string rangeText = cmbDateRange.Text;
			if (rangeText != null)
			{
				if (rangeText == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322184))
				{
					dtpDateFrom.EditValue = dtpDateTo.EditValue = System.DateTime.Now;
				}
				else if (rangeText == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322192))
				{
					dtpDateFrom.EditValue = System.DateTime.Now.AddDays(-30d);
					dtpDateTo.EditValue = System.DateTime.Now;
				}
				else if (rangeText == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322204))
				{
					dtpDateFrom.EditValue = System.DateTime.Parse(System.DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322244)));
					// The end date is one day before From plus one month: a From of Feb 1 in a
					// non-leap year gives Feb 28.
					dtpDateTo.EditValue = ((System.DateTime)dtpDateFrom.EditValue).AddMonths(1).AddDays(-1d);
				}
				else if (rangeText == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322212))
				{
					dtpDateFrom.EditValue = System.DateTime.Parse(System.DateTime.Now.AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322268)));
					dtpDateTo.EditValue = ((System.DateTime)dtpDateFrom.EditValue).AddMonths(1).AddDays(-1d);
				}
				else if (rangeText == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322220))
				{
					System.DateTime now = System.DateTime.Now;
					// Finds the first month of the current quarter: month 8 gives (8 - 1) / 3 = 2,
					// times 3 = 6, plus 1 = 7.
					int quarterMonth = (now.Month - 1) / 3 * 3 + 1;
					string quarterStart = System.DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322292)).Replace(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322316), quarterMonth.ToString());
					dtpDateFrom.EditValue = System.DateTime.Parse(quarterStart);
					// The end date is one day before From plus three months, so a quarter starting
					// Jul 1 ends Sep 30.
					dtpDateTo.EditValue = ((System.DateTime)dtpDateFrom.EditValue).AddMonths(3).AddDays(-1d);
				}
				else if (rangeText == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322228))
				{
					dtpDateFrom.EditValue = System.DateTime.Parse(System.DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322324)));
					dtpDateTo.EditValue = ((System.DateTime)dtpDateFrom.EditValue).AddYears(1).AddDays(-1d);
				}
			}

			dtpDateFrom.Enabled = cmbDateRange.Text != PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322348);
			dtpDateTo.Enabled = cmbDateRange.Text != PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(322356);

			if (canRefresh)
				_canRefresh = true;
			RefreshTheData(null, System.EventArgs.Empty);
		}
		
		/// <summary>
		/// 设置 dateEdit 控件值
		/// </summary>
		/// <param name="dt1"></param>
		/// <param name="dt2"></param>
		private void SetDateRange( DateTime dt1, DateTime dt2 )
		{
			// A MinValue start selects index 6 in the range selector instead of setting dates.
			// Otherwise each editor assignment raises RefreshTheData through EditValueChanged.
			if (dt1 == System.DateTime.MinValue)
			{
				cmbDateRange.SelectedIndex = 6;
				return;
			}

			dtpDateFrom.EditValue = dt1;
			dtpDateTo.EditValue = dt2;
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			RefreshTheData(null, System.EventArgs.Empty);
		}
		#endregion

		#region 报表打印
		/// <summary>
		/// Printing passes the grid and the window caption to the shared helper; bPreview is not
		/// passed on.
		/// </summary>
		public void Print(bool bPreview)
		{
			obriTro.Data.ThisPublic.Print(GridControlMS, this.Text);
		}
		
		public void Export()
		{
			obriTro.Data.ThisPublic.Export(GridControlMS, this.Text);
		}
		
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			Print(true);
		}
		
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			Export();
		}
		#endregion
		
		#region 弹出菜单事件处理
		/// <summary>
		/// 初始化弹出菜单
		/// </summary>
		public void InitPopMenu()
		{
			// The context menu items reuse the button handlers, so menu and buttons behave the
			// same.
			printToolStripMenuItem.Click += new EventHandler(btnPrint_Click);
			exportToolStripMenuItem.Click += new EventHandler(btnExport_Click);
			CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
		}

		private void CopyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			obriTro.Data.ThisPublic.Copy(GridViewMS);
		}
		
		/// <summary>
		/// Toggling the checkbox only reapplies the row filter to the loaded table; it does not
		/// query again.
		/// </summary>
		private void checkFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			Filter();
		}
		#endregion
	}
}
