#pragma warning disable 1591

namespace obriTro.Member
{
    partial class dlgMemberBirthday
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_pMenu_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pMenu_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pMenu_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_pMenu_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.calcEdit2 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_pCol_nMemberID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cCardNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cCardTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cSex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_Extra1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_Birthday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_nReiDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cAddr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cQQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_Extra2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_dRegTm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_nToalQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cRegMan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cRegTm1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cCardTypeName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_pCol_cRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.m_pMenu_Refresh,
            this.m_pMenu_Print,
            this.m_pMenu_Export,
            this.toolStripSeparator1,
            this.m_pMenu_Config});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 104);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // m_pMenu_Refresh
            // 
            this.m_pMenu_Refresh.Name = "m_pMenu_Refresh";
            this.m_pMenu_Refresh.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.m_pMenu_Refresh.Size = new System.Drawing.Size(152, 22);
            this.m_pMenu_Refresh.Text = "刷新";
            // 
            // m_pMenu_Print
            // 
            this.m_pMenu_Print.Name = "m_pMenu_Print";
            this.m_pMenu_Print.Size = new System.Drawing.Size(152, 22);
            this.m_pMenu_Print.Text = "打印预览";
            // 
            // m_pMenu_Export
            // 
            this.m_pMenu_Export.Name = "m_pMenu_Export";
            this.m_pMenu_Export.Size = new System.Drawing.Size(152, 22);
            this.m_pMenu_Export.Text = "导出为Excel";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // m_pMenu_Config
            // 
            this.m_pMenu_Config.Name = "m_pMenu_Config";
            this.m_pMenu_Config.Size = new System.Drawing.Size(152, 22);
            this.m_pMenu_Config.Text = "列配置";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit2);
            this.groupControl1.Controls.Add(this.calcEdit1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.calcEdit2);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.simpleButton3);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 410);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(984, 85);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "查询条件";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(525, 54);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "";
            this.checkEdit2.Size = new System.Drawing.Size(102, 19);
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.checkEdit2.SuperTip = superToolTip1;
            this.checkEdit2.TabIndex = 8;
            this.checkEdit2.EditValueChanged += new System.EventHandler(this.fMembeBirthEdit_EditValueChanged);
            // 
            // calcEdit1
            // 
            this.calcEdit1.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.calcEdit1.EnterMoveNextControl = true;
            this.calcEdit1.Location = new System.Drawing.Point(228, 54);
            this.calcEdit1.Name = "calcEdit1";
            this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit1.Properties.Precision = 0;
            this.calcEdit1.Size = new System.Drawing.Size(61, 21);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.calcEdit1.SuperTip = superToolTip2;
            this.calcEdit1.TabIndex = 13;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(295, 57);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(12, 14);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "天";
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(69, 56);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "";
            this.checkEdit1.Size = new System.Drawing.Size(153, 19);
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.checkEdit1.SuperTip = superToolTip3;
            this.checkEdit1.TabIndex = 12;
            this.checkEdit1.TabStop = false;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // calcEdit2
            // 
            this.calcEdit2.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.calcEdit2.Location = new System.Drawing.Point(527, 29);
            this.calcEdit2.Name = "calcEdit2";
            this.calcEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit2.Properties.Precision = 0;
            this.calcEdit2.Size = new System.Drawing.Size(46, 21);
            this.calcEdit2.TabIndex = 6;
            this.calcEdit2.EditValueChanged += new System.EventHandler(this.fMembeBirthEdit_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(579, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "查询对象";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(800, 27);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.simpleButton2.SuperTip = superToolTip4;
            this.simpleButton2.TabIndex = 10;
            this.simpleButton2.Text = "帮助";
            this.simpleButton2.Click += new System.EventHandler(this.m_pMenu_Export_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(697, 27);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.simpleButton3.SuperTip = superToolTip5;
            this.simpleButton3.TabIndex = 9;
            this.simpleButton3.Text = "退出";
            this.simpleButton3.Click += new System.EventHandler(this.m_pMenu_Print_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = global::obriTro.Properties.Resources.help_example16;
            this.simpleButton1.Location = new System.Drawing.Point(903, 27);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.simpleButton1.SuperTip = superToolTip6;
            this.simpleButton1.TabIndex = 11;
            this.simpleButton1.Text = "精确查询";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EnterMoveNextControl = true;
            this.comboBoxEdit1.Location = new System.Drawing.Point(71, 29);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.DropDownRows = 20;
            this.comboBoxEdit1.Size = new System.Drawing.Size(89, 21);
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.comboBoxEdit1.SuperTip = superToolTip7;
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.EditValueChanged += new System.EventHandler(this.fMembeBirthEdit_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "会员类型：";
            // 
            // textEdit1
            // 
            this.textEdit1.EnterMoveNextControl = true;
            this.textEdit1.Location = new System.Drawing.Point(389, 29);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.NullText = "";
            this.textEdit1.Size = new System.Drawing.Size(122, 21);
            this.textEdit1.TabIndex = 5;
            this.textEdit1.EditValueChanged += new System.EventHandler(this.fMembeBirthEdit_EditValueChanged);
            // 
            // textEdit2
            // 
            this.textEdit2.EnterMoveNextControl = true;
            this.textEdit2.Location = new System.Drawing.Point(217, 29);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(114, 21);
            this.textEdit2.TabIndex = 3;
            this.textEdit2.EditValueChanged += new System.EventHandler(this.fMembeBirthEdit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(347, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "号码库";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(175, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "卡类型";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_pCol_nMemberID,
            this.m_pCol_cCardNo,
            this.m_pCol_cCardTypeName,
            this.m_pCol_cName,
            this.m_pCol_cSex,
            this.m_pCol_cMobile,
            this.m_pCol_Extra1,
            this.m_pCol_Birthday,
            this.m_pCol_nReiDays,
            this.m_pCol_cAddr,
            this.m_pCol_cQQ,
            this.m_pCol_Extra2,
            this.m_pCol_dRegTm,
            this.m_pCol_nToalQty,
            this.m_pCol_cEmail,
            this.m_pCol_cRegMan,
            this.m_pCol_cRegTm1,
            this.m_pCol_cCardTypeName1,
            this.m_pCol_cRemark});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // m_pCol_nMemberID
            // 
            this.m_pCol_nMemberID.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_nMemberID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_nMemberID.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_nMemberID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_nMemberID.Caption = "内码";
            this.m_pCol_nMemberID.FieldName = "nMemberID";
            this.m_pCol_nMemberID.Name = "m_pCol_nMemberID";
            this.m_pCol_nMemberID.Visible = true;
            this.m_pCol_nMemberID.VisibleIndex = 0;
            // 
            // m_pCol_cCardNo
            // 
            this.m_pCol_cCardNo.Caption = "卡号";
            this.m_pCol_cCardNo.FieldName = "cCardNo";
            this.m_pCol_cCardNo.Name = "m_pCol_cCardNo";
            this.m_pCol_cCardNo.SummaryItem.DisplayFormat = "";
            this.m_pCol_cCardNo.SummaryItem.FieldName = "";
            this.m_pCol_cCardNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.m_pCol_cCardNo.Visible = true;
            this.m_pCol_cCardNo.VisibleIndex = 1;
            // 
            // m_pCol_cCardTypeName
            // 
            this.m_pCol_cCardTypeName.Caption = "卡类型";
            this.m_pCol_cCardTypeName.FieldName = "cCardTypeName";
            this.m_pCol_cCardTypeName.Name = "m_pCol_cCardTypeName";
            this.m_pCol_cCardTypeName.Visible = true;
            this.m_pCol_cCardTypeName.VisibleIndex = 2;
            this.m_pCol_cCardTypeName.Width = 140;
            // 
            // m_pCol_cName
            // 
            this.m_pCol_cName.Caption = "姓名";
            this.m_pCol_cName.FieldName = "cName";
            this.m_pCol_cName.Name = "m_pCol_cName";
            this.m_pCol_cName.Visible = true;
            this.m_pCol_cName.VisibleIndex = 3;
            // 
            // m_pCol_cSex
            // 
            this.m_pCol_cSex.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_cSex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_cSex.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_cSex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_cSex.Caption = "性别";
            this.m_pCol_cSex.DisplayFormat.FormatString = "";
            this.m_pCol_cSex.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_pCol_cSex.FieldName = "cSex";
            this.m_pCol_cSex.Name = "m_pCol_cSex";
            this.m_pCol_cSex.SummaryItem.DisplayFormat = "";
            this.m_pCol_cSex.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.m_pCol_cSex.Visible = true;
            this.m_pCol_cSex.VisibleIndex = 4;
            // 
            // m_pCol_cMobile
            // 
            this.m_pCol_cMobile.AppearanceCell.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.m_pCol_cMobile.AppearanceCell.Options.UseFont = true;
            this.m_pCol_cMobile.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_cMobile.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_cMobile.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_cMobile.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_cMobile.Caption = "手机";
            this.m_pCol_cMobile.DisplayFormat.FormatString = "";
            this.m_pCol_cMobile.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_pCol_cMobile.FieldName = "cMobile";
            this.m_pCol_cMobile.Name = "m_pCol_cMobile";
            this.m_pCol_cMobile.SummaryItem.DisplayFormat = "";
            this.m_pCol_cMobile.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.m_pCol_cMobile.Visible = true;
            this.m_pCol_cMobile.VisibleIndex = 5;
            this.m_pCol_cMobile.Width = 80;
            // 
            // m_pCol_Extra1
            // 
            this.m_pCol_Extra1.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_Extra1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_Extra1.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_Extra1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_Extra1.Caption = "";
            this.m_pCol_Extra1.DisplayFormat.FormatString = "";
            this.m_pCol_Extra1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_pCol_Extra1.FieldName = "";
            this.m_pCol_Extra1.Name = "m_pCol_Extra1";
            this.m_pCol_Extra1.SummaryItem.DisplayFormat = "";
            this.m_pCol_Extra1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.m_pCol_Extra1.Visible = true;
            this.m_pCol_Extra1.VisibleIndex = 6;
            // 
            // m_pCol_Birthday
            // 
            this.m_pCol_Birthday.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_Birthday.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_Birthday.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_Birthday.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_Birthday.Caption = "生日";
            this.m_pCol_Birthday.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_pCol_Birthday.FieldName = "Birthday";
            this.m_pCol_Birthday.Name = "m_pCol_Birthday";
            this.m_pCol_Birthday.Visible = true;
            this.m_pCol_Birthday.VisibleIndex = 7;
            this.m_pCol_Birthday.Width = 60;
            // 
            // m_pCol_nReiDays
            // 
            this.m_pCol_nReiDays.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_nReiDays.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_nReiDays.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_nReiDays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_nReiDays.Caption = "距生日天数";
            this.m_pCol_nReiDays.FieldName = "nReiDays";
            this.m_pCol_nReiDays.Name = "m_pCol_nReiDays";
            this.m_pCol_nReiDays.SummaryItem.DisplayFormat = "";
            this.m_pCol_nReiDays.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.m_pCol_nReiDays.Visible = true;
            this.m_pCol_nReiDays.VisibleIndex = 8;
            this.m_pCol_nReiDays.Width = 60;
            // 
            // m_pCol_cAddr
            // 
            this.m_pCol_cAddr.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_cAddr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_cAddr.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_cAddr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_pCol_cAddr.Caption = "地址";
            this.m_pCol_cAddr.DisplayFormat.FormatString = "";
            this.m_pCol_cAddr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_pCol_cAddr.FieldName = "cAddr";
            this.m_pCol_cAddr.Name = "m_pCol_cAddr";
            this.m_pCol_cAddr.SummaryItem.DisplayFormat = "";
            this.m_pCol_cAddr.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.m_pCol_cAddr.Visible = true;
            this.m_pCol_cAddr.VisibleIndex = 9;
            this.m_pCol_cAddr.Width = 80;
            // 
            // m_pCol_cQQ
            // 
            this.m_pCol_cQQ.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_cQQ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_cQQ.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_cQQ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_cQQ.Caption = "QQ";
            this.m_pCol_cQQ.FieldName = "cQQ";
            this.m_pCol_cQQ.Name = "m_pCol_cQQ";
            this.m_pCol_cQQ.Visible = true;
            this.m_pCol_cQQ.VisibleIndex = 10;
            // 
            // m_pCol_Extra2
            // 
            this.m_pCol_Extra2.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_Extra2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_Extra2.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_Extra2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_Extra2.Caption = "";
            this.m_pCol_Extra2.FieldName = "";
            this.m_pCol_Extra2.Name = "m_pCol_Extra2";
            this.m_pCol_Extra2.Visible = true;
            this.m_pCol_Extra2.VisibleIndex = 11;
            // 
            // m_pCol_dRegTm
            // 
            this.m_pCol_dRegTm.AppearanceCell.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.m_pCol_dRegTm.AppearanceCell.Options.UseFont = true;
            this.m_pCol_dRegTm.AppearanceCell.Options.UseTextOptions = true;
            this.m_pCol_dRegTm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_dRegTm.AppearanceHeader.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.m_pCol_dRegTm.AppearanceHeader.Options.UseFont = true;
            this.m_pCol_dRegTm.AppearanceHeader.Options.UseTextOptions = true;
            this.m_pCol_dRegTm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_pCol_dRegTm.Caption = "办卡时间";
            this.m_pCol_dRegTm.FieldName = "dRegTm";
            this.m_pCol_dRegTm.Name = "m_pCol_dRegTm";
            this.m_pCol_dRegTm.Visible = true;
            this.m_pCol_dRegTm.VisibleIndex = 12;
            // 
            // m_pCol_nToalQty
            // 
            this.m_pCol_nToalQty.Caption = "消费总数";
            this.m_pCol_nToalQty.FieldName = "nToalQty";
            this.m_pCol_nToalQty.Name = "m_pCol_nToalQty";
            this.m_pCol_nToalQty.Visible = true;
            this.m_pCol_nToalQty.VisibleIndex = 13;
            this.m_pCol_nToalQty.Width = 90;
            // 
            // m_pCol_cEmail
            // 
            this.m_pCol_cEmail.Caption = "电子邮件";
            this.m_pCol_cEmail.FieldName = "cEmail";
            this.m_pCol_cEmail.Name = "m_pCol_cEmail";
            this.m_pCol_cEmail.Visible = true;
            this.m_pCol_cEmail.VisibleIndex = 14;
            this.m_pCol_cEmail.Width = 140;
            // 
            // m_pCol_cRegMan
            // 
            this.m_pCol_cRegMan.Caption = "营销员";
            this.m_pCol_cRegMan.FieldName = "cRegMan";
            this.m_pCol_cRegMan.Name = "m_pCol_cRegMan";
            this.m_pCol_cRegMan.Visible = true;
            this.m_pCol_cRegMan.VisibleIndex = 15;
            // 
            // m_pCol_cRegTm1
            // 
            this.m_pCol_cRegTm1.Caption = "办卡时间";
            this.m_pCol_cRegTm1.FieldName = "cRegTm";
            this.m_pCol_cRegTm1.Name = "m_pCol_cRegTm1";
            this.m_pCol_cRegTm1.Visible = true;
            this.m_pCol_cRegTm1.VisibleIndex = 16;
            // 
            // m_pCol_cCardTypeName1
            // 
            this.m_pCol_cCardTypeName1.Caption = "办卡类型";
            this.m_pCol_cCardTypeName1.FieldName = "cCardTypeName1";
            this.m_pCol_cCardTypeName1.Name = "m_pCol_cCardTypeName1";
            this.m_pCol_cCardTypeName1.Visible = true;
            this.m_pCol_cCardTypeName1.VisibleIndex = 17;
            this.m_pCol_cCardTypeName1.Width = 150;
            // 
            // m_pCol_cRemark
            // 
            this.m_pCol_cRemark.Caption = "备注";
            this.m_pCol_cRemark.FieldName = "cRemark";
            this.m_pCol_cRemark.Name = "m_pCol_cRemark";
            this.m_pCol_cRemark.Visible = true;
            this.m_pCol_cRemark.VisibleIndex = 18;
            this.m_pCol_cRemark.Width = 90;
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(984, 410);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dlgMemberBirthday
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 495);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "dlgMemberBirthday";
            this.Text = "会员生日提醒";
            this.Load += new System.EventHandler(this.fMembeBirthEdit_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_pMenu_Print;
        private System.Windows.Forms.ToolStripMenuItem m_pMenu_Export;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_pMenu_Config;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cCardNo;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cCardTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cName;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cMobile;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_nToalQty;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cQQ;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cEmail;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_nMemberID;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cCardTypeName1;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cRegMan;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cRegTm1;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cRemark;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cSex;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_Birthday;
        private System.Windows.Forms.ToolStripMenuItem m_pMenu_Refresh;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_Extra1;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_nReiDays;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_cAddr;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_dRegTm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn m_pCol_Extra2;
    }
}

#pragma warning restore 1591
