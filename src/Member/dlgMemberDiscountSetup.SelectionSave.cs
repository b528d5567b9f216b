/*
 * A dialog loads every row of pos.Member into a left grid and lets the user tick members and move
 * them into a right grid, stamping each moved row with a discount rate and a sort flag; moving
 * rows back returns them to the left. Each grid is narrowed by a code substring and a user type,
 * applied through its DataTable's DefaultView.RowFilter without re-querying. Load prepares both
 * grids and the user-type combos, sets bInitial, then queries. Filter calls made before that
 * return at once. The right table starts as an empty clone of the left one, so rows can be
 * imported either way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Utility; 

namespace obriTro.Member
{
    public partial class dlgMemberDiscountSetup : DevExpress.XtraEditors.XtraForm
    {
        public dlgMemberDiscountSetup()
        {
            RunningApp.CreateForm(this);
            InitializeComponent();
        }

        /// <summary>
        /// Only the right grid is refiltered here, whatever control raises this event.
        /// </summary>
        void UserType_ValueChanged(object sender, EventArgs e)
        {
            FilterRight(); 
        }

        private void cboUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void txtCode_EditValueChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void btnClearCode_Click(object sender, EventArgs e)
        {
            // Setting EditValue to null raises EditValueChanged, which runs Filter; Filter skips
            // the code condition when EditValue is null.
            txtCode.EditValue = null;
        }

        private void txtRightCode_EditValueChanged(object sender, EventArgs e)
        {
            FilterRight();
        }

        private void btnClearRightCode_Click(object sender, EventArgs e)
        {
            txtRightCode.EditValue = null;
        }
        
        private void dgvLeftGrid_Click(object sender, EventArgs e)
        {
            // A click toggles the Selected column, which is what btnSet and btnRemove act on, not
            // the grid's highlighted rows. The result is null when no row is focused. The cast
            // needs Selected to hold a bool.
            DataRow dr = gvLeft.GetFocusedDataRow();
            if (dr == null) { return; }
            bool b = (bool)dr["Selected"];
            dr["Selected"] = !b;
        }
        private void dgvRightGrid_Click(object sender, EventArgs e)
        {
            DataRow dr = gvRight.GetFocusedDataRow();
            if (dr == null) { return; }
            bool b = (bool)dr["Selected"];
            dr["Selected"] = !b;
        }

        //设置选中状态
        void SetSelectState(bool Selected, bool bLeft)
        {
            GridView dgv;
            if (bLeft)
            { dgv = gvLeft;
            }
            else 
            { dgv = gvRight;
            }
            // Works on the highlighted rows (MultiSelect is enabled in Load) and copies the
            // requested state into their Selected column. With no highlighted rows, a prompt asks
            // the user to select rows and nothing changes.
            int[] arrGrvSelectedRows = dgv.GetSelectedRows();
            if (arrGrvSelectedRows.Length == 0)
            {
                XtraMessageBox.Show("请先选择行！");
                return;
            } 

            foreach (int d in arrGrvSelectedRows )
            {
                DataRow dr = (DataRow)dgv.GetDataRow(d);
                dr["Selected"] = Selected;                     
            }
        }    
        //全选
        private void menuSetToSelect_Click(object sender, EventArgs e)
        {
            // Both grids share one context menu. SourceControl tells which grid opened it, and
            // anything other than the left grid is treated as the right one.
            bool b = contextMenu.SourceControl == dgvLeftGrid;
            SetSelectState(true, b);
        }

        //取消全选
        private void menuUnselected_Click(object sender, EventArgs e)
        {
            bool b = contextMenu.SourceControl == dgvLeftGrid;
            SetSelectState(false, b);
        }

        private void dlgWaterToLess_Load(object sender, EventArgs e)
        {
            utils.InitGridView(gvLeft);
            gvLeft.OptionsSelection.MultiSelect = true;
            utils.InitGridView(gvRight);
            gvRight.OptionsSelection.MultiSelect = true;
            SetRight();
            utils.LoadUserType(cboUserType);
            utils.LoadUserType(cboRightUserType);
            bInitial = true;

            // The event-handler signature lets this also be wired to events; here it is called
            // directly with no sender.
            RefreshTheData(null, EventArgs.Empty); 

        }

        void SetRight()
        {
            utility.RunningApp.LayoutControl_CheckChange(this, ZalneNex.Utility.HelpType.会员折扣设置);
            utility.RunningApp.Control_CheckChange(vb, ZalneNex.Utility.HelpType.会员折扣设置);
            utility.RunningApp.Control_CheckChange(ux, ZalneNex.Utility.HelpType.会员折扣设置);
        }

        public void RefreshTheData(object sender, EventArgs e)
        {
            // bInitial is set only at the end of Load, so events fired while the controls are being
            // filled do no query or filter.
            if (!bInitial) { return; }
            DataTable dt ;

            // The Selected, Discount and PstToSort columns read and written later must come from
            // this result.
            string sSql = string.Format(@"select * from pos.Member   ");
            dt = utility.RunningApp.QuerySql(sSql);            
            dgvLeftGrid.DataSource = dt;
            // The right list starts as an empty table with the member columns, not a shared instance,
            // so its own filter and row moves do not touch the left one.
            dgvRightGrid.DataSource = dt.Clone();

            Filter();
        }

        protected  void Filter()
        {            
            if (!bInitial) { return; }
            string sSql = "";

            // Each condition is appended as " and X", then the leading " and " is cut. For
            // example, code A1 and type VIP give "Code like '%A1%' and UserType='VIP'". Single
            // quotes are doubled for the RowFilter literal. An empty filter shows all rows.
            if (txtCode.EditValue != null)
            {
                if (txtCode.Text.Trim() != "")
                {
                    sSql = (sSql + string.Format(" and Code like '%{0}%'", txtCode.Text.Trim().Replace("'", "''")));
                }
            }
            if (cboUserType.Text != "")
            { sSql =  (sSql + string.Format(" and UserType='{0}'", cboUserType.Text.Trim().Replace("'", "''"))); }

            if (int.Parse(sSql.Length.ToString()) > 0)
            {
                sSql = sSql.Remove(0, " and ".Length);
            }

            try
            {
                DataTable d = dgvLeftGrid.DataSource as DataTable;
                // A DataSource that is not a DataTable or a malformed filter throws here, and the
                // exception is passed to the handler with the filter text.
                d.DefaultView.RowFilter = sSql;

            }

            catch (Exception e)
            {
                utility.ExceptionDeal.ExceptionDeal_Treat(e, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { sSql });
            }
        }

        /// <summary>
        /// Same steps as Filter, using the right-hand code box, the right user-type combo and the
        /// right table.
        /// </summary>
        protected  void FilterRight()
        {
            if (!bInitial) { return; }
            string sSql = "";

            if (txtRightCode.EditValue != null)
            {
                if (txtRightCode.Text.Trim() != "")
                {sSql = (sSql + string.Format(" and Code like '%{0}%'", txtRightCode.Text.Trim().Replace("'", "''"))); }
            }

            if (cboRightUserType.Text != "")
            { 
                sSql =  (sSql + string.Format(" and UserType='{0}'", cboRightUserType.Text.Trim().Replace("'", "''")));}

            if (int.Parse(sSql.Length.ToString()) > 0)
            {
                sSql = sSql.Remove(0, " and ".Length);
            }

            try
            {
                DataTable d = dgvRightGrid.DataSource as DataTable;
                d.DefaultView.RowFilter = sSql;

            }

            catch (Exception e)
            {
                utility.ExceptionDeal.ExceptionDeal_Treat(e, System.Reflection.MethodBase.GetCurrentMethod(), new string[] { sSql });
            }
        }
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Without chkRate the rate is 100. A negative entry resets the box to 0 and returns
            // before any row moves.
            double rate = 100;
            bool bSetProdSort = chkSetProdSort.Checked;
            if (chkRate.Checked)
            {
                rate = Convert.ToDouble(Convert.ToString(txtRate.EditValue));
                if (rate < 0) { txtRate.EditValue = "0"; return; }
            }
            gvLeft.FocusedRowHandle = -1;

            DataTable dtL = dgvLeftGrid.DataSource as DataTable;
            DataTable dtR = dgvRightGrid.DataSource as DataTable;
            bool bMoved = false;

            DataRow dr;
            bool b;
            // Runs backwards because removing row ii shifts the later rows; lower indices stay
            // valid. It walks Rows, not the view, so ticked rows hidden by the current filter move
            // too.
            for (int ii = dtL.Rows.Count - 1; ii >= 0; ii--)
            {
                dr = dtL.Rows[ii];
                b = (bool)dr["Selected"];
                if (!b) { continue; }

                // Selected is cleared before ImportRow so the copy arrives unticked in the right
                // table, which shares the left schema through Clone.
                dr["Selected"] = false;
                dr["Discount"] = rate;
                dr["PstToSort"] = bSetProdSort;
                dtR.ImportRow(dr);
                dtL.Rows.Remove(dr);
                bMoved = true;
            }

            if (!bMoved)
            {
                XtraMessageBox.Show("请选择要设置折扣的会员！");
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            gvRight.FocusedRowHandle = -1;

            DataTable dtL = dgvLeftGrid.DataSource as DataTable;
            DataTable dtR = dgvRightGrid.DataSource as DataTable;
            bool bMoved = false;

            DataRow dr;
            bool b;
            // Backwards for the same reason as in btnSet. Returned rows keep their Discount and
            // PstToSort values until the next btnSet overwrites them.
            for (int ii = dtR.Rows.Count - 1; ii >= 0; ii--)
            {
                dr = dtR.Rows[ii];
                b = (bool)dr["Selected"];
                if (!b) { continue; }

                dr["Selected"] = false;
                dtL.ImportRow(dr);
                dtR.Rows.Remove(dr);
                bMoved = true;
            }

            // No ticked row in the right table means nothing moved, so the user is prompted to
            // choose members.
            if (!bMoved)
            {
                XtraMessageBox.Show("请选择要取消折扣的会员！");
            }
        }
      
    }
}
