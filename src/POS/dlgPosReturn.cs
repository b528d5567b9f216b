/*
 * Runs a modal point-of-sale return dialog. The static Show method creates the form, optionally
 * wraps ShowDialog in BeginRender/EndRender calls, and reports whether the user confirmed with OK.
 * When the form loads, the handler prepares the return grid, reads the tax type from the language
 * manager when language mode is on, and binds an empty 21-column table to the grid. It then
 * attaches the barcode and bill-code editor handlers, sets the check boxes and help, refreshes
 * totals and moves focus to input. The field declarations hold the form's totals and the designer
 * controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using obriTro.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using ZalneNex.Data;

namespace obriTro.POS
{
    public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm
    {
        private static string strMemo;

        private double m_dbReturnTot;
        private double m_dbRealTot;
        private double m_dbZhiKouTot;
        private double m_dbTotal;
        /// <summary>
        /// Set only in the Load handler, and only when the language manager's m_bUseLang is true;
        /// otherwise it keeps the enum's default value.
        /// </summary>
        private obriTro.Data.TaxType m_taxType;
        private double m_dbPayTot;
        private double m_dbQtyTot;
        private double m_dbPriceTot;
        private double m_dbCouponTot;
        public double m_dbTotalPoint = 0;
        public double m_dbRound = 0;
        public double m_dbMaLing = 0;
        private string m_strPid = "";
        private long m_CurrentID = 0;
        private bool m_bLoaded = true;
        obriTro.Data.Model.MemberInfo m_info = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.LabelControl lblBillCode;
        private DevExpress.XtraEditors.ButtonEdit edBillCode;
        private DevExpress.XtraEditors.LabelControl lblBarcode;
        private DevExpress.XtraEditors.ButtonEdit edBarcode;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraGrid.GridControl grdReturn;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReturn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private System.Windows.Forms.ContextMenuStrip cmsReturn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.GridControl grdBill;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBill;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private System.Windows.Forms.ContextMenuStrip cmsBill;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;

        /// <summary>
        /// Creates a new dialog on each call, so no grid rows or totals carry over between calls.
        /// With bNeedRender false, neither BeginRender nor EndRender is called. With it true, both
        /// are called, one before the form is created and one after ShowDialog returns.
        /// </summary>
        public static bool Show(bool bNeedRender)
        {
            dlgPosReturn form;
            bool bFlag;
            if (bNeedRender == true)
            {
                BeginRender();
            }
            form = new dlgPosReturn();
            // ShowDialog blocks until the form closes. The result is true only for
            // DialogResult.OK, so Cancel or closing the window returns false.
            bFlag = form.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            if (bNeedRender == true)
            {
                EndRender();
            }
            return bFlag;

        }

        
        /// <summary>
        /// Only creates the designer controls here; grid setup, event wiring and data binding wait
        /// for the Load handler.
        /// </summary>
        public dlgPosReturn()
        {
            InitializeComponent();
        }

        private void dlgPosReturn_Load(object sender, EventArgs e)
        {
            // When the POS member option is off, the member panel is closed before any grid or
            // editor setup runs.
            if (SysCfg.m_bUseMemberInPos == false)
            {
                CloseMemberPanel();
            }
            // The grid view is configured before its DoubleClick and KeyDown handlers are
            // attached, so those handlers work against the configured view.
            InitGridView(gvReturn);
            SetViewOptions(gvReturn.OptionsView, true);
            gvReturn.DoubleClick += new EventHandler(gvReturn_DoubleClick);
            gvReturn.KeyDown += new KeyEventHandler(gvReturn_KeyDown);
            LoadComboItems(comboBoxEdit1);
            // The language instance is cast to Print.LangManage twice: once to test m_bUseLang and
            // once to read m_taxType.
            if (((Print.LangManage)PosMain.GetLangInstance()).m_bUseLang == true)
            {
                m_taxType = ((Print.LangManage)PosMain.GetLangInstance()).m_taxType;
            }
            // Binding the table here, before RefreshTotals, means the grid has a schema but no
            // rows when totals are first computed.
            LoadDatTable();
            // The barcode and bill-code editors each get a ButtonClick handler and a KeyDown
            // handler, so the button and the keyboard both reach their own handlers.
            edBarcode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(edBarcode_ButtonClick);
            edBarcode.KeyDown += new KeyEventHandler(edBarcode_KeyDown);
            edBillCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(edBillCode_ButtonClick);
            edBillCode.KeyDown += new KeyEventHandler(edBillCode_KeyDown);
            // The first check box is set through SetCheckState while the second is cleared
            // directly, so a dialog always opens with the first checked and the second unchecked.
            SetCheckState(checkEdit1, true);
            checkEdit2.Checked = false;
            InitHelp();
            RefreshTotals();
            // Focus is moved last, after help, styles and totals are in place, so the input editor
            // holds focus when the form appears.
            FocusInput();
        }

        private void InitHelp()
        {
            // The same help type is registered for the form, the help label and the help menu
            // item, so all three open the same help entry.
            GetHelpManager().SetFormHelp(this, ZalneNex.Utility.HelpType.销售退货);
            GetHelpManager().SetControlHelp(lblHelp, ZalneNex.Utility.HelpType.销售退货);
            GetHelpManager().SetControlHelp(tsmiHelp, ZalneNex.Utility.HelpType.销售退货);
            ApplyControlStyle(lblHelp);
            ApplyControlStyle(edBarcode);
            ApplyControlStyle(edBillCode);
            ApplyControlStyle(btnCancel);
        }

        /// <summary>
        /// Builds a schema-only table with no rows and binds it as the grid's data source, which
        /// replaces any source bound before and discards its rows.
        /// </summary>
        private void LoadDatTable()
        {
            DataTable conn1;
            conn1 = new DataTable();
            // Column types: 01, 14, 15 and 20 are long; 02–04, 18 and 21 are double; 19 is bool;
            // the rest are string. Values stored in these columns must match those types.
            conn1.Columns.Add("Column01", typeof(long));
            conn1.Columns.Add("Column02", typeof(double));
            conn1.Columns.Add("Column03", typeof(double));
            conn1.Columns.Add("Column04", typeof(double));
            conn1.Columns.Add("Column05", typeof(string));
            conn1.Columns.Add("Column06", typeof(string));
            conn1.Columns.Add("Column07", typeof(string));
            conn1.Columns.Add("Column08", typeof(string));
            conn1.Columns.Add("Column09", typeof(string));
            conn1.Columns.Add("Column10", typeof(string));
            conn1.Columns.Add("Column11", typeof(string));
            conn1.Columns.Add("Column12", typeof(string));
            conn1.Columns.Add("Column13", typeof(string));
            conn1.Columns.Add("Column14", typeof(long));
            conn1.Columns.Add("Column15", typeof(long));
            conn1.Columns.Add("Column16", typeof(string));
            conn1.Columns.Add("Column17", typeof(string));
            conn1.Columns.Add("Column18", typeof(double));
            conn1.Columns.Add("Column19", typeof(bool));
            conn1.Columns.Add("Column20", typeof(long));
            conn1.Columns.Add("Column21", typeof(double));
            grdReturn.DataSource = conn1;
        }
    }
}
