/*
 * Handles marking rows as taking part, adjusting options, filtering and saving in the member-price
 * dialog. The category view viewLeft and the goods view viewRight are bound to DataTables, and
 * each handler changes their rows' IsSale and ChangeRate columns directly. SaveDiscount writes
 * every goods row inside one transaction and then commits it or rolls it back.
 * GoodsCellValueChanged uses the shared isBusy flag so that a nested call made while it runs
 * returns at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace obriTro.Report
{
    /// <summary>
    /// 商品会员价格设定
    /// </summary>
    public partial class dlgGoodsDiscountSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 设置表格中选中行的参与状态
        /// </summary>
        /// <param name="canEdit">是否参与</param>
        /// <param name="check">true:类别表格 false:商品表格</param>
        void CanEdit(bool canEdit, bool check)
        {
            // When check is true the category view is used, and when it is false the goods view is
            // used.
            ColumnView view = check ? viewLeft : viewRight;
            int[] rows = view.GetSelectedRows();
            // If nothing is selected, the message is shown and no row changes.
            if (rows.Length == 0)
            {
                XtraMessageBox.Show("请先选择要设置的行");
                return;
            }
            foreach (int row in rows )
            {
                // GetSelectedRows returns row handles, and GetDataRow maps each one to its bound
                // DataRow, so the new value lands in the grid's table.
                DataRow dr = view.GetDataRow(row);
                dr["IsSale"] = canEdit;
            }
        }

        /// <summary>
        /// 切换类别表格当前行的参与状态
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void ToggleCategorySale(object sender, EventArgs e)
        {
            DataRow dr = viewLeft.GetFocusedDataRow();
            if (dr == null) return;
            // The cast needs IsSale to hold a bool; a DBNull value makes it throw.
            bool isSale = (bool)dr["IsSale"];
            dr["IsSale"] = !isSale;
        }

        /// <summary>
        /// 切换商品表格当前行的参与状态
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void ToggleGoodsSale(object sender, EventArgs e)
        {
            DataRow dr = viewRight.GetFocusedDataRow();
            if (dr == null) return;
            // This does the same as the category toggle, but on the focused row of the goods view.
            bool isSale = (bool)dr["IsSale"];
            dr["IsSale"] = !isSale;
        }

        /// <summary>
        /// 保存选定的商品会员价格数据
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void SaveDiscount(object sender, EventArgs e)
        {
            DataTable sourceTable = gridRight.DataSource as DataTable;
            // Only the goods table is saved here; category rows are not written.
            if (sourceTable.Rows.Count == 0)
            {
                XtraMessageBox.Show("没有需要保存的商品");
                return;
            }
            // The transaction is opened before the loop so that all rows commit or roll back
            // together.
            BeginTransOn(GetDataMgr());
            bool success = true;
            try
            {
            // The loop stops at the first row whose SaveGoodsDiscountRow returns false.
            foreach (DataRow dr in sourceTable.Rows)
            {
                bool isSale = (bool)dr["IsSale"];
                // Unboxing with (double) needs ChangeRate to be stored as a double, not a float or
                // decimal.
                double rate = (double)dr["ChangeRate"];
                if (!SaveGoodsDiscountRow(dr["Code"].ToString(), isSale, rate))
                {
                    success = false;
                    break;
                }
            }
            }
            catch (Exception)
            {
                // An exception in any row also clears success, so it reaches RollbackOn as well.
                success = false;
            }
            if (success)
            {
                CommitOn(GetDataMgr());
                MessageBox.Show("保存成功");
            }
            else
            {
                RollbackOn(GetDataMgr());
                XtraMessageBox.Show("保存失败");
            }
        }

        /// <summary>
        /// 设置全部商品的参与状态
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void SelectAllGoods(object sender, EventArgs e)
        {
            DataTable sourceTable;
            sourceTable = gridRight.DataSource as DataTable;
            // Only rows that pass the DefaultView's RowFilter are changed; rows hidden by that
            // filter keep their IsSale value.
            foreach (DataRowView dr in sourceTable.DefaultView)
            {
                dr["IsSale"] = chkSelectAllGoods.Checked;
            }
        }


        /// <summary>
        /// 右侧表格筛选
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void FilterRightClick(object sender, EventArgs e)
        {
            FilterRight();
        }

        /// <summary>
        /// 表格筛选
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void FilterClick(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// 设置选项是否只读
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void CategoryCheckReadOnlyChanged(object sender, EventArgs e)
        {
            // chkStatus can only be edited while chkSetStatus is checked.
            chkStatus.Properties.ReadOnly = !chkSetStatus.Checked;
        }
        /// <summary>
        /// 启用或禁用会员价格编辑
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void GoodsRateCheckedChanged(object sender, EventArgs e)
        {
            txtReduce.Properties.ReadOnly = !chkByReduce.Checked;
        }

        /// <summary>
        /// 启用或禁用会员价格编辑
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void RateEditCheckedChanged(object sender, EventArgs e)
        {
            txtRate.Properties.ReadOnly = !chkByRate.Checked;
        }

        /// <summary>
        /// 启用或禁用会员价格编辑
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void CategoryRateCheckedChanged(object sender, EventArgs e)
        {
            // EnableCheckedChanged also sets txtRate.Enabled, so whichever of the two handlers
            // runs last decides the state.
            txtRate.Enabled = !chkStatus.Checked;
        }

        /// <summary>
        /// 启用或禁用相关选项
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void EnableCheckedChanged(object sender, EventArgs e)
        {
            // The four rate and reduce controls all follow chkCalcPrice together.
            chkByRate.Enabled = chkCalcPrice.Checked;
            txtRate.Enabled = chkCalcPrice.Checked;
            chkByReduce.Enabled = chkCalcPrice.Checked;
            txtReduce.Enabled = chkCalcPrice.Checked;
        }

        /// <summary>
        /// 设置全部类别的参与状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAllCategories(object sender, EventArgs e)
        {
            DataTable sourceTable;
            // This matches SelectAllGoods, but on the category table, and is likewise limited to
            // rows in its DefaultView.
            sourceTable = this.gridLeft.DataSource as DataTable;
            foreach (DataRowView view in sourceTable.DefaultView)
            {
                view["IsSale"] = chkSelectAllCategories.Checked;
            }
        }

        /// <summary>
        /// 积分变化时更新换算比例
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">参数</param>
        private void GoodsCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Setting dataRow or calling RefreshData below could raise this event again; the flag
            // makes that nested call return.
            if (isBusy) return;
            isBusy = true;
            DataRow dataRow = viewRight.GetDataRow(e.RowHandle);
            double val = 0 ;
            // Only Score edits whose value is a double update ChangeRate. For example, a Score of
            // 4 gives 1/4 = 0.25, and a Score of 0 or a negative Score gives 1.0 instead of a
            // division by zero.
            if (e.Column.FieldName == "Score" && e.Value is double )
            {
                val = Convert.ToDouble( e.Value);
                if (val <= 0)
                {
                    dataRow["ChangeRate"] = 1.0;
                }
                else
                {
                    dataRow["ChangeRate"] = 1 / val;
                }
            }
            // The view is refreshed after an edit to any column, not only Score.
            viewRight.RefreshData();
            // The flag is cleared only on this path, so an exception above would leave isBusy true
            // and block later calls.
            isBusy = false;
        }
    }

}
