/*
 * Shows a modal picker for goods: the static Show method puts the caller's query text on a new
 * dialog, opens it, and returns whatever number was stored when the user confirmed a row. On Load
 * the grid is set up, the first query box gets the caller's text, m_bLoaded is set, and
 * RefreshTheData loads a DataTable into the grid and applies the filter. Each of the two query
 * boxes writes its own condition to the table's DefaultView.RowFilter. Form-level keys move focus
 * between the boxes, the grid and the OK button, and OK copies the focused row's value into
 * m_strSelectedNo before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;

using obriTro.Data;


using ZalneNex;

using DevExpress.LookAndFeel;
using DevExpress.Skins;




namespace obriTro.POS
{
    public class dlgGoodsQuery : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps the value set in the constructor unless btnOK_Click finds a focused row, so Show
        /// returns that value after a cancel or close.
        /// </summary>
        public string m_strSelectedNo;
        /// <summary>
        /// Read only once, in the Load handler, so it must be set before ShowDialog for it to reach
        /// editQuery.
        /// </summary>
        public string m_strQueryText;

        /// <summary>
        /// Makes RefreshTheData, Filter and Filter2 return early until Load has run, so
        /// EditValueChanged events raised while the controls are being built do not reach a grid
        /// that has no data source yet.
        /// </summary>
        private bool m_bLoaded;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.LabelControl labelQuery;
        private DevExpress.XtraEditors.ButtonEdit editQuery;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl labelHelp;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraGrid.GridControl gcGlobalMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn columnQueryNo;
        private DevExpress.XtraGrid.Columns.GridColumn columnQMin;
        private DevExpress.XtraGrid.Columns.GridColumn columnQMax;
        private DevExpress.XtraGrid.Columns.GridColumn columnPinYin;
        private DevExpress.XtraGrid.Columns.GridColumn columnBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn columnOutputCount;
        private DevExpress.XtraEditors.LabelControl labelOutputCount;
        private DevExpress.XtraEditors.LabelControl labelQuery2;
        private DevExpress.XtraEditors.ButtonEdit editQuery2;
        private DevExpress.XtraEditors.LabelControl labelHint;
        private DevExpress.XtraGrid.Columns.GridColumn columnCount;

        #region 构造和初始化 #######################################################

        /// <summary>
        /// Blocks until the dialog closes, and the return value alone does not show whether the
        /// user confirmed or cancelled.
        /// </summary>
        public static string Show(string strQuery)
        {
            dlgGoodsQuery dlg = new dlgGoodsQuery();
            dlg.m_strQueryText = strQuery;
            dlg.ShowDialog();
            return dlg.m_strSelectedNo;
        }



        public dlgGoodsQuery()
        {
            m_strSelectedNo = "";
            m_strQueryText = "";
            InitializeComponent();
        }



        private void dlgGoodsQuery_Load(
            object sender,
            EventArgs e)
        {
            // The double-click handler is attached here rather than in InitializeComponent, and it
            // routes to the same path as the OK button.
            ZalneNex.Dev.DevFunc.InitGrid(gridView);
            gridView.DoubleClick += new EventHandler(gridView_DoubleClick);

            // InitGoodsCountPattern takes an array of columns, so the single count column is
            // wrapped in a one-element array.
            DevExpress.XtraGrid.Columns.GridColumn[] countColumns = new DevExpress.XtraGrid.Columns.GridColumn[1];
            countColumns[0] = columnCount;
            ThisPublic.InitGoodsCountPattern(countColumns);

            InitHelp();

            // The text is assigned before m_bLoaded is set, so the EditValueChanged it raises hits
            // the guard in Filter; RefreshTheData then filters once with this text.
            editQuery.Text = m_strQueryText;
            m_bLoaded = true;
            RefreshTheData();
            editQuery.Select();
        }

        private void gridView_DoubleClick(
            object sender,
            EventArgs e)
        {
            btnOK.PerformClick();
        }

        private void InitHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.收银台);
            ZalneNex.Utility.HelpManager.Instance.AddClick(labelHelp, ZalneNex.Utility.HelpType.收银台);

            ZalneNex.Dev.Help.TipManager.SetTipInfo(labelHelp);
            ZalneNex.Dev.Help.TipManager.SetTipInfo(editQuery);
            ZalneNex.Dev.Help.TipManager.SetTipInfo(btnOK);
        }

        #endregion

        public void RefreshTheData()
        {
            if (!m_bLoaded)
            {
                return;
            }

            string sqlText = string.Format("", new object[0]);
            sqlText += "";

            // Each refresh binds a new table, and the row filter on the old table's view is lost,
            // so Filter runs again afterwards.
            DataTable dtMain = DataMgr.Instance.ExecuteForTable(sqlText);
            gcGlobalMain.DataSource = dtMain;

            Filter();
        }

        protected void Filter()
        {
            if (!m_bLoaded)
            {
                return;
            }

            string queryText = "";
            if (editQuery.Text.Trim() != "")
            {
                queryText = string.Format("", editQuery.Text.Trim());
            }

            // Catches a filter expression the view cannot parse, and also the null from the cast
            // if DataSource is not a DataTable; the failing filter text is passed on to the error
            // display.
            try
            {
                (gcGlobalMain.DataSource as DataTable).DefaultView.RowFilter = queryText;
            }
            catch (Exception ex)
            {
                global::ZalneNex.PublicFunc.ShowExceptionErr(
                    ex,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    new string[1] { queryText });
            }
        }

        /// <summary>
        /// Same as Filter, but it reads editQuery2. Assigning RowFilter replaces the condition
        /// Filter set, so only the box used last limits the rows.
        /// </summary>
        protected void Filter2()
        {
            if (!m_bLoaded)
            {
                return;
            }

            string queryText = "";
            if (editQuery2.Text.Trim() != "")
            {
                queryText = string.Format("", editQuery2.Text.Trim());
            }

            try
            {
                (gcGlobalMain.DataSource as DataTable).DefaultView.RowFilter = queryText;
            }
            catch (Exception ex)
            {
                global::ZalneNex.PublicFunc.ShowExceptionErr(
                    ex,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    new string[1] { queryText });
            }
        }

        /// <summary>
        /// KeyPreview is true, so this runs before the focused control's own KeyDown handler.
        /// </summary>
        private void dlgGoodsQuery_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode);
            Keys key = e.KeyCode;

            if (key == Keys.Return)
            {
                // Return with the grid focused only moves focus to btnOK and does not confirm. In
                // a query box, Return falls through to that box's own handler, which runs DoQuery
                // or DoQuery2.
                if (gcGlobalMain.Focused)
                {
                    btnOK.Focus();
                }
                return;
            }

            switch (key)
            {
            case Keys.Up:
            case Keys.Down:
                // Up or Down pressed in a query box moves focus into the grid.
                if (!gcGlobalMain.Focused)
                {
                    gcGlobalMain.Select();
                }
                break;
            case Keys.F6:
                gcGlobalMain.Select();
                break;
            case Keys.F4:
                btnOK.PerformClick();
                break;
            case Keys.F2:
                editQuery.Select();
                editQuery.SelectAll();
                break;
            case Keys.F3:
                editQuery2.Select();
                editQuery2.SelectAll();
                break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // There is no focused row when nothing is focused or the filter left the grid empty;
            // the dialog then stays open and only sounds an error.
            DataRow row = gridView.GetFocusedDataRow();
            if (row == null)
            {
                ZalneNex.PublicFunc.PlayErrorSound();
                return;
            }

            Main.Instance.DoFreeze();
            m_strSelectedNo = row[""].ToString();
            // Setting DialogResult ends the modal loop, so ShowDialog in Show returns and the
            // stored number is handed back.
            DialogResult = DialogResult.OK;
        }

        private void editQuery_EditValueChanged(
            object sender,
            EventArgs e)
        {
            // With the setting off, filtering waits for the editor button or Return, which go
            // through DoQuery.
            if (!SysCfg.m_bPosQueryImediately)
            {
                return;
            }

            Filter();
        }



        private void editQuery_ButtonClick(
            object sender,
            global::DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoQuery();
        }
        private void editQuery_KeyDown(
            object sender,
            KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                DoQuery();
        }

        /// <summary>
        /// Filters, then either sounds an error and leaves focus in the box when no rows remain, or
        /// focuses and selects the first visible row so the arrow keys and OK work on the results.
        /// </summary>
        private void DoQuery()
        {
            Filter();

            if (gcGlobalMain.MainView.RowCount <= 0)
            {
                ZalneNex.PublicFunc.PlayErrorSound();
                return;
            }

            gcGlobalMain.Select();
            gridView.FocusedRowHandle = 0;
            gridView.SelectRow(0);
        }



        private void editQuery2_EditValueChanged(
            object sender,
            EventArgs e)
        {
            if (!SysCfg.m_bPosQueryImediately)
            {
                return;
            }

            Filter2();
        }

        private void editQuery2_ButtonClick(
            object sender,
            global::DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoQuery2();
        }

        private void editQuery2_KeyDown(
            object sender,
            KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                DoQuery2();
        }

        /// <summary>
        /// Mirrors DoQuery for the second box, with the same empty-result and first-row behaviour.
        /// </summary>
        private void DoQuery2()
        {
            Filter2();

            if (gcGlobalMain.MainView.RowCount <= 0)
            {
                ZalneNex.PublicFunc.PlayErrorSound();
                return;
            }

            gcGlobalMain.Select();
            gridView.FocusedRowHandle = 0;
            gridView.SelectRow(0);
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top panel with both query boxes, the bottom buttons and the grid columns. The
        /// count column shows a Sum in the footer and the number column a Count. KeyPreview sends
        /// keys to dlgGoodsQuery_KeyDown first, and CancelButton lets Escape close the dialog with
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.labelHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelOutputCount = new DevExpress.XtraEditors.LabelControl();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelQuery2 = new DevExpress.XtraEditors.LabelControl();
            this.editQuery2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelQuery = new DevExpress.XtraEditors.LabelControl();
            this.editQuery = new DevExpress.XtraEditors.ButtonEdit();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.labelHint = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.gcGlobalMain = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnQueryNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnQMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnQMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPinYin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnOutputCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCount = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editQuery2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGlobalMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelHelp);
            this.panelTop.Controls.Add(this.labelOutputCount);
            this.panelTop.Controls.Add(this.labelStatus);
            this.panelTop.Controls.Add(this.labelQuery2);
            this.panelTop.Controls.Add(this.editQuery2);
            this.panelTop.Controls.Add(this.labelQuery);
            this.panelTop.Controls.Add(this.editQuery);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "";
            this.panelTop.Size = new System.Drawing.Size(667, 39);
            this.panelTop.TabIndex = 0;
            // 
            // labelHelp
            // 
            this.labelHelp.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.labelHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelHelp.Appearance.Font = new System.Drawing.Font("", 14F);
            this.labelHelp.Appearance.Image = global::obriTro.Properties.Resources.help_example16;
            this.labelHelp.Appearance.Options.UseFont = true;
            this.labelHelp.Appearance.Options.UseImage = true;
            this.labelHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelHelp.Location = new System.Drawing.Point(641, 7);
            this.labelHelp.Name = "";
            this.labelHelp.Size = new System.Drawing.Size(21, 23);
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Text = "通过输入关键字定位查找相关商品\r\n或使用查询窗口精确筛选出相关商品\r\n使用方向键上/下移动光标\r\n按回车键、双击或点击确定键确认光标所在商品";
            superToolTip1.Items.Add(toolTipItem1);
            this.labelHelp.SuperTip = superToolTip1;
            this.labelHelp.TabIndex = 6;
            // 
            // labelOutputCount
            // 
            this.labelOutputCount.Location = new System.Drawing.Point(555, 14);
            this.labelOutputCount.Name = "labelOutputCount";
            this.labelOutputCount.Size = new System.Drawing.Size(23, 14);
            this.labelOutputCount.TabIndex = 5;
            this.labelOutputCount.Text = "";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(267, 13);
            this.labelStatus.Name = "";
            this.labelStatus.Size = new System.Drawing.Size(23, 14);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "";
            // 
            // labelQuery2
            // 
            this.labelQuery2.Location = new System.Drawing.Point(302, 13);
            this.labelQuery2.Name = "";
            this.labelQuery2.Size = new System.Drawing.Size(94, 14);
            this.labelQuery2.TabIndex = 3;
            this.labelQuery2.Text = "";
            // 
            // editQuery2
            // 
            this.editQuery2.Location = new System.Drawing.Point(402, 10);
            this.editQuery2.Name = "";
            this.editQuery2.Properties.Appearance.Options.UseTextOptions = true;
            this.editQuery2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editQuery2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left)});
            this.editQuery2.Size = new System.Drawing.Size(147, 21);
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.editQuery2.SuperTip = superToolTip2;
            this.editQuery2.TabIndex = 4;
            this.editQuery2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editQuery2_ButtonClick);
            this.editQuery2.EditValueChanged += new System.EventHandler(this.editQuery2_EditValueChanged);
            this.editQuery2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editQuery2_KeyDown);
            // 
            // labelQuery
            // 
            this.labelQuery.Location = new System.Drawing.Point(14, 12);
            this.labelQuery.Name = "";
            this.labelQuery.Size = new System.Drawing.Size(77, 14);
            this.labelQuery.TabIndex = 0;
            this.labelQuery.Text = "";
            // 
            // editQuery
            // 
            this.editQuery.Location = new System.Drawing.Point(97, 9);
            this.editQuery.Name = "";
            this.editQuery.Properties.Appearance.Options.UseTextOptions = true;
            this.editQuery.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editQuery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left)});
            this.editQuery.Size = new System.Drawing.Size(164, 21);
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.editQuery.SuperTip = superToolTip3;
            this.editQuery.TabIndex = 1;
            this.editQuery.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editQuery_ButtonClick);
            this.editQuery.EditValueChanged += new System.EventHandler(this.editQuery_EditValueChanged);
            this.editQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editQuery_KeyDown);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelHint);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 433);
            this.panelBottom.Name = "";
            this.panelBottom.Size = new System.Drawing.Size(667, 37);
            this.panelBottom.TabIndex = 2;
            // 
            // labelHint
            // 
            this.labelHint.Location = new System.Drawing.Point(14, 11);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(145, 14);
            this.labelHint.TabIndex = 2;
            this.labelHint.Text = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(586, 7);
            this.btnCancel.Name = "";
            this.btnCancel.Size = new System.Drawing.Size(69, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭(F5)";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(477, 7);
            this.btnOK.Name = "";
            this.btnOK.Size = new System.Drawing.Size(69, 23);
            toolTipItem4.Text = "点击选择\r\n";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnOK.SuperTip = superToolTip4;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "关闭(F7)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gcGlobalMain
            // 
            this.gcGlobalMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGlobalMain.Location = new System.Drawing.Point(0, 39);
            this.gcGlobalMain.MainView = this.gridView;
            this.gcGlobalMain.Name = "gcGlobalMain";
            this.gcGlobalMain.Size = new System.Drawing.Size(667, 394);
            this.gcGlobalMain.TabIndex = 1;
            this.gcGlobalMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.columnQueryNo,
                this.columnQMin,
                this.columnQMax,
                this.columnPinYin,
                this.columnOutputCount,
                this.columnBarCode,
                this.columnCount});
            this.gridView.GridControl = this.gcGlobalMain;
            this.gridView.Name = "gridView1";
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // columnQueryNo
            // 
            this.columnQueryNo.Caption = "编号";
            this.columnQueryNo.FieldName = "QueryNo";
            this.columnQueryNo.Name = "";
            this.columnQueryNo.SummaryItem.DisplayFormat = "小计";
            this.columnQueryNo.SummaryItem.FieldName = "";
            this.columnQueryNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.columnQueryNo.Visible = true;
            this.columnQueryNo.VisibleIndex = 0;
            this.columnQueryNo.Width = 100;
            // 
            // columnQMin
            // 
            this.columnQMin.Caption = "数量";
            this.columnQMin.FieldName = "BaseUnitDesc";
            this.columnQMin.Name = "columnQMin";
            this.columnQMin.Visible = true;
            this.columnQMin.VisibleIndex = 1;
            this.columnQMin.Width = 120;
            // 
            // columnQMax
            // 
            this.columnQMax.Caption = "QMax";
            this.columnQMax.FieldName = "QMax";
            this.columnQMax.Name = "columnQMax";
            this.columnQMax.Visible = true;
            this.columnQMax.VisibleIndex = 2;
            this.columnQMax.Width = 100;
            // 
            // columnPinYin
            // 
            this.columnPinYin.Caption = "拼音";
            this.columnPinYin.FieldName = "R_PinYin";
            this.columnPinYin.Name = "";
            this.columnPinYin.Visible = true;
            this.columnPinYin.VisibleIndex = 3;
            // 
            // columnOutputCount
            // 
            this.columnOutputCount.AppearanceCell.Options.UseTextOptions = true;
            this.columnOutputCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnOutputCount.AppearanceHeader.Options.UseTextOptions = true;
            this.columnOutputCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnOutputCount.Caption = "入库";
            this.columnOutputCount.DisplayFormat.FormatString = "";
            this.columnOutputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOutputCount.FieldName = "OutputCount";
            this.columnOutputCount.Name = "columnOutputCount";
            this.columnOutputCount.Visible = true;
            this.columnOutputCount.VisibleIndex = 4;
            this.columnOutputCount.Width = 60;
            // 
            // columnBarCode
            // 
            this.columnBarCode.AppearanceCell.Options.UseTextOptions = true;
            this.columnBarCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnBarCode.AppearanceHeader.Options.UseTextOptions = true;
            this.columnBarCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnBarCode.Caption = "商品条码";
            this.columnBarCode.DisplayFormat.FormatString = "";
            this.columnBarCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnBarCode.FieldName = "BarCode";
            this.columnBarCode.Name = "";
            this.columnBarCode.Visible = true;
            this.columnBarCode.VisibleIndex = 5;
            this.columnBarCode.Width = 60;
            // 
            // columnCount
            // 
            this.columnCount.AppearanceCell.Options.UseTextOptions = true;
            this.columnCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnCount.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnCount.Caption = "数量";
            this.columnCount.DisplayFormat.FormatString = "";
            this.columnCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnCount.FieldName = "Count";
            this.columnCount.Name = "columnCount";
            this.columnCount.SummaryItem.DisplayFormat = "{0}";
            this.columnCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.columnCount.Visible = true;
            this.columnCount.VisibleIndex = 6;
            this.columnCount.Width = 80;
            // 
            // dlgGoodsQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(667, 470);
            this.Controls.Add(this.gcGlobalMain);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.Name = "dlgPosGoodsQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择商品";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgGoodsQuery_KeyDown);
            this.Load += new System.EventHandler(this.dlgGoodsQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editQuery2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGlobalMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
