/*
 * Builds the return dialog's layout in code and holds the table of lines being returned.
 * InitializeComponent creates the detail table first, then the grid columns, then three docked
 * panels of editors and buttons, and wires each event to its handler. Goods found by code enter
 * the table through InsertPosItem, which merges repeats of the same code and bill into one row and
 * gives each new row a running unique number. Show opens a new form modally and reports whether it
 * closed with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.POS
{
    /// <summary>
    /// Designer part of the return dialog (dlgPosReturn.Handlers.cs): the controls its handlers use, the
    /// table of returned lines and the entry point Show(bool).
    /// </summary>
    public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the return dialog modally; true when the return was saved.
        /// </summary>
        public static bool Show(bool bNeedRender)
        {
            dlgPosReturn form = new dlgPosReturn();
            // The form is created anew on each call, so the detail table starts empty and the
            // unique-number counter starts at 0 every time.
            return form.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Lines being returned. Column names are the POSDETAIL names SavePosInfo reads, the grid
        /// columns bind to them by FieldName.
        /// </summary>
        private DataTable dtDetail;
        private MemberInfo memberInfo;
        private string pos_id = "";
        /// <summary>
        /// Last unique number given to a row. It only grows, so numbers stay distinct within one
        /// dialog.
        /// </summary>
        private long m_nLastQuirk = 0;

        /// <summary>
        /// Adds one goods row found by code (columns of DataCRUD.GetGoodsInfo_Pos). The same goods
        /// of the same bill already in the list gets its quantity raised by one.
        /// </summary>
        private void InsertPosItem(DataTable dt, DataRow drGoods, string strPurchaseBill)
        {
            // Code and bill number together identify a row, so the same goods from another bill
            // become a separate row.
            string strCode = drGoods["编号"].ToString();
            decimal dcPrice = Convert.ToDecimal(drGoods["零售价"]);
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["编号"].ToString() == strCode && dr["验货单号"].ToString() == strPurchaseBill)
                {
                    // The casts unbox the int and decimal columns typed in CreateDetailTable. The
                    // subtotal is rebuilt from 出库价, not 零售价, so a row already discounted keeps its
                    // price: with 出库价 12.50, quantity 2 becomes 3 and 小计 becomes 37.50.
                    dr["数量"] = (int)dr["数量"] + 1;
                    dr["小计"] = (decimal)dr["出库价"] * (int)dr["数量"];
                    return;
                }
            }
            // Member price and cost come from a second lookup. When it finds nothing, both keep
            // their column default of 0.
            GoodsInfo g = DataCRUD.GetGoodsInfo(strCode);
            DataRow drNew = dt.NewRow();
            drNew["商品ID"] = drGoods["_Rowid_"];
            drNew["编号"] = strCode;
            drNew["品名"] = drGoods["品名"];
            drNew["规格"] = drGoods["规格"];
            drNew["单位"] = drGoods["单位"];
            drNew["类别"] = drGoods["类别"];
            // A new row starts at quantity 1, with retail price, unit price and subtotal all
            // equal, and 折扣 keeps its default of 10.
            drNew["数量"] = 1;
            drNew["零售价"] = dcPrice;
            drNew["出库价"] = dcPrice;
            drNew["小计"] = dcPrice;
            drNew["ShouldReceiveAmount"] = dcPrice;
            drNew["验货单号"] = strPurchaseBill;
            // The pre-increment makes the first row 1, the next 2, and so on.
            drNew["唯一号"] = ++m_nLastQuirk;
            if (g != null)
            {
                drNew["会员价"] = (decimal)g.会员价;
                drNew["进价"] = (decimal)g.进价;
            }
            dt.Rows.Add(drNew);
        }

        /// <summary>
        /// Takes the next flow number for the following return.
        /// </summary>
        private void GetNewFlowNo()
        {
            // The number is written to shared state on Main.Instance, not to a field of this form,
            // so the rest of the program sees it.
            Main.Instance.m_pos_flow_id = DataCRUD.GetNewFlowNo();
        }

        /// <summary>
        /// Column types matter: InsertPosItem unboxes 数量 as int and 出库价 as decimal, so changing a
        /// type here breaks those casts. 折后价, 小计 and 积分 have no default and stay DBNull on rows
        /// added without them.
        /// </summary>
        private DataTable CreateDetailTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("商品ID", typeof(long));
            dt.Columns.Add("编号", typeof(string));
            dt.Columns.Add("品名", typeof(string));
            dt.Columns.Add("规格", typeof(string)).DefaultValue = "";
            dt.Columns.Add("单位", typeof(string));
            dt.Columns.Add("类别", typeof(string));
            dt.Columns.Add("供应商ID", typeof(long)).DefaultValue = 0L;
            dt.Columns.Add("数量", typeof(int)).DefaultValue = 0;
            dt.Columns.Add("零售价", typeof(decimal)).DefaultValue = 0m;
            dt.Columns.Add("会员价", typeof(decimal)).DefaultValue = 0m;
            dt.Columns.Add("进价", typeof(decimal)).DefaultValue = 0m;
            // Rate out of ten, 10 = full price.
            dt.Columns.Add("折扣", typeof(decimal)).DefaultValue = 10m;
            dt.Columns.Add("出库价", typeof(decimal)).DefaultValue = 0m;
            dt.Columns.Add("折后价", typeof(decimal));
            dt.Columns.Add("小计", typeof(decimal));
            dt.Columns.Add("应收", typeof(decimal)).DefaultValue = 0m;
            dt.Columns.Add("基准应收", typeof(decimal)).DefaultValue = 0m;
            dt.Columns.Add("积分", typeof(int));
            dt.Columns.Add("验货单号", typeof(string)).DefaultValue = "";
            dt.Columns.Add("唯一号", typeof(long)).DefaultValue = 0L;
            dt.Columns.Add("调价", typeof(bool)).DefaultValue = false;
            return dt;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A negative index hides the column. Only the ten columns with indexes 0 to 9 are added to
        /// gridView1.
        /// </summary>
        private GridColumn NewColumn(string strField, string strCaption, int nIndex, bool bEdit)
        {
            GridColumn col = new GridColumn();
            col.FieldName = strField;
            col.Caption = strCaption;
            col.Visible = nIndex >= 0;
            col.VisibleIndex = nIndex;
            col.OptionsColumn.AllowEdit = bEdit;
            return col;
        }

        /// <summary>
        /// The position is relative to parent. The control comes back with its own type, so a
        /// caller can assign it and set its properties in one chain.
        /// </summary>
        private T Place<T>(T ctl, Control parent, int x, int y, int w, int h) where T : Control
        {
            ctl.Location = new System.Drawing.Point(x, y);
            ctl.Size = new System.Drawing.Size(w, h);
            parent.Controls.Add(ctl);
            return ctl;
        }

        /// <summary>
        /// The grid with Dock Fill is added first and the top panel last, because WinForms docks
        /// the last-added control first. The top, bottom and right panels take their edges, and the
        /// grid fills what is left. Enter presses the find button, and Escape presses the exit
        /// button, whose Cancel result makes Show return false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtDetail = CreateDetailTable();

            this.GoodsCode = NewColumn("编号", "编号", 0, false);
            this.GoodsName = NewColumn("品名", "品名", 1, false);
            this.GoodsSpecName = NewColumn("规格", "规格", 2, false);
            this.Quantity = NewColumn("数量", "数量", 3, false);
            this.OriSalesPriceRound = NewColumn("零售价", "零售价", 4, false);
            this.DiscountRate = NewColumn("折扣", "折扣", 5, false);
            this.Discounts = NewColumn("出库价", "单价", 6, false);
            this.PriceDiscountRound = NewColumn("小计", "金额", 7, true);
            this.DiscountsAffter = NewColumn("折后价", "折后价", 8, true);
            this.PointsNum = NewColumn("积分", "积分", 9, false);
            this.PriceRound = NewColumn("零售价", "零售价", -1, false);
            this.ShouldReceiveAmountRound = NewColumn("应收", "应收", -1, false);
            this.JdshouldReceiveAmount = NewColumn("基准应收", "基准应收", -1, false);
            this.Amount = NewColumn("Amount", "Amount", -1, false);
            this.PurchaseBill = NewColumn("验货单号", "验货单号", -1, false);
            this.QuirkNums = NewColumn("唯一号", "唯一号", -1, false);
            this.jjAdjPrice = NewColumn("调价", "调价", -1, false);

            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Columns.AddRange(new GridColumn[] {
                this.GoodsCode, this.GoodsName, this.GoodsSpecName, this.Quantity, this.OriSalesPriceRound,
                this.DiscountRate, this.Discounts, this.PriceDiscountRound, this.DiscountsAffter, this.PointsNum });
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.RowCellClick += new RowCellClickEventHandler(this.gridView1_RowCellClick);
            this.gridView1.RowCellStyle += new RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);

            PanelControl panelTop = new PanelControl();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 40;
            this.label4 = Place(new LabelControl(), panelTop, 8, 12, 40, 18);
            this.label4.Text = "编码";
            this.textPosCode = Place(new ButtonEdit(), panelTop, 50, 9, 200, 22);
            this.buttonPosCode = Place(new SimpleButton(), panelTop, 256, 8, 60, 24);
            this.buttonPosCode.Text = "查找";
            this.buttonPosCode.Click += new EventHandler(this.buttonPosCode_Click);
            this.m_location = Place(new TextEdit(), panelTop, 322, 9, 80, 22);
            this.EditGoodsCodeText = Place(new CheckEdit(), panelTop, 408, 10, 90, 20);
            this.EditGoodsCodeText.Text = "改编码";
            this.labelControl13 = Place(new LabelControl(), panelTop, 504, 12, 40, 18);
            this.labelControl13.Text = "整单折";
            this.AllDiscountTxt = Place(new SpinEdit(), panelTop, 548, 9, 60, 22);
            this.AllDiscountTxt.EditValueChanged += new EventHandler(this.AllDiscountTxt_EditValueChanged);
            this.label560 = Place(new LabelControl(), panelTop, 614, 12, 40, 18);
            this.label560.Text = "积分调整";
            this.PointsAdjustingTxt = Place(new SpinEdit(), panelTop, 660, 9, 70, 22);
            this.PointsAdjustingTxt.EditValueChanged += new EventHandler(this.PointsAdjustingTxt_ValueChanged);
            this.PointsToRmoney = Place(new LabelControl(), panelTop, 736, 12, 60, 18);

            PanelControl panelRight = new PanelControl();
            panelRight.Dock = DockStyle.Right;
            panelRight.Width = 260;
            this.label344 = Place(new LabelControl(), panelRight, 8, 8, 60, 18);
            this.label344.Text = "积分";
            this.label_totalpoints = Place(new LabelControl(), panelRight, 80, 8, 160, 18);
            this.labelControl2 = Place(new LabelControl(), panelRight, 8, 32, 60, 18);
            this.textQty = Place(new TextEdit(), panelRight, 80, 30, 160, 22);
            this.textQty.Properties.ReadOnly = true;
            this.textQty.EditValueChanged += new EventHandler(this.textQty_EditValueChanged);
            this.lableAmout = Place(new LabelControl(), panelRight, 8, 58, 60, 18);
            this.labelControl1 = this.lableAmout;
            this.labelControl9 = Place(new LabelControl(), panelRight, 80, 58, 160, 18);
            this.label2 = Place(new LabelControl(), panelRight, 8, 84, 60, 18);
            this.label2.Text = "应退";
            this.dbReceivables = Place(new CalcEdit(), panelRight, 80, 82, 160, 22);
            this.dbReceivables.EditValueChanged += new EventHandler(this.dbReceivables_EditValueChanged);
            this.label1 = Place(new LabelControl(), panelRight, 8, 110, 60, 18);
            this.label1.Text = "现金";
            this.xjCashPayment = Place(new TextEdit(), panelRight, 80, 108, 160, 22);
            this.label471 = Place(new LabelControl(), panelRight, 8, 136, 60, 18);
            this.label471.Text = "汇总";
            this.textTotalmoney = Place(new TextEdit(), panelRight, 80, 134, 75, 22);
            this.textTotalmoney.Text = "0";
            this.textTotalType = Place(new TextEdit(), panelRight, 165, 134, 75, 22);
            this.textTotalType.Text = "0";
            this.FjsrccBox = Place(new CheckEdit(), panelRight, 8, 160, 110, 20);
            this.FjsrccBox.Text = "整单折扣率";
            this.FjsrccBoxAll = Place(new SpinEdit(), panelRight, 120, 160, 60, 22);
            this.FjsrccBoxAll.Value = 100;
            this.MembChangeDiscountRate = Place(new CheckEdit(), panelRight, 8, 184, 200, 20);
            this.MembChangeDiscountRate.Text = "会员改折扣率";
            this.chkReturnMemberPoint = Place(new CheckEdit(), panelRight, 8, 208, 120, 20);
            this.chkReturnMemberPoint.Text = "会员";
            this.chkReturnMemberPoint.CheckedChanged += new EventHandler(this.chkReturnMemberPoint_CheckedChanged);
            this.cMemberCode = Place(new ButtonEdit(), panelRight, 130, 206, 110, 22);
            this.cMemberCode.Visible = false;
            this.cMemberCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cMemberCode_ButtonClick);
            this.gridMemberInfo = Place(new MemberInfoLabel(), panelRight, 8, 232, 232, 36);
            this.labelSex = Place(new LabelControl(), panelRight, 8, 270, 232, 18);
            this.cboSeller = Place(new ComboBoxEdit(), panelRight, 80, 292, 160, 22);
            Place(new LabelControl(), panelRight, 8, 294, 60, 18).Text = "营业员";
            this.EditMark = Place(new TextEdit(), panelRight, 80, 318, 160, 22);
            Place(new LabelControl(), panelRight, 8, 320, 60, 18).Text = "备注";
            this.EditReturnMark = Place(new TextEdit(), panelRight, 80, 344, 160, 22);
            Place(new LabelControl(), panelRight, 8, 346, 60, 18).Text = "退货原因";
            this.AutoOpenPOS = Place(new CheckEdit(), panelRight, 8, 370, 200, 20);
            this.AutoOpenPOS.Text = "自动开单";

            this.tabControlReturn = Place(new DevExpress.XtraTab.XtraTabControl(), panelRight, 8, 394, 232, 70);
            this.tabPageRefundSngleItem = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageRefundSngleItem.Text = "单品退货";
            this.tabControlReturn.TabPages.Add(this.tabPageRefundSngleItem);
            this.ReturnQty = Place(new SpinEdit(), this.tabPageRefundSngleItem, 4, 4, 100, 22);
            this.ReturnMoney = Place(new SpinEdit(), this.tabPageRefundSngleItem, 110, 4, 110, 22);

            PanelControl panelBottom = new PanelControl();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 40;
            this.simpleButton1 = Place(new SimpleButton(), panelBottom, 8, 8, 70, 24);
            this.simpleButton1.Text = "退货";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.simpleButton5 = Place(new SimpleButton(), panelBottom, 84, 8, 70, 24);
            this.simpleButton5.Text = "删除";
            this.simpleButton5.Click += new EventHandler(this.simpleButton5_Click);
            this.simpleButton7 = Place(new SimpleButton(), panelBottom, 160, 8, 70, 24);
            this.simpleButton7.Text = "打折";
            this.simpleButton7.Click += new EventHandler(this.simpleButton7_Click);
            this.simpleButton4 = Place(new SimpleButton(), panelBottom, 236, 8, 70, 24);
            this.simpleButton4.Text = "指定折扣";
            this.simpleButton4.Click += new EventHandler(this.simpleButton4_Click);
            this.simpleButton17 = Place(new SimpleButton(), panelBottom, 312, 8, 70, 24);
            this.simpleButton17.Text = "钱箱";
            this.simpleButton17.Click += new EventHandler(this.simpleButton17_Click);
            this.simpleButton3 = Place(new SimpleButton(), panelBottom, 388, 8, 70, 24);
            this.simpleButton3.Text = "退出";
            this.simpleButton3.DialogResult = DialogResult.Cancel;
            this.simpleButton2 = new SimpleButton();
            this.simpleButton6 = new SimpleButton();
            this.simpleButton10 = new SimpleButton();
            this.simpleButton13 = new SimpleButton();
            this.simpleButton18 = new SimpleButton();
            this.simpleButton19 = new SimpleButton();
            this.btSurePos = new SimpleButton();

            this.Controls.Add(this.gridControl1);
            this.Controls.Add(panelRight);
            this.Controls.Add(panelBottom);
            this.Controls.Add(panelTop);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "退货";
            this.AcceptButton = this.buttonPosCode;
            this.CancelButton = this.simpleButton3;
            this.Load += new EventHandler(this.dlgPosReturn_Load);
            this.FormClosing += new FormClosingEventHandler(this.dlgPosReturn_FormClosing);
        }

        /// <summary>
        /// Grid of the return lines. gridView1 is its only view and carries the click, style,
        /// value-change and focus handlers.
        /// </summary>
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn GoodsCode;
        private GridColumn GoodsName;
        private GridColumn GoodsSpecName;
        private GridColumn Quantity;
        private GridColumn OriSalesPriceRound;
        private GridColumn DiscountRate;
        private GridColumn Discounts;
        private GridColumn PriceDiscountRound;
        private GridColumn DiscountsAffter;
        private GridColumn PointsNum;
        private GridColumn PriceRound;
        private GridColumn ShouldReceiveAmountRound;
        private GridColumn JdshouldReceiveAmount;
        private GridColumn Amount;
        private GridColumn PurchaseBill;
        private GridColumn QuirkNums;
        private GridColumn jjAdjPrice;
        private ButtonEdit textPosCode;
        private SimpleButton buttonPosCode;
        private TextEdit m_location;
        private CheckEdit EditGoodsCodeText;
        private SpinEdit AllDiscountTxt;
        private SpinEdit PointsAdjustingTxt;
        private LabelControl PointsToRmoney;
        private LabelControl label1;
        private LabelControl label2;
        private LabelControl label4;
        private LabelControl label344;
        private LabelControl label471;
        private LabelControl label560;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl9;
        private LabelControl labelControl13;
        private LabelControl label_totalpoints;
        private LabelControl lableAmout;
        private LabelControl labelSex;
        private TextEdit textQty;
        private CalcEdit dbReceivables;
        private TextEdit xjCashPayment;
        private TextEdit textTotalmoney;
        private TextEdit textTotalType;
        private CheckEdit FjsrccBox;
        private SpinEdit FjsrccBoxAll;
        private CheckEdit MembChangeDiscountRate;
        private CheckEdit chkReturnMemberPoint;
        private ButtonEdit cMemberCode;
        private MemberInfoLabel gridMemberInfo;
        private ComboBoxEdit cboSeller;
        private TextEdit EditMark;
        private TextEdit EditReturnMark;
        private CheckEdit AutoOpenPOS;
        private DevExpress.XtraTab.XtraTabControl tabControlReturn;
        private DevExpress.XtraTab.XtraTabPage tabPageRefundSngleItem;
        private SpinEdit ReturnQty;
        private SpinEdit ReturnMoney;
        /// <summary>
        /// The 退货 button. simpleButton3 is the exit button, and its Cancel result closes the form.
        /// </summary>
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton10;
        private SimpleButton simpleButton13;
        private SimpleButton simpleButton17;
        private SimpleButton simpleButton18;
        private SimpleButton simpleButton19;
        private SimpleButton btSurePos;
    }
}
