/*
 * Drives a stocktaking session on a form whose grid lists LibraryInt rows joined to NameZone.
 * Print either starts a session or, once one is running, opens the stocktaking report. Starting
 * loads a filtered row set into the grid and marks the session active by showing simpleButton1.
 * Refresh may first save an active session, then always reloads the full list with editable count
 * and memo columns. Saving copies LibraryInt into TrashTableLib in a transaction, runs a backup,
 * writes a header and posts each counted difference as an outbound or inbound movement, and the
 * form refuses to close while a session is active.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Interface;

using obriTro.Data;
using obriTro.Data.Model;
using obriTro.UI;

namespace obriTro.Report
{
    #region class dlgStocktaking
    /// <summary>
    /// class dlgStocktaking
    /// </summary>
    public partial class dlgStocktaking : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        #region public: void Refresh() : 刷新此窗体
        /// <summary>
        /// 刷新此窗体
        /// </summary>
        public void Refresh()
        {
            this.PerformRefresh();
        }
        #endregion //public

        #region internal: void PerformRefresh() : 处理窗口刷新
        /// <summary>
        /// 处理窗口刷新
        /// </summary>
        void PerformRefresh()
        {
            // Only an active session is saved here, and only when CheckControlDataEmpty returns
            // true for the filter on DbCount not equal to -1, the value the save loop treats as
            // uncounted.
            if (IsTaking == true)
            {
                if (Lib.CheckControlDataEmpty(this.gridView1,
                    @"DbCount != ""-1"""
                    ) == true)
                {
                    PerformSaveStocktaking();
                }
            }

            // Called before every grid reload, both here and in PerformStocktaking.
            obriTro.Data.DataCRUD.TrashTableLib();

            // The left join keeps every LibraryInt row, with Ex3 null where Ex2 matches no
            // NameZone.NameNumb. It reads the same database file that PerformSaveStocktaking
            // writes to.
            this.gridControl1.DataSource = Lib.GetDataTable(@"select
* from LibraryInt
left join (select NameNumb,Ex3 from NameZone) as NameZone
on NameZone.NameNumb=LibraryInt.Ex2",
DataConstant.DataPath + DataConstant.FileName.DB_FILE_NAME);

            // Columns are rebuilt after each bind so only name, count and memo show. VisibleIndex
            // 1 is left unused, and DbCount is the value the save compares against Sum.
            this.gridView1.Columns.Clear();
            this.gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Name", Caption = "品名", VisibleIndex = 0 });
            this.gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DbCount", Caption = "盘点数量", VisibleIndex = 2, OptionsColumn = { ReadOnly = false } });
            this.gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Memo", Caption = "备注", VisibleIndex = 3, OptionsColumn = { ReadOnly = false } });
            // The orange-red cells are the two columns left editable.
            this.gridView1.Columns["DbCount"].AppearanceCell.BackColor = Color.OrangeRed;
            this.gridView1.Columns["Memo"].AppearanceCell.BackColor = Color.OrangeRed;
        }
        #endregion


        #region internal: void PerformClosing(...) : 处理窗口关闭过程
        /// <summary>
        /// 处理窗口关闭过程
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">参数类对象</param>
        void PerformClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is cancelled for as long as simpleButton1 is visible.
            if (IsTaking == true)
            {
                XtraMessageBox.Show("盘点操作已经开始，关闭系统之前请先保存并完成！", "关闭窗口", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
        #endregion //internal


        #region public: void Print() : 打印
        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            // With no session running, Print never prints. It only offers to start one and returns
            // whether or not the user agrees.
            if (IsTaking == false)
            {
                if (XtraMessageBox.Show("盘点操作尚未开始，是否开始盘点操作？", "开始盘点", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    PerformStocktaking();
                }
                return;
            }

            // The default button is Cancel, and cancelling closes the form instead of just
            // skipping the print.
            if (XtraMessageBox.Show("此打印直接打印产生损溢数据之后的台账，请先点击“保存盘点”将损溢数据影响到台账之后在执行此打印操作，是否继续打印？", "打印", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                this.Close();
                return;
            }

            // The form's caption is passed as the first argument to the report.
            rptStocktaking rpt = new rptStocktaking();
            rpt.OpenForm(Text, false);
        }
        #endregion //public


        #region public: void Export() : 导出
        /// <summary>
        /// 导出
        /// </summary>
        public void Export()
        {
        }
        #endregion //public


        #region internal: void PerformStocktaking() : 盘点操作
        /// <summary>
        /// 盘点操作
        /// </summary>
        void PerformStocktaking()
        {
            // Cancelling this prompt returns before the grid or the session state changes.
            if (obriTro.Data.DataCRUD.IsExistStocktakingInfo() == true)
            {
                if (XtraMessageBox.Show("已经存在未审核的盘点，是否继续此次盘点操作？", "开始盘点", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
            }
            obriTro.Data.DataCRUD.TrashTableLib();

            // The base query ends in AND, so it is incomplete on its own and depends on
            // GetConditionSql to add the conditionControl1 filter after it. Unlike PerformRefresh
            // this is an inner join, so LibraryInt rows without a matching NameZone entry are left
            // out.
            this.gridControl1.DataSource = Lib.GetDataTableRepository(Str.GetConditionSql(this.conditionControl1.ConditionInfo,
@"select 
LibraryInt.* 
from  
(select NameNumb,Ex3 from NameZone) as NameZone
join 
LibraryInt 
where 
LibraryInt.Ex2=NameZone.NameNumb AND"));

            // This is set only after the grid is bound, and it shows simpleButton1.
            this.IsTaking = true;
        }
        #endregion //internal


        #region internal: void PerformSaveStocktaking(...) : 保存盘点操作
        /// <summary>
        /// 保存盘点操作
        /// </summary>
        void PerformSaveStocktaking()
        {
            {
                // Snapshots every LibraryInt row into TrashTableLib. The column list is written
                // out on both sides, so the two lists must stay in the same order if either table
                // changes.
                string sSql = @"insert into TrashTableLib ([ID],[Name],[Standard],[TheKind],[Na],[Unit],[Sum],[Money],[Money1],[AverPrice],[Memo],[MoneyRCD],[ClassInfo],[ShortName],[Ex1],[Ex2],[Ex3],[Ex4],[SumPurchBak],[SumOutBak],[SumStockOverBak],[RCD],[RCD_D],[RCD_P],[IDPosition],[SumInitial],[InitialMoneyPrime],[InitialMoney],[inDate],[inID],[inRLB],[deDate],[deID],[deRLB],[WORD],[NUM],[PRICE],[MONEY],[FPHM],[MEMOA],[TELNO],[BANKNAME],[BANKNUMBER],[KPDATE],[BJWS],[BJMS],[HandlersInHand],[HandlersInSign]) 
select 
[ID],[Name],[Standard],[TheKind],[Na],[Unit],[Sum],[Money],[Money1],[AverPrice],[Memo],[MoneyRCD],[ClassInfo],[ShortName],[Ex1],[Ex2],[Ex3],[Ex4],[SumPurchBak],[SumOutBak],[SumStockOverBak],[RCD],[RCD_D],[RCD_P],[IDPosition],[SumInitial],[InitialMoneyPrime],[InitialMoney],[inDate],[inID],[inRLB],[deDate],[deID],[deRLB],[WORD],[NUM],[PRICE],[MONEY],[FPHM],[MEMOA],[TELNO],[BANKNAME],[BANKNUMBER],[KPDATE],[BJWS],[BJMS],[HandlersInHand],[HandlersInSign] 
from LibraryInt";
                ZalneNex.Db.Sqlite dbSqliteLocalTemp = new ZalneNex.Db.Sqlite(
                    DataConstant.DataPath + DataConstant.FileName.DB_FILE_NAME);

                // 事务处理 Start
                System.Data.SQLite.SQLiteCommand cmdSQLite = new System.Data.SQLite.SQLiteCommand(dbSqliteLocalTemp.ConSQLite);
                {
                    // The transaction is opened on the same connection the command was built on,
                    // so the insert runs inside it.
                    dbSqliteLocalTemp.BeginTrans();
                }
                try
                {
                    // 事务处理 Real
                    {
                        cmdSQLite.CommandText = sSql;
                        cmdSQLite.ExecuteNonQuery();
                    }
                    // 事务处理 Commit
                    {
                        dbSqliteLocalTemp.Commit();
                    }
                }
                catch
                {
                    // 清理或回退 Rollback
                    {
                        dbSqliteLocalTemp.Rollback();
                    }
                    // If the copy fails, it is rolled back, the error is shown and the method
                    // returns before the backup, header or postings. Nothing else is written.
                    XtraMessageBox.Show("备份库存数据时产生异常！", "保存盘点", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // Free or Dispose
                    {
                        dbSqliteLocalTemp.Dispose();
                    }
                }
            }

            // The backup runs only after the snapshot commits. A false result stops before any
            // header or posting is written.
            if (obriTro.Data.DataMgr.Instance.Backup_BeforeStocktaking() == false)
            {
                return;
            }

            {
                // Rows come from the DataTable held in gridControl1.Tag, not from DataSource.
                // Select() with no filter returns every row of that table.
                DataRow[] drsSource = Lib.GetDataTableDataView((DataTable)this.gridControl1.Tag).Table.Select();
                if (Lib.CheckControlDataEmpty(this.gridView1,
                    @"DbCount != ""-1"""
                    ) == true)
                {
                    // The default is Cancel. Cancelling leaves the snapshot and backup in place
                    // but writes no header or postings.
                    if (XtraMessageBox.Show("要求本次盘点损溢完成，是否生成台账数据？", "开始损溢", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                StocktakingInfo stocktakingInfo = new StocktakingInfo();
                // A new StocktakingInfo is saved as the header before any posting is made.
                if (obriTro.Data.DataCRUD.SaveStocktaking(stocktakingInfo) == false)
                {
                    XtraMessageBox.Show("删除原有的表头数据时产生异常！", "保存盘点", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                foreach (DataRow dr in drsSource)
                {
                    if (dr["DbCount"] == DBNull.Value || dr["DbCount"].ToString().Trim() == "" || dr["DbCount"].ToString().Trim() == "-1")
                    { continue; }
                    double dbCountSource = System.Convert.ToDouble(dr["Sum"]);
                    double dbCountAfter = System.Convert.ToDouble(dr["DbCount"]);
                    double dbPrice = System.Convert.ToDouble(dr["AverPrice"]);

                    // For example, Sum 10 with DbCount 7 posts 3 as 出库 at AverPrice, and Sum 5
                    // with DbCount 8 posts 3 as 入库. Equal values post nothing.
                    if (dbCountSource > dbCountAfter)
                    {
                        // A failed posting returns at once, and postings already made for earlier
                        // rows stay in place.
                        if (obriTro.Data.DataCRUD.AddLibOut(dr["Name"].ToString(), dbCountSource - dbCountAfter, dbPrice, "出库") == false)
                        { return; }
                    }
                    if (dbCountSource < dbCountAfter)
                    {
                        if (obriTro.Data.DataCRUD.AddLibOut(dr["Name"].ToString(), dbCountAfter - dbCountSource, dbPrice, "入库") == false)
                        { return; }
                    }
                }
            }
        }
        #endregion //internal


        #region internal: ... IsTaking : 是否正在盘点操作
        /// <summary>
        /// 是否正在盘点操作
        /// </summary>
        bool IsTaking
        {
            get
            {
                // The session state lives only in the button's visibility, with no separate field.
                // Anything that hides simpleButton1 ends the session as far as this class is
                // concerned.
                return this.simpleButton1.Visible;
            }
            set
            {
                this.simpleButton1.Visible = value;
            }
        }
        #endregion //internal
    }
    #endregion //class
}
