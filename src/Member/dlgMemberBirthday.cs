/*
 * Lists members whose birthdays are near and saves the alarm settings. Each load runs a query
 * formatted with the current year, rewrites the day count of lunar-birthday rows through
 * CalcLunarBirthday, then narrows the rows with a DataView row filter built from the search
 * controls. NeedToShow repeats the query and count without a form, so it can be called before one
 * is created. m_bLoaded must be set before RefreshTheData or Filter do anything, and the load
 * handler sets it only after the controls hold the saved settings.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace obriTro.Member
{
    public partial class dlgMemberBirthday : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        /// <summary>
        /// Stays false until the load handler has filled the controls, so value-change events
        /// raised during setup neither filter nor show a message.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// Returns false at once when the alarm is off. Otherwise it returns true only if at least
        /// one row passes a filter that uses the saved alarm-days count.
        /// </summary>
        public static bool NeedToShow()
        {
            if ( !obriTro.Data.SysCfg.m_bUseBirthdayAlarm )
            {
                return false;
            }
            string strSql = string.Format( "", DateTime.Now.Year );
            DataTable dt = obriTro.Data.DataMgr.Instance.ExecuteForTable( strSql );
            CalcLunarBirthday( dt );
            dt.DefaultView.RowFilter = string.Format( "", obriTro.Data.SysCfg.m_nBirthdayDaysAlarm );
            return dt.DefaultView.Count > 0;
        }

        public dlgMemberBirthday()
        {
            InitializeComponent();
        }
        void fMembeBirthEdit_Load(object sender, EventArgs e)
        {
            ZalneNex.Dev.DevFunc.InitGrid(gridView1);
            gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.ThisUserControl_CustomDrawCell);
            obriTro.Data.ThisPublic.InitMemberTypeInfo(comboBoxEdit1);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MembeBirthEdit_FormClosing);
            InitHelp();
            InitPopMenu();
            ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(gridView1, this.contextMenuStrip1, Name);
            // These assignments raise change events. The handlers return early because m_bLoaded
            // is still false.
            calcEdit1.Value = obriTro.Data.SysCfg.m_nBirthdayDaysAlarm;
            calcEdit2.Value = obriTro.Data.SysCfg.m_nBirthdayDaysAlarm;
            checkEdit1.Checked = obriTro.Data.SysCfg.m_bUseBirthdayAlarm;
            m_bLoaded = true;
            // The refresh runs only after m_bLoaded is true. Any earlier call would have returned
            // without loading rows.
            RefreshTheData(null, EventArgs.Empty);
        }
        void MembeBirthEdit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only calcEdit1 and checkEdit1 are saved. calcEdit2 only drives the on-screen filter
            // and resets to the saved value on the next load.
            obriTro.Data.SysCfg.m_nBirthdayDaysAlarm = ( int )calcEdit1.Value;
            obriTro.Data.SysCfg.m_bUseBirthdayAlarm = checkEdit1.Checked;
            obriTro.Data.SysCfg.SaveDbConfig();
        }

        /// <summary>
        /// Styles only the Birthday and nReiDays cells. The cast to long requires nReiDays to hold
        /// a boxed Int64, so any other numeric type throws here.
        /// </summary>
        void ThisUserControl_CustomDrawCell( object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e )
        {
            if ( e.Column.FieldName == "Birthday" || e.Column.FieldName == "nReiDays" )
            {
                // GetDataRow can return null for rows with no data row behind them, such as group
                // rows, so those are skipped.
                DataRow dr = gridView1.GetDataRow( e.RowHandle );
                if ( dr == null )
                {
                    return;
                }
                if ( e.Column.FieldName == "Birthday" )
                {
                    // The Birthday cell turns blue italic when the row's nReiDays value is 2. The
                    // nReiDays cell turns red when that value is 0.
                    if ( ( long )dr[ "nReiDays" ] == 2 )
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        System.Drawing.Font f = ( System.Drawing.Font )e.Appearance.GetFont();
                        e.Appearance.Font = new System.Drawing.Font( f, System.Drawing.FontStyle.Italic );
                    }
                }
                else if ( e.Column.FieldName == "nReiDays" )
                {
                    if ( ( long )dr[ "nReiDays" ] == 0 )
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
        }

        void InitHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add( this, ZalneNex.Utility.HelpType.会员生日提醒 );
            ZalneNex.Utility.HelpManager.Instance.AddClick( simpleButton1, ZalneNex.Utility.HelpType.会员生日提醒 );
            ZalneNex.Utility.HelpManager.Instance.AddClick( m_pMenu_Config, ZalneNex.Utility.HelpType.会员生日提醒 );
        }

        public void RefreshTheData( object sender, EventArgs e )
        {
            if ( !m_bLoaded )
            {
                return;
            }
            // The new table replaces the grid's data source before Filter runs, because Filter
            // sets the row filter on that table's DefaultView.
            string strSql = string.Format( "", DateTime.Now.Year );
            DataTable dt = obriTro.Data.DataMgr.Instance.ExecuteForTable( strSql );
            CalcLunarBirthday( dt );
            gridControl1.DataSource = dt;
            Filter();
        }

        /// <summary>
        /// Only rows whose type column is 2 are rewritten. The stored month and day are read as a
        /// lunar month and day and mapped to Gregorian dates for the previous and the current lunar
        /// year.
        /// </summary>
        private static void CalcLunarBirthday( DataTable dt )
        {
            ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();
            foreach ( DataRow dr in dt.Rows )
            {
                long nType = ( long )dr[ "" ];
                long nDays = -1;
                if ( nType == 2 )
                {
                    DateTime dBirthday = ( DateTime )dr[ "" ];
                    try
                    {
                        DateTime dLastYear = calendar.ToDateTime( DateTime.Now.Year - 1, ToCalendarMonth( calendar, DateTime.Now.Year - 1, dBirthday.Month ), dBirthday.Day, 0, 0, 0, 0 );
                        DateTime dThisYear = calendar.ToDateTime( DateTime.Now.Year, ToCalendarMonth( calendar, DateTime.Now.Year, dBirthday.Month ), dBirthday.Day, 0, 0, 0, 0 );
                        // A date in the previous lunar year can still fall on or after today early
                        // in the Gregorian year, and it is then the next birthday. For example, if
                        // dLastYear is 5 days after today, nDays becomes 5.
                        if ( dLastYear >= DateTime.Now.Date )
                        {
                            dBirthday = dLastYear;
                        }
                        else
                        {
                            dBirthday = dThisYear;
                        }
                        // A birthday already past this year is marked -1 and is not carried
                        // forward to the next year.
                        if ( dBirthday < DateTime.Now.Date )
                        {
                            nDays = -1;
                        }
                        else
                        {
                            nDays = dBirthday.Subtract( DateTime.Now.Date ).Days;
                        }
                    }
                    catch ( Exception ex )
                    {
                        ZalneNex.PublicFunc.ShowExceptionErr( ex, MethodBase.GetCurrentMethod(), new string[ 0 ] );
                        nDays = -1;
                    }
                    dr[ "" ] = nDays;
                }
            }
        }

        /// <summary>
        /// GetLeapMonth returns 0 when the year has no leap month, or the position of the leap
        /// month. Months from that position onward shift by one. For example, if it returns 7,
        /// stored month 6 stays 6 and month 7 becomes 8.
        /// </summary>
        private static int ToCalendarMonth( ChineseLunisolarCalendar calendar, int nYear, int nMonth )
        {
            int nLeap = calendar.GetLeapMonth( nYear );
            return ( nLeap > 0 && nMonth >= nLeap ) ? nMonth + 1 : nMonth;
        }

        protected void Filter()
        {
            if ( !m_bLoaded )
            {
                return;
            }
            string strFilter = "";
            // When checkEdit2 is checked, its condition replaces the day limit from calcEdit2.
            if ( checkEdit2.Checked )
            {
                strFilter += string.Format( "", new object[ 0 ] );
            }
            else
            {
                strFilter += string.Format( "", ( int )calcEdit2.Value );
            }
            if ( comboBoxEdit1.Text.Trim() != "" )
            {
                strFilter += string.Format( "", comboBoxEdit1.Text.Trim() );
            }
            if ( textEdit2.Text.Trim() != "" )
            {
                strFilter += string.Format( "", textEdit2.Text.Trim() );
            }
            // Each non-empty search box appends one more condition to the filter text.
            if ( textEdit1.EditValue != null && textEdit1.Text.Trim() != "" )
            {
                strFilter += string.Format( "", textEdit1.Text.Trim() );
            }
            if ( strFilter.Length > 0 )
            {
                strFilter = strFilter.Remove( 0, "".Length );
            }
            // An invalid filter expression throws here. The error is shown together with the
            // filter text, and the previous row filter stays in place.
            try
            {
                ( gridControl1.DataSource as DataTable ).DefaultView.RowFilter = strFilter;
            }
            catch ( Exception ex )
            {
                ZalneNex.PublicFunc.ShowExceptionErr( ex, MethodBase.GetCurrentMethod(), new string[] { strFilter } );
            }
        }

        /// <summary>
        /// Every search control is wired to this handler, so any edit refilters the rows already
        /// loaded without running the query again.
        /// </summary>
        void fMembeBirthEdit_EditValueChanged( object sender, EventArgs e )
        {
            Filter();
        }

        #region  IPrint 成员
        /// <summary>
        /// 打印表格
        /// </summary>
        public   void Print( bool bPreview )
        {
            // The same grid-wide print is used whatever bPreview holds.
            obriTro.Data.ThisPublic.Print( gridControl1, Text );
        }
        #endregion

        #region IExport 成员

        public   void Export()
        {
            obriTro.Data.ThisPublic.Export( gridControl1, Text);
        }
        #endregion

        void m_pMenu_Print_Click( object sender, EventArgs e )
        {
            Print( true );
        }

        void m_pMenu_Export_Click( object sender, EventArgs e )
        {
            Export();
        }

        /// <summary>
        /// Called once from the load handler. A second call would attach each handler again.
        /// </summary>
        public   void InitPopMenu()
        {
            m_pMenu_Print.Click += new EventHandler( m_pMenu_Print_Click );
            m_pMenu_Export.Click += new EventHandler( m_pMenu_Export_Click );
            m_pMenu_Refresh.Click += new EventHandler( m_pMenu_Refresh_Click );
        }

        void m_pMenu_Refresh_Click( object sender, EventArgs e )
        {
            // This copies from gridView1 and does not rerun the query.
            obriTro.Data.ThisPublic.Copy( gridView1 );
        }

        void checkEdit1_CheckedChanged( object sender, EventArgs e )
        {
            // calcEdit1 can be edited only while the alarm is switched on.
            calcEdit1.Enabled = checkEdit1.Checked;
            // While the form loads, the saved setting is only being shown, so no message is given.
            if ( m_bLoaded && !checkEdit1.Checked )
            {
                ZalneNex.Dev.PublicFunc.MsgSuccess( "" );
            }
        }
    }
}


#pragma warning disable 1591
