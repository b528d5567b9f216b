/*
 * Code-behind for a WinForms dialog that lists member recharge records in a DevExpress grid. The
 * date-range combo fills the begin and end editors and reloads the list, and the reset button
 * clears every filter before one reload. Context-menu handlers check the user's permission and
 * then open the recharge dialog, delete the selected rows, print, export, copy or show detail for
 * the focused row. Add, edit and delete reload the list only after they succeed. InitPopMenu must
 * run once to connect the menu items to their handlers.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZalneNex.Interface;
using ZalneNex;
using obriTro.Data;

namespace obriTro.Member
{
    public partial class dlgMemberRechargeList : XtraForm, IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Saves the bInitial flag and clears it while the date editors change, then sets it back
        /// only if it was set on entry, and always ends with one RefreshTheData call. A choice that
        /// matches no branch leaves the dates as they were.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void cmbTime_SelectedIndexChanged( object sender , EventArgs e )
        {
            bool bRefresh = bInitial;
            if ( bRefresh )
            {
                bInitial = false;
            }
            string sTime = this.cboDateRange.Text;
            if ( sTime == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56528 ) )
            {// 今天
                // The same DateTime value goes into both editors, so begin and end are equal.
                object today = DateTime.Now;
                this.dteEnd.EditValue = today;
                this.dteBegin.EditValue = today;
            }
            else if ( sTime == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56536 ) )
            {// 最近30天
                this.dteBegin.EditValue = DateTime.Now.AddDays( -30 );
                this.dteEnd.EditValue = DateTime.Now;
            }
            else if ( sTime == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56548 ) )
            {
                // The begin date comes from formatting the current date with a pattern and parsing
                // the text back. The end is one month later minus one day, so a begin of March 1
                // gives March 31.
                this.dteBegin.EditValue = Convert.ToDateTime(
                    DateTime.Now.ToString( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56588 ) ) );
                this.dteEnd.EditValue = ( (DateTime)this.dteBegin.EditValue )
                    .AddMonths( 1 ).AddDays( -1 );
            }
            else if ( sTime == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56556 ) )
            {
                // The same as the branch above, but it formats a date one month before the current
                // date.
                this.dteBegin.EditValue = Convert.ToDateTime(
                    DateTime.Now.AddMonths( -1 ).ToString( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56612 ) ) );
                this.dteEnd.EditValue = ( (DateTime)this.dteBegin.EditValue )
                    .AddMonths( 1 ).AddDays( -1 );
            }
            else if ( sTime == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56564 ) )
            {
                // Rounds the current month down to the first month of its three-month block. For
                // May, (5 - 1) / 3 * 3 + 1 = 1 * 3 + 1 = 4.
                int jidu = ( DateTime.Now.Month - 1 ) / 3 * 3 + 1;
                // The block's first month is put into the formatted date text before parsing. The
                // end is three months later minus one day, so a begin of April 1 gives June 30.
                string sttss = DateTime.Now.ToString( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56636 ) )
                    .Replace( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56660 ) , jidu.ToString( ) );
                this.dteBegin.EditValue = Convert.ToDateTime( sttss );
                this.dteEnd.EditValue = ( (DateTime)this.dteBegin.EditValue )
                    .AddMonths( 3 ).AddDays( -1 );
            }
            else if ( sTime == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56572 ) )
            {
                // The end is one year after the parsed begin, minus one day.
                this.dteBegin.EditValue = Convert.ToDateTime(
                    DateTime.Now.ToString( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56668 ) ) );
                this.dteEnd.EditValue = ( (DateTime)this.dteBegin.EditValue )
                    .AddYears( 1 ).AddDays( -1 );
            }

            // Both date editors can be edited only when the combo text equals the tested value.
            // For every other choice the range is fixed by the code above.
            this.dteBegin.Enabled =
                this.cboDateRange.Text == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56692 );
            this.dteEnd.Enabled =
                this.cboDateRange.Text == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56700 );

            if ( bRefresh )
            {
                bInitial = true;
            }
            this.RefreshTheData( null , EventArgs.Empty );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void btnFilter_Click( object sender , EventArgs e )
        { Filter( ); }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void btnReset_Click( object sender , EventArgs e )
        {//重置
            // The flag stays cleared while all the filter editors are reset. The list then reloads
            // once, through the explicit call at the end.
            bInitial = false;
            this.cboMemberType.Text = "";
            this.txtCardNo.Text = "";
            this.txtName.EditValue = null;
            // Sets the money comparison back to its first item and the amount to zero.
            this.cboMoneyCompare.SelectedIndex = 0;
            this.calcMoney.Value = 0m;
            this.cboOperator.Text = "";
            this.cboDateRange.EditValue = "全部时间";
            bInitial = true;
            this.RefreshTheData( null , EventArgs.Empty );
        }

        #region gridView events

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuEdit_Click( object sender , EventArgs e )
        {//编辑
            // HasPowerWithMsg decides whether to go on. Without the edit permission nothing
            // happens here.
            if ( DataUser.HasPowerWithMsg( PowerType.会员管理_修改充值 ) )
            {
                DataRow dr = this.gridView.GetFocusedDataRow( );
                if ( dr == null )
                {
                    return;
                }
                if ( !Main.Instance.CanUse( ) )
                {
                    return;
                }
                // Passes the record ID as the first argument and 0 as the second, the reverse of
                // menuRecharge_Click. The list reloads only when the dialog returns true.
                long iD = (long)dr[ "ID" ];
                if ( dlgMemberRecharge.Show( iD , 0L ) )
                {
                    this.RefreshTheData( null , EventArgs.Empty );
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuRecharge_Click( object sender , EventArgs e )
        {//新增
            if ( DataUser.HasPowerWithMsg( PowerType.会员管理_会员充值 ) )
            {
                DataRow dr = this.gridView.GetFocusedDataRow( );
                if ( dr == null )
                {
                    // Adding a recharge needs a focused row, because that row's ID is passed to
                    // the dialog.
                    ZalneNex.PublicFunc.MsgError( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56724 ) );
                    return;
                }
                long iD = (long)dr[ "ID" ];
                // A 0 in the first argument and the row ID in the second, the reverse of the edit
                // call.
                if ( dlgMemberRecharge.Show( 0L , iD ) )
                {
                    this.RefreshTheData( null , EventArgs.Empty );
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuDelete_Click( object sender , EventArgs e )
        {//删除
            if ( !DataUser.HasPowerWithMsg( PowerType.会员管理_删除充值 ) )
            {
                return;
            }
            // Checks, in this order, the permission, a non-empty selection, Main.Instance.CanUse
            // and the user's confirmation. Any check that fails ends the method before the
            // transaction starts.
            if ( this.gridView.SelectedRowsCount == 0 )
            {
                ZalneNex.PublicFunc.MsgError( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56764 ) );
                return;
            }
            if ( !Main.Instance.CanUse( ) )
            {
                return;
            }
            if ( !ZalneNex.PublicFunc.MsgQuestion( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56802 ) ) )
            {
                return;
            }

            bool bOk = true;
            int[] rows = this.gridView.GetSelectedRows( );
            // Remembers the first selected handle so focus can move to the row before it after the
            // delete. For example, a first handle of 5 moves focus to handle 4.
            int iFirstRow = rows[ 0 ];
            // All deletes run in one transaction. The loop stops at the first ID that
            // DeleteMemberRechargeInfo rejects, and that rejection rolls back every delete already
            // made in this batch.
            DataMgr.Instance.BeginTrans( );
            for ( int i = 0 ; i < rows.Length ; i++ )
            {
                DataRow dr = this.gridView.GetDataRow( rows[ i ] );
                long iD = (long)dr[ "ID" ];
                bOk = DataCRUD.DeleteMemberRechargeInfo( iD );
                if ( !bOk )
                {
                    break;
                }
            }

            if ( bOk )
            {
                DataMgr.Instance.Commit( );
                // On success the transaction is committed first, then all open forms are
                // refreshed, not just this one.
                Main.Instance.RefreshAllForm( );
                this.gridView.FocusedRowHandle = iFirstRow - 1;
                ZalneNex.PublicFunc.MsgSuccess( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56850 ) );
            }
            else
            {
                DataMgr.Instance.Rollback( );
                ZalneNex.PublicFunc.MsgError( PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56864 ) );
            }
        }

        #endregion

        #region IPrint and IExport 成员
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Print( bool bPreview )
        {
            // Hands the grid and the window caption to the shared print routine.
            ThisPublic.Print( this.gridControl , this.Text );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Export( )
        {
            // Export uses the same grid and caption as Print.
            ThisPublic.Export( this.gridControl , this.Text );
        }
        #endregion

        #region 打印
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuPrint_Click( object sender , EventArgs e )
        {  //打印
            this.Print( true );
        }
        #endregion

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuExport_Click( object sender , EventArgs e )
        {
            this.Export( );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void InitPopMenu( )
        {
            // Each line adds a handler, so calling this method twice makes every menu click run
            // its handler twice.
            this.menuRecharge.Click += new EventHandler( menuRecharge_Click );
            this.menuEdit.Click += new EventHandler( menuEdit_Click );
            this.menuDelete.Click += new EventHandler( menuDelete_Click );
            this.menuPrint.Click += new EventHandler( menuPrint_Click );
            this.menuExport.Click += new EventHandler( menuExport_Click );
            this.menuCopy.Click += new EventHandler( menuGridAction_Click );
            this.menuShowRecord.Click += new EventHandler( menuShowRecord_Click );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuGridAction_Click( object sender , EventArgs e )
        {
            ThisPublic.Copy( this.gridView );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OpenFocusedRow_Click( object sender , EventArgs e )
        {
            DataRow dr = this.gridView.GetFocusedDataRow( );
            if ( dr == null )
            {
                return;
            }
            // Converts the ID to text and parses it back as a long. The other handlers cast the ID
            // straight to long instead.
            string sNextBillNo = dr[ "ID" ].ToString( );
            dlgMemberRecharge.Show( long.Parse( sNextBillNo ) , 0L );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void menuShowRecord_Click( object sender , EventArgs e )
        {
            DataRow dr = this.gridView.GetFocusedDataRow( );
            if ( dr == null )
            {
                return;
            }
            // The row's ID is read from a column whose name comes from the string lookup, not from
            // the literal "ID" the other handlers use.
            long iD = (long)dr[ PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup( 56896 ) ];
            dlgMemberBalanceSheet.ShowDetail( iD );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void ShowFocusedRowInfo_Click( object sender , EventArgs e )
        {
            DataRow dr = this.gridView.GetFocusedDataRow( );
            if ( dr == null )
            {
                return;
            }
            string sNextBillNo = dr[ "ID" ].ToString( );
            // Sends the focused record's ID to the recharge print routine.
            obriTro.POS.Print.PrinterHandler.DoPrintRecharge( long.Parse( sNextBillNo ) );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void InvokeEdit( object sender , EventArgs e )
        {
            // Runs the edit menu item's click, so the permission, focus and CanUse checks in
            // menuEdit_Click still apply.
            this.menuEdit.PerformClick( );
        }

        /// <summary>
        /// Casts the object to IDisposable and disposes it. A null argument or one that is not
        /// IDisposable throws.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void DisposeObject( object e )
        {
            ( (IDisposable)e ).Dispose( );
        }

        /// <summary>
        /// Calls the dialog's Dispose(bool) with the given flag.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void DisposeForm( object e , bool f )
        {
            ( (dlgMemberRechargeList)e ).Dispose( f );
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool AlwaysTrue( )
        {
            return true;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool AlwaysFalse( )
        {
            return false;
        }

        /// <summary>
        /// Casts the argument to Control and suspends its layout.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SuspendControlLayout( object e )
        {
            ( (Control)e ).SuspendLayout( );
        }

        /// <summary>
        /// Casts the argument to ISupportInitialize and calls its BeginInit.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void BeginInitObject( object e )
        {
            ( (System.ComponentModel.ISupportInitialize)e ).BeginInit( );
        }
    }
}
