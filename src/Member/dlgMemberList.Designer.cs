namespace obriTro.Member
{
    public partial class dlgMemberList : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(obriTro.Member.dlgMemberList));
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.editorCheckCoupon = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cmIsBirthday = new DevExpress.XtraEditors.CheckEdit();
            this.itemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.superToolTip = new DevExpress.Utils.SuperToolTip();
            this.simpleButtonHideLeft = new DevExpress.XtraEditors.SimpleButton();
            this.hideContainerLeft2 = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.mainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMemberList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.beiExcel = new DevExpress.XtraBars.BarEditItem();
            this.beiPrint = new DevExpress.XtraBars.BarEditItem();
            this.columnvUserID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnvUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnvAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnvMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnMember = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnLevelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCouponAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnvBillName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnvIDCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnvMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnBillValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnIntegral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorCheckCoupon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmIsBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemComboBox)).BeginInit();
            this.hideContainerLeft2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMemberList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.Appearance.Options.UseTextOptions = true;
            this.repositoryItemButtonEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            // 
            // repositoryItemCalcEdit
            // 
            this.repositoryItemCalcEdit.AutoHeight = false;
            this.repositoryItemCalcEdit.Name = "repositoryItemCalcEdit";
            // 
            // editorCheckCoupon
            // 
            this.editorCheckCoupon.Caption = "赠送积分";
            this.editorCheckCoupon.Name = "editorCheckCoupon";
            // 
            // cmIsBirthday
            // 
            this.cmIsBirthday.Location = new System.Drawing.Point(111, 18);
            this.cmIsBirthday.Name = "cmIsBirthday";
            this.cmIsBirthday.Properties.AutoWidth = true;
            this.cmIsBirthday.Properties.Caption = "本日生日";
            this.cmIsBirthday.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cmIsBirthday.Properties.RadioGroupIndex = 1;
            this.cmIsBirthday.Size = new System.Drawing.Size(64, 19);
            this.cmIsBirthday.TabIndex = 7;
            this.cmIsBirthday.TabStop = false;
            this.cmIsBirthday.CheckedChanged += new System.EventHandler(this.CmIsNextBirthDayQueryCheckedChanged);
            // 
            // itemComboBox
            // 
            this.itemComboBox.Appearance.Options.UseTextOptions = true;
            this.itemComboBox.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemComboBox.AppearanceDropDown.Options.UseTextOptions = true;
            this.itemComboBox.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.itemComboBox.AutoComplete = false;
            this.itemComboBox.AutoHeight = false;
            this.itemComboBox.DropDownRows = 15;
            this.itemComboBox.Name = "itemComboBox";
            this.itemComboBox.NullText = "";
            this.itemComboBox.ReadOnly = true;
            // 
            // superToolTip
            // 
            this.superToolTip.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Text = resources.GetString("resource.Text");
            this.superToolTip.Items.Add(toolTipItem1);
            // 
            // simpleButtonHideLeft
            // 
            this.simpleButtonHideLeft.Image = global::obriTro.Properties.Resources.help_example16;
            this.simpleButtonHideLeft.Location = new System.Drawing.Point(0, 54);
            this.simpleButtonHideLeft.Name = "simpleButtonHideLeft";
            this.simpleButtonHideLeft.Size = new System.Drawing.Size(24, 22);
            this.simpleButtonHideLeft.SuperTip = this.superToolTip;
            this.simpleButtonHideLeft.TabIndex = 14;
            this.simpleButtonHideLeft.Click += new System.EventHandler(this.SimpleButtonHideLeftClick);
            // 
            // hideContainerLeft2
            // 
            this.hideContainerLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.hideContainerLeft2.Location = new System.Drawing.Point(0, 0);
            this.hideContainerLeft2.Name = "hideContainerLeft2";
            this.hideContainerLeft2.Size = new System.Drawing.Size(24, 449);
            this.hideContainerLeft2.TabIndex = 17;
            // 
            // mainView
            // 
            this.mainView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.mainView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mainView.Appearance.Row.Options.UseTextOptions = true;
            this.mainView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnvUserID,
            this.columnvUserName,
            this.columnTel,
            this.columnvMobile,
            this.columnMember,
            this.columnvAddress,
            this.columnCouponAmount,
            this.columnvBillName,
            this.columnvIDCard,
            this.columnvMemo,
            this.columnBillValue,
            this.columnIntegral,
            this.columnBillDate});
            this.mainView.FooterPanelHeight = 21;
            this.mainView.GridControl = this.gcMemberList;
            this.mainView.Name = "mainView";
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsView.ColumnAutoWidth = false;
            this.mainView.OptionsView.ShowFooter = true;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.DoubleClick += new System.EventHandler(this.MainViewDoubleClick);
            // 
            // gcMemberList
            // 
            this.gcMemberList.ContextMenuStrip = this.contextMenuStripList;
            this.gcMemberList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMemberList.Location = new System.Drawing.Point(24, 0);
            this.gcMemberList.MainView = this.mainView;
            this.gcMemberList.Name = "gcMemberList";
            this.gcMemberList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit,
            this.repositoryItemButtonEdit,
            this.editorCheckCoupon,
            this.itemComboBox});
            this.gcMemberList.Size = new System.Drawing.Size(871, 449);
            this.gcMemberList.TabIndex = 17;
            this.gcMemberList.TabStop = false;
            this.gcMemberList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainView,
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnName,
            this.columnLevelName});
            this.gridView1.FooterPanelHeight = 21;
            this.gridView1.GridControl = this.gcMemberList;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // beiExcel
            // 
            this.beiExcel.Caption = "输出Excel";
            this.beiExcel.Edit = this.repositoryItemButtonEdit;
            this.beiExcel.Id = 11;
            this.beiExcel.Name = "beiExcel";
            this.beiExcel.Width = 80;
            // 
            // beiPrint
            // 
            this.beiPrint.Caption = "打印输出";
            this.beiPrint.Edit = this.repositoryItemButtonEdit;
            this.beiPrint.Id = 12;
            this.beiPrint.Name = "beiPrint";
            this.beiPrint.Width = 80;
            // 
            // columnvUserID
            // 
            this.columnvUserID.Caption = "会员号码";
            this.columnvUserID.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnvUserID.FieldName = "vUserID";
            this.columnvUserID.Name = "columnvUserID";
            this.columnvUserID.Visible = true;
            this.columnvUserID.VisibleIndex = 0;
            this.columnvUserID.Width = 85;
            // 
            // columnvUserName
            // 
            this.columnvUserName.Caption = "会员姓名";
            this.columnvUserName.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnvUserName.FieldName = "vUserName";
            this.columnvUserName.Name = "columnvUserName";
            this.columnvUserName.Visible = true;
            this.columnvUserName.VisibleIndex = 1;
            this.columnvUserName.Width = 85;
            // 
            // columnvAddress
            // 
            this.columnvAddress.Caption = "地址";
            this.columnvAddress.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnvAddress.FieldName = "vAddress";
            this.columnvAddress.Name = "columnvAddress";
            this.columnvAddress.Visible = true;
            this.columnvAddress.VisibleIndex = 5;
            this.columnvAddress.Width = 150;
            // 
            // columnvMobile
            // 
            this.columnvMobile.Caption = "手机";
            this.columnvMobile.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnvMobile.FieldName = "vMobile";
            this.columnvMobile.Name = "columnvMobile";
            this.columnvMobile.Visible = true;
            this.columnvMobile.VisibleIndex = 3;
            this.columnvMobile.Width = 100;
            // 
            // columnTel
            // 
            this.columnTel.Caption = "电话";
            this.columnTel.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnTel.FieldName = "vTel";
            this.columnTel.Name = "columnTel";
            this.columnTel.Visible = true;
            this.columnTel.VisibleIndex = 2;
            this.columnTel.Width = 80;
            // 
            // columnName
            // 
            this.columnName.AppearanceCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.columnName.AppearanceCell.Options.UseFont = true;
            this.columnName.DisplayFormat.FormatString = "0.00";
            this.columnName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnName.FieldName = "LevelKey";
            this.columnName.Name = "columnName";
            this.columnName.Visible = true;
            this.columnName.VisibleIndex = 2;
            this.columnName.Width = 55;
            // 
            // columnMember
            // 
            this.columnMember.AppearanceCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.columnMember.AppearanceCell.Options.UseFont = true;
            this.columnMember.Caption = "会员级别";
            this.columnMember.ColumnEdit = this.itemComboBox;
            this.columnMember.DisplayFormat.FormatString = "0.00";
            this.columnMember.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnMember.FieldName = "LevelKey";
            this.columnMember.Name = "columnMember";
            this.columnMember.Visible = true;
            this.columnMember.VisibleIndex = 4;
            this.columnMember.Width = 69;
            // 
            // columnLevelName
            // 
            this.columnLevelName.AppearanceCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.columnLevelName.AppearanceCell.Options.UseFont = true;
            this.columnLevelName.DisplayFormat.FormatString = "0.00";
            this.columnLevelName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnLevelName.FieldName = "vLevelName";
            this.columnLevelName.Name = "columnLevelName";
            this.columnLevelName.Visible = true;
            this.columnLevelName.VisibleIndex = 3;
            this.columnLevelName.Width = 60;
            // 
            // columnCouponAmount
            // 
            this.columnCouponAmount.Appearance.Options.UseTextOptions = true;
            this.columnCouponAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCouponAmount.AppearanceCell.Options.UseTextOptions = true;
            this.columnCouponAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCouponAmount.Caption = "积分/余额";
            this.columnCouponAmount.FieldName = "CouponAmount";
            this.columnCouponAmount.Name = "columnCouponAmount";
            this.columnCouponAmount.Visible = true;
            this.columnCouponAmount.VisibleIndex = 6;
            this.columnCouponAmount.Width = 80;
            // 
            // columnvBillName
            // 
            this.columnvBillName.Caption = "所属门店";
            this.columnvBillName.ColumnEdit = this.itemComboBox;
            this.columnvBillName.FieldName = "vBillName";
            this.columnvBillName.Name = "columnvBillName";
            this.columnvBillName.Visible = true;
            this.columnvBillName.VisibleIndex = 7;
            this.columnvBillName.Width = 80;
            // 
            // columnvIDCard
            // 
            this.columnvIDCard.Caption = "证件号码";
            this.columnvIDCard.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnvIDCard.FieldName = "vIDCard";
            this.columnvIDCard.Name = "columnvIDCard";
            this.columnvIDCard.Visible = true;
            this.columnvIDCard.VisibleIndex = 8;
            this.columnvIDCard.Width = 120;
            // 
            // columnvMemo
            // 
            this.columnvMemo.Caption = "备注";
            this.columnvMemo.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnvMemo.FieldName = "vMemo";
            this.columnvMemo.Name = "columnvMemo";
            this.columnvMemo.Visible = true;
            this.columnvMemo.VisibleIndex = 9;
            this.columnvMemo.Width = 350;
            // 
            // columnBillValue
            // 
            this.columnBillValue.Appearance.Options.UseTextOptions = true;
            this.columnBillValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.columnBillValue.AppearanceCell.Options.UseTextOptions = true;
            this.columnBillValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.columnBillValue.AppearanceHeader.Options.UseTextOptions = true;
            this.columnBillValue.Caption = "积分说明";
            this.columnBillValue.FieldName = "vCouponFormula";
            this.columnBillValue.Name = "columnBillValue";
            // 
            // columnIntegral
            // 
            this.columnIntegral.Caption = "积分";
            this.columnIntegral.ColumnEdit = this.editorCheckCoupon;
            this.columnIntegral.FieldName = "IntegralValue";
            this.columnIntegral.Name = "columnIntegral";
            // 
            // columnBillDate
            // 
            this.columnBillDate.Caption = "积分券到期时间";
            this.columnBillDate.ColumnEdit = this.repositoryItemButtonEdit;
            this.columnBillDate.FieldName = "BillDate";
            this.columnBillDate.Name = "columnBillDate";
            // 
            // dlgMemberList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 449);
            this.Controls.Add(this.gcMemberList);
            this.Controls.Add(this.hideContainerLeft2);
            this.Name = "dlgMemberList";
            this.Load += new System.EventHandler(this.CstCompanyFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorCheckCoupon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmIsBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemComboBox)).EndInit();
            this.hideContainerLeft2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMemberList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraGrid.GridControl gcMemberList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarEditItem beiExcel;
        private DevExpress.XtraGrid.Columns.GridColumn columnvUserID;
        private DevExpress.XtraGrid.Columns.GridColumn columnvUserName;
        private DevExpress.XtraGrid.Columns.GridColumn columnvAddress;
        private DevExpress.XtraGrid.Columns.GridColumn columnvMobile;
        private DevExpress.XtraGrid.Columns.GridColumn columnTel;
        private DevExpress.XtraGrid.Columns.GridColumn columnName;
        private DevExpress.XtraGrid.Columns.GridColumn columnMember;
        private DevExpress.XtraGrid.Columns.GridColumn columnLevelName;
        private DevExpress.XtraGrid.Columns.GridColumn columnCouponAmount;
        private DevExpress.XtraGrid.Columns.GridColumn columnvBillName;
        private DevExpress.XtraGrid.Columns.GridColumn columnvIDCard;
        private DevExpress.XtraGrid.Columns.GridColumn columnvMemo;
        private DevExpress.XtraGrid.Views.Grid.GridView mainView;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHideLeft;
        private DevExpress.XtraBars.BarEditItem beiPrint;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn columnIntegral;
        private DevExpress.XtraGrid.Columns.GridColumn columnBillDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit editorCheckCoupon;
        private DevExpress.XtraGrid.Columns.GridColumn columnBillValue;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit;
        private DevExpress.XtraEditors.CheckEdit cmIsBirthday;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemComboBox;
        private DevExpress.Utils.SuperToolTip superToolTip;
    }
}
