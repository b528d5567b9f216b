/*
 * Declares the controls of a point-of-sale form built on the DevExpress XtraForm, together with
 * plain fields for running totals, tax figures, points, rounding, payment amounts by type, member
 * and clerk state, and a lock password. The only method is the Dispose override, which releases
 * the components container before the base form disposes itself.
 */
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using ZalneNex;
using obriTro.Data;
using obriTro.Data.Model;


namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Container whose contents are disposed in Dispose; it may be null, and Dispose checks for
        /// that before using it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit txtProductNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Grid and view are declared as separate fields; DevExpress draws rows through a view
        /// object rather than through the GridControl itself.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnSettle;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtPay;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtReceived;
        private DevExpress.XtraEditors.TextEdit txtChange;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraGrid.Columns.GridColumn colProductNo;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraBars.BarStaticItem CashActive;
        private DevExpress.XtraBars.BarStaticItem userName;
        private DevExpress.XtraBars.BarCheckItem gaomi;
        private ContextMenuStrip DetailMenu;
        private ToolStripMenuItem miDetail_PackageEdit;
        private ToolStripMenuItem miDetail_Modify;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miDetail_Del1;
        private ToolStripMenuItem miDetail_Del2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miDetail_ClearProduct;
        private ToolStripMenuItem miDetail_ClearAmount;
        private ToolStripMenuItem miDetail_Refresh;
        private ToolStripMenuItem miDetail_Export;
        private ToolStripMenuItem miDetail_Print;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraEditors.SimpleButton toolStripButton22;
        private DevExpress.XtraEditors.PanelControl PositionDetail;
        /// <summary>
        /// Repository items are editor templates that grid cells share, not controls placed on the
        /// form.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit pqCount;
        private DevExpress.XtraEditors.SimpleButton btnLock;
        private DevExpress.XtraEditors.SimpleButton btnUnlock;
        private DevExpress.XtraEditors.SimpleButton btnExChange;
        private DevExpress.XtraEditors.ButtonEdit txtMemberNo;
        private DevExpress.XtraEditors.LabelControl label25;
        private DevExpress.XtraEditors.LabelControl labAmount;
        private DevExpress.XtraEditors.LabelControl label26;
        private DevExpress.XtraEditors.LabelControl lcToltalMoney;
        private DevExpress.XtraEditors.LabelControl lcYouhui;
        private DevExpress.XtraEditors.CalcEdit txtRound;
        private DevExpress.XtraGrid.Columns.GridColumn ColGUID4;
        private DevExpress.XtraEditors.SimpleButton btnMingxi;
        private DevExpress.XtraEditors.ComboBoxEdit jingshouren;
        private DevExpress.XtraEditors.ComboBoxEdit pStore;
        private DevExpress.XtraEditors.LabelControl label27;
        private DevExpress.XtraGrid.Columns.GridColumn GUID;
        private DevExpress.XtraGrid.Columns.GridColumn QtyHave;
        private DevExpress.XtraGrid.Columns.GridColumn DJ;
        private DevExpress.XtraGrid.Columns.GridColumn lowcost;
        private DevExpress.XtraBars.BarStaticItem liyegongjuben;
        private DevExpress.XtraBars.BarButtonItem barLinebtn1;
        private DevExpress.XtraBars.BarButtonItem barLinebtn2;
        /// <summary>
        /// A NotifyIcon shows an icon in the Windows notification area, so this form can be reached
        /// from the taskbar tray as well as from its window.
        /// </summary>
        private NotifyIcon notifyClient;
        private DevExpress.XtraBars.BarButtonItem barClockBtn;
        private ContextMenuStrip cmClientList;
        private ToolStripMenuItem cmClientList_QueryMmeber;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem 打开ClientList_label11开单ToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnPind;
        private DevExpress.XtraEditors.LabelControl labPound;
        private DevExpress.XtraGrid.GridControl gridClient;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colGridClientGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colGridCustNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGridCustName;
        private DevExpress.XtraGrid.Columns.GridColumn colGridValues;
        private DevExpress.XtraGrid.Columns.GridColumn colGridGrade;
        private DevExpress.XtraGrid.Columns.GridColumn colGridSaveValue;
        private DevExpress.XtraGrid.Columns.GridColumn colGridCount;
        private DevExpress.XtraGrid.Columns.GridColumn colGridRightCost;
        private DevExpress.XtraGrid.Columns.GridColumn colGridPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colGridAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colGridBirthday;
        private DevExpress.XtraGrid.Columns.GridColumn colGridCardDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGridDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colGridRemark;
        /// <summary>
        /// These private doubles have no initializer, so each starts at 0.0 for every new form
        /// until other code assigns it.
        /// </summary>
        private double fSubTotCost;
        private double fPointCount;
        private double fDeductCost;
        private double fWholeCost;
        private double fWholeDiscount;
        /// <summary>
        /// Starts at the enum member whose value is 0, since it has no initializer.
        /// </summary>
        private TaxType taxType;
        private double fTtlTax;
        private double fTtlNoTax;
        private double fTempCost;
        /// <summary>
        /// These totals are public, so any code holding the form can read or overwrite them
        /// directly, with no checks. Being double, decimal amounts are held in binary floating
        /// point and may not be exact.
        /// </summary>
        public double m_dbTotalPoint = 0;
        public double m_dbExchangePoint;
        public double m_dbExchangeMoney;
        public double m_dbReturn = 0;

        /// <summary>
        /// The explicit 0 here equals the default a double field gets anyway, so it changes nothing
        /// at run time.
        /// </summary>
        public double m_dbRound = 0;
        public double m_dbMaLing = 0;
        /// <summary>
        /// Starts false, like m_bClientSet and Is1stTime, because bool fields default to false.
        /// </summary>
        public bool m_bFirstMaling;
        /// <summary>
        /// Static, so one value is shared by every dlgPos instance in the process and survives when
        /// a form is closed and a new one is opened; it is null until assigned.
        /// </summary>
        private static string gLockPwd;

        private string sSellClerk;
       
        private bool m_bClientSet;
        private double dTotalAmount;
    

        /// <summary>
        /// One amount per payment kind. As public fields they start at 0 for each new form and are
        /// not shared between instances, unlike gLockPwd.
        /// </summary>
        public double m_dbCash = 0;
        public double m_dbStore = 0;
        public double m_dbBank = 0;
        public double m_dbCoupon = 0;

        /// <summary>
        /// The payment type starts as cash; ResetPayment sets it again before every payment.
        /// </summary>
        public PayType m_ptType = PayType.现金;

        private string m_sUserName;
        /// <summary>
        /// Reference field that is null until assigned, so code reading member data from it has to
        /// allow for null.
        /// </summary>
        private MemberInfo procMemberInfo;

        private bool Is1stTime;
        private ContextMenuStrip cmClientSearch;
        private ToolStripMenuItem miClientSearch_OpenClient;

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // When disposing is false (the finalizer path), the container is left alone and only
            // base.Dispose runs. The null check covers a form where the container was never
            // created.
            if (disposing && components != null)
            {
                // Disposing the container also disposes each component it holds.
                components.Dispose();
            }
            // Called on both paths so the XtraForm base can release its own window handle and
            // resources. If this call were left out or moved before the container is disposed, the
            // base form's cleanup would be skipped or would run out of order.
            base.Dispose(disposing);
        }

    }
}
