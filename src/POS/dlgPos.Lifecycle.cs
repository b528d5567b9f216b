/*
 * Sets up and tears down the cashier sale form. The static Show calls ForceTextRenderPaint, opens
 * a new form through ShowFormDialog, and calls ForceApiPaint once that returns. On Load the form
 * is set up according to SysCfg flags: handlers are wired, the empty sale table is bound to
 * gridSale, the totals are refreshed and the 清屏 display command is sent. On closing it either
 * cancels and locks the form (close-to-hide), or runs the sale and backup prompts before stopping
 * auto-backup and disposing the tray icon. In POS mode WndProc hands every window message to
 * DlgMonitor.DoDogMonitor first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ZalneNex.Utility;
using DevExpress.XtraGrid.Views.Base;
using obriTro.POS.Print;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalneNex.Reg;
using DevExpress.XtraCharts;
using obriTro.Data;

namespace obriTro.POS
{
	public partial class dlgPos : DevExpress.XtraEditors.XtraForm
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Show()
        {
            ForceTextRenderPaint();
            dlgPos dlgPos = new dlgPos();
            ShowFormDialog(dlgPos);
            // Runs only after ShowFormDialog has returned, so it pairs with the
            // ForceTextRenderPaint call made before the form was built.
            ForceApiPaint();
        }
		public dlgPos()
		{
			// These defaults are assigned before InitializeComponent runs; the memo and pending
			// flow number start as empty strings, not null.
			this.m_bFirstMaling = true;
			this.m_sMemo = "";
			this.m_sPendingFlowNo = "";
			this.m_bCanSetMember = true;

			InitializeComponent();
		}

		// Methods
		private void dlgPos_Load(object sender, EventArgs e)
		{
            // In POS mode the caption gets the version number, the tray icon shows a balloon tip
            // with a 100 ms timeout, and auto-backup starts; otherwise the change-password and
            // re-login bar items are hidden.
            if (SysCfg.m_bIsPos)
            {
                this.Text = (string)FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254580), GetAppCaptionVersionNo());
                this.trayIcon.Visible = true;
                this.trayIcon.ShowBalloonTip(100, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254600), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254608), ToolTipIcon.Info);
                StartAutoBackup(GetAutoBackup());
            }
            else
            {
                barChangePassword.Visibility = BarItemVisibility.Never;
                barReLogin.Visibility = BarItemVisibility.Never;
            }
            if (!SysCfg.m_bUseMemberInPos)
            {
                CloseMemberPanel();
            }
            InitHelp();
            ShowOperator();
            InitComboPayType(cboPayType);
            InitComboSellers(cboSeller);
            // Only colSaleCount and colGoodsCount get the goods-count pattern; other numeric
            // columns keep their own formats.
            GridColumn[] countColumns = new GridColumn[2];
            countColumns[0] = colSaleCount;
            countColumns[1] = colGoodsCount;
            ThisPublic.InitGoodsCountPattern(countColumns);
            // FormClosing and KeyDown are attached here, not in the constructor, so they have no
            // effect until Load has run.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgPos_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgPos_KeyDown);
            InitGrid(gridViewSale);
            gridViewSale.DoubleClick += new EventHandler(OnNumberChanged);
            gridViewSale.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            // The handler runs on key release in the grid, not on key press, despite its name.
            this.gridViewSale.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyDown);
            this.edtReceivedMoney.GotFocus += new EventHandler(this.edtReceivedMoney_GotFocus);
            edtReceivedMoney.EditValueChanging += new ChangingEventHandler(edtReceivedMoney_EditValueChanging);
            // The same handler serves two editors; edtChange also has Edit_KeyUp, so Enter there
            // both runs that handler and clicks btnOK.
            edtReceivedMoney.KeyUp += RoundMaLing_KeyDown;
            edtChange.KeyUp += RoundMaLing_KeyDown;
            edtChange.KeyUp += Edit_KeyUp;
            edtShouldPay.KeyUp += edt_maling_KeyDown;
            tedtBarcode.ButtonClick += new ButtonPressedEventHandler(edit_折扣_ButtonClick);
            // m_posTaxType is taken from the language manager only when m_bUseLang is set;
            // otherwise it keeps whatever value it already had.
            if (((LangManage)GetLangManage()).m_bUseLang)
            {
                this.m_posTaxType = ((LangManage)GetLangManage()).m_taxType;
            }
            InitGoodsTable();
            // The table is bound by this point and has no rows, so the amounts and tip start from
            // an empty sale.
            RefreshAmounts(false);
            RefreshTip();
            object[] displayValues = new object[2];
            displayValues[0] = 0d;
            displayValues[1] = 0d;
            // Sends the 清屏 command with two zero doubles as its values.
            obriTro.POS.Print.DisplayHandler.SendData(obriTro.POS.Print.DisplayHandler.DisplayCommand.清屏, displayValues);
            // Runs after gridSale already has its data source, so the saved column setup is
            // applied to the bound view.
            InitGridColumnConfig(GetColumnConfig(), gridViewSale, cmSale, GetControlName(this));
            InitGoodsGrid();
		}

        /// <summary>
        /// Builds the empty, typed table that backs gridSale. The column order and types must
        /// match whatever reads the rows by name or position.
        /// </summary>
        private void InitGoodsTable()
        {
            // A fresh table is built on each call, so calling this again drops every row of the
            // current sale. It has 21 columns: one long, three strings, nine doubles, two longs,
            // two doubles, a string, a bool, a long and a string.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254634), typeof(long));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254652), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254660), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254668), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254676), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254684), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254694), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254704), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254714), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254724), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254732), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254740), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254750), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254758), typeof(long));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254770), typeof(long));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254782), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254794), typeof(double));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254802), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254812), typeof(bool));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254824), typeof(long));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254834), typeof(string));
            gridSale.DataSource = dataTable;
        }

        private void InitHelp()
        {
            AddHelp(GetHelpManager(), this, HelpType.收银台);
            AddHelpClick(GetHelpManager(), this.btnHelp, HelpType.收银台);
            AddHelpClick(GetHelpManager(), this.miTrayHelp, HelpType.收银台);
            SetTipInfo(this.btnHelp);
            SetTipInfo(this.tedtBarcode);
            SetTipInfo(this.btnOK);
        }

        private void dlgPos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the cashier runs as the POS window with close-to-hide enabled, closing is
            // cancelled and the form is locked in place instead, so none of the sale or backup
            // prompts run. The m_bRealClose flag lets a real close get through.
            if (SysCfg.m_bIsPos && !this.m_bRealClose && SysCfg.m_bPosCloseHide)
            {
                e.Cancel = true;
                Lock(false);
                return;
            }
            // The unsaved-sale question is asked only when rows exist and the user closed the
            // form; a shutdown or owner close skips it.
            if (gridViewSale.RowCount > 0 && e.CloseReason == CloseReason.UserClosing)
            {
                PlayOkSound();
                if (!AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254842)))
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (SysCfg.m_bIsPos && e.CloseReason == CloseReason.UserClosing)
            {
                // With both auto-backup and backup alarm on, only a Cancel result from
                // DoBackupConfirm stops the close; any other result goes on.
                if (SysCfg.m_bAutoBackup && SysCfg.m_bAlarmBackup)
                {
                    if (DoBackupConfirm() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Without the alarm, the user first confirms quitting; a backup is then taken
                    // only if auto-backup is on, and it finishes before the form closes.
                    if (!AskQuestion(FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254882), GetAppCaptionVersionNo())))
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (SysCfg.m_bAutoBackup)
                    {
                        BackupData(GetDataMgr());
                    }
                }
                // Reached only in POS mode on a user close after every prompt was accepted, so the
                // timer is not stopped when a close is cancelled.
                StopAutoBackup(GetAutoBackup());
            }
            // Reached on every close that was not cancelled, so the trayIcon tray icon is handled even
            // on a system shutdown.
            DisposeComponent(trayIcon);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The message is passed by ref, so DoDogMonitor sees it, and can change it, before
            // base.WndProc handles it.
            if (obriTro.Data.SysCfg.m_bIsPos)
            {
                DlgMonitor.DoDogMonitor(this.Handle, ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Enter in the attached editor acts as a click on btnOK.
        /// </summary>
        private void Edit_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Enter or Ctrl+Enter does not click btnOK.
            if (e.KeyData == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

    }
}
