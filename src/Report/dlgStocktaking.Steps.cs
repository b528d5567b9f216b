/*
 * Runs a stocktaking session over the DataTable bound to gridControl, with m_status deciding what
 * each button may do. Starting clears count columns on every row and gives each a new number.
 * Pausing saves the session in a transaction and keeps its ID, and a second press resumes.
 * Finishing stamps the end time, saves, and switches to viewing. Loading writes the grid's pending
 * changes, then queries stock and increments recorded since m_dtBegin and merges them into grid
 * rows by key. m_status, m_strNo, m_nID, m_dtBegin and m_dtEnd are shared by all these handlers.
 */
using System;
using System.Data;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.Report
{
    public partial class dlgStocktaking : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        //加载已保存的盘点数据
        private void btnLoadStock_Click(object sender, EventArgs e)
        {
            // While m_status still holds the enum's default value no session is running, so this
            // button only refreshes the data.
            if (m_status == default(StocktakingStatus))
            {
                RefreshTheData(null, EventArgs.Empty);
                return;
            }
            // A session being viewed cannot load data, so the user gets an error instead.
            if (m_status == StocktakingStatus.查看盘点)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39114));
                return;
            }
            if (!AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39142))) return;
            DataTable dt = gridControl.DataSource as DataTable;                                  //数据表
            // The saved-data check runs before SaveChanges, so nothing is written when no records
            // exist since m_dtBegin.
            if (!HasSavedData())
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39212));
                return;
            }
            // SaveChanges also returns false when the grid has no changed rows, so an unedited
            // grid stops here with an error.
            if (!SaveChanges(dt))
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39240));
                return;
            }
            string sql = (string)FormatArgs(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39274), new object[0]);
            DataTable stock = (DataTable)QueryTable(DataMgrInstance(), sql);
            // Setting primary keys lets Rows.Find look up each grid row's key string in both query
            // results.
            stock.PrimaryKey = new DataColumn[] { stock.Columns[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39434)] };
            DataTable buy = GetSavedIncrements();
            buy.PrimaryKey = new DataColumn[] { buy.Columns[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39442)] };
            foreach (DataRow dr in dt.Rows)
            {
                string key = RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39450)).ToString();
                DataRow found = stock.Rows.Find(key);
                // A grid row with no match in the stock result is skipped entirely, so its
                // increment and difference columns keep their old values.
                if (found == null) continue;
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39458)] = RowValue(found, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39470));
                found = buy.Rows.Find(key);
                if (found != null)
                {
                    // A matching increment is added to the row's current value, for example 10
                    // plus 3 gives 13.
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39482)] = (double)RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39494)) + (double)RowValue(found, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39506));
                }
                // The difference subtracts one column from another, with IfNull given 0d as the
                // fallback for each side, for example 12 and 0 gives 12.
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39518)] = (double)IfNull(RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39530)), 0d) - (double)IfNull(RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39542)), 0d);
            }
            ShowSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39554));
        }
        //盘点起始时间后是否有已保存的数据
        bool HasSavedData()
        {
            string sql = (string)FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(39568), m_dtBegin.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40010)));
            // The scalar is unboxed as long, and any value above zero counts as saved data.
            long count = (long)QueryScalar(DataMgrInstance(), sql, new object[0]);
            return count > 0L;
        }
        //保存已修改的盘点数据
        bool SaveChanges(DataTable table)
        {
            // This fixed statement runs once, before any changed row is written.
            string sql = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40052);
            RunNonQuery(DataMgrInstance(), sql, new object[0]);
            // The command uses the shared connection and its current transaction, so each row
            // write joins whatever transaction is open.
            SQLiteCommand cmd = (SQLiteCommand)NewCommand(ZalneNex.Db.Sqlite.Connection);
            cmd.Transaction = ZalneNex.Db.Sqlite.Trans;
            SetCommandText(cmd, FormatArgs(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40112), new object[0]));
            // Two parameters are created once and reused, and each changed row overwrites their
            // values before the command runs again.
            SQLiteParameter[] prams = new SQLiteParameter[2];
            for (int i = 0; i < prams.Length; i++)
                prams[i] = new SQLiteParameter();
            cmd.Parameters.AddRange(prams);
            int count = 0;
            DataTable changes = (DataTable)TableChanges(table);
            if (changes == null) return false;
            foreach (DataRow dr in changes.Rows)
            {
                // Rows with no time yet are stamped with GetNowTime() before their values are bound.
                if (IsNullValue(RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40228))))
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40240)] = GetNowTime();
                // The index restarts at 0 for each row, so values are bound in the same order
                // every time.
                int index = 0;
                prams[index++].Value = RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40252));
                prams[index++].Value = RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40260));
                cmd.ExecuteNonQuery();
                count++;
            }
            return count > 0;
        }
        /// <summary>
        /// Like GetSavedIncrements, this limits the query to data after m_dtBegin, formatted with
        /// its own format string.
        /// </summary>
        DataTable GetSavedRecords()
        {
            string sql = (string)FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(40272), m_dtBegin.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(41202)));
            DataTable dt = (DataTable)QueryTable(DataMgrInstance(), sql);
            return dt;
        }
        DataTable GetSavedIncrements()
        {
            string sql = (string)FormatText(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(41244), m_dtBegin.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42246)));
            DataTable dt = (DataTable)QueryTable(DataMgrInstance(), sql);
            return dt;
        }
        ///开始盘点
        private void btnStockStart_Click(object sender, EventArgs e)
        {
            m_status = StocktakingStatus.开始盘点;
            // The new number and status are set before the empty-grid check, so they stay changed
            // even when the method then returns with an error.
            m_strNo = (string)NewStocktakingNo();
            DataTable dt = gridControl.DataSource as DataTable;
            if (GetRowCount(RowsOf(dt)) == 0)
            {
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42288));
                return;
            }
            RefreshGrid(gridControl, GetRowCountObject(RowsOf(dt)));
            foreach (DataRow dr in dt.Rows)
            {
                // Each row gets two columns reset to 0 and a third set to the negated value of
                // another column, for example 5 becomes -5.
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42314)] = 0d;
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42326)] = 0d;
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42338)] = -(double)RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42350));
            }
            UpdateUI();
        }
        ///暂停|继续盘点
        private void btnStockPause_Click(object sender, EventArgs e)
        {
            // The same button toggles: a paused session resumes without saving, and any other
            // state saves with type 1.
            if (m_status == StocktakingStatus.暂停盘点)
            {
                m_status = StocktakingStatus.开始盘点;
                UpdateUI();
                return;
            }
            StocktakingInfo info = GetInfo();
            info.类型 = 1L;
            BeginTransOn(DataMgrInstance());
            // On failure the transaction is rolled back and the status, ID and grid changes stay
            // as they were.
            if (!SaveStocktakingInfo(info))
            {
                RollbackOn(DataMgrInstance());
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42362));
                return;
            }
            CommitOn(DataMgrInstance());
            // Grid changes are accepted only after the commit, so a failed save leaves them
            // pending.
            AcceptGridChanges();
            m_status = StocktakingStatus.暂停盘点;
            m_nID = info.ID;
            UpdateUI();
        }
        ///结束盘点
        private void btnStockFinish_Click(object sender, EventArgs e)
        {
            if (!AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42384))) return;
            StocktakingInfo info = GetInfo();
            foreach (DataRow dr in info.data.Rows)
            {
                // Rows whose checked column has a value are skipped, and the question is asked at
                // most once, at the first row where it is null. Answering yes breaks out and
                // finishing continues, while answering no cancels.
                if (!IsNullValue(RowValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42432)))) continue;
                if (AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42444))) break;
                return;
            }
            // The end time is set before the save, so it stays changed even if the save is rolled
            // back.
            m_dtEnd = GetNowTime();                                                              //盘点结束时间
            BeginTransOn(DataMgrInstance());
            if (!SaveStocktakingInfo(info))
            {
                RollbackOn(DataMgrInstance());
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(42474));
                return;
            }
            CommitOn(DataMgrInstance());
            AcceptGridChanges();
            m_status = StocktakingStatus.查看盘点;
            // Clearing the ID and setting the viewing state makes btnLoadStock refuse to load from
            // now on.
            m_nID = 0L;
            UpdateUI();
        }
    }
}
