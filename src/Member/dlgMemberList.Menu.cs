/*
 * Wires the member list's grid menu and filter controls to their actions. Print and export hand
 * the grid and the form caption to ThisPublic. The period combo fills the start and end date
 * editors before reloading. Row actions read the focused row of gridView1 and pass one of its
 * columns to a viewer or editor, while mnuAdd_Click deletes every selected member inside one
 * DataMgr transaction. The isLoaded flag is shared: handlers that change several filter controls
 * clear it during the changes and then call RefreshTheData once themselves.
 */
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
            ThisPublic.Print(gridControl1, this.Text);
        }
        #endregion
        #region 导出，子类实现接口
        /// <summary>
        /// 导出
        /// </summary>
        public void Export()
        {
            ThisPublic.Export(gridControl1, this.Text);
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
        /// <summary>
        /// Turns the chosen period text into a start/end date range; when the text matches none of
        /// the known entries, the date editors keep their current values.
        /// </summary>
        private void mppDateScop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is put back only if it was set on entry, so a form that is not yet loaded
            // stays marked as not loaded after this handler.
            bool autoRefresh = isLoaded;
            if (autoRefresh)
            {
                isLoaded = false;
            }

            string scope = cmbPeriod.Text;
            if (scope != null)
            {
                if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180268))
                {
                    dtpStart.EditValue = dtpEnd.EditValue = DateTime.Now;
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180276))
                {
                    dtpStart.EditValue = DateTime.Now.AddDays(-30);
                    dtpEnd.EditValue = DateTime.Now;
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180288))
                {
                    dtpStart.EditValue = DateTime.Parse(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180328)));
                    // The end is one day before start plus one month, so a start on the first of a
                    // 30-day month gives an end on its 30th.
                    dtpEnd.EditValue = ((DateTime)dtpStart.EditValue).AddMonths(1).AddDays(-1);
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180296))
                {
                    dtpStart.EditValue = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180352)));
                    dtpEnd.EditValue = ((DateTime)dtpStart.EditValue).AddMonths(1).AddDays(-1);
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180304))
                {
                    // Integer division yields the first month of the current quarter, e.g. month 8
                    // gives (7 / 3) * 3 + 1 = 7, and month 3 gives 1.
                    int month = (DateTime.Now.Month - 1) / 3 * 3 + 1;
                    // A substring of the formatted current date is replaced by that first month
                    // before parsing, so the parsed start falls in the quarter's first month.
                    string begin = DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180376)).Replace(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180400), month.ToString());
                    dtpStart.EditValue = DateTime.Parse(begin);
                    // Adding three months and subtracting one day makes the range end on the day
                    // before the next quarter's start.
                    dtpEnd.EditValue = ((DateTime)dtpStart.EditValue).AddMonths(3).AddDays(-1);
                }
                else if (scope == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180312))
                {
                    dtpStart.EditValue = DateTime.Parse(DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180408)));
                    dtpEnd.EditValue = ((DateTime)dtpStart.EditValue).AddYears(1).AddDays(-1);
                }
            }

            // The date editors stay editable only when the period text equals a specific entry;
            // for every other period they are locked to the computed range.
            dtpStart.Enabled = cmbPeriod.Text == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180432);
            dtpEnd.Enabled = cmbPeriod.Text == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180440);

            if (autoRefresh)
            {
                isLoaded = true;
            }
            // The reload runs whether or not the form was loaded on entry.
            RefreshTheData(null, EventArgs.Empty);
        }
        private void 日志记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLog();
        }
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Requires the 会员管理_修改 power, a focused row and Main.Instance.CanUse before opening
            // the editor for the row's id.
            if (DataUser.HasPowerWithMsg(PowerType.会员管理_修改) == false) return;

            DataRow dr = gridView1.GetFocusedDataRow();
            if (dr == null) return;
            if (Main.Instance.CanUse() == false) return;

            // The grid reloads only when EditMember returns true.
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
            // Clearing the flag while each filter control is reset lets the single RefreshTheData
            // call at the end reload the list.
            isLoaded = false;
            this.txtMemberName.Text = "";
            this.txtCardNumber.Text = "";
            this.cmbMemberType.EditValue = null;
            this.cmbAmountCompare.SelectedIndex = 0;
            this.calcAmount.Value = 0;
            this.cmbPeriod.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180448);
            this.checkEdit1.Checked = true;
            this.checkEdit2.Checked = true;
            isLoaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        #endregion

        #region 表格右键函数
        /// <summary>
        /// Attaches every menu handler with +=, so calling this a second time would make each click
        /// run its handler twice.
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
            dr = gridView1.GetFocusedDataRow();
            if (dr == null) return;

            string s = dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180718)].ToString();
            ShowMemberInfo(s);
        }
        private void 复制会员卡号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gridView1.GetFocusedDataRow();
            if (dr == null) return;

            long id = (long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180726)];
            ShowMemberCard(id);
        }
        private void gvMember_DoubleClick(object sender, EventArgs e)
        {
            // Routes a double-click through the same handler as the 调整积分记录 menu item, including
            // its null-row check.
            调整积分记录ToolStripMenuItem.PerformClick();
        }
        private void 调分积分详细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowJifenDetail(gridView1);
        }
        private void 调整积分记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gridView1.GetFocusedDataRow();
            if (dr == null) return;

            string s = "";

            s = dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180702)].ToString();
            ShowJifenAdjustRecord(s);
        }
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            dr = gridView1.GetFocusedDataRow();
            if (dr == null) return;

            string s = dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180710)].ToString();
            ShowMemberRecord(s);
        }
        private void mnuAdd_Click(object sender, EventArgs e)
        {
            // Deletion of all selected rows is gated by the 会员管理_删除 power, a non-empty selection,
            // Main.Instance.CanUse and a yes/no confirmation, in that order.
            if (DataUser.HasPowerWithMsg(PowerType.会员管理_删除) == false) return;

            if (gridView1.SelectedRowsCount == 0)
            {
                XtraMessageBox.Show(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180464));
                return;
            }

            if (Main.Instance.CanUse() == false) return;
            if (ZalneNex.PublicFunc.MsgQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180498)) == false) return;

            bool ok = true;
            int[] rowids = gridView1.GetSelectedRows();
            // Keeps the first selected row handle so focus can be moved near it after the grid is
            // refreshed.
            int first = rowids[0];
            // All deletions share one transaction, so a refusal or failure on any row rolls back
            // the rows already deleted in this loop.
            DataMgr.Instance.BeginTrans();

            foreach (int rowid in rowids)
            {
                DataRow dr = gridView1.GetDataRow(rowid);
                long id = (long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180534)];
                // A member that CanDeleteMember rejects stops the loop; the message is built from
                // two columns of that row.
                if (DataCRUD.CanDeleteMember(id) == false)
                {
                    string msg = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180542), dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180648)], dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180656)]);
                    XtraMessageBox.Show(msg);
                    ok = false;
                    break;
                }

                // A false result from DeleteMemberInfo also ends the loop and leads to a rollback.
                ok = DataCRUD.DeleteMemberInfo(id);
                if (ok == false) break;
            }

            if (ok)
            {
                // The commit runs only when every selected row passed the check and was deleted.
                DataMgr.Instance.Commit();
                Main.Instance.RefreshAllForm();
                // Focus moves to the row handle just before the first selected one; when the first
                // selected handle is 0, this sets -1.
                gridView1.FocusedRowHandle = first - 1;
                XtraMessageBox.Show(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180664));
            }
            else
            {
                DataMgr.Instance.Rollback();
                XtraMessageBox.Show(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(180678));
            }
        }
        #endregion
        #region 弹出菜单项事件函数
        private void mnuStyle_Click(object sender, EventArgs e)
        {
            ChangeStyle();
        }

        #endregion
    }
}
