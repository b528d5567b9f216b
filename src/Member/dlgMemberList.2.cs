using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex.Interface;
using DevExpress.XtraBars;
using obriTro.Data;

namespace obriTro.Member
{
    public partial class dlgMemberList : XtraForm, IRefresh, IPrint, IExport
    {
        #region 打印，子类实现打印接口
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="bPreview">是否预览</param>
        public void Print(bool bPreview)
        {
            // The preview flag is not used. Printing always goes through PrintGrid with the form
            // caption as the title.
            PrintGrid(gcMember, this.Text);
        }
        #endregion
        #region 导出，子类实现接口
        /// <summary>
        /// 导出
        /// </summary>
        public void Export()
        {
            ExportGrid(gcMember, this.Text);
        }
        #endregion
        #region 打印、预览、导出事件函数
        private void mmsPrint_Click(object sender, EventArgs e)
        {
            Print(true);
        }

        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export();
        }
        #endregion

        #region 刷新数据，查询等事件函数
        private void mppDateScop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Automatic refresh is switched off while both date editors are set. This keeps their
            // change events from refreshing with a half-updated range. It is switched back on only
            // if it was on before.
            bool autoRefresh = bAutoRefresh;
            if (autoRefresh)
            {
                bAutoRefresh = false;
            }

            string scope = mppDateScop.Text;
            if (scope != null)
            {
                if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180268))
                {
                    // Both ends are set to the current moment, including its time of day.
                    dtBegin.EditValue = dtEnd.EditValue = DateTime.Now;
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180276))
                {
                    dtBegin.EditValue = DateTime.Now.AddDays(-30);
                    dtEnd.EditValue = DateTime.Now;
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180288))
                {
                    dtBegin.EditValue = DateTime.Parse(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180328)));
                    // The last day of the month is the first day plus one month, minus one day.
                    // This handles short months: February 1 gives February 28, or February 29 in a
                    // leap year.
                    dtEnd.EditValue = ((DateTime)dtBegin.EditValue).AddMonths(1).AddDays(-1);
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180296))
                {
                    dtBegin.EditValue = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180352)));
                    dtEnd.EditValue = ((DateTime)dtBegin.EditValue).AddMonths(1).AddDays(-1);
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180304))
                {
                    // Start month of the current quarter: (Month - 1) / 3 * 3 + 1 maps 1–3 to 1,
                    // 4–6 to 4, 7–9 to 7 and 10–12 to 10. For example, August gives (8 - 1) / 3 *
                    // 3 + 1 = 7.
                    int month = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                    string begin = DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180376)).Replace(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180400), month.ToString());
                    dtBegin.EditValue = DateTime.Parse(begin);
                    // A quarter ends three months after its first day, less one day. For example,
                    // July 1 gives September 30.
                    dtEnd.EditValue = ((DateTime)dtBegin.EditValue).AddMonths(3).AddDays(-1);
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180312))
                {
                    dtBegin.EditValue = DateTime.Parse(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180408)));
                    dtEnd.EditValue = ((DateTime)dtBegin.EditValue).AddYears(1).AddDays(-1);
                }
            }

            // The date editors can only be edited for one particular scope text. Every preset
            // scope fills them and locks them.
            dtBegin.Enabled = mppDateScop.Text == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180432);
            dtEnd.Enabled = mppDateScop.Text == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180440);

            if (autoRefresh)
            {
                bAutoRefresh = true;
            }
            // Refreshes once, after both dates and their enabled states are final.
            RefreshTheData(null, EventArgs.Empty);
        }
        private void 日志记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLog(GetMainForm());
        }
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler opens the member editor, so it is guarded by the edit permission. It
            // re-reads the grid only when EditMember returns true.
            if (HasPower(PowerType.会员管理_修改) == false) return;

            DataRow dr = gvMember.GetFocusedDataRow();
            if (dr == null) return;
            // The permission check runs first, then the focused row is checked, then CheckRight.
            // Nothing happens without a focused row.
            if (CheckRight(GetMainForm()) == false) return;

            if (EditMember((long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180456)]))
            {
                RefreshTheData(null, EventArgs.Empty);
            }
        }
        private void btnFilter_Click(object sender, EventArgs e)
        {
            Filter();
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Turns automatic refresh off so that clearing each filter control does not trigger
            // its own query. One refresh runs at the end.
            bAutoRefresh = false;
            this.txtSearch.Text = "";
            this.txtCardNo.Text = "";
            this.lueMemberLevel.EditValue = null;
            this.cboDayJj.SelectedIndex = 0;
            this.spnJifen.Value = 0;
            // Setting the scope text raises the scope handler, which also sets the dates and
            // refreshes the data.
            this.mppDateScop.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180448);
            this.rdoAllLevel.Checked = true;
            this.rdoAllMember.Checked = true;
            bAutoRefresh = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        #endregion

        #region 表格右键函数
        /// <summary>
        /// Wires the grid context-menu items to their handlers. Calling it more than once adds the
        /// handlers again, so each click would then run more than once.
        /// </summary>
        public void InitPopMenu()
        {
            this.mmsPrint.Click += this.mmsPrint_Click;
            this.调整积分记录ToolStripMenuItem.Click += this.调整积分记录ToolStripMenuItem_Click;
            this.调分积分详细ToolStripMenuItem.Click += this.调分积分详细ToolStripMenuItem_Click;
            this.导出ToolStripMenuItem.Click += this.导出ToolStripMenuItem_Click;
            this.刷新ToolStripMenuItem.Click += this.刷新ToolStripMenuItem_Click;
            this.日志记录ToolStripMenuItem.Click += this.日志记录ToolStripMenuItem_Click;
            this.mnuAdd.Click += this.mnuAdd_Click;
            this.mnuEdit.Click += this.mnuEdit_Click;
            this.mnuDelete.Click += this.mnuDelete_Click;
            this.复制会员卡号ToolStripMenuItem.Click += this.复制会员卡号ToolStripMenuItem_Click;
            this.mnuStyle.Click += this.mnuStyle_Click;
        }
        private void mnuEdit_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gvMember.GetFocusedDataRow();
            if (dr == null) return;

            string s = dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180718)].ToString();
            ShowMemberInfo(s);
        }
        private void 复制会员卡号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gvMember.GetFocusedDataRow();
            if (dr == null) return;

            long id = (long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180726)];
            ShowMemberCard(id);
        }
        private void gvMember_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the grid runs the same action as this menu item, including its
            // focused-row check.
            调整积分记录ToolStripMenuItem.PerformClick();
        }
        private void 调分积分详细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowJifenDetail(gvMember);
        }
        private void 调整积分记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gvMember.GetFocusedDataRow();
            if (dr == null) return;

            string s = "";

            s = dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180702)].ToString();
            ShowJifenAdjustRecord(s);
        }
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gvMember.GetFocusedDataRow();
            if (dr == null) return;

            string s = dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180710)].ToString();
            ShowMemberRecord(s);
        }
        private void mnuAdd_Click(object sender, EventArgs e)
        {
            // Deleting requires the delete permission, at least one selected row, CheckRight and
            // the user's confirmation, in that order.
            if (HasPower(PowerType.会员管理_删除) == false) return;

            if (gvMember.SelectedRowsCount == 0)
            {
                ShowMessage(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180464));
                return;
            }

            if (CheckRight(GetMainForm()) == false) return;
            if (Confirm(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180498)) == false) return;

            bool ok = true;
            int[] rowids = gvMember.GetSelectedRows();
            // GetSelectedRows is only read after the zero-count check above, so index 0 always
            // exists here.
            int first = rowids[0];
            // All selected members are deleted inside one transaction. A single refused or failed
            // row rolls back the deletes that already succeeded in this loop.
            GetDb().BeginTransaction();

            foreach (int rowid in rowids)
            {
                DataRow dr = gvMember.GetDataRow(rowid);
                long id = (long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180534)];
                // The check stops the whole batch at the first member that cannot be deleted. Its
                // message names that row, and nothing is deleted.
                if (CanDeleteMember(id) == false)
                {
                    string msg = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180542), dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180648)], dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180656)]);
                    ShowMessage(msg);
                    ok = false;
                    break;
                }

                ok = DeleteMember(id);
                if (ok == false) break;
            }

            if (ok)
            {
                GetDb().Commit();
                RefreshMain(GetMainForm());
                // Moves focus to the row just above the first selected row after the refresh. If
                // the first selected row was row 0, this becomes -1.
                gvMember.FocusedRowHandle = first - 1;
                ShowMessage(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180664));
            }
            else
            {
                GetDb().Rollback();
                ShowMessage(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180678));
            }
        }
        #endregion
        #region 弹出菜单项事件函数
        private void mnuStyle_Click(object sender, EventArgs e)
        {
            ChangeStyle(GetMainForm());
        }

        #endregion
    }
}
