namespace obriTro.Report
{
    partial class dlgPointSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 为支持设计器所需的那些 API — 不要使用代码编辑器修改此方法的内容。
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
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            this.gridSource = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditNode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelNode = new System.Windows.Forms.ToolStripMenuItem();
            this.gvSource = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSrcIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSrcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSrcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSrcAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpBottom = new DevExpress.XtraEditors.GroupControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpSource = new DevExpress.XtraEditors.GroupControl();
            this.pnlSourceTop = new DevExpress.XtraEditors.PanelControl();
            this.cboSourceType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edtSourceFilter = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pnlSourceBottom = new DevExpress.XtraEditors.PanelControl();
            this.chkSource = new DevExpress.XtraEditors.CheckEdit();
            this.grpSelected = new DevExpress.XtraEditors.GroupControl();
            this.gridSelected = new DevExpress.XtraGrid.GridControl();
            this.gvSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSelIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlSelectedBottom = new DevExpress.XtraEditors.PanelControl();
            this.chkSelected = new DevExpress.XtraEditors.CheckEdit();
            this.pnlSelectedTop = new DevExpress.XtraEditors.PanelControl();
            this.cboSelectedType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.edtSelectedFilter = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.grpAction = new DevExpress.XtraEditors.GroupControl();
            this.pnlMove = new DevExpress.XtraEditors.PanelControl();
            this.lblAdd = new DevExpress.XtraEditors.LabelControl();
            this.lblRemove = new DevExpress.XtraEditors.LabelControl();
            this.pnlQty = new DevExpress.XtraEditors.PanelControl();
            this.edtQty = new DevExpress.XtraEditors.CalcEdit();
            this.chkOption = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridSource)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBottom)).BeginInit();
            this.grpBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSourceTop)).BeginInit();
            this.pnlSourceTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSourceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSourceFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSourceBottom)).BeginInit();
            this.pnlSourceBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelected)).BeginInit();
            this.grpSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectedBottom)).BeginInit();
            this.pnlSelectedBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectedTop)).BeginInit();
            this.pnlSelectedTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSelectedType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSelectedFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAction)).BeginInit();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMove)).BeginInit();
            this.pnlMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQty)).BeginInit();
            this.pnlQty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSource
            // 
            this.gridSource.ContextMenuStrip = this.contextMenuStrip;
            this.gridSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSource.Location = new System.Drawing.Point(2, 58);
            this.gridSource.MainView = this.gvSource;
            this.gridSource.Name = "gridSource";
            this.gridSource.Size = new System.Drawing.Size(396, 323);
            this.gridSource.TabIndex = 1;
            this.gridSource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSource});
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddNode,
            this.mnuEditNode,
            this.toolStripMenuItem1,
            this.mnuDelNode});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 76);
            // 
            // mnuAddNode
            // 
            this.mnuAddNode.Name = "mnuAddNode";
            this.mnuAddNode.Size = new System.Drawing.Size(113, 22);
            this.mnuAddNode.Text = "&1、点击“新增”";
            this.mnuAddNode.Click += new System.EventHandler(this.mnuAddNode_Click);
            // 
            // mnuEditNode
            // 
            this.mnuEditNode.Name = "mnuEditNode";
            this.mnuEditNode.Size = new System.Drawing.Size(113, 22);
            this.mnuEditNode.Text = "&2、点击“修改”";
            this.mnuEditNode.Click += new System.EventHandler(this.mnuEditNode_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(110, 6);
            // 
            // mnuDelNode
            // 
            this.mnuDelNode.Name = "mnuDelNode";
            this.mnuDelNode.Size = new System.Drawing.Size(113, 22);
            this.mnuDelNode.Text = "&删除当前节点";
            // 
            // gvSource
            // 
            this.gvSource.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSrcIndex,
            this.gcSrcCode,
            this.gcSrcName,
            this.gcSrcAmount});
            this.gvSource.GridControl = this.gridSource;
            this.gvSource.Name = "gvSource";
            this.gvSource.OptionsSelection.MultiSelect = true;
            this.gvSource.OptionsView.ColumnAutoWidth = false;
            this.gvSource.OptionsView.ShowFooter = true;
            this.gvSource.OptionsView.ShowGroupPanel = false;
            this.gvSource.DoubleClick += new System.EventHandler(this.gvSource_DoubleClick);
            // 
            // gcSrcIndex
            // 
            this.gcSrcIndex.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSrcIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSrcIndex.AppearanceCell.Options.UseTextOptions = true;
            this.gcSrcIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSrcIndex.Caption = "";
            this.gcSrcIndex.FieldName = "";
            this.gcSrcIndex.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gcSrcIndex.Name = "gcSrcIndex";
            this.gcSrcIndex.Visible = true;
            this.gcSrcIndex.VisibleIndex = 0;
            this.gcSrcIndex.Width = 35;
            // 
            // gcSrcCode
            // 
            this.gcSrcCode.Caption = "";
            this.gcSrcCode.FieldName = "";
            this.gcSrcCode.Name = "gcSrcCode";
            this.gcSrcCode.OptionsColumn.AllowEdit = false;
            this.gcSrcCode.SummaryItem.DisplayFormat = "";
            this.gcSrcCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gcSrcCode.Visible = true;
            this.gcSrcCode.VisibleIndex = 1;
            this.gcSrcCode.Width = 130;
            // 
            // gcSrcName
            // 
            this.gcSrcName.Caption = "";
            this.gcSrcName.FieldName = "";
            this.gcSrcName.Name = "gcSrcName";
            this.gcSrcName.OptionsColumn.AllowEdit = false;
            this.gcSrcName.Visible = true;
            this.gcSrcName.VisibleIndex = 2;
            this.gcSrcName.Width = 100;
            // 
            // gcSrcAmount
            // 
            this.gcSrcAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSrcAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcSrcAmount.AppearanceCell.Options.UseTextOptions = true;
            this.gcSrcAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcSrcAmount.Caption = "";
            this.gcSrcAmount.DisplayFormat.FormatString = "";
            this.gcSrcAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcSrcAmount.FieldName = "";
            this.gcSrcAmount.Name = "gcSrcAmount";
            this.gcSrcAmount.OptionsColumn.AllowEdit = false;
            this.gcSrcAmount.Visible = true;
            this.gcSrcAmount.VisibleIndex = 3;
            this.gcSrcAmount.Width = 60;
            // 
            // grpBottom
            // 
            this.grpBottom.Controls.Add(this.btnCancel);
            this.grpBottom.Controls.Add(this.btnOk);
            this.grpBottom.Controls.Add(this.lblHint);
            this.grpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpBottom.Location = new System.Drawing.Point(0, 413);
            this.grpBottom.Name = "grpBottom";
            this.grpBottom.Size = new System.Drawing.Size(984, 59);
            this.grpBottom.TabIndex = 1;
            this.grpBottom.Text = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::obriTro.Properties.Resources.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(875, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCancel.SuperTip = superToolTip1;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(778, 30);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnOk.SuperTip = superToolTip2;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(12, 26);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(684, 28);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel2.Controls.Add(this.grpSource);
            this.splitContainerControl1.Panel2.Controls.Add(this.pnlSourceBottom);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Panel1.Controls.Add(this.grpSelected);
            this.splitContainerControl1.Panel1.Controls.Add(this.grpAction);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Size = new System.Drawing.Size(984, 413);
            this.splitContainerControl1.SplitterPosition = 400;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "";
            // 
            // grpSource
            // 
            this.grpSource.Controls.Add(this.gridSource);
            this.grpSource.Controls.Add(this.pnlSourceTop);
            this.grpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSource.Location = new System.Drawing.Point(0, 0);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(400, 383);
            this.grpSource.TabIndex = 0;
            this.grpSource.Text = "信息点设置";
            // 
            // pnlSourceTop
            // 
            this.pnlSourceTop.Controls.Add(this.cboSourceType);
            this.pnlSourceTop.Controls.Add(this.labelControl1);
            this.pnlSourceTop.Controls.Add(this.edtSourceFilter);
            this.pnlSourceTop.Controls.Add(this.labelControl2);
            this.pnlSourceTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSourceTop.Location = new System.Drawing.Point(2, 23);
            this.pnlSourceTop.Name = "pnlSourceTop";
            this.pnlSourceTop.Size = new System.Drawing.Size(396, 35);
            this.pnlSourceTop.TabIndex = 0;
            // 
            // cboSourceType
            // 
            this.cboSourceType.EnterMoveNextControl = true;
            this.cboSourceType.Location = new System.Drawing.Point(286, 8);
            this.cboSourceType.Name = "cboSourceType";
            this.cboSourceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSourceType.Properties.DropDownRows = 20;
            this.cboSourceType.Size = new System.Drawing.Size(105, 21);
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.cboSourceType.SuperTip = superToolTip3;
            this.cboSourceType.TabIndex = 5;
            this.cboSourceType.EditValueChanged += new System.EventHandler(this.cboSourceType_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(244, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "";
            // 
            // edtSourceFilter
            // 
            this.edtSourceFilter.EnterMoveNextControl = true;
            this.edtSourceFilter.Location = new System.Drawing.Point(53, 8);
            this.edtSourceFilter.Name = "edtSourceFilter";
            this.edtSourceFilter.Properties.NullValuePrompt = "";
            this.edtSourceFilter.Size = new System.Drawing.Size(186, 21);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.edtSourceFilter.SuperTip = superToolTip4;
            this.edtSourceFilter.TabIndex = 1;
            this.edtSourceFilter.EditValueChanged += new System.EventHandler(this.edtSourceFilter_EditValueChanged);
            this.edtSourceFilter.Enter += new System.EventHandler(this.edtSourceFilter_Enter);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(11, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "";
            // 
            // pnlSourceBottom
            // 
            this.pnlSourceBottom.Controls.Add(this.chkSource);
            this.pnlSourceBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSourceBottom.Location = new System.Drawing.Point(0, 383);
            this.pnlSourceBottom.Name = "pnlSourceBottom";
            this.pnlSourceBottom.Size = new System.Drawing.Size(400, 30);
            this.pnlSourceBottom.TabIndex = 1;
            // 
            // chkSource
            // 
            this.chkSource.Location = new System.Drawing.Point(63, 5);
            this.chkSource.Name = "chkSource";
            this.chkSource.Properties.Caption = "";
            this.chkSource.Size = new System.Drawing.Size(66, 19);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.chkSource.SuperTip = superToolTip5;
            this.chkSource.TabIndex = 0;
            this.chkSource.TabStop = false;
            this.chkSource.CheckedChanged += new System.EventHandler(this.chkSource_CheckedChanged);
            // 
            // grpSelected
            // 
            this.grpSelected.Controls.Add(this.gridSelected);
            this.grpSelected.Controls.Add(this.pnlSelectedBottom);
            this.grpSelected.Controls.Add(this.pnlSelectedTop);
            this.grpSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSelected.Location = new System.Drawing.Point(153, 0);
            this.grpSelected.Name = "grpSelected";
            this.grpSelected.Size = new System.Drawing.Size(425, 413);
            this.grpSelected.TabIndex = 1;
            this.grpSelected.Text = "信息点列表";
            // 
            // gridSelected
            // 
            this.gridSelected.ContextMenuStrip = this.contextMenuStrip;
            this.gridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelected.Location = new System.Drawing.Point(2, 58);
            this.gridSelected.MainView = this.gvSelected;
            this.gridSelected.Name = "gridSelected";
            this.gridSelected.Size = new System.Drawing.Size(421, 323);
            this.gridSelected.TabIndex = 1;
            this.gridSelected.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelected});
            // 
            // gvSelected
            // 
            this.gvSelected.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSelIndex,
            this.gcSelCode,
            this.gcSelName,
            this.gcSelAmount,
            this.gcSelFlag});
            this.gvSelected.GridControl = this.gridSelected;
            this.gvSelected.Name = "gvSelected";
            this.gvSelected.OptionsSelection.MultiSelect = true;
            this.gvSelected.OptionsView.ColumnAutoWidth = false;
            this.gvSelected.OptionsView.ShowFooter = true;
            this.gvSelected.OptionsView.ShowGroupPanel = false;
            this.gvSelected.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSelected_CellValueChanged);
            this.gvSelected.DoubleClick += new System.EventHandler(this.gvSelected_DoubleClick);
            // 
            // gcSelIndex
            // 
            this.gcSelIndex.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSelIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSelIndex.AppearanceCell.Options.UseTextOptions = true;
            this.gcSelIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSelIndex.Caption = "";
            this.gcSelIndex.FieldName = "";
            this.gcSelIndex.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gcSelIndex.Name = "gcSelIndex";
            this.gcSelIndex.Visible = true;
            this.gcSelIndex.VisibleIndex = 0;
            this.gcSelIndex.Width = 35;
            // 
            // gcSelCode
            // 
            this.gcSelCode.Caption = "";
            this.gcSelCode.FieldName = "";
            this.gcSelCode.Name = "gcSelCode";
            this.gcSelCode.OptionsColumn.AllowEdit = false;
            this.gcSelCode.SummaryItem.DisplayFormat = "";
            this.gcSelCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gcSelCode.Visible = true;
            this.gcSelCode.VisibleIndex = 1;
            this.gcSelCode.Width = 130;
            // 
            // gcSelName
            // 
            this.gcSelName.Caption = "";
            this.gcSelName.FieldName = "";
            this.gcSelName.Name = "gcSelName";
            this.gcSelName.OptionsColumn.AllowEdit = false;
            this.gcSelName.Visible = true;
            this.gcSelName.VisibleIndex = 2;
            this.gcSelName.Width = 100;
            // 
            // gcSelAmount
            // 
            this.gcSelAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSelAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcSelAmount.AppearanceCell.Options.UseTextOptions = true;
            this.gcSelAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcSelAmount.Caption = "";
            this.gcSelAmount.DisplayFormat.FormatString = "";
            this.gcSelAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcSelAmount.FieldName = "";
            this.gcSelAmount.Name = "gcSelAmount";
            this.gcSelAmount.Visible = true;
            this.gcSelAmount.VisibleIndex = 3;
            this.gcSelAmount.Width = 60;
            // 
            // gcSelFlag
            // 
            this.gcSelFlag.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSelFlag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSelFlag.AppearanceCell.Options.UseTextOptions = true;
            this.gcSelFlag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSelFlag.Caption = "";
            this.gcSelFlag.FieldName = "";
            this.gcSelFlag.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.gcSelFlag.Name = "gcSelFlag";
            this.gcSelFlag.Visible = true;
            this.gcSelFlag.VisibleIndex = 4;
            this.gcSelFlag.Width = 70;
            // 
            // pnlSelectedBottom
            // 
            this.pnlSelectedBottom.Controls.Add(this.chkSelected);
            this.pnlSelectedBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelectedBottom.Location = new System.Drawing.Point(2, 381);
            this.pnlSelectedBottom.Name = "pnlSelectedBottom";
            this.pnlSelectedBottom.Size = new System.Drawing.Size(421, 30);
            this.pnlSelectedBottom.TabIndex = 2;
            // 
            // chkSelected
            // 
            this.chkSelected.Location = new System.Drawing.Point(63, 5);
            this.chkSelected.Name = "chkSelected";
            this.chkSelected.Properties.Caption = "";
            this.chkSelected.Size = new System.Drawing.Size(66, 19);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.chkSelected.SuperTip = superToolTip6;
            this.chkSelected.TabIndex = 0;
            this.chkSelected.TabStop = false;
            this.chkSelected.CheckedChanged += new System.EventHandler(this.chkSelected_CheckedChanged);
            // 
            // pnlSelectedTop
            // 
            this.pnlSelectedTop.Controls.Add(this.cboSelectedType);
            this.pnlSelectedTop.Controls.Add(this.labelControl3);
            this.pnlSelectedTop.Controls.Add(this.edtSelectedFilter);
            this.pnlSelectedTop.Controls.Add(this.labelControl4);
            this.pnlSelectedTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectedTop.Location = new System.Drawing.Point(2, 23);
            this.pnlSelectedTop.Name = "pnlSelectedTop";
            this.pnlSelectedTop.Size = new System.Drawing.Size(421, 35);
            this.pnlSelectedTop.TabIndex = 0;
            // 
            // cboSelectedType
            // 
            this.cboSelectedType.EnterMoveNextControl = true;
            this.cboSelectedType.Location = new System.Drawing.Point(288, 8);
            this.cboSelectedType.Name = "cboSelectedType";
            this.cboSelectedType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSelectedType.Properties.DropDownRows = 20;
            this.cboSelectedType.Size = new System.Drawing.Size(105, 21);
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.cboSelectedType.SuperTip = superToolTip7;
            this.cboSelectedType.TabIndex = 7;
            this.cboSelectedType.EditValueChanged += new System.EventHandler(this.cboSelectedType_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(246, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "";
            // 
            // edtSelectedFilter
            // 
            this.edtSelectedFilter.EnterMoveNextControl = true;
            this.edtSelectedFilter.Location = new System.Drawing.Point(55, 8);
            this.edtSelectedFilter.Name = "edtSelectedFilter";
            this.edtSelectedFilter.Properties.NullValuePrompt = "";
            this.edtSelectedFilter.Size = new System.Drawing.Size(186, 21);
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipItem8);
            this.edtSelectedFilter.SuperTip = superToolTip8;
            this.edtSelectedFilter.TabIndex = 1;
            this.edtSelectedFilter.EditValueChanged += new System.EventHandler(this.edtSelectedFilter_EditValueChanged);
            this.edtSelectedFilter.Enter += new System.EventHandler(this.edtSelectedFilter_Enter);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 11);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "";
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.pnlMove);
            this.grpAction.Controls.Add(this.pnlQty);
            this.grpAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpAction.Location = new System.Drawing.Point(0, 0);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new System.Drawing.Size(153, 413);
            this.grpAction.TabIndex = 0;
            this.grpAction.Text = "";
            // 
            // pnlMove
            // 
            this.pnlMove.Controls.Add(this.lblAdd);
            this.pnlMove.Controls.Add(this.lblRemove);
            this.pnlMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMove.Location = new System.Drawing.Point(2, 84);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.Size = new System.Drawing.Size(149, 327);
            this.pnlMove.TabIndex = 3;
            // 
            // lblAdd
            // 
            this.lblAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAdd.Appearance.Image = global::obriTro.Properties.Resources.ArrowLeft;
            this.lblAdd.Appearance.Options.UseImage = true;
            this.lblAdd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdd.Location = new System.Drawing.Point(54, 68);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(45, 50);
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipItem9);
            this.lblAdd.SuperTip = superToolTip9;
            this.lblAdd.TabIndex = 1;
            this.lblAdd.Click += new System.EventHandler(this.lblAdd_Click);
            // 
            // lblRemove
            // 
            this.lblRemove.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRemove.Appearance.Image = global::obriTro.Properties.Resources.ArrowRight;
            this.lblRemove.Appearance.Options.UseImage = true;
            this.lblRemove.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemove.Location = new System.Drawing.Point(54, 196);
            this.lblRemove.Name = "lblRemove";
            this.lblRemove.Size = new System.Drawing.Size(45, 50);
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipItem10);
            this.lblRemove.SuperTip = superToolTip10;
            this.lblRemove.TabIndex = 2;
            this.lblRemove.Click += new System.EventHandler(this.lblRemove_Click);
            // 
            // pnlQty
            // 
            this.pnlQty.Controls.Add(this.edtQty);
            this.pnlQty.Controls.Add(this.chkOption);
            this.pnlQty.Controls.Add(this.labelControl5);
            this.pnlQty.Controls.Add(this.labelControl6);
            this.pnlQty.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQty.Location = new System.Drawing.Point(2, 23);
            this.pnlQty.Name = "pnlQty";
            this.pnlQty.Size = new System.Drawing.Size(149, 61);
            this.pnlQty.TabIndex = 0;
            // 
            // edtQty
            // 
            this.edtQty.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtQty.EnterMoveNextControl = true;
            this.edtQty.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.edtQty.Location = new System.Drawing.Point(29, 7);
            this.edtQty.Name = "edtQty";
            this.edtQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtQty.Properties.Precision = 2;
            this.edtQty.Size = new System.Drawing.Size(54, 21);
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipItem11);
            this.edtQty.SuperTip = superToolTip11;
            this.edtQty.TabIndex = 1;
            // 
            // chkOption
            // 
            this.chkOption.Location = new System.Drawing.Point(12, 34);
            this.chkOption.Name = "chkOption";
            this.chkOption.Properties.Caption = "";
            this.chkOption.Size = new System.Drawing.Size(97, 19);
            toolTipItem12.Text = "";
            superToolTip12.Items.Add(toolTipItem12);
            this.chkOption.SuperTip = superToolTip12;
            this.chkOption.TabIndex = 3;
            this.chkOption.CheckedChanged += new System.EventHandler(this.chkOption_CheckedChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(88, 10);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(55, 14);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(12, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "";
            // 
            // dlgPointSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 472);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.grpBottom);
            this.Name = "dlgPointSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "信息点派生";
            this.Load += new System.EventHandler(this.dlgPointSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSource)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBottom)).EndInit();
            this.grpBottom.ResumeLayout(false);
            this.grpBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSourceTop)).EndInit();
            this.pnlSourceTop.ResumeLayout(false);
            this.pnlSourceTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSourceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSourceFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSourceBottom)).EndInit();
            this.pnlSourceBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelected)).EndInit();
            this.grpSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectedBottom)).EndInit();
            this.pnlSelectedBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectedTop)).EndInit();
            this.pnlSelectedTop.ResumeLayout(false);
            this.pnlSelectedTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSelectedType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSelectedFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAction)).EndInit();
            this.grpAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMove)).EndInit();
            this.pnlMove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlQty)).EndInit();
            this.pnlQty.ResumeLayout(false);
            this.pnlQty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOption.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuAddNode;
        private System.Windows.Forms.ToolStripMenuItem mnuEditNode;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuDelNode;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSource;
        private DevExpress.XtraGrid.Columns.GridColumn gcSrcIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gcSrcCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcSrcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcSrcAmount;
        private DevExpress.XtraEditors.GroupControl grpBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl grpSource;
        private DevExpress.XtraEditors.PanelControl pnlSourceTop;
        private DevExpress.XtraEditors.ComboBoxEdit cboSourceType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit edtSourceFilter;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl pnlSourceBottom;
        private DevExpress.XtraEditors.CheckEdit chkSource;
        private DevExpress.XtraEditors.GroupControl grpSelected;
        private DevExpress.XtraGrid.GridControl gridSelected;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelected;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelName;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelFlag;
        private DevExpress.XtraEditors.PanelControl pnlSelectedBottom;
        private DevExpress.XtraEditors.CheckEdit chkSelected;
        private DevExpress.XtraEditors.PanelControl pnlSelectedTop;
        private DevExpress.XtraEditors.ComboBoxEdit cboSelectedType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit edtSelectedFilter;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl grpAction;
        private DevExpress.XtraEditors.PanelControl pnlMove;
        private DevExpress.XtraEditors.LabelControl lblAdd;
        private DevExpress.XtraEditors.LabelControl lblRemove;
        private DevExpress.XtraEditors.PanelControl pnlQty;
        private DevExpress.XtraEditors.CalcEdit edtQty;
        private DevExpress.XtraEditors.CheckEdit chkOption;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
