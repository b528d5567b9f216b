using DevExpress.XtraEditors;
using ZalneNex.Interface;

namespace obriTro.Report {
    /// <summary>
    /// 盘点统计表查询
    /// </summary>
    public partial class dlgStocktaking:XtraForm,IRefresh,IPrint,IExport {

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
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
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            this.TsmiData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlControl = new DevExpress.XtraEditors.GroupControl();
            this.ChkOption = new DevExpress.XtraEditors.CheckEdit();
            this.TxtRemark = new DevExpress.XtraEditors.TextEdit();
            this.LblRemark = new DevExpress.XtraEditors.LabelControl();
            this.LblIOInfo = new DevExpress.XtraEditors.LabelControl();
            this.LblIOName = new DevExpress.XtraEditors.LabelControl();
            this.TxtIOName = new DevExpress.XtraEditors.ButtonEdit();
            this.BtnTool4 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnTool5 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnTool3 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnTool2 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnTool1 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnHis = new DevExpress.XtraEditors.SimpleButton();
            this.BtnClr = new DevExpress.XtraEditors.SimpleButton();
            this.BtnExtra = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.GView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nGbc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nStrnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nCommoditytitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nIOtitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nFdecprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nFtrunitname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nFdif = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nFqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nFdbillqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nFqtydif = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nBillstid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCtrl = new DevExpress.XtraGrid.GridControl();
            this.PnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.CboFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LblFilter = new DevExpress.XtraEditors.LabelControl();
            this.TxtFind = new DevExpress.XtraEditors.TextEdit();
            this.LblFind = new DevExpress.XtraEditors.LabelControl();
            this.TsmiKeepData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmiData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PnlControl)).BeginInit();
            this.PnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtIOName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PnlBottom)).BeginInit();
            this.PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CboFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFind.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TsmiData
            // 
            this.TsmiData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmiKeepData,
            this.toolStripSeparator1,
            this.TsmiCopy,
            this.TsmiExportData,
            this.TsmiPrint,
            this.toolStripSeparator2,
            this.TsmiClose});
            this.TsmiData.Name = "TsmiData";
            this.TsmiData.Size = new System.Drawing.Size(153, 126);
            // 
            // TsmiCopy
            // 
            this.TsmiCopy.Name = "TsmiCopy";
            this.TsmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.TsmiCopy.Size = new System.Drawing.Size(152, 22);
            this.TsmiCopy.Text = "复制(&C)";
            // 
            // TsmiExportData
            // 
            this.TsmiExportData.Name = "TsmiExportData";
            this.TsmiExportData.Size = new System.Drawing.Size(152, 22);
            this.TsmiExportData.Text = "导出Excel(&X)";
            // 
            // TsmiPrint
            // 
            this.TsmiPrint.Name = "TsmiPrint";
            this.TsmiPrint.Size = new System.Drawing.Size(152, 22);
            this.TsmiPrint.Text = "打印(&P)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // TsmiClose
            // 
            this.TsmiClose.Name = "TsmiClose";
            this.TsmiClose.Size = new System.Drawing.Size(152, 22);
            this.TsmiClose.Text = "关闭(&C)";
            // 
            // PnlControl
            // 
            this.PnlControl.Controls.Add(this.ChkOption);
            this.PnlControl.Controls.Add(this.TxtRemark);
            this.PnlControl.Controls.Add(this.LblRemark);
            this.PnlControl.Controls.Add(this.LblIOInfo);
            this.PnlControl.Controls.Add(this.LblIOName);
            this.PnlControl.Controls.Add(this.TxtIOName);
            this.PnlControl.Controls.Add(this.BtnTool4);
            this.PnlControl.Controls.Add(this.BtnTool5);
            this.PnlControl.Controls.Add(this.BtnTool3);
            this.PnlControl.Controls.Add(this.BtnTool2);
            this.PnlControl.Controls.Add(this.BtnTool1);
            this.PnlControl.Controls.Add(this.BtnHis);
            this.PnlControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlControl.Location = new System.Drawing.Point(0, 0);
            this.PnlControl.Name = "PnlControl";
            this.PnlControl.Size = new System.Drawing.Size(832, 90);
            this.PnlControl.TabIndex = 0;
            this.PnlControl.Text = "";
            // 
            // ChkOption
            // 
            this.ChkOption.Location = new System.Drawing.Point(304, 32);
            this.ChkOption.Name = "ChkOption";
            this.ChkOption.Properties.Caption = "";
            this.ChkOption.Size = new System.Drawing.Size(155, 19);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.ChkOption.SuperTip = superToolTip1;
            this.ChkOption.TabIndex = 3;
            this.ChkOption.CheckedChanged += new System.EventHandler(this.ChkOption_CheckedChanged);
            // 
            // TxtRemark
            // 
            this.TxtRemark.Location = new System.Drawing.Point(65, 61);
            this.TxtRemark.Name = "TxtRemark";
            this.TxtRemark.Properties.MaxLength = 250;
            this.TxtRemark.Size = new System.Drawing.Size(394, 21);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.TxtRemark.SuperTip = superToolTip2;
            this.TxtRemark.TabIndex = 5;
            // 
            // LblRemark
            // 
            this.LblRemark.Location = new System.Drawing.Point(12, 64);
            this.LblRemark.Name = "LblRemark";
            this.LblRemark.Size = new System.Drawing.Size(48, 14);
            this.LblRemark.TabIndex = 4;
            this.LblRemark.Text = "";
            // 
            // LblIOInfo
            // 
            this.LblIOInfo.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.LblIOInfo.Appearance.Options.UseForeColor = true;
            this.LblIOInfo.Location = new System.Drawing.Point(235, 35);
            this.LblIOInfo.Name = "LblIOInfo";
            this.LblIOInfo.Size = new System.Drawing.Size(36, 14);
            this.LblIOInfo.TabIndex = 2;
            this.LblIOInfo.Text = "";
            // 
            // LblIOName
            // 
            this.LblIOName.Location = new System.Drawing.Point(12, 34);
            this.LblIOName.Name = "LblIOName";
            this.LblIOName.Size = new System.Drawing.Size(48, 14);
            this.LblIOName.TabIndex = 0;
            this.LblIOName.Text = "类型(&T):";
            // 
            // TxtIOName
            // 
            this.TxtIOName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TxtIOName.Location = new System.Drawing.Point(65, 31);
            this.TxtIOName.Name = "TxtIOName";
            this.TxtIOName.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtIOName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtIOName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left)});
            this.TxtIOName.Size = new System.Drawing.Size(164, 21);
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.TxtIOName.SuperTip = superToolTip3;
            this.TxtIOName.TabIndex = 1;
            this.TxtIOName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtIOName_ButtonClick);
            this.TxtIOName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtIOName_KeyDown);
            // 
            // BtnTool4
            // 
            this.BtnTool4.Location = new System.Drawing.Point(724, 30);
            this.BtnTool4.Name = "BtnTool4";
            this.BtnTool4.Size = new System.Drawing.Size(96, 23);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.BtnTool4.SuperTip = superToolTip4;
            this.BtnTool4.TabIndex = 10;
            this.BtnTool4.Text = "";
            this.BtnTool4.Click += new System.EventHandler(this.BtnTool4_Click);
            // 
            // BtnTool5
            // 
            this.BtnTool5.Location = new System.Drawing.Point(724, 61);
            this.BtnTool5.Name = "BtnTool5";
            this.BtnTool5.Size = new System.Drawing.Size(96, 23);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.BtnTool5.SuperTip = superToolTip5;
            this.BtnTool5.TabIndex = 10;
            this.BtnTool5.Text = "";
            this.BtnTool5.Click += new System.EventHandler(this.BtnTool5_Click);
            // 
            // BtnTool3
            // 
            this.BtnTool3.Location = new System.Drawing.Point(612, 61);
            this.BtnTool3.Name = "BtnTool3";
            this.BtnTool3.Size = new System.Drawing.Size(96, 23);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.BtnTool3.SuperTip = superToolTip6;
            this.BtnTool3.TabIndex = 9;
            this.BtnTool3.Text = "";
            this.BtnTool3.Click += new System.EventHandler(this.BtnTool3_Click);
            // 
            // BtnTool2
            // 
            this.BtnTool2.Location = new System.Drawing.Point(612, 30);
            this.BtnTool2.Name = "BtnTool2";
            this.BtnTool2.Size = new System.Drawing.Size(96, 23);
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.BtnTool2.SuperTip = superToolTip7;
            this.BtnTool2.TabIndex = 7;
            this.BtnTool2.Text = "";
            this.BtnTool2.Click += new System.EventHandler(this.BtnTool2_Click);
            // 
            // BtnTool1
            // 
            this.BtnTool1.Location = new System.Drawing.Point(497, 61);
            this.BtnTool1.Name = "BtnTool1";
            this.BtnTool1.Size = new System.Drawing.Size(96, 23);
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipItem8);
            this.BtnTool1.SuperTip = superToolTip8;
            this.BtnTool1.TabIndex = 8;
            this.BtnTool1.Text = "";
            this.BtnTool1.Click += new System.EventHandler(this.BtnTool1_Click);
            // 
            // BtnHis
            // 
            this.BtnHis.Location = new System.Drawing.Point(497, 30);
            this.BtnHis.Name = "BtnHis";
            this.BtnHis.Size = new System.Drawing.Size(96, 23);
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipItem9);
            this.BtnHis.SuperTip = superToolTip9;
            this.BtnHis.TabIndex = 6;
            this.BtnHis.Text = "...";
            this.BtnHis.Click += new System.EventHandler(this.BtnHis_Click);
            // 
            // BtnClr
            // 
            this.BtnClr.Location = new System.Drawing.Point(654, 8);
            this.BtnClr.Name = "BtnClr";
            this.BtnClr.Size = new System.Drawing.Size(75, 23);
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipItem10);
            this.BtnClr.SuperTip = superToolTip10;
            this.BtnClr.TabIndex = 6;
            this.BtnClr.Text = "清除(&L)";
            this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
            // 
            // BtnExtra
            // 
            this.BtnExtra.Location = new System.Drawing.Point(556, 8);
            this.BtnExtra.Name = "BtnExtra";
            this.BtnExtra.Size = new System.Drawing.Size(75, 23);
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipItem11);
            this.BtnExtra.SuperTip = superToolTip11;
            this.BtnExtra.TabIndex = 5;
            this.BtnExtra.Text = "";
            this.BtnExtra.Click += new System.EventHandler(this.BtnExtra_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOK.Location = new System.Drawing.Point(745, 8);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            toolTipItem12.Text = "";
            superToolTip12.Items.Add(toolTipItem12);
            this.BtnOK.SuperTip = superToolTip12;
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "确定(&I)";
            // 
            // GView
            // 
            this.GView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nGbc,
            this.nStrnumber,
            this.nCommoditytitle,
            this.nIOtitle,
            this.nFdecprice,
            this.nFtrunitname,
            this.nFdif,
            this.nFqty,
            this.nFdbillqty,
            this.nFqtydif,
            this.nBillstid});
            this.GView.GridControl = this.GCtrl;
            this.GView.Name = "GView";
            this.GView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.GView.OptionsNavigation.EnterMoveNextColumn = true;
            this.GView.OptionsView.ColumnAutoWidth = false;
            this.GView.OptionsView.ShowFooter = true;
            this.GView.OptionsView.ShowGroupPanel = false;
            this.GView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GView_CellValueChanged);
            // 
            // nGbc
            // 
            this.nGbc.Caption = "";
            this.nGbc.FieldName = "GBC";
            this.nGbc.Name = "nGbc";
            this.nGbc.Visible = true;
            this.nGbc.VisibleIndex = 0;
            // 
            // nStrnumber
            // 
            this.nStrnumber.Caption = "";
            this.nStrnumber.FieldName = "STRNUMBER";
            this.nStrnumber.Name = "nStrnumber";
            this.nStrnumber.OptionsColumn.AllowEdit = false;
            this.nStrnumber.SummaryItem.DisplayFormat = "";
            this.nStrnumber.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.nStrnumber.Visible = true;
            this.nStrnumber.VisibleIndex = 1;
            this.nStrnumber.Width = 130;
            // 
            // nCommoditytitle
            // 
            this.nCommoditytitle.Caption = "";
            this.nCommoditytitle.FieldName = "COMMODITYTITLE";
            this.nCommoditytitle.Name = "nCommoditytitle";
            this.nCommoditytitle.OptionsColumn.AllowEdit = false;
            this.nCommoditytitle.Visible = true;
            this.nCommoditytitle.VisibleIndex = 2;
            this.nCommoditytitle.Width = 100;
            // 
            // nIOtitle
            // 
            this.nIOtitle.Caption = "";
            this.nIOtitle.FieldName = "IOTITLE";
            this.nIOtitle.Name = "nIOtitle";
            this.nIOtitle.OptionsColumn.AllowEdit = false;
            this.nIOtitle.Visible = true;
            this.nIOtitle.VisibleIndex = 3;
            // 
            // nFdecprice
            // 
            this.nFdecprice.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.nFdecprice.AppearanceCell.Options.UseFont = true;
            this.nFdecprice.AppearanceCell.Options.UseTextOptions = true;
            this.nFdecprice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFdecprice.AppearanceHeader.Options.UseTextOptions = true;
            this.nFdecprice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFdecprice.Caption = "";
            this.nFdecprice.DisplayFormat.FormatString = "";
            this.nFdecprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nFdecprice.FieldName = "FDECPRICE";
            this.nFdecprice.Name = "nFdecprice";
            this.nFdecprice.OptionsColumn.AllowEdit = false;
            this.nFdecprice.SummaryItem.DisplayFormat = "";
            this.nFdecprice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.nFdecprice.Visible = true;
            this.nFdecprice.VisibleIndex = 5;
            this.nFdecprice.Width = 100;
            // 
            // nFtrunitname
            // 
            this.nFtrunitname.AppearanceCell.Options.UseTextOptions = true;
            this.nFtrunitname.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFtrunitname.AppearanceHeader.Options.UseTextOptions = true;
            this.nFtrunitname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFtrunitname.Caption = "";
            this.nFtrunitname.DisplayFormat.FormatString = "";
            this.nFtrunitname.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nFtrunitname.FieldName = "FTRUNITNAME";
            this.nFtrunitname.Name = "nFtrunitname";
            this.nFtrunitname.OptionsColumn.AllowEdit = false;
            this.nFtrunitname.Visible = true;
            this.nFtrunitname.VisibleIndex = 4;
            this.nFtrunitname.Width = 100;
            // 
            // nFdif
            // 
            this.nFdif.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.nFdif.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.nFdif.AppearanceCell.Options.UseFont = true;
            this.nFdif.AppearanceCell.Options.UseForeColor = true;
            this.nFdif.AppearanceCell.Options.UseTextOptions = true;
            this.nFdif.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFdif.AppearanceHeader.Options.UseTextOptions = true;
            this.nFdif.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFdif.Caption = "";
            this.nFdif.DisplayFormat.FormatString = "";
            this.nFdif.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nFdif.FieldName = "FDIF";
            this.nFdif.Name = "nFdif";
            this.nFdif.SummaryItem.DisplayFormat = "";
            this.nFdif.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.nFdif.Visible = true;
            this.nFdif.VisibleIndex = 6;
            this.nFdif.Width = 100;
            // 
            // nFqty
            // 
            this.nFqty.AppearanceCell.Options.UseTextOptions = true;
            this.nFqty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFqty.AppearanceHeader.Options.UseTextOptions = true;
            this.nFqty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFqty.Caption = "";
            this.nFqty.DisplayFormat.FormatString = "";
            this.nFqty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nFqty.FieldName = "FQTY";
            this.nFqty.Name = "nFqty";
            this.nFqty.OptionsColumn.AllowEdit = false;
            this.nFqty.SummaryItem.DisplayFormat = "";
            this.nFqty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.nFqty.Visible = true;
            this.nFqty.VisibleIndex = 7;
            this.nFqty.Width = 100;
            // 
            // nFdbillqty
            // 
            this.nFdbillqty.Caption = "";
            this.nFdbillqty.DisplayFormat.FormatString = "";
            this.nFdbillqty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.nFdbillqty.FieldName = "FDBILLQTY";
            this.nFdbillqty.Name = "nFdbillqty";
            this.nFdbillqty.OptionsColumn.AllowEdit = false;
            this.nFdbillqty.Visible = true;
            this.nFdbillqty.VisibleIndex = 8;
            this.nFdbillqty.Width = 130;
            // 
            // nFqtydif
            // 
            this.nFqtydif.AppearanceCell.Options.UseTextOptions = true;
            this.nFqtydif.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFqtydif.AppearanceHeader.Options.UseTextOptions = true;
            this.nFqtydif.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nFqtydif.Caption = "";
            this.nFqtydif.DisplayFormat.FormatString = "";
            this.nFqtydif.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nFqtydif.FieldName = "FQTYDIF";
            this.nFqtydif.Name = "nFqtydif";
            this.nFqtydif.OptionsColumn.AllowEdit = false;
            this.nFqtydif.SummaryItem.DisplayFormat = "";
            this.nFqtydif.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.nFqtydif.Visible = true;
            this.nFqtydif.VisibleIndex = 9;
            // 
            // nBillstid
            // 
            this.nBillstid.Caption = "";
            this.nBillstid.FieldName = "BILLSTID";
            this.nBillstid.Name = "nBillstid";
            this.nBillstid.Visible = true;
            this.nBillstid.VisibleIndex = 10;
            this.nBillstid.Width = 200;
            // 
            // GCtrl
            // 
            this.GCtrl.ContextMenuStrip = this.TsmiData;
            this.GCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GCtrl.Location = new System.Drawing.Point(0, 90);
            this.GCtrl.MainView = this.GView;
            this.GCtrl.Name = "GCtrl";
            this.GCtrl.Size = new System.Drawing.Size(832, 366);
            this.GCtrl.TabIndex = 1;
            this.GCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GView});
            this.GCtrl.Click += new System.EventHandler(this.GCtrl_Click);
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.CboFilter);
            this.PnlBottom.Controls.Add(this.LblFilter);
            this.PnlBottom.Controls.Add(this.TxtFind);
            this.PnlBottom.Controls.Add(this.LblFind);
            this.PnlBottom.Controls.Add(this.BtnOK);
            this.PnlBottom.Controls.Add(this.BtnExtra);
            this.PnlBottom.Controls.Add(this.BtnClr);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 456);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(832, 39);
            this.PnlBottom.TabIndex = 2;
            // 
            // CboFilter
            // 
            this.CboFilter.EnterMoveNextControl = true;
            this.CboFilter.Location = new System.Drawing.Point(343, 10);
            this.CboFilter.Name = "CboFilter";
            this.CboFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CboFilter.Size = new System.Drawing.Size(104, 21);
            toolTipItem13.Text = "";
            superToolTip13.Items.Add(toolTipItem13);
            this.CboFilter.SuperTip = superToolTip13;
            this.CboFilter.TabIndex = 4;
            this.CboFilter.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // 
            // LblFilter
            // 
            this.LblFilter.Location = new System.Drawing.Point(277, 13);
            this.LblFilter.Name = "LblFilter";
            this.LblFilter.Size = new System.Drawing.Size(60, 14);
            this.LblFilter.TabIndex = 3;
            this.LblFilter.Text = "";
            // 
            // TxtFind
            // 
            this.TxtFind.EnterMoveNextControl = true;
            this.TxtFind.Location = new System.Drawing.Point(51, 10);
            this.TxtFind.Name = "TxtFind";
            this.TxtFind.Properties.NullText = "";
            this.TxtFind.Size = new System.Drawing.Size(216, 21);
            toolTipItem14.Text = "";
            superToolTip14.Items.Add(toolTipItem14);
            this.TxtFind.SuperTip = superToolTip14;
            this.TxtFind.TabIndex = 1;
            this.TxtFind.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            this.TxtFind.Enter += new System.EventHandler(this.TxtFind_Enter);
            // 
            // LblFind
            // 
            this.LblFind.Location = new System.Drawing.Point(9, 13);
            this.LblFind.Name = "LblFind";
            this.LblFind.Size = new System.Drawing.Size(36, 14);
            this.LblFind.TabIndex = 0;
            this.LblFind.Text = "";
            // 
            // TsmiKeepData
            // 
            this.TsmiKeepData.Name = "TsmiKeepData";
            this.TsmiKeepData.Size = new System.Drawing.Size(152, 22);
            this.TsmiKeepData.Text = "保留表格(&K)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // dlgStocktaking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 495);
            this.Controls.Add(this.GCtrl);
            this.Controls.Add(this.PnlControl);
            this.Controls.Add(this.PnlBottom);
            this.Name = "dlgStocktaking";
            this.Text = "盘点统计表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgStocktaking_FormClosing);
            this.Load += new System.EventHandler(this.dlgStocktaking_Load);
            this.TsmiData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PnlControl)).EndInit();
            this.PnlControl.ResumeLayout(false);
            this.PnlControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtIOName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PnlBottom)).EndInit();
            this.PnlBottom.ResumeLayout(false);
            this.PnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CboFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFind.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
