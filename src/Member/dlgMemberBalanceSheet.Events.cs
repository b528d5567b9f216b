/*
 * Event handlers for a member balance grid: a date-range preset list fills the two anchor dates
 * and reloads the data, the filter controls reapply the filter, and a popup menu offers column
 * setup, print, export, deleting a recharge record and editing one. The bInitial flag gates
 * reloads: handlers clear it while they change controls in bulk and restore it before calling
 * RefreshTheData once. InitPopMenu must run once before the menu items do anything, and calling it
 * again would subscribe each handler a second time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraEditors;

using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Interface;
using DevExpress.Utils;
using obriTro.Data;
using DevExpress.XtraGrid.Repository;
using DevExpress.Data;

namespace obriTro.Member
{
    public partial class dlgMemberBalanceSheet : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Values are cast straight from dtpDateCondition.SelectedIndex, so their order must match
        /// the order of the dropdown items.
        /// </summary>
        private enum _enumTiesheetType
        {
            今天 = 0,
            最近30天 = 1,
            月报 = 2,
            上个月 = 3,
            季报 = 4,
            年报 = 5,
            自定义 = 6
        }

        private void FilterChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void dtpDateCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a flag that was set is restored at the end, so a call made while bInitial is
            // already false leaves it false.
            bool bRefresh = bInitial;
            if (bRefresh)
            {
                // Cleared so that handlers gated on bInitial, as lueMember_EditValueChanged is,
                // skip their reload while the anchors change.
                bInitial = false;
            }

            _enumTiesheetType enumType = (_enumTiesheetType)dtpDateCondition.SelectedIndex;
            switch (enumType)
            {
                case _enumTiesheetType.今天:
                    {
                        dteAnchor1.EditValue = dteAnchor2.EditValue = DateTime.Now;
                        break;
                    }
                case _enumTiesheetType.最近30天:
                    {
                        dteAnchor1.EditValue = DateTime.Now.AddDays(-30);
                        dteAnchor2.EditValue = DateTime.Now;
                        break;
                    }
                case _enumTiesheetType.月报:
                    {
                        dteAnchor1.EditValue = Convert.ToDateTime(DateTime.Now.ToString(""));
                        dteAnchor2.EditValue = ((DateTime)dteAnchor1.EditValue).AddMonths(1).AddDays(-1);
                        break;
                    }
                case _enumTiesheetType.上个月:
                    {
                        dteAnchor1.EditValue = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString(""));
                        dteAnchor2.EditValue = ((DateTime)dteAnchor1.EditValue).AddMonths(1).AddDays(-1);
                        break;
                    }
                case _enumTiesheetType.季报:
                    {
                        DateTime dtNow = DateTime.Now;
                        // Rounds the month down to the first month of its quarter, e.g. August: (8
                        // - 1) / 3 = 2, 2 * 3 + 1 = 7.
                        int nSeason = (dtNow.Month - 1) / 3 * 3 + 1;
                        string nBIndex = DateTime.Now.ToString("") + "" + nSeason.ToString();
                        dteAnchor1.EditValue = Convert.ToDateTime(nBIndex);
                        // The end date is the start plus three months minus one day, matching the
                        // one-month and one-year cases.
                        dteAnchor2.EditValue = ((DateTime)dteAnchor1.EditValue).AddMonths(3).AddDays(-1);
                        break;
                    }
                case _enumTiesheetType.年报:
                    {
                        dteAnchor1.EditValue = Convert.ToDateTime(DateTime.Now.ToString(""));
                        dteAnchor2.EditValue = ((DateTime)dteAnchor1.EditValue).AddYears(1).AddDays(-1);
                        break;
                    }
                // 自定义 and any unmatched index leave both anchors as they are, so a range the user
                // typed stays in place.
                default:
                    {
                        break;
                    }
            }

            dteAnchor1.ToolTip = dtpDateCondition.Text + "";
            dteAnchor2.ToolTip = dtpDateCondition.Text + "";

            if (bRefresh)
            {
                bInitial = true;
            }
            // Runs whatever the flag was, so every change of preset reloads exactly once.
            RefreshTheData(null, EventArgs.Empty);
        }

        private void ResetCondition(object sender, EventArgs e)
        {
            // bInitial is held false while the conditions are reset so that the resulting change
            // events do not each trigger a reload.
            bInitial = false;
            cbxCompare.SelectedIndex = 0;
            calcValue.Value = 0m;
            dtpDateCondition.Text = "";
            bInitial = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void lueMember_EditValueChanged(object sender, EventArgs e)
        {
            if (!bInitial)
            {
                return;
            }
            // Skips values that are not a long, so an empty or partly entered selection does not
            // reload.
            if (!(lueMember.EditValue is long))
            {
                return;
            }
            RefreshTheData(null, EventArgs.Empty);
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // At least one of the two boxes must stay checked; unchecking the last one rechecks
            // the other, whose own handler then runs Filter.
            if (checkEdit1.Checked || checkEdit2.Checked)
            {
                Filter();
            }
            else
            {
                checkEdit2.Checked = true;
            }
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit2.Checked || checkEdit1.Checked)
            {
                Filter();
            }
            else
            {
                checkEdit1.Checked = true;
            }
        }

        public void Print(bool bPreview)
        {
            // bPreview is not passed on; printing and exporting both hand the grid and the form
            // title to ThisPublic.
            ThisPublic.Print(gridControl1, Text);
        }

        public void Export()
        {
            ThisPublic.Export(gridControl1, Text);
        }

        private void Print(object sender, EventArgs e)
        {
            Print(true);
        }

        private void Export(object sender, EventArgs e)
        {
            Export();
        }

        public void InitPopMenu()
        {
            toolStripMenuItem1.Click += ShowColumnSetting;
            toolStripMenuItem2.Click += Print;
            toolStripMenuItem3.Click += Export;
            toolStripMenuItem4.Click += DelRevolve;
            toolStripMenuItem5.Click += EditRevolveTime;  //新增修改充值时间 
        }

        private void ShowColumnSetting(object sender, EventArgs e)
        {
            gridView1.ShowCustomization();
        }

        private void PerformEditTime(object sender, EventArgs e)
        {
            // Clicking the menu item runs whatever InitPopMenu attached to it, which is
            // EditRevolveTime.
            toolStripMenuItem5.PerformClick();
        }

        private void DelRevolve(object sender, EventArgs e)
        {
            if (!DataUser.HasPowerWithMsg(PowerType.会员管理_会员充值))
                return;
            // The focused row is cast to DataRow, and null means no row is focused.
            System.Data.DataRow drv = (System.Data.DataRow)gridView1.GetFocusedRow();
            if (drv == null)
            {
                XtraMessageBox.Show("");
                return;
            }

            long nId = (long)drv["ID"];

            // A zero ID is treated as no record and nothing happens.
            if (0L != nId)
            {
                // The short-circuit means the delete only runs after the user confirms, and the
                // reload only happens when the delete reports success.
                if (ZalneNex.PublicFunc.MsgQuestion("确定要删除此充值记录吗？") && DataCRUD.DeleteMemberRechargeInfo(nId))
                {
                    RefreshTheData(null, EventArgs.Empty);
                }
            }
        }

        //新增修改充值时间 
        private void EditRevolveTime(object sender, EventArgs e)
        {
            if (!DataUser.HasPowerWithMsg(PowerType.会员管理_修改充值))
                return;
            System.Data.DataRow drv = (System.Data.DataRow)gridView1.GetFocusedRow();
            if (drv == null)
            {
                return;
            }
            // Editing needs both the 修改充值 permission and the administrator role, and a user
            // without the role gets no message.
            if (!DataUser.IsAdmin())
            {
                return;
            }
            if (drv[""].ToString() == "")
            {
                XtraMessageBox.Show("");
                return;
            }

            long nId = (long)drv["ID"];
            if (nId != 0L)
            {
                // The grid is reloaded only when the dialog returns true.
                if (dlgMemberRecharge.Show(nId, 0L))
                {
                    RefreshTheData(null, EventArgs.Empty);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The standard designer pattern frees components only on an explicit dispose, not from
            // the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
