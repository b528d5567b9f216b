/*
 * Shows supplier statistics in a grid and lets the user filter, add, edit, view, delete, print,
 * export and copy records. On Load the grid and menus are set up, the bLoaded flag is raised, and
 * RefreshTheData pulls a DataTable from DataCRUD.GetCustomerInfo into the grid. Every query
 * editor's EditValueChanged routes to Filter, which rebuilds the table's DefaultView.RowFilter
 * from all editors at once. Buttons, context-menu items and the grid's double click all end in the
 * same handlers. After an add, edit or delete, the data is reloaded from DataCRUD rather than
 * patched in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using ZalneNex.Dev;
using ZalneNex.Interface;
using ZalneNex.Utility;
using obriTro.Basic;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// 供应商统计
    /// </summary>
    public class dlgCustomerList : XtraForm, IRefresh, IPrint,IExport
    {
        #region 窗体设计器变量及过程
        /// <summary>
        /// Owns the context menu created with it, so disposing the container also disposes
        /// popupMenu.
        /// </summary>
        private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.GroupControl grpQuery;

		/// <summary>
		/// Filter matches its text as a prefix of the CustomerCode column.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cmbCustomerType;

		private DevExpress.XtraEditors.LabelControl lblCustomerType;

		/// <summary>
		/// Filter matches this text as a substring of Mobile; txtPhone filters the same column, so
		/// both must match when both are filled.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtMobile;

		private DevExpress.XtraEditors.LabelControl lblMobile;

		private DevExpress.XtraEditors.SimpleButton btnHelp;

		private DevExpress.XtraEditors.SimpleButton btnDelete;

		private DevExpress.XtraEditors.SimpleButton btnEdit;

		private DevExpress.XtraEditors.SimpleButton btnAdd;

		private DevExpress.XtraEditors.SimpleButton btnClear;

		private DevExpress.XtraEditors.SimpleButton btnExport;

		private DevExpress.XtraEditors.SimpleButton btnPrint;

		private System.Windows.Forms.ContextMenuStrip popupMenu;

		private System.Windows.Forms.ToolStripMenuItem mnuDetail;

		private System.Windows.Forms.ToolStripSeparator mnuSep1;

		private System.Windows.Forms.ToolStripMenuItem mnuAdd;

		private System.Windows.Forms.ToolStripMenuItem mnuEdit;

		private System.Windows.Forms.ToolStripMenuItem mnuDelete;

		private System.Windows.Forms.ToolStripSeparator mnuSep2;

		private System.Windows.Forms.ToolStripMenuItem mnuPrint;

		private System.Windows.Forms.ToolStripMenuItem mnuExport;

		private System.Windows.Forms.ToolStripSeparator mnuSep3;

		private System.Windows.Forms.ToolStripMenuItem mnuHelp;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView;

		private DevExpress.XtraGrid.Columns.GridColumn colGoodsCountInBill;

		private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;

		private DevExpress.XtraGrid.GridControl gridControl;

		private DevExpress.XtraGrid.Columns.GridColumn colName;

		private DevExpress.XtraGrid.Columns.GridColumn colCustomerType;

		private DevExpress.XtraGrid.Columns.GridColumn colContactPerson;

		private DevExpress.XtraGrid.Columns.GridColumn colGoodsCountSum;

		private DevExpress.XtraGrid.Columns.GridColumn colRecordsCount;

		private DevExpress.XtraGrid.Columns.GridColumn colMobile;

		private DevExpress.XtraGrid.Columns.GridColumn colGoodsMoneySum;

		private DevExpress.XtraGrid.Columns.GridColumn colClearingTypeName;

		/// <summary>
		/// Filter also matches this against the Mobile column, not a separate phone column.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtPhone;

		private DevExpress.XtraEditors.LabelControl lblPhone;

		private System.Windows.Forms.ToolStripMenuItem mnuCopy;

		private DevExpress.XtraGrid.Columns.GridColumn colPrepayMoney;

		private DevExpress.XtraGrid.Columns.GridColumn colAccountsReceivableBalance;

		/// <summary>
		/// The only editor matched exactly: its text must equal CustomerType.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtKind;

		private DevExpress.XtraEditors.LabelControl lblKind;

		/// <summary>
		/// Filter matches this text as a substring of the Name column.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtContact;

		/// <summary>
		/// Filter matches this text as a substring of the ContactPerson column.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtCode;

		private DevExpress.XtraEditors.LabelControl lblContact;

		private DevExpress.XtraEditors.SimpleButton btnDetail;

		private DevExpress.XtraEditors.LabelControl lblCode;

		private System.Windows.Forms.ToolStripMenuItem mnuShow;
		#endregion

        /// <summary>
        /// Gates Refresh and Filter: false until Load finishes, and false again while ClearFilter
        /// empties the editors. This stops each EditValueChanged from filtering a half-cleared set
        /// of conditions.
        /// </summary>
        private bool bLoaded;
        

        #region 重载虚函数
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid, docked to fill, above the query group docked at the bottom.
        /// Multi-select on gridView is what lets DeleteCustomer act on several rows. The footer on
        /// colGoodsCountInBill shows a Count summary.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = (new System.ComponentModel.Container());
			DevExpress.Utils.SuperToolTip superToolTip1 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem1 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip2 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem2 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip3 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem3 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip4 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem4 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip5 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem5 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip6 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem6 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip7 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem7 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip8 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem8 = (new DevExpress.Utils.ToolTipItem());
            DevExpress.Utils.SuperToolTip superToolTip9 = (new DevExpress.Utils.SuperToolTip());
            DevExpress.Utils.ToolTipItem toolTipItem9 = (new DevExpress.Utils.ToolTipItem());
            this.popupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.grpQuery = new DevExpress.XtraEditors.GroupControl();
            this.btnDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.cmbCustomerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomerType = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtKind = new DevExpress.XtraEditors.TextEdit();
            this.txtContact = new DevExpress.XtraEditors.TextEdit();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblContact = new DevExpress.XtraEditors.LabelControl();
            this.lblKind = new DevExpress.XtraEditors.LabelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.lblMobile = new DevExpress.XtraEditors.LabelControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGoodsCountSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsCountInBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsMoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordsCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrepayMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsReceivableBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClearingTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.popupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuery)).BeginInit();
            this.grpQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustomerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // popupMenu
            // 
            this.popupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShow,
            this.mnuDetail,
            this.mnuSep1,
            this.mnuAdd,
            this.mnuEdit,
            this.mnuDelete,
            this.mnuSep2,
            this.mnuCopy,
            this.mnuPrint,
            this.mnuExport,
            this.mnuSep3,
            this.mnuHelp});
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Size = new System.Drawing.Size(153, 220);
            // 
            // mnuShow
            // 
            this.mnuShow.Name = "mnuShow";
            this.mnuShow.Size = new System.Drawing.Size(152, 22);
            this.mnuShow.Text = "查看(&S)";
            // 
            // mnuDetail
            // 
            this.mnuDetail.Name = "mnuDetail";
            this.mnuDetail.Size = new System.Drawing.Size(152, 22);
            this.mnuDetail.Text = "明细(&M)";
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(152, 22);
            this.mnuAdd.Text = "新增(&A)";
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(152, 22);
            this.mnuEdit.Text = "修改(&E)";
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(152, 22);
            this.mnuDelete.Text = "删除(&D)";
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            this.mnuSep2.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuCopy.Size = new System.Drawing.Size(152, 22);
            this.mnuCopy.Text = "复制(&C)";
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(152, 22);
            this.mnuPrint.Text = "打印(&P)";
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(152, 22);
            this.mnuExport.Text = "导出到表格(&T)";
            // 
            // mnuSep3
            // 
            this.mnuSep3.Name = "mnuSep3";
            this.mnuSep3.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(152, 22);
            this.mnuHelp.Text = "帮助(&H)";
            // 
            // grpQuery
            // 
            this.grpQuery.Controls.Add(this.btnDetail);
            this.grpQuery.Controls.Add(this.btnClear);
            this.grpQuery.Controls.Add(this.btnExport);
            this.grpQuery.Controls.Add(this.btnPrint);
            this.grpQuery.Controls.Add(this.btnHelp);
            this.grpQuery.Controls.Add(this.btnDelete);
            this.grpQuery.Controls.Add(this.btnEdit);
            this.grpQuery.Controls.Add(this.btnAdd);
            this.grpQuery.Controls.Add(this.cmbCustomerType);
            this.grpQuery.Controls.Add(this.lblCustomerType);
            this.grpQuery.Controls.Add(this.txtPhone);
            this.grpQuery.Controls.Add(this.txtKind);
            this.grpQuery.Controls.Add(this.txtContact);
            this.grpQuery.Controls.Add(this.txtCode);
            this.grpQuery.Controls.Add(this.txtMobile);
            this.grpQuery.Controls.Add(this.lblContact);
            this.grpQuery.Controls.Add(this.lblKind);
            this.grpQuery.Controls.Add(this.lblCode);
            this.grpQuery.Controls.Add(this.lblPhone);
            this.grpQuery.Controls.Add(this.lblMobile);
            this.grpQuery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpQuery.Location = new System.Drawing.Point(0, 410);
            this.grpQuery.Name = "grpQuery";
            this.grpQuery.Size = new System.Drawing.Size(984, 85);
            this.grpQuery.TabIndex = 2;
            this.grpQuery.Text = "查询条件";
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(606, 26);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(96, 23);
            toolTipItem1.Text = "查看明细";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnDetail.SuperTip = superToolTip1;
            this.btnDetail.TabIndex = 13;
            this.btnDetail.Text = "查看明细";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(606, 57);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(96, 23);
            toolTipItem2.Text = "清空查询条件";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnClear.SuperTip = superToolTip2;
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.ClearFilter);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(898, 57);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            toolTipItem3.Text = "导出到表格";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnExport.SuperTip = superToolTip3;
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.ExportClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(898, 28);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            toolTipItem4.Text = "打印";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnPrint.SuperTip = superToolTip4;
            this.btnPrint.TabIndex = 16;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.PrintClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::obriTro.Properties.Resources.help_example16;
            this.btnHelp.Location = new System.Drawing.Point(808, 57);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            toolTipItem5.Text = "帮助";
            superToolTip5.Items.Add(toolTipItem5);
            this.btnHelp.SuperTip = superToolTip5;
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "帮助";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(718, 57);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            toolTipItem6.Text = "删除选中的供货商";
            superToolTip6.Items.Add(toolTipItem6);
            this.btnDelete.SuperTip = superToolTip6;
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.Click += new System.EventHandler(this.DeleteCustomer);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(808, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            toolTipItem7.Text = "修改选中的供货商";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnEdit.SuperTip = superToolTip7;
            this.btnEdit.TabIndex = 15;
            this.btnEdit.Text = "修改(&E)";
            this.btnEdit.Click += new System.EventHandler(this.EditCustomer);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(718, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            toolTipItem8.Text = "新增供货商";
            superToolTip8.Items.Add(toolTipItem8);
            this.btnAdd.SuperTip = superToolTip8;
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "新增(&A)";
            this.btnAdd.Click += new System.EventHandler(this.AddCustomer);
            // 
            // cmbCustomerType
            // 
            this.cmbCustomerType.EnterMoveNextControl = true;
            this.cmbCustomerType.Location = new System.Drawing.Point(51, 28);
            this.cmbCustomerType.Name = "cmbCustomerType";
            this.cmbCustomerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCustomerType.Properties.DropDownRows = 20;
            this.cmbCustomerType.Size = new System.Drawing.Size(133, 21);
            toolTipItem9.Text = "按类型过滤";
            superToolTip9.Items.Add(toolTipItem9);
            this.cmbCustomerType.SuperTip = superToolTip9;
            this.cmbCustomerType.TabIndex = 1;
            this.cmbCustomerType.EditValueChanged += new System.EventHandler(this.FilterChanged);
            // 
            // lblCustomerType
            // 
            this.lblCustomerType.Location = new System.Drawing.Point(9, 31);
            this.lblCustomerType.Name = "lblCustomerType";
            this.lblCustomerType.Size = new System.Drawing.Size(36, 14);
            this.lblCustomerType.TabIndex = 0;
            this.lblCustomerType.Text = "供应商:";
            // 
            // txtPhone
            // 
            this.txtPhone.EditValue = "";
            this.txtPhone.EnterMoveNextControl = true;
            this.txtPhone.Location = new System.Drawing.Point(448, 28);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(126, 21);
            this.txtPhone.TabIndex = 5;
            this.txtPhone.EditValueChanged += new System.EventHandler(this.FilterChanged);
            // 
            // txtKind
            // 
            this.txtKind.EnterMoveNextControl = true;
            this.txtKind.Location = new System.Drawing.Point(253, 28);
            this.txtKind.Name = "txtKind";
            this.txtKind.Properties.NullText = "全部";
            this.txtKind.Size = new System.Drawing.Size(126, 21);
            this.txtKind.TabIndex = 3;
            this.txtKind.EditValueChanged += new System.EventHandler(this.FilterChanged);
            // 
            // txtContact
            // 
            this.txtContact.EnterMoveNextControl = true;
            this.txtContact.Location = new System.Drawing.Point(253, 55);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(126, 21);
            this.txtContact.TabIndex = 9;
            this.txtContact.EditValueChanged += new System.EventHandler(this.FilterChanged);
            // 
            // txtCode
            // 
            this.txtCode.EnterMoveNextControl = true;
            this.txtCode.Location = new System.Drawing.Point(51, 55);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(133, 21);
            this.txtCode.TabIndex = 7;
            this.txtCode.EditValueChanged += new System.EventHandler(this.FilterChanged);
            // 
            // txtMobile
            // 
            this.txtMobile.EnterMoveNextControl = true;
            this.txtMobile.Location = new System.Drawing.Point(448, 55);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(126, 21);
            this.txtMobile.TabIndex = 11;
            this.txtMobile.EditValueChanged += new System.EventHandler(this.FilterChanged);
            // 
            // lblContact
            // 
            this.lblContact.Location = new System.Drawing.Point(211, 58);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(36, 14);
            this.lblContact.TabIndex = 8;
            this.lblContact.Text = "联系人:";
            // 
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(199, 31);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(48, 14);
            this.lblKind.TabIndex = 2;
            this.lblKind.Text = "客户类型:";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 58);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(36, 14);
            this.lblCode.TabIndex = 6;
            this.lblCode.Text = "编号:";
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(394, 31);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(48, 14);
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "联系电话:";
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(406, 58);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(36, 14);
            this.lblMobile.TabIndex = 10;
            this.lblMobile.Text = "手机号:";
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGoodsCountSum,
            this.colGoodsCountInBill,
            this.colCustomerCode,
            this.colName,
            this.colCustomerType,
            this.colContactPerson,
            this.colMobile,
            this.colGoodsMoneySum,
            this.colRecordsCount,
            this.colPrepayMoney,
            this.colAccountsReceivableBalance,
            this.colClearingTypeName});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // colGoodsCountSum
            // 
            this.colGoodsCountSum.Caption = "数量合计";
            this.colGoodsCountSum.FieldName = "GoodsCountSum";
            this.colGoodsCountSum.Name = "colGoodsCountSum";
            this.colGoodsCountSum.Visible = true;
            this.colGoodsCountSum.VisibleIndex = 0;
            // 
            // colGoodsCountInBill
            // 
            this.colGoodsCountInBill.Caption = "单据数量";
            this.colGoodsCountInBill.FieldName = "GoodsCountInBill";
            this.colGoodsCountInBill.Name = "colGoodsCountInBill";
            this.colGoodsCountInBill.SummaryItem.DisplayFormat = "{0:F2}";
            this.colGoodsCountInBill.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colGoodsCountInBill.Visible = true;
            this.colGoodsCountInBill.VisibleIndex = 1;
            this.colGoodsCountInBill.Width = 140;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.Caption = "编号";
            this.colCustomerCode.FieldName = "CustomerCode";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 2;
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 90;
            // 
            // colCustomerType
            // 
            this.colCustomerType.Caption = "类型";
            this.colCustomerType.FieldName = "CustomerType";
            this.colCustomerType.Name = "colCustomerType";
            this.colCustomerType.Visible = true;
            this.colCustomerType.VisibleIndex = 4;
            // 
            // colContactPerson
            // 
            this.colContactPerson.Caption = "联系人";
            this.colContactPerson.FieldName = "ContactPerson";
            this.colContactPerson.Name = "colContactPerson";
            this.colContactPerson.Visible = true;
            this.colContactPerson.VisibleIndex = 5;
            this.colContactPerson.Width = 140;
            // 
            // colMobile
            // 
            this.colMobile.Caption = "联系电话";
            this.colMobile.FieldName = "Mobile";
            this.colMobile.Name = "colMobile";
            this.colMobile.Visible = true;
            this.colMobile.VisibleIndex = 6;
            // 
            // colGoodsMoneySum
            // 
            this.colGoodsMoneySum.Caption = "金额合计";
            this.colGoodsMoneySum.FieldName = "GoodsMoneySum";
            this.colGoodsMoneySum.Name = "colGoodsMoneySum";
            this.colGoodsMoneySum.Visible = true;
            this.colGoodsMoneySum.VisibleIndex = 7;
            // 
            // colRecordsCount
            // 
            this.colRecordsCount.Caption = "记录数";
            this.colRecordsCount.FieldName = "RecordsCount";
            this.colRecordsCount.Name = "colRecordsCount";
            this.colRecordsCount.Visible = true;
            this.colRecordsCount.VisibleIndex = 8;
            this.colRecordsCount.Width = 150;
            // 
            // colPrepayMoney
            // 
            this.colPrepayMoney.Caption = "预付金额";
            this.colPrepayMoney.FieldName = "PrepayMoney";
            this.colPrepayMoney.Name = "colPrepayMoney";
            this.colPrepayMoney.Visible = true;
            this.colPrepayMoney.VisibleIndex = 9;
            // 
            // colAccountsReceivableBalance
            // 
            this.colAccountsReceivableBalance.Caption = "应收余额";
            this.colAccountsReceivableBalance.FieldName = "AccountsReceivableBalance";
            this.colAccountsReceivableBalance.Name = "colAccountsReceivableBalance";
            this.colAccountsReceivableBalance.Visible = true;
            this.colAccountsReceivableBalance.VisibleIndex = 10;
            // 
            // colClearingTypeName
            // 
            this.colClearingTypeName.Caption = "结算方式";
            this.colClearingTypeName.FieldName = "ClearingTypeName";
            this.colClearingTypeName.Name = "colClearingTypeName";
            this.colClearingTypeName.Visible = true;
            this.colClearingTypeName.VisibleIndex = 11;
            this.colClearingTypeName.Width = 150;
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.popupMenu;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(984, 410);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // dlgCustomerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 495);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.grpQuery);
            this.Name = "dlgCustomerList";
			this.Text = "供货商统计";
            this.Load += new System.EventHandler(this.dlgCustomerList_Load);
            this.popupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpQuery)).EndInit();
            this.grpQuery.ResumeLayout(false);
            this.grpQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustomerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the controls only; no data is read until the Load event.
        /// </summary>
        public dlgCustomerList()
        {
            InitializeComponent();
        }
        #endregion

        #region 函数
        private void dlgCustomerList_Load(object sender, EventArgs e)
        {
            // Any EditValueChanged raised while these setup calls run is ignored, because bLoaded
            // is still false.
            DevFunc.InitGrid(gridView);
            ThisPublic.InitCustomerTypeInfo(cmbCustomerType);

            // Hooks the context-menu handlers. It runs once here, because each call adds another
            // subscription.
            InitPopMenu();

            DevColumnConfig.Instance.InitGridColumnConfig(gridView, popupMenu, Name);

            InitHelp();

            // Must be set before the call below, or RefreshTheData would return without loading
            // anything.
            bLoaded = true;

            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// 显示帮助
        /// </summary>
        private void InitHelp()
        {
            HelpManager.Instance.Add(this, HelpType.供货商统计);
            HelpManager.Instance.AddClick(btnHelp, HelpType.供货商统计);
            HelpManager.Instance.AddClick(mnuHelp, HelpType.供货商统计);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RefreshTheData(object sender, EventArgs e)
        {
            // Before Load there is no data to bind, so the call does nothing.
            if (!bLoaded)
                return;

            DataTable ret = DataCRUD.GetCustomerInfo();

            // Replacing the DataSource drops any RowFilter set on the old table, so the filter is
            // applied again right after.
            gridControl.DataSource = ret;

            Filter();
        }

        /// <summary>
        /// 过滤数据
        /// </summary>
        protected void Filter()
        {
            if (!bLoaded)
                return;

            // Each matched editor appends a clause starting with " AND "; the leading one is
            // stripped afterwards.
            String cond = "";

            if (txtKind.EditValue != null && txtKind.Text.Trim() != "")
            {
                // This value is inserted as a quoted literal and compared with CustomerType as text.
                cond += string.Format(" AND CustomerType = '{0}' ", FilterValue(txtKind.Text.Trim()));
            }
            // Prefix match: "S0" keeps codes such as "S001" but not "AS01".
            if (cmbCustomerType.Text.Trim() != "")
            {
                cond += string.Format(" AND CustomerCode LIKE '{0}%' ", FilterValue(cmbCustomerType.Text.Trim()));
            }
            if (txtMobile.Text.Trim() != "")
            {
                cond += string.Format(" AND Mobile LIKE '%{0}%' ", FilterValue(txtMobile.Text.Trim()));
            }
            if (txtCode.Text.Trim() != "")
            {
                cond += string.Format(" AND ContactPerson LIKE '%{0}%' ", FilterValue(txtCode.Text.Trim()));
            }
            if (txtContact.Text.Trim() != "")
            {
                cond += string.Format(" AND Name LIKE '%{0}%' ", FilterValue(txtContact.Text.Trim()));
            }

            if (txtPhone.Text.Trim() != "")
            {
                cond += string.Format(" AND Mobile LIKE '%{0}%' ", FilterValue(txtPhone.Text.Trim()));
            }

            // Removes the first five characters. For example, " AND Mobile LIKE '%138%' " becomes
            // "Mobile LIKE '%138%' ". If no editor is filled, cond stays "" and every row is
            // shown.
            if (cond.Length > 0)
            {
                cond = cond.Remove(0, " AND ".Length);          // 去掉 AND
            }

            // An expression the DataView rejects is reported along with the condition text, and
            // the previous filter stays in place.
            try
            {
                ((DataTable)gridControl.DataSource).DefaultView.RowFilter = cond;
            }
            catch (Exception ex)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[] { cond });
            }
        }

        /// <summary>
        /// 过滤值中的单引号转义
        /// </summary>
        private static string FilterValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal: O'Brien
            // becomes O''Brien.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterChanged(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearFilter(object sender, EventArgs e)
        {
            // Turning the flag off makes the six EditValueChanged events below skip filtering. The
            // single refresh at the end then reloads the data and applies the now-empty filter.
            bLoaded = false;
            cmbCustomerType.Text = "";
            txtCode.Text = "";
            txtMobile.Text = "";
            txtContact.Text = "";
            txtPhone.Text = "";
            txtKind.EditValue = null;
            bLoaded = true;

            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// 修改详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditCustomer(object sender, EventArgs e)
        {
            int nNeedRow;
            DataRow row;

            // The permission check shows its own message on failure, so no message is needed here.
            if (!DataUser.HasPowerWithMsg(PowerType.供货商_修改))
                return;
            row = gridView.GetFocusedDataRow();
            if (row == null)
                return;

            if (!Main.Instance.CanUse())
                return;

            // Focus is restored by grid position after the reload, so it lands on whatever record
            // then occupies that position.
            nNeedRow = gridView.FocusedRowHandle;

            // Reloads only when the dialog returns true; an empty flag array is passed, whereas
            // ShowCustomer passes a single true.
            if (dlgCustomer.Show((long)row["ID"], new bool[0]))
            {
                RefreshTheData(null, EventArgs.Empty);
                gridView.FocusedRowHandle = nNeedRow;
            }
        }

        /// <summary>
        /// 增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddCustomer(object sender, EventArgs e)
        {
            int nNeedRow;

            if (!DataUser.HasPowerWithMsg(PowerType.供货商_添加))
                return;

            nNeedRow = gridView.FocusedRowHandle;

            // ID 0 is passed for a new record. The data is reloaded whatever the dialog returns.
            dlgCustomer.Show(0, new bool[0]);

            RefreshTheData(null, EventArgs.Empty);

            gridView.FocusedRowHandle = nNeedRow;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteCustomer(object sender, EventArgs e)
        {
            int[] preRows;
            Boolean bOk = true;
            int[] rows;
            int RowindexHandle;
            DataRow row;
            long nID;

            if (!DataUser.HasPowerWithMsg(PowerType.供货商_删除))
                return;

            if (gridView.SelectedRowsCount == 0)
            {
                PublicFunc.MsgError("请先选择要删除的供货商!");
                return;
            }

            if (!Main.Instance.CanUse())
                return;

            if (!PublicFunc.MsgQuestion("确定要删除选中的供货商吗?"))
                return;

            // Handles are read before any deletion. The first one is kept to place focus
            // afterwards.
            preRows = gridView.GetSelectedRows();
            RowindexHandle = preRows[0];
            // All deletions share one transaction, so a failure on any row rolls back the rows
            // already deleted in this pass.
            DataMgr.Instance.BeginTrans();

            rows = preRows;
            foreach (int one in rows)
            {
                row = gridView.GetDataRow(one);
                nID = (long)row["ID"];
                // Stops at the first failed delete; the remaining selected rows are not attempted.
                if (DataCRUD.DeleteCustomerInfo(nID))
                {
                    bOk = true;
                }
                else
                {
                    bOk = false;
                    break;
                }
            }

            if (bOk)
            {
                DataMgr.Instance.Commit();

                Main.Instance.RefreshAllForm();
                // Focus moves one position above the first selected handle: with handle 3 first,
                // focus goes to 2; with handle 0 first, it is set to -1.
                gridView.FocusedRowHandle = RowindexHandle - 1;
                PublicFunc.MsgSuccess("删除成功!");
            }
            else
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError("删除失败!");
            }
        }
        #endregion

        #region IPrint, IExport 接口

        /// <summary>
        /// 打印
        /// </summary>
        public void Print(Boolean bPreview)
        {
            // Hands the grid and the form's caption to ThisPublic.Print; the bPreview argument is
            // not passed on.
            ThisPublic.Print(gridControl, this.Text);
        }

        /// <summary>
        /// 导出
        /// </summary>
        public void Export()
        {
            // Same pairing as Print: the grid and the form caption go to ThisPublic.Export.
            ThisPublic.Export(gridControl, this.Text);
        }
        #endregion

        #region 按钮

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintClick(object sender, EventArgs e)
        {
            // Entry point for both the Print button and the Print context-menu item.
            Print(true);
        }

        /// <summary>
        /// 导出到表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportClick(object sender, EventArgs e)
        {
            Export();
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// Wires the context-menu items to the same handlers the buttons use. The double-click and
        /// Detail button reach them through PerformClick.
        /// </summary>
        public void InitPopMenu()
        {
            mnuDetail.Click += new EventHandler(ShowDetail);
            mnuShow.Click += new EventHandler(ShowCustomer);
            mnuDelete.Click += new EventHandler(DeleteCustomer);
            mnuEdit.Click += new EventHandler(EditCustomer);
            mnuAdd.Click += new EventHandler(AddCustomer);
            mnuCopy.Click += new EventHandler(CopyGrid);
            mnuPrint.Click += new EventHandler(PrintClick);
            mnuExport.Click += new EventHandler(ExportClick);
        }

        /// <summary>
        /// 显示供货商信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowCustomer(object sender, EventArgs e)
        {
            DataRow row;

            row = gridView.GetFocusedDataRow();
            if (row == null)
                return;
            // Opens the dialog for the focused record's ID, passing a single true flag.
            dlgCustomer.Show((long)row["ID"], new bool[] { true });
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyGrid(object sender, EventArgs e)
        {
            ThisPublic.Copy(gridView);
        }

        /// <summary>
        /// 显示明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowDetail(object sender, EventArgs e)
        {
            DataRow row;
            String strText;

            if ((row = gridView.GetFocusedDataRow()) == null)
                return;
            // Only the supplier's Name text is passed to the goods-in detail view, not its ID.
            strText = row["Name"].ToString();
            dlgGoodsInDetail.ShowDetail(strText);
        }
        #endregion

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the View menu item, so double-clicking behaves exactly like choosing View
            // from the context menu.
            mnuShow.PerformClick();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Routes through mnuDetail so the button and the menu item share ShowDetail.
            mnuDetail.PerformClick();
        }
    }
}
