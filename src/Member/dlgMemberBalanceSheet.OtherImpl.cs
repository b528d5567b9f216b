/*
 * A member balance report form lets the user pick a date range with two date editors and shift it
 * with buttons, then fills one of two grids from MemberData. When the range collapses to a single
 * day it loads the balances before that day; otherwise it loads the per-range detail table. Both
 * editors' change events and the Shown event use the same rule, so any edit to either date re-runs
 * a query. Print, export and copy act on either grid, and print and export do nothing unless
 * MemberData.HasMemberPower returns true.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Utility;
using ZalneNex.Report;
using obriTro.Data;


namespace obriTro.Member
{
    /// <summary>
    /// 会员资金统计
    /// </summary>
    public partial class dlgMemberBalanceSheet : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        #region 自定义函数
        //重新设置日期
        private void ResetDate(DateTime dt0, DateTime dt1)
        {
            // Each editor is assigned only when its value differs, because an assignment raises
            // EditValueChanged and re-runs a database query.
            if (!dt0.Equals(ctlBeginDate.EditValue))
                ctlBeginDate.EditValue = dt0;

            if (!dt1.Equals(ctlEndDate.EditValue))
                ctlEndDate.EditValue = dt1;

        }


        //改变月份
        private void ChangeMonth(int n)
        {
            // The begin editor is cast directly, so it must already hold a DateTime when this
            // runs.
            DateTime dt = (DateTime)(ctlBeginDate.EditValue);
            DateTime t = dt.AddMonths(n);
            // Setting the begin date fires its change handler, and setting the end date below
            // fires another, so one month step runs two queries.
            ctlBeginDate.EditValue = t;

            DateTime last;
            if (t > DateTime.Now)
            {
                // When the target month is still ahead of now, the end day is today's day number,
                // clamped to that month's length; if today is the 31st and the target month has 30
                // days, the end day is the 30th.
                last = new DateTime(t.Year, t.Month, Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(t.Year, t.Month)));
            }
            else
            {
                // For a past start, the end is one month on, less a day: a start on the 1st ends
                // on that month's last day, and a start on the 15th ends on the 14th of the next
                // month.
                last = t.AddMonths(1).AddDays(-1);
            }
            ctlEndDate.EditValue = last;
        }

        //改变时间
        private void ChangeDate(bool bNext)
        {
            DateTime dt0 = (DateTime)ctlBeginDate.EditValue;
            DateTime dt1 = (DateTime)ctlEndDate.EditValue;

            System.TimeSpan ts;
            if (bNext)
            {
                // One whole day; both ends move by the same span, so the length of the range stays
                // the same.
                ts = new TimeSpan(1, 0, 0, 0, 0);
            }
            else
            {
                ts = new TimeSpan(-1, 0, 0, 0, 0);
            }

            ctlBeginDate.EditValue = dt0.Add(ts);
            ctlEndDate.EditValue = dt1.Add(ts);
        }
        #endregion


        #region 控件事件函数

        private void ctlBeginDate_EditValueChanged(object sender, EventArgs e)
        {
            // Equal begin and end dates mean a single-day snapshot query; any other pair loads the
            // detail table for the range.
            ZalneNex.Dev.DevDateEdit.GetBetweenDate(out DateTime tBeginDate, out DateTime tEndDate, ctlBeginDate, ctlEndDate);
            if (tBeginDate == tEndDate)
            {
                queryMemberBalance(tBeginDate);
            }
            else
            {
                queryMemberBlance_Detail(tBeginDate, tEndDate);
            }
        }

        private void ctlEndDate_EditValueChanged(object sender, EventArgs e)
        {
            ZalneNex.Dev.DevDateEdit.GetBetweenDate(out DateTime tBeginDate, out DateTime tEndDate, ctlBeginDate, ctlEndDate);
            if (tBeginDate == tEndDate)
            {
                queryMemberBalance(tBeginDate);
            }
            else
            {
                queryMemberBlance_Detail(tBeginDate, tEndDate);
            }
        }
        
        /// <summary>
        /// Fills the detail grid for the range and titles both group boxes with the formatted range
        /// text.
        /// </summary>
        private void queryMemberBlance_Detail(DateTime tBeginDate, DateTime tEndDate)
        {
            DataTable dtInfo = MemberData.QueryMemberBalance_Detail(tBeginDate, tEndDate);

            // The data source is cleared before the new table is bound, so the grid rebinds to the
            // fresh result.
            this.grpMemberBalance_Detail.DataSource = null;
            this.grpMemberBalance_Detail.DataSource = dtInfo;
            DevFunc.SelectGridRow(this.viewMemberBalance_Detail, 0, (int)DevFunc.SelectType.First);

            // The range is read again from the editors, so the title and the button state below
            // follow what the editors show now.
            DevDateEdit.GetBetweenDate(out tBeginDate, out tEndDate, ctlBeginDate, ctlEndDate);
            gcMemberBalance.Text = DevDateEdit.FormatBetweenDate(ctlBeginDate, ctlEndDate) + "会员余额列表";
            gcMemberBalance_Detail.Text = DevDateEdit.FormatBetweenDate(ctlBeginDate, ctlEndDate) + "会员余额列表";

            // A one-day range turns the detail toggle off, hides the detail panel and enables the
            // day and month step buttons; a longer range disables all four step buttons.
            if (tBeginDate == tEndDate)
            {
                this.ctlIsDetail.Checked = false;
                gcMemberBalance_Detail.Visible = false;

                this.ctlMonthLessOne.Enabled = true;
                this.ctlMonthAddOne.Enabled = true;
                this.ctlDateLessOne.Enabled = true;
                this.ctlDateAddOne.Enabled = true;
            }
            else
            {
                this.ctlMonthLessOne.Enabled = false;
                this.ctlMonthAddOne.Enabled = false;
                this.ctlDateLessOne.Enabled = false;
                this.ctlDateAddOne.Enabled = false;
            }
        }
        private void queryMemberBalance(DateTime tInDate)
        {
            // The title calls the list the balances before the given day, shown to the day in
            // yyyy-MM-dd form.
            string tTitle = tInDate.ToString("yyyy-MM-dd") + "之前会员余额列表";
            this.gcMemberBalance.Text = tTitle;
            DataTable dtInfo = MemberData.QueryMemberBalance(tInDate);
            
            this.grpMemberBalance.DataSource = null;
            this.grpMemberBalance.DataSource = dtInfo;
            DevFunc.SelectGridRow(this.viewMemberBalance, 0, (int)DevFunc.SelectType.First);
        }

        private void btuEndDate_Click(object sender, EventArgs e)
        {
            // Only the end date moves to now; the begin date stays, so the range can grow or
            // shrink.
            ctlEndDate.EditValue = DateTime.Now;
        }
        private void btuMonthLessOne_Click(object sender, EventArgs e)
        {
            ChangeMonth(-1);
        }

        private void btuMonthAddOne_Click(object sender, EventArgs e)
        {
            ChangeMonth(1);
        }
        private void btuBeginYear_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // Sets the range from the first of January of the current year, at midnight, to now.
            ResetDate(new DateTime(dt.Year, 1, 1, 0, 0, 0), dt);
        }
        private void btuDateLessOne_Click(object sender, EventArgs e)
        {
            ChangeDate(false);
        }

        private void btuDateAddOne_Click(object sender, EventArgs e)
        {
            ChangeDate(true);
        }

        #endregion



        #region 窗体
        public dlgMemberBalanceSheet()
        {
            InitializeComponent();
        }

        private void dlgMemberBalanceSheet_Load(object sender, EventArgs e)
        {
            // The grids are set up before their column settings are loaded.
            DevFunc.InitGrid(this.viewMemberBalance);
            DevFunc.InitGrid(this.viewMemberBalance_Detail);

            // Each grid gets its own settings key made from the form name plus a suffix, so the
            // two grids keep separate column layouts.
            DevColumnConfig.Instance.InitGridColumnConfig(this.viewMemberBalance, ctlPopupMenu, this.Name + "_MemberBalance");
            DevColumnConfig.Instance.InitGridColumnConfig(this.viewMemberBalance_Detail, ctlPopupMenu, this.Name + "_MemberBalance_Detail");


            
            //帮助
            HelpManager.Instance.Add(this.btuBeginYear, HelpType.QueryNotice);
            HelpManager.Instance.Add(this.btuDateAddOne, HelpType.QueryNotice);
            HelpManager.Instance.Add(this.btuDateLessOne, HelpType.QueryNotice);
            HelpManager.Instance.Add(this.btuEndDate, HelpType.QueryNotice);
            HelpManager.Instance.Add(this.btuMonthAddOne, HelpType.QueryNotice);
            HelpManager.Instance.Add(this.btuMonthLessOne, HelpType.QueryNotice);

            HelpManager.Instance.AddClick(this.ctlIsDetail, HelpType.QueryNotice);
            HelpManager.Instance.AddClick(this.ctlMonthLessOne, HelpType.QueryNotice);
            HelpManager.Instance.AddClick(this.ctlMonthAddOne, HelpType.QueryNotice);
            HelpManager.Instance.AddClick(this.ctlDateLessOne, HelpType.QueryNotice);
            HelpManager.Instance.AddClick(this.ctlDateAddOne, HelpType.QueryNotice);
            HelpManager.Instance.AddClick(this.gcMemberBalance, HelpType.QueryNotice);
            HelpManager.Instance.AddClick(this.gcMemberBalance_Detail, HelpType.QueryNotice);

            HelpManager.Instance.Add(this.ctlBeginDate, HelpType.QueryNotice);
            HelpManager.Instance.Add(this.ctlEndDate, HelpType.QueryNotice);
            // Help is attached to the step buttons, the check and group controls, the date editors
            // and the form itself.
            HelpManager.Instance.Add(this, HelpType.QueryNotice);
        }

        private void dlgMemberBalanceSheet_Shown(object sender, EventArgs e)
        {
            // The first query runs in Shown, after loading ends, using whatever dates the editors
            // hold at that point.
            DevDateEdit.GetBetweenDate(out DateTime tBeginDate, out DateTime tEndDate, ctlBeginDate, ctlEndDate);
            if (tBeginDate == tEndDate)
            {
                queryMemberBalance(tBeginDate);
            }
            else
            {
                queryMemberBlance_Detail(tBeginDate, tEndDate);
            }

        }

        public void Print()
        {
            // Without member permission the call returns quietly, with no message.
            if (MemberData.HasMemberPower())
            {
                // Only the summary grid is printed, with the group box caption as its title; the
                // detail grid has its own menu handlers.
                ThisPublic.Print(this.grpMemberBalance, this.gcMemberBalance.Text);
            }
        }

        public void Export()
        {
            if (MemberData.HasMemberPower())
            {
                ThisPublic.Export(this.grpMemberBalance, this.gcMemberBalance.Text);
            }
        }
        #endregion


        #region 右键菜单
        private void ctmCopy_Click(object sender, EventArgs e)
        {
            //复制Grid上的数据到剪贴板上
            ThisPublic.Copy(this.viewMemberBalance);
        }

        private void ctmPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void ctmExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        /// <summary>
        /// The _1 handlers are the detail grid's menu items and act on the detail grid and caption.
        /// </summary>
        private void ctmCopy_Click_1(object sender, EventArgs e)
        {
            //复制Grid上的数据到剪贴板上
            ThisPublic.Copy(this.viewMemberBalance_Detail);
        }

        private void ctmPrint_Click_1(object sender, EventArgs e)
        {
            // Uses the same permission check as Print, applied here to the detail grid.
            if (MemberData.HasMemberPower())
            {
                ThisPublic.Print(this.grpMemberBalance_Detail, this.gcMemberBalance_Detail.Text);
            }
        }

        private void ctmExport_Click_1(object sender, EventArgs e)
        {
            if (MemberData.HasMemberPower())
            {
                ThisPublic.Export(this.grpMemberBalance_Detail, this.gcMemberBalance_Detail.Text);
            }
        }

        #endregion

        /// <summary>
        /// 退出时要做的事情
        /// </summary>
        public long OnClose()
        {
            // Always returns 0; closing this form releases nothing.
            return 0;
        }
    }
}
