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
using obriTro.Dlg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalneNex.Control;
using ZalneNex.Common;
using ZalneNex.Reg;
using DevExpress.XtraCharts;
using ZalneNex.BaseInfo;
using obriTro.Data;
using obriTro.Order;

namespace obriTro.POS
{
	public partial class dlgPos : DevExpress.XtraEditors.XtraForm
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Show()
        {
            wRoi6RvR9WRh3t1lpWm2();
            dlgPos dlgPos = new dlgPos();
            Au1qydvR0xQYKC9vJIg4(dlgPos);
            jKuAZbvRHS3WsEgE3ej5();
        }
		public dlgPos()
		{
			this.m_bFirstMaling = true;
			this.T6U1VODxGg = "";
			this.bie187GTAF = "";
			this.OUU1fwBrSc = true;

			d6XbOhZYB();
		}

		// Methods
		private void dlgPos_Load(object sender, EventArgs e)
		{
            // The tray icon and its balloon tip are set up only in POS mode; otherwise the two bar
            // items are hidden for good.
            if (SysCfg.m_bIsPos)
            {
                ArySWQvOtCIC20BeVG0k(this, GJBoawvRmNG6Snmn2Vpo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254580), rsbV13vR8ftaJiIybMVc()));
                this.bsv.Visible = true;
                this.bsv.ShowBalloonTip(100, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254600), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254608), ToolTipIcon.Info);
                bup(aJyEHjvWjKXlCeE9jTkG());
            }
            else
            {
                iRUvwxGiTR.Visibility = BarItemVisibility.Never;
                hQavkIv8sj.Visibility = BarItemVisibility.Never;
            }
            if (!SysCfg.m_bUseMemberInPos)
            {
                CloseMemberPanel();
            }
            InitHelp();
            VnkbK0F9Lq();
            iUqGv9vW1E3KRnm9ZCpp(RdQvmkrWjC);
            lOY1pAvWdXOO3vkma7om(bsu);
            // Both grid columns are given the shared goods-count pattern together in one call.
            GridColumn[] countColumns = new GridColumn[2];
            countColumns[0] = k3xbYgewfr;
            countColumns[1] = Mcev4ar7Pr;
            ThisPublic.InitGoodsCountPattern(countColumns);
            // Closing and key handlers are attached here in Load rather than in the designer, so
            // they exist only after Load has run.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgPos_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FW5Rkt1sd);
            buq(Ud7be8fmDB);
            Ud7be8fmDB.DoubleClick += new EventHandler(S59at0wQk);
            Ud7be8fmDB.FocusedRowChanged += new FocusedRowChangedEventHandler(this.fFS5GGEbR);
            this.Ud7be8fmDB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.N6BfyL65g);
            this.kTJbSpEdOL.GotFocus += new EventHandler(this.NG6AHOU07);
            kTJbSpEdOL.EditValueChanging += new ChangingEventHandler(fKX2NeStL);
            // The same handler serves two editors; f4ybrfth9S also has Edit_KeyUp, so Enter there
            // both runs that handler and clicks bsp.
            kTJbSpEdOL.KeyUp += olPKn1vZ4;
            f4ybrfth9S.KeyUp += olPKn1vZ4;
            f4ybrfth9S.KeyUp += Edit_KeyUp;
            VHNbT4Cxa2.KeyUp += bsz;
            bso.ButtonClick += new ButtonPressedEventHandler(bta);
            // The tax type is taken from the language settings only when language use is switched
            // on; otherwise the field keeps its earlier value.
            if (((Print.LangManage)bur()).m_bUseLang)
            {
                this.t8619D5ees = ((Print.LangManage)bur()).m_taxType;
            }
            InitGoodsTable();
            InbHq8YDb(false);
            R09UpJa56();
            // The customer display is cleared with two zero values before the grid and summary are
            // bound.
            object[] displayValues = new object[2];
            displayValues[0] = 0d;
            displayValues[1] = 0d;
            Print.DisplayHandler.SendData(Print.DisplayHandler.DisplayCommand.Clear, displayValues);
            ZlRRQYvWIypxdUKJF9JK(bus(), Ud7be8fmDB, aksbX2qoUo, o5H3NgvWAxU7tBq815iL(this));
            btk();
		}

        /// <summary>
        /// Builds the empty, typed table that backs IcxbkLt80s. The column order and types must
        /// match whatever reads the rows by name or position.
        /// </summary>
        private void InitGoodsTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254634), typeof(int));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254652), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254660), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254668), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254676), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254684), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254694), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254704), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254714), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254724), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254732), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254740), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254750), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254758), typeof(int));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254770), typeof(int));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254782), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254794), typeof(decimal));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254802), typeof(string));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254812), typeof(bool));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254824), typeof(int));
            dataTable.Columns.Add(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254834), typeof(string));
            IcxbkLt80s.DataSource = dataTable;
        }

        /// <summary>
        /// Every help target points at the cashier help topic.
        /// </summary>
        private void InitHelp()
        {
            btDYUpvWKH0hHcMoaKXK(b5KvghvWBTY17JV8APcO(), this, HelpType.收银台);
            but(b5KvghvWBTY17JV8APcO(), this.xkJbnM1Hib, HelpType.收银台);
            but(b5KvghvWBTY17JV8APcO(), this.Mjev1ev5xx, HelpType.收银台);
            W3HkZRvWQCJYm1tpT7vP(this.xkJbnM1Hib);
            W3HkZRvWQCJYm1tpT7vP(this.bso);
            W3HkZRvWQCJYm1tpT7vP(this.bsp);
        }

        private void dlgPos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the cashier runs as the POS window with close-to-hide enabled, closing is
            // cancelled and the form is locked in place instead, so none of the sale or backup
            // prompts run. The ZlG1A8IkFY flag lets a real close get through.
            if (SysCfg.m_bIsPos && !this.ZlG1A8IkFY && SysCfg.m_bPosCloseHide)
            {
                e.Cancel = true;
                Lock(false);
                return;
            }
            // An open sale blocks a user close unless confirmed; closes from Windows shutdown or
            // the task manager skip this prompt and all the backup prompts below.
            if (Ud7be8fmDB.RowCount > 0 && e.CloseReason == CloseReason.UserClosing)
            {
                GGYiZ6vWUDj9Ubk8GWqO();
                if (!EqvJnJvW5HJrgObkFIuD(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254842)))
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (SysCfg.m_bIsPos && e.CloseReason == CloseReason.UserClosing)
            {
                // With both auto and alarm backup on, the backup dialog decides: Cancel keeps the
                // form open, any other result lets it close. Otherwise a plain confirmation is
                // asked first and the automatic backup runs only after it is accepted.
                if (SysCfg.m_bAutoBackup && SysCfg.m_bAlarmBackup)
                {
                    if (QcO3kfvWxfsInfllp9NJ() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (!EqvJnJvW5HJrgObkFIuD(GJBoawvRmNG6Snmn2Vpo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(254882), rsbV13vR8ftaJiIybMVc())))
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (SysCfg.m_bAutoBackup)
                    {
                        bUedIhvW4E6Vcjcv0ldF(vkZP6BvW6q6eBTL6n7OT());
                    }
                }
                // Runs only for a user-initiated close in POS mode that got past every prompt
                // above.
                LHvPebvWrkUvB6yEBTZo(aJyEHjvWjKXlCeE9jTkG());
            }
            // Reached on every close that was not cancelled, so the bsv tray icon is handled even
            // on a system shutdown.
            ubMhA8vWknvLKWVlMqQ4(bsv);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // In POS mode every window message goes through the dog monitor first and is then
            // handled as usual.
            if (obriTro.Data.SysCfg.m_bIsPos)
            {
                DlgMonitor.DoDogMonitor(this.Handle, ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Enter in the attached editor acts as a click on bsp.
        /// </summary>
        private void Edit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                bsp.PerformClick();
            }
        }

    }
}
