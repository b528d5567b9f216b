/*
 * Lists members in a grid filtered by date range, member level, station and free-text search, and
 * offers print, export, copy, detail dialogs, add, edit, balance withdrawal and delete.
 * RefreshForm turns the filter controls into a SQL query and rebinds the grid to the result.
 * Filter changes, Enter in the search or end-date box, and successful add, edit, withdraw or
 * delete all call it again. Withdraw and delete process every selected row inside one DataMgr
 * transaction, committing then refreshing, or rolling back on any exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using ZalneNex.Dev;
using ZalneNex.Dev.Help;
using ZalneNex.Utility;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using obriTro.Data;
using DevExpress.XtraBars;

namespace obriTro.Member
{
    public partial class dlgMemberList : XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint,
        ZalneNex.Interface.IExport
    {
        public dlgMemberList()
        {
            InitializeComponent();
            // Registers the grid's column configuration under this form's Name; RefreshForm later
            // asks DevColumnConfig for current column names while building its SQL.
            DevColumnConfig.Instance
                .InitGridColumnConfig(ui_gridView, contextMenu, Name);
            DevFunc.InitGrid(ui_gridView);
            ui_gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(ui_gridView_CustomDrawCell);

            ThisPublic.InitMemberTypeInfo(ui_cbLevel);
            ui_cbLevel.Properties.Items.AddRange(s_arrMemberLevel);
            // Selecting index 0 gives the combo a text that RefreshForm puts into the 会员程度 like
            // filter.
            ui_cbLevel.SelectedIndex = 0;
            
            HelpManager.Instance.Add(this, HelpType.会员资料);
            TipManager.SetTipInfo(ui_te);
        }
        
        /// <summary>
        /// Runs per drawn cell: the row's value in the column named by DataMgr.Instance.CurDataKey
        /// is compared as a string with CurGasStation, and rows of any other station are drawn
        /// gray.
        /// </summary>
        void ui_gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            DataRow row = ui_gridView.GetDataRow(e.RowHandle);
            string curKey = row[DataMgr.Instance.CurDataKey].ToString();

            if (curKey != CurGasStation)
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }
        
        public void RefreshForm()
        {
            // Each clause starts with "and" so it can be appended after "where 1=1". Doubling
            // single quotes in the level text keeps a quote from ending the SQL literal.
            string strOrderFilter =
            string.Format(
                @" and strftime('%Y-%m-%d', 会员编号, '1 years')>=date('{0}') 
                    and strftime('%Y-%m-%d',会员编号,'1 years')<=date('{1}')
                    and 会员程度 like '%{2}%' and 加油站编号 like '{3}%' ",
                ui_de1.FormatBetweenDate(ui_de2),
                DevColumnConfig.GetCurColName(ui_gridView,"会员编号"),
                ui_cbLevel.Text.Trim().Replace("'", "''"),
                DevColumnConfig.GetCurColName(ui_gridView, "加油站编号"));
            // s_all is the value meaning no station restriction; any other selection adds an exact
            // match on 加油站编号.
            if (ui_cb.EditValue.ToString() != s_all)
            {
                strOrderFilter += string.Format(" and 加油站编号 = '{0}'", ui_cb.EditValue);
            }

            // Searching starts only at two or more characters after trimming, so a single typed
            // character does not filter.
            if (ui_te.Text.Trim().Length > 1)
            {
                string Text = ui_te.Text.Trim().Replace("'", "''");
                // '*' separates search terms; for "ab*12" the pieces are "ab" and "12", each
                // becoming its own AND group, so a row must contain "ab" in one of the seven
                // columns and also "12" in one of them.
                string[] arrText = Text.Split('*');
                strOrderFilter +=
                   string.Format(@" 
                    and( 
                        会员编号 like '%{0}%'
                        or 会员名称 like '%{0}%'
                        or 手机 like '%{0}%'
                        or 身份证号 like '%{0}%'
                        or 会员类型 like '%{0}%'
                        or 家庭住址 like '%{0}%'
                        or 车牌号码 like '%{0}%')", arrText[0]);
                // Terms after the first add the same seven-column OR group; an empty piece, as in
                // "ab*", yields like '%%', which only excludes NULL columns.
                for (int i = 1; i < arrText.Length;i++ )
                {
                    strOrderFilter += string.Format(@" 
                    and( 
                        会员编号 like '%{0}%'
                        or 会员名称 like '%{0}%'
                        or 手机 like '%{0}%'
                        or 身份证号 like '%{0}%'
                        or 会员类型 like '%{0}%'
                        or 家庭住址 like '%{0}%'
                        or 车牌号码 like '%{0}%')", arrText[i].ToString());
                }
            }
            // Newest first: descending on whatever column name DevColumnConfig currently maps for
            // 会员编号.
            strOrderFilter +=
                    " order by " + DevColumnConfig.GetCurColName(ui_gridView, "会员编号") + " desc ";
            // Binding the table's DefaultView rather than the table itself.
            ui_grid.DataSource = DataMgr.Instance.ExecuteForTable(
            String.Format(@"
                    select * from hy_hybh 
                    where 1=1  {0}",
                    strOrderFilter)).DefaultView;
        }

        public void Print()
        {
            // Prints the grid titled with the form caption; Export below uses the same caption.
            ThisPublic.Print(ui_grid, Text);
        }

        public void Export()
        {
            ThisPublic.Export(ui_grid, Text);
        }
        
        private void dlgVipInfo_Load(object sender, EventArgs e)
        {
            // Only top-level context menu items get MenuClick here; items nested in submenus are
            // not wired by this loop.
            foreach (ToolStripItem item in contextMenu.Items)
            {
                item.Click += MenuClick;
            }
        }

        private void MenuClick(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            Main mf = Main.Instance;
            // Dispatch is by item Name; names not listed fall to default and do nothing here.
            switch (item.Name)
            {
                case "ui_barManager_Btn2":
                    mf.会员充值();
                    break;
                case "ui_menu_copy":
                    ThisPublic.Copy(ui_gridView);
                    break;
                case "ui_menu_消费详细":
                    // Detail dialogs need a focused row, because GetCurID dereferences it without
                    // a check.
                    if (ui_gridView.GetFocusedDataRow() == null) break;
                    dlgMemberConsumeDetail.ShowDetail(GetCurID());
                    break;
                case "ui_menu_历史记录":
                    if (ui_gridView.GetFocusedDataRow() == null) break;
                    dlgMemberHistory.ShowDetail(GetCurID());
                    break;
                case "ui_menu_充值明细":
                    if (ui_gridView.GetFocusedDataRow() == null) break;
                    dlgMemberRechargeList.ShowDetail(GetCurID());
                    break;
                case "ui_menu_余额明细表":
                    if (ui_gridView.GetFocusedDataRow() == null) break;
                    // The balance sheet takes the numeric ID column, while the other detail
                    // dialogs take the member number.
                    dlgMemberBalanceSheet.ShowDetail(GetCurLongID());
                    break;
                default:
                    break;
            }
        }

        private void ui_barManager_Btn4_Click(object sender, EventArgs e)
        {
            RefreshForm();
        }

        private void ui_barManager_Btn5_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dlgVipInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing on close releases the form so it is not reused after closing.
            this.Dispose();
        }

        private void ui_te_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                RefreshForm();
            }
        }

        private void ui_de2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // When the end date equals the parsed value 2100-1-1 the editor text is blanked;
                // any exception from the comparison or assignment is swallowed. Changing this date
                // does not refresh by itself; Enter does.
                if (ui_de2.DateTime == DateTime.Parse("2100-1-1"))
                {
                    ui_de2.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }
        private void ui_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshForm();
        }
        private void ui_de1_EditValueChanged(object sender, EventArgs e)
        {
            RefreshForm();
        }

        private void ui_de2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                RefreshForm();
            }
        }

        /// <summary>
        /// Callers must ensure a focused row exists.
        /// </summary>
        private string GetCurID()
        {
            DataRow dr = ui_gridView.GetDataRow(ui_gridView.FocusedRowHandle);
            return dr["会员编号"].ToString();
        }

        private long GetCurLongID()
        {
            DataRow dr = ui_gridView.GetFocusedDataRow();
            return (long)dr["ID"];
        }

        #region 右键菜单
        /// <summary>
        /// Adds a member: stops if Main.Instance.CanUse() refuses or the dialog, opened with 0
        /// instead of a row ID, returns false; otherwise refreshes and notifies the main window.
        /// </summary>
        private void ui_menu_会员维护_Click(object sender, EventArgs e)
        {
            if (Main.Instance.CanUse() == false)
            {
                return;
            }
            if (dlgMember.Show(0) == false)
            {
                return;
            }
            RefreshForm();
            Main.Instance.增加会员();
        }

        private void ui_menu_编辑会员_Click(object sender, EventArgs e)
        {
            if (ui_gridView.SelectedRowsCount < 1)
            {
                return;
            }
            // The guard checks the selection count, but the edited row is the focused one, through
            // GetCurLongID.
            if (dlgMember.Show(GetCurLongID()) == false)
            {
                return;
            }
            RefreshForm();
            // Other open forms are refreshed too, since member data may appear there.
            Main.Instance.RefreshAllForm();
        }

        private void ui_menu_getMoney_Click(object sender, EventArgs e)
        {
            if (ui_gridView.SelectedRowsCount < 1)
            {
                return;
            }
            if (PublicFunc.MsgQuestion("确定要提取会员金额吗?") == false)
            {
                return;
            }
            int[] rows = ui_gridView.GetSelectedRows();
            ui_grid.MainView.BeginDataUpdate();
            DataMgr.Instance.BeginTrans();
            try
            {
                foreach (int handle in rows)
                {
                    DataRow item = ui_gridView.GetDataRow(handle);
                    // Truncates the balance toward zero to two decimals: 12.349 becomes 1234.9,
                    // then 1234, then 12.34; -5.678 becomes -5.67. Zero results skip the row.
                    decimal decValue = ((int)((decimal)item["会员余额"] * 100)) / 100m;
                    if (decValue == 0)
                    {
                        continue;
                    }
                    // Focus follows the row being processed.
                    ui_gridView.FocusedRowHandle = handle;
                    // Subtracts the truncated amount and records it through SaveMemberAccount,
                    // both inside the open transaction so a later failure rolls back every row.
                    DataMgr.Instance.ExecuteNonQuery(String.Format(@"
                            update hy_hybh  set 会员余额=会员余额-{0} where 会员编号='{1}';",
                        decValue, item["会员编号"].ToString().Replace("'", "''")));
                    DataCRUD.SaveMemberAccount(item["会员编号"].ToString(), decValue, "系统余额提取",
                                             item["加油站编号"].ToString(), "柜台");
                }
                // Commit comes before RefreshForm so the reloaded grid reflects the new balances.
                DataMgr.Instance.Commit();
                this.RefreshForm();
                PublicFunc.MsgSuccess("成功删除");
                return;
            }
            catch (Exception)
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError("发生异常不能删除");
                return;
            }
            finally
            {
                // Pairs with BeginDataUpdate whether the loop succeeded, failed or returned early.
                ui_grid.MainView.EndDataUpdate();
            }
        }

        private void ui_menu_删除会员_Click(object sender, EventArgs e)
        {
            if (ui_gridView.SelectedRowsCount < 1)
            {
                return;
            }
            if (PublicFunc.MsgQuestion("确定要删除会员吗?") == false)
            {
                return;
            }
            int[] rows = ui_gridView.GetSelectedRows();
            ui_grid.MainView.BeginDataUpdate();
            DataMgr.Instance.BeginTrans();
            try
            {
                foreach (int handle in rows)
                {
                    DataRow item = ui_gridView.GetDataRow(handle);
                    long nID = (long)item["ID"];
                    // Members that CanDeleteMember rejects are skipped silently; the success
                    // message still appears even if nothing was deleted.
                    if (DataCRUD.CanDeleteMember(nID) == false)
                    {
                        continue;
                    }
                    DataCRUD.DeleteMemberInfo(nID);
                }
                // Focus is set to the first selected handle before the commit and reload.
                ui_gridView.FocusedRowHandle = rows[0];
                DataMgr.Instance.Commit();
                this.RefreshForm();
                PublicFunc.MsgSuccess("成功删除");
                return;
            }
            catch (Exception)
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError("发生异常不能删除");
                return;
            }
            finally
            {
                ui_grid.MainView.EndDataUpdate();
            }
        }
        #endregion
        
    }
}
