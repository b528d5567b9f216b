/*
 * Maintains an in-memory table of parent/child goods pairs, each with an amount, and writes the
 * whole table back when OK is clicked. Load reads the pairs with one SQL query and binds the table
 * to the grid. Every handler then reads or edits that same grid DataSource, so Load must run
 * first. Add validates the entered codes and amount, then updates the row that already holds the
 * child code or appends a new row. Remove, the Delete key and the context menu each delete one
 * row. OK runs ClearUnbox and SaveUnbox inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using obriTro.Data;
using obriTro.Data.Model;


using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using ZalneNex.Dev;
using ZalneNex.Utility;
using ZalneNex.Data;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace obriTro.SysManage
{
    /// <summary>
    /// XtraForm窗口
    /// </summary>
    public class dlgUnbox : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Owns the context menu, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpTips;
        private DevExpress.XtraEditors.GroupControl grpUnboxList;
        private DevExpress.XtraEditors.GroupControl grpEdit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraGrid.GridControl gcUnbox;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUnbox;
        private DevExpress.XtraEditors.TextEdit txtGoodsChd;
        private DevExpress.XtraEditors.TextEdit txtGoods;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl lblGoodsChd;
        private DevExpress.XtraEditors.LabelControl lblGoods;
        private DevExpress.XtraEditors.LabelControl lblTips;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.CalcEdit calcAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSpc;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCodeChd;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsNameChd;
        private DevExpress.XtraGrid.Columns.GridColumn colSpcChd;
        private System.Windows.Forms.ContextMenuStrip cmsUnbox;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;

        /// <summary>
        /// 构造函数
        /// </summary>
        public dlgUnbox()
        {
            // The designer code attaches the Click handlers of Add, Remove and OK and the Load
            // handler; the keyboard, focus-change and menu handlers are attached later in Load.
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region ======窗体设计器生成的代码======
        /// <summary>
        /// Captions, tooltips and grid FieldNames all come from Res.XtraComponent, so the
        /// FieldNames must match the columns the SQL query returns. The goods-code column's footer
        /// uses a Count summary to show the number of pairs. The amount editor starts at 10 with
        /// three decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( dlgUnbox ) );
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
            this.grpTips = new DevExpress.XtraEditors.GroupControl();
            this.lblTips = new DevExpress.XtraEditors.LabelControl();
            this.grpUnboxList = new DevExpress.XtraEditors.GroupControl();
            this.gcUnbox = new DevExpress.XtraGrid.GridControl();
            this.cmsUnbox = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gvUnbox = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsCodeChd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsNameChd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpcChd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpEdit = new DevExpress.XtraEditors.GroupControl();
            this.calcAmount = new DevExpress.XtraEditors.CalcEdit();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblGoodsChd = new DevExpress.XtraEditors.LabelControl();
            this.lblGoods = new DevExpress.XtraEditors.LabelControl();
            this.txtGoodsChd = new DevExpress.XtraEditors.TextEdit();
            this.txtGoods = new DevExpress.XtraEditors.TextEdit();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.grpTips ) ).BeginInit();
            this.grpTips.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.grpUnboxList ) ).BeginInit();
            this.grpUnboxList.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gcUnbox ) ).BeginInit();
            this.cmsUnbox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gvUnbox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.grpEdit ) ).BeginInit();
            this.grpEdit.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.calcAmount.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtGoodsChd.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtGoods.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // grpTips
            // 
            this.grpTips.Controls.Add( this.lblTips );
            this.grpTips.Location = new System.Drawing.Point( 12, 2 );
            this.grpTips.Name = "grpTips";
            this.grpTips.Size = new System.Drawing.Size( 611, 78 );
            this.grpTips.TabIndex = 0;
            this.grpTips.Text = Res.XtraComponent.TxtUnboxTipsTitle;
            // 
            // lblTips
            // 
            this.lblTips.Location = new System.Drawing.Point( 6, 29 );
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size( 591, 42 );
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = Res.XtraComponent.TxtUnboxTips;
            // 
            // grpUnboxList
            // 
            this.grpUnboxList.Controls.Add( this.gcUnbox );
            this.grpUnboxList.Location = new System.Drawing.Point( 12, 87 );
            this.grpUnboxList.Name = "grpUnboxList";
            this.grpUnboxList.Size = new System.Drawing.Size( 613, 233 );
            this.grpUnboxList.TabIndex = 1;
            this.grpUnboxList.Text = Res.XtraComponent.TxtUnboxListTitle;
            // 
            // gcUnbox
            // 
            this.gcUnbox.ContextMenuStrip = this.cmsUnbox;
            this.gcUnbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUnbox.Location = new System.Drawing.Point( 2, 23 );
            this.gcUnbox.MainView = this.gvUnbox;
            this.gcUnbox.Name = "gcUnbox";
            this.gcUnbox.Size = new System.Drawing.Size( 609, 208 );
            this.gcUnbox.TabIndex = 0;
            this.gcUnbox.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnbox} );
            // 
            // cmsUnbox
            // 
            this.cmsUnbox.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete} );
            this.cmsUnbox.Name = "cmsUnbox";
            this.cmsUnbox.Size = new System.Drawing.Size( 125, 26 );
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size( 124, 22 );
            this.tsmiDelete.Text = Res.XtraComponent.TxtUnboxDelete;
            // 
            // gvUnbox
            // 
            this.gvUnbox.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGoodsCode,
            this.colGoodsName,
            this.colSpc,
            this.colAmount,
            this.colGoodsCodeChd,
            this.colGoodsNameChd,
            this.colSpcChd} );
            this.gvUnbox.GridControl = this.gcUnbox;
            this.gvUnbox.Name = "gvUnbox";
            this.gvUnbox.OptionsView.ColumnAutoWidth = false;
            this.gvUnbox.OptionsView.ShowFooter = true;
            this.gvUnbox.OptionsView.ShowGroupPanel = false;
            // 
            // colGoodsCode
            // 
            this.colGoodsCode.Caption = Res.XtraComponent.CapUnboxGoodsCode;
            this.colGoodsCode.FieldName = Res.XtraComponent.ColUnboxInfoGoodsCode;
            this.colGoodsCode.Name = "colGoodsCode";
            this.colGoodsCode.OptionsColumn.FixedWidth = true;
            this.colGoodsCode.SummaryItem.DisplayFormat = Res.XtraComponent.FmtUnboxCount;
            this.colGoodsCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colGoodsCode.Visible = true;
            this.colGoodsCode.VisibleIndex = 0;
            this.colGoodsCode.Width = 100;
            // 
            // colGoodsName
            // 
            this.colGoodsName.Caption = Res.XtraComponent.CapUnboxGoodsName;
            this.colGoodsName.FieldName = Res.XtraComponent.ColUnboxInfoGoodsName;
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.Visible = true;
            this.colGoodsName.VisibleIndex = 1;
            this.colGoodsName.Width = 100;
            // 
            // colSpc
            // 
            this.colSpc.Caption = Res.XtraComponent.CapUnboxSpc;
            this.colSpc.FieldName = Res.XtraComponent.ColUnboxInfoSpc;
            this.colSpc.Name = "colSpc";
            this.colSpc.Visible = true;
            this.colSpc.VisibleIndex = 2;
            this.colSpc.Width = 60;
            // 
            // colAmount
            // 
            this.colAmount.AppearanceCell.Font = new System.Drawing.Font( Res.XtraComponent.FontUnboxAmount, 9F, System.Drawing.FontStyle.Bold );
            this.colAmount.AppearanceCell.Options.UseFont = true;
            this.colAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAmount.Caption = Res.XtraComponent.CapUnboxAmount;
            this.colAmount.DisplayFormat.FormatString = Res.XtraComponent.FmtUnboxAmount;
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = Res.XtraComponent.ColUnboxInfoAmount;
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 3;
            this.colAmount.Width = 60;
            // 
            // colGoodsCodeChd
            // 
            this.colGoodsCodeChd.Caption = Res.XtraComponent.CapUnboxGoodsCode2;
            this.colGoodsCodeChd.FieldName = Res.XtraComponent.ColUnboxInfoGoodsCode2;
            this.colGoodsCodeChd.Name = "colGoodsCodeChd";
            this.colGoodsCodeChd.Visible = true;
            this.colGoodsCodeChd.VisibleIndex = 4;
            this.colGoodsCodeChd.Width = 100;
            // 
            // colGoodsNameChd
            // 
            this.colGoodsNameChd.Caption = Res.XtraComponent.CapUnboxGoodsName2;
            this.colGoodsNameChd.FieldName = Res.XtraComponent.ColUnboxInfoGoodsName2;
            this.colGoodsNameChd.Name = "colGoodsNameChd";
            this.colGoodsNameChd.Visible = true;
            this.colGoodsNameChd.VisibleIndex = 5;
            this.colGoodsNameChd.Width = 100;
            // 
            // colSpcChd
            // 
            this.colSpcChd.Caption = Res.XtraComponent.CapUnboxSpc2;
            this.colSpcChd.FieldName = Res.XtraComponent.ColUnboxInfoSpc2;
            this.colSpcChd.Name = "colSpcChd";
            this.colSpcChd.Visible = true;
            this.colSpcChd.VisibleIndex = 6;
            this.colSpcChd.Width = 60;
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add( this.calcAmount );
            this.grpEdit.Controls.Add( this.lblTo );
            this.grpEdit.Controls.Add( this.lblAmount );
            this.grpEdit.Controls.Add( this.lblGoodsChd );
            this.grpEdit.Controls.Add( this.lblGoods );
            this.grpEdit.Controls.Add( this.txtGoodsChd );
            this.grpEdit.Controls.Add( this.txtGoods );
            this.grpEdit.Controls.Add( this.btnRemove );
            this.grpEdit.Controls.Add( this.btnAdd );
            this.grpEdit.Location = new System.Drawing.Point( 12, 326 );
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size( 611, 64 );
            this.grpEdit.TabIndex = 2;
            this.grpEdit.Text = Res.XtraComponent.TxtUnboxEditTitle;
            // 
            // calcAmount
            // 
            this.calcAmount.EditValue = new decimal( new int[] {
            10,
            0,
            0,
            0} );
            this.calcAmount.Location = new System.Drawing.Point( 452, 31 );
            this.calcAmount.Name = "calcAmount";
            this.calcAmount.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.calcAmount.Properties.Precision = 3;
            this.calcAmount.Size = new System.Drawing.Size( 54, 21 );
            this.calcAmount.TabIndex = 6;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point( 210, 34 );
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size( 12, 14 );
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = Res.XtraComponent.TxtUnboxTo;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point( 436, 34 );
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size( 7, 14 );
            this.lblAmount.TabIndex = 5;
            this.lblAmount.Text = Res.XtraComponent.TxtUnboxAmount;
            // 
            // lblGoodsChd
            // 
            this.lblGoodsChd.Location = new System.Drawing.Point( 228, 34 );
            this.lblGoodsChd.Name = "lblGoodsChd";
            this.lblGoodsChd.Size = new System.Drawing.Size( 67, 14 );
            this.lblGoodsChd.TabIndex = 3;
            this.lblGoodsChd.Text = Res.XtraComponent.TxtUnboxGoodsChd;
            // 
            // lblGoods
            // 
            this.lblGoods.Location = new System.Drawing.Point( 7, 34 );
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size( 68, 14 );
            this.lblGoods.TabIndex = 0;
            this.lblGoods.Text = Res.XtraComponent.TxtUnboxGoods;
            // 
            // txtGoodsChd
            // 
            this.txtGoodsChd.EnterMoveNextControl = true;
            this.txtGoodsChd.Location = new System.Drawing.Point( 301, 31 );
            this.txtGoodsChd.Name = "txtGoodsChd";
            this.txtGoodsChd.Size = new System.Drawing.Size( 122, 21 );
            toolTipItem1.Text = Res.XtraComponent.TipUnboxGoodsChd;
            superToolTip1.Items.Add( toolTipItem1 );
            this.txtGoodsChd.SuperTip = superToolTip1;
            this.txtGoodsChd.TabIndex = 4;
            // 
            // txtGoods
            // 
            this.txtGoods.EnterMoveNextControl = true;
            this.txtGoods.Location = new System.Drawing.Point( 81, 31 );
            this.txtGoods.Name = "txtGoods";
            this.txtGoods.Size = new System.Drawing.Size( 122, 21 );
            toolTipItem2.Text = Res.XtraComponent.TipUnboxGoods;
            superToolTip2.Items.Add( toolTipItem2 );
            this.txtGoods.SuperTip = superToolTip2;
            this.txtGoods.TabIndex = 1;
            // 
            // btnRemove
            // 
            this.btnRemove.Image = ( (System.Drawing.Image)( resources.GetObject( "btnRemove.Image" ) ) );
            this.btnRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemove.Location = new System.Drawing.Point( 558, 29 );
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size( 25, 23 );
            toolTipItem3.Text = Res.XtraComponent.TipUnboxRemove;
            superToolTip3.Items.Add( toolTipItem3 );
            this.btnRemove.SuperTip = superToolTip3;
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Click += new System.EventHandler( this.btnRemove_Click );
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ( (System.Drawing.Image)( resources.GetObject( "btnAdd.Image" ) ) );
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point( 522, 29 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size( 25, 23 );
            toolTipItem4.Text = Res.XtraComponent.TipUnboxAdd;
            superToolTip4.Items.Add( toolTipItem4 );
            this.btnAdd.SuperTip = superToolTip4;
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 464, 396 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            toolTipItem5.Text = Res.XtraComponent.TipUnboxCancel;
            superToolTip5.Items.Add( toolTipItem5 );
            this.btnCancel.SuperTip = superToolTip5;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = Res.XtraComponent.TxtUnboxCancel;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::obriTro.Properties.Resources.help_example16;
            this.btnHelp.Location = new System.Drawing.Point( 548, 396 );
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size( 75, 23 );
            toolTipItem6.Text = Res.XtraComponent.TipUnboxHelp;
            superToolTip6.Items.Add( toolTipItem6 );
            this.btnHelp.SuperTip = superToolTip6;
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = Res.XtraComponent.TxtUnboxHelp;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point( 380, 396 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            toolTipItem7.Text = Res.XtraComponent.TipUnboxOK;
            superToolTip7.Items.Add( toolTipItem7 );
            this.btnOK.SuperTip = superToolTip7;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = Res.XtraComponent.TxtUnboxOK;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // dlgUnbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 14F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 636, 427 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnHelp );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.grpUnboxList );
            this.Controls.Add( this.grpEdit );
            this.Controls.Add( this.grpTips );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgUnbox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Res.XtraComponent.TxtUnboxFormTitle;
            this.Load += new System.EventHandler( this.dlgUnboxGoods_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.grpTips ) ).EndInit();
            this.grpTips.ResumeLayout( false );
            this.grpTips.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.grpUnboxList ) ).EndInit();
            this.grpUnboxList.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gcUnbox ) ).EndInit();
            this.cmsUnbox.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gvUnbox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.grpEdit ) ).EndInit();
            this.grpEdit.ResumeLayout( false );
            this.grpEdit.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.calcAmount.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtGoodsChd.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtGoods.Properties ) ).EndInit();
            this.ResumeLayout( false );
        }
        #endregion ======窗体设计器生成的代码======

        #region ======内部函数======
        /// <summary>
        /// 设置帮助提示
        /// </summary>
        private void SetHelp()
        {
            // Registers the help topic both for the form and for the Help button's click.
            ZalneNex.Utility.HelpManager.Instance.Add( this, ZalneNex.Utility.HelpType.商品拆装 );
            ZalneNex.Utility.HelpManager.Instance.AddClick( btnHelp, ZalneNex.Utility.HelpType.商品拆装 );
        }

        /// <summary>
        /// 删除当前拆装信息
        /// </summary>
        private void DeleteCurrentRow()
        {
            DataRow dr;
            DataTable dt;
            // Returns the focused grid row as a DataRow, or null when nothing is focused.
            dr = (DataRow)DevFunc.GetCurrentDataRow( gvUnbox );

            // With an empty grid there is no focused row, so the only feedback is the error sound.
            if ( dr == null )
            {
                ZalneNex.PublicFunc.PlayErrorSound();
                return;
            }

            dt = gcUnbox.DataSource as DataTable;
            // Removing the row from the bound table also removes it from the grid; the database is
            // untouched until OK is clicked.
            dt.Rows.Remove( dr );

            ZalneNex.PublicFunc.PlayOKSound();
        }
        #endregion ======内部函数======

        #region ======界面事件函数======
        private void dlgUnboxGoods_Load( object sender, EventArgs e )
        {
            string sql;
            DataTable dt;

            // Lets the form's KeyDown see keys before the focused control does, so Delete and the
            // arrow keys work from anywhere on the form.
            this.KeyPreview = true;
            // 窗口内部按键处理
            this.KeyDown += new KeyEventHandler( dlgUnbox_KeyDown );
            // 数量输入控件按键处理
            calcAmount.KeyDown += new KeyEventHandler( calcAmount_KeyDown );

            DevFunc.InitGrid( gvUnbox );
            gvUnbox.FocusedRowChanged += new FocusedRowChangedEventHandler( gvUnbox_FocusedRowChanged );
            tsmiDelete.Click += new EventHandler( tsmiDelete_Click );

            // 读取拆装信息
            sql = Res.XtraComponent.SqlUnboxInfo;
            // This table becomes the grid's DataSource and holds every edit until OK passes it to
            // SaveUnbox.
            dt = (DataTable)DataMgr.Instance.ExecuteForTable( sql );
            // Pairs added here set neither ID nor Retail, which SaveUnbox writes as literals.
            dt.Columns["ID"].DefaultValue = 0L;
            dt.Columns["Retail"].DefaultValue = 0d;
            gcUnbox.DataSource = dt;

            SetHelp();
        }

        /// <summary>
        /// 按键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dlgUnbox_KeyDown( object sender, KeyEventArgs e )
        {
            // Delete removes the focused grid row only while the grid itself has focus; in a text
            // box it edits the text as usual.
            switch ( e.KeyCode )
            {
                case Keys.Delete:
                    {
                        if ( !gcUnbox.Focused ) return;
                        DeleteCurrentRow();
                        return;
                    }
                // Up or Down pressed while an editor has focus moves focus to the grid so the
                // arrows can browse the pairs.
                case Keys.Up:
                case Keys.Down:
                    {
                        // 如果Grid没有焦点，则需要切换对象
                        if ( !gcUnbox.Focused )
                        {
                            gcUnbox.Select();
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// 按键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calcAmount_KeyDown( object sender, KeyEventArgs e )
        {
            // 在数量框中按回车--当作单击添加按钮处理
            if ( e.KeyCode == Keys.Return )
            {
                // Marks Enter as handled so the amount editor does not act on it as well; the
                // click then runs the full Add validation.
                e.Handled = true;
                btnAdd.PerformClick();
            }
        }

        /// <summary>
        /// 拆装明细焦点行改变
        /// </summary>
        /// <param name="e"></param>
        /// <param name="f"></param>
        private void gvUnbox_FocusedRowChanged( object e, FocusedRowChangedEventArgs f )
        {
            DataRow dr;

            dr = (DataRow)DevFunc.GetCurrentDataRow( gvUnbox );
            // Returns when no row is focused, for example after the last row is deleted, leaving
            // the editors as they are.
            if ( dr == null ) return;

            // Copying the focused pair into the editors lets the user change its amount with Add
            // or delete the pair with Remove.
            txtGoods.Text = dr[Res.XtraComponent.ColUnboxInfoGoodsCode].ToString();
            txtGoodsChd.Text = dr[Res.XtraComponent.ColUnboxInfoGoodsCode2].ToString();

            // Assumes the amount column holds a double, which is the type btnAdd writes; it is
            // converted to decimal for the editor.
            calcAmount.Value = (decimal)( (double)dr[Res.XtraComponent.ColUnboxInfoAmount] );
        }

        /// <summary>
        /// 单击确定按钮，保存拆装信息
        /// </summary>
        private void btnOK_Click( object e, EventArgs f )
        {
            DataTable dt;

            dt = gcUnbox.DataSource as DataTable;

            // ClearUnbox runs inside the same transaction as SaveUnbox, so a rollback after a
            // failed save covers both calls.
            DataMgr.Instance.BeginTrans();
            DataCRUD.ClearUnbox();
            if ( DataCRUD.SaveUnbox( dt ) )
            {
                DataMgr.Instance.Commit();
                ZalneNex.Dev.PublicFunc.MsgSuccess( Res.XtraComponent.MsgUnboxSaveOK );
            }
            else
            {
                DataMgr.Instance.Rollback();
                ZalneNex.Dev.PublicFunc.MsgError( Res.XtraComponent.MsgUnboxSaveFail );
                // The OK button's DialogResult.OK still closes the form; replacing the result with
                // No tells the caller that saving failed.
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// 单击加号按钮，添加或修改拆装信息
        /// </summary>
        private void btnAdd_Click( object e, EventArgs f )
        {
            string goodsKey;
            string goodsKeyChd;
            double amt;

            GoodsInfo gi;
            GoodsInfo giChd;
            DataTable dtUnboxInfo;
            DataRow dr;

            // 检测输入是否为空
            if ( DevFunc.TextEditMsgEmpty( txtGoods, Res.XtraComponent.MsgUnboxGoodsEmpty ) ) return;
            // Each check shows its message on the editor it concerns and stops at the first
            // failure.
            if ( DevFunc.TextEditMsgEmpty( txtGoodsChd, Res.XtraComponent.MsgUnboxGoodsChdEmpty ) ) return;

            goodsKey = txtGoods.Text.Trim();
            goodsKeyChd = txtGoodsChd.Text.Trim();
            // Rounds to the editor's three decimals, e.g. 2.34567 becomes 2.346, before the value
            // is compared and stored.
            amt = (double)DlMath.Round( calcAmount.Value, 3 );

            // 主商品与子商品不能相同
            if ( goodsKey == goodsKeyChd )
            {
                DevFunc.TextEditMsgError( txtGoodsChd, Res.XtraComponent.MsgUnboxGoodsSame );
                return;
            }

            // 检测商品是否符合要求
            gi = (GoodsInfo)DataCRUD.GetGoodsInfo( goodsKey );
            // Null means no goods match the entered key; the same check follows for the child.
            if ( gi == null )
            {
                DevFunc.TextEditMsgError( txtGoods, Res.XtraComponent.MsgUnboxGoodsNotFound );
                return;
            }

            // 检测子商品是否符合要求
            giChd = (GoodsInfo)DataCRUD.GetGoodsInfo( goodsKeyChd );
            if ( giChd == null )
            {
                DevFunc.TextEditMsgError( txtGoodsChd, Res.XtraComponent.MsgUnboxGoodsChdNotFound );
                return;
            }

            // 检测数量是否符合要求
            if ( amt <= 1d )
            {
                DevFunc.TextEditMsgError( calcAmount, Res.XtraComponent.MsgUnboxAmountError );
                return;
            }

            // 子商品已存在则修改
            dtUnboxInfo = gcUnbox.DataSource as DataTable;
            // A match is found by child code alone, so a child code that is already present is
            // reassigned to the new parent and amount instead of being added twice.
            foreach ( DataRow row in dtUnboxInfo.Rows )
            {
                if ( row[Res.XtraComponent.ColUnboxInfoGoodsCode2].ToString() != goodsKeyChd ) continue;

                ZalneNex.PublicFunc.PlayOKSound();
                // If the user declines the replacement nothing changes and the editors keep their
                // text.
                if ( !ZalneNex.Dev.PublicFunc.MsgQuestion( string.Format( Res.XtraComponent.MsgUnboxReplace, goodsKeyChd ) ) ) return;

                // The child code column is not written here because it already equals goodsKeyChd.
                row[Res.XtraComponent.ColUnboxInfoGoodsID] = gi.GoodsID;
                row[Res.XtraComponent.ColUnboxInfoGoodsCode] = goodsKey;
                row[Res.XtraComponent.ColUnboxInfoGoodsName] = gi.品名;
                row[Res.XtraComponent.ColUnboxInfoSpc] = gi.规格;
                row[Res.XtraComponent.ColUnboxInfoAmount] = amt;
                row[Res.XtraComponent.ColUnboxInfoGoodsID2] = giChd.GoodsID;
                row[Res.XtraComponent.ColUnboxInfoGoodsName2] = giChd.品名;
                row[Res.XtraComponent.ColUnboxInfoSpc2] = giChd.规格;

                // Focuses the row that was changed, found by the child goods ID, so the grid shows
                // the result.
                DevFunc.SelectGridRow( gvUnbox, Res.XtraComponent.ColUnboxInfoGoodsID2, giChd.GoodsID.ToString() );
                ZalneNex.PublicFunc.PlayOKSound();
                txtGoods.Select();
                return;
            }

            // 插入新商品
            dr = dtUnboxInfo.NewRow();
            dr[Res.XtraComponent.ColUnboxInfoGoodsID] = gi.GoodsID;
            dr[Res.XtraComponent.ColUnboxInfoGoodsCode] = goodsKey;
            dr[Res.XtraComponent.ColUnboxInfoGoodsName] = gi.品名;
            dr[Res.XtraComponent.ColUnboxInfoSpc] = gi.规格;
            dr[Res.XtraComponent.ColUnboxInfoAmount] = amt;
            dr[Res.XtraComponent.ColUnboxInfoGoodsID2] = giChd.GoodsID;
            dr[Res.XtraComponent.ColUnboxInfoGoodsCode2] = goodsKeyChd;
            dr[Res.XtraComponent.ColUnboxInfoGoodsName2] = giChd.品名;
            dr[Res.XtraComponent.ColUnboxInfoSpc2] = giChd.规格;
            dtUnboxInfo.Rows.Add( dr );

            // Clearing both editors gets them ready for the next pair; this happens only on
            // insert.
            txtGoodsChd.Text = "";
            txtGoods.Text = "";

            // 设置默认选项
            DevFunc.SelectGridRow( gvUnbox, Res.XtraComponent.ColUnboxInfoGoodsID2, giChd.GoodsID.ToString() );
            ZalneNex.PublicFunc.PlayOKSound();

            // 要求输入下一个商品
            txtGoods.Select();
        }

        /// <summary>
        /// 单击减号按钮，删除匹配的拆装信息
        /// </summary>
        private void btnRemove_Click( object e, EventArgs f )
        {
            string key;
            string keyChd;
            DataTable dt;

            // Remove looks up no goods information and only matches the typed codes against the
            // grid rows.
            key = txtGoods.Text.Trim();
            keyChd = txtGoodsChd.Text.Trim();

            // 检测商品是否符合要求
            if ( key == "" ) return;
            // If either code is empty the method returns without clearing anything.
            if ( keyChd == "" ) return;

            // The editors are cleared before the search, so they end up empty even when no row
            // matches, and nothing signals the miss.
            txtGoods.Text = "";
            txtGoodsChd.Text = "";

            dt = gcUnbox.DataSource as DataTable;
            // A row matches only when both its parent code and its child code equal the input,
            // and just the first such row is removed. Returning right after
            // Remove avoids continuing to enumerate a changed collection.
            foreach ( DataRow row in dt.Rows )
            {
                if ( row[Res.XtraComponent.ColUnboxInfoGoodsCode].ToString() == key
                    && row[Res.XtraComponent.ColUnboxInfoGoodsCode2].ToString() == keyChd )
                {
                    dt.Rows.Remove( row );
                    ZalneNex.PublicFunc.PlayOKSound();
                    return;
                }
            }
        }

        /// <summary>
        /// 菜单删除数据
        /// </summary>
        private void tsmiDelete_Click( object e, EventArgs f )
        {
            // Uses the same focused-row deletion as the Delete key, with no check of which control
            // has focus.
            DeleteCurrentRow();
        }
        #endregion ======界面事件函数======
    }
}
