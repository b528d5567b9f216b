/*
 * Keeps one shared handle to the program's database file and runs the file-level jobs on it: it
 * opens the file, builds the schema from an embedded script when the file is new, copies the file
 * to timestamped backups and prunes old ones, resets business data in one transaction, and checks
 * that expected tables exist. Every backup variant builds a destination under
 * SysCfg.m_strBackupPath and goes through Backup(string, bool). InitDb takes a backup first, then
 * commits all of its steps or rolls all of them back. Two helpers turn ticket text into RTF and
 * grid sources into tables.
 */
using ZalneNex;
using ZalneNex.Db;
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace obriTro.Data
{
    public class DataMgr : Sqlite
    {
        /// <summary>
        /// Filled only by the constructor. The getter never assigns it directly.
        /// </summary>
        private static DataMgr m_Instance = ((DataMgr) null);
        public static DataMgr Instance
        {
            get
            {
                // The constructor stores itself in m_Instance, so the object created here is
                // reachable through the field even though the expression's result is dropped.
                if (DataMgr.m_Instance == null)
                    new DataMgr();
                return DataMgr.m_Instance;
            }
        }

        /// <summary>
        /// Each construction replaces the shared instance, so building a second DataMgr directly
        /// redirects Instance to it.
        /// </summary>
        public DataMgr()
        {
            this.SetCheckConfigMsgBeforeOpen(true);
            DataMgr.m_Instance = this;
        }

        public virtual bool OpenDb()
        {
            // A missing database file is created from the schema shipped with the program.
            bool bNew = !File.Exists(DataConst.DbFilePath);
            // The existence check must happen before this call. If opening fails, CreateDb is
            // never tried.
            if (!this.OpenDb(DataConst.DbFilePath))
                return false;
            // Trace: an existing file that opens gives true without touching the schema; a missing
            // file that opens gives whatever CreateDb returns.
            return !bNew || this.CreateDb();
        }

        // Runs the embedded Data/schema.sql (tables and seed rows) on the just created file.
        protected bool CreateDb()
        {
            string strSql;
            // The resource name must match the embedded script's manifest name. If the stream is
            // null, the StreamReader constructor throws outside the try below, and the exception
            // leaves CreateDb.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("obriTro.Data.schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
                strSql = reader.ReadToEnd();
            this.BeginTrans();
            try
            {
                // The whole script runs inside one transaction, so a statement that fails midway
                // leaves no partial schema committed.
                this.ExecuteNonQueryEx(strSql);
                this.Commit();
                return true;
            }
            catch (Exception ex)
            {
                this.Rollback();
                // The database is closed before its file is deleted. The next OpenDb then finds no
                // file and attempts creation again.
                this.CloseDb();
                System.IO.File.Delete(DataConst.DbFilePath);
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[0]);
                return false;
            }
        }

        public string GetBackupPath()
        {
            // The folder and the file name are joined by plain concatenation, so the stored backup
            // path has to end with its own separator.
            return SysCfg.m_strBackupPath + this.GetBackupFile();
        }

        public string GetBackupFile()
        {
            // Backup_Clean prunes only files whose name, split on '-' and '.', has a 14-character
            // second-to-last part. This name and the typed overload's name must keep that shape,
            // or their backups are never removed.
            return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(58882) + DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(58900)) + PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(58932);
        }

        public string GetBackupFile(string strType)
        {
            // The type text fills placeholder 0 and the formatted current time fills placeholder
            // 1.
            return string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(58944), strType, DateTime.Now.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(58988)));
        }

        public bool Backup(string strDestFile, bool bAsConfig)
        {
            try
            {
                string dbFilePath = DataConst.DbFilePath;
                // Overwrite is on, so a destination with the same name, such as a second backup
                // within one timestamp, replaces the earlier copy.
                System.IO.File.Copy(dbFilePath, strDestFile, true);
                if (bAsConfig)
                {
                    // With bAsConfig, the chosen folder becomes the default backup path. Trailing
                    // backslashes are trimmed and a fixed suffix is appended before the path is
                    // saved, which affects every later GetBackupPath call.
                    string strBackupPath = Path.GetDirectoryName(strDestFile);
                    strBackupPath = strBackupPath.TrimEnd(new char[] { '\\' }) + PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59020);
                    SysCfg.m_strBackupPath = strBackupPath;
                    SysCfg.SaveDbConfig();
                }
            }
            catch (Exception ex)
            {
                // Any copy or save error is shown to the user and reported as false; nothing is
                // rethrown.
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[0]);
                return false;
            }
            return true;
        }

        public bool Backup()
        {
            string backupPath = this.GetBackupPath();
            return this.Backup(backupPath, false);
        }

        public bool Backup_BeforeUpdate()
        {
            // The Backup_Before* methods differ only in the type text placed in the file name.
            return this.Backup(SysCfg.m_strBackupPath + this.GetBackupFile(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59026)), false);
        }

        public bool Backup_BeforeImport()
        {
            return this.Backup(SysCfg.m_strBackupPath + this.GetBackupFile(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59036)), false);
        }

        public bool Backup_BeforeStocktaking()
        {
            return this.Backup(SysCfg.m_strBackupPath + this.GetBackupFile(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59046)), false);
        }

        public bool Backup_BeforeResplenish()
        {
            return this.Backup(SysCfg.m_strBackupPath + this.GetBackupFile(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59056)), false);
        }

        public bool Backup_BeforeInit()
        {
            return this.Backup(SysCfg.m_strBackupPath + this.GetBackupFile(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59066)), false);
        }

        public bool Backup_BeforeRestore()
        {
            return this.Backup(SysCfg.m_strBackupPath + this.GetBackupFile(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59078)), false);
        }

        public bool Backup_Clean()
        {
            try
            {
                string[] files = Directory.GetFiles(SysCfg.m_strBackupPath, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59088) + DataConst.DB_BACKUP_FILE_EXT);
                foreach (string dbFilePath in files)
                {
                    string strFileName = Path.GetFileName(dbFilePath);
                    // For a name shaped as parts joined by '-' and ending in an extension, the
                    // stamp is the part just before the extension, at index Length-2.
                    string[] strArray = strFileName.Split(new char[] { '-', '.' });
                    if (strArray.Length < 3)
                        continue;
                    string strDate = strArray[strArray.Length - 2];
                    if (strDate.Length != 14)
                        continue;
                    // Only the first eight characters feed the date, so the time of day plays no
                    // part in the age. Names that fail to parse are kept.
                    strDate = strDate.Substring(0, 8);
                    strDate = strDate.Insert(4, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59096));
                    strDate = strDate.Insert(7, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59102));
                    DateTime result;
                    if (!DateTime.TryParse(strDate, out result))
                        continue;
                    DateTime dateTime1 = DateTime.Now.Date;
                    // Worked numbers: with m_nCleanBackupFileDays = 7, a backup dated seven days
                    // before today is deleted and one dated six days before is kept. With 0, every
                    // parseable backup dated today or earlier is deleted.
                    if (dateTime1.Subtract(result).TotalDays >= (double)SysCfg.m_nCleanBackupFileDays)
                        System.IO.File.Delete(dbFilePath);
                }
                // Returns true even if nothing matched. An error such as a missing folder is shown
                // and gives false.
                return true;
            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[0]);
            }
            return false;
        }

        public bool InitDb(bool bInit)
        {
            // The backup's result is ignored, so the reset goes ahead even if the copy failed.
            this.Backup_BeforeInit();
            bool bOk = true;
            this.BeginTrans();
            if (bInit)
            {
                string strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59108), ThisPublic.GetSpecialGoods());
                // ExecuteNonQuery returning -1 is taken as failure. Later steps check bOk, so the
                // failure leads to rollback.
                bOk = this.ExecuteNonQuery(strSql, new object[0]) != -1;
            }
            else
            {
                string strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(59854), ThisPublic.GetSpecialGoods());
                bOk = this.ExecuteNonQuery(strSql, new object[0]) != -1;
                if (bOk)
                {
                    // The non-init path re-enters remaining stock through DataCRUD.AddLibInInit.
                    // Rows with zero count are skipped, and the first failed insert stops the loop
                    // with bOk false.
                    DataTable dtLib = this.ExecuteForTable(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60534));
                    string strRemark = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60576);
                    foreach (DataRow dataRow in dtLib.Rows)
                    {
                        string strName = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60596)] as string;
                        // The direct casts need the count and money columns to arrive as double
                        // and the id as long. A null or integer value throws here instead of
                        // setting bOk.
                        double dbCount = (double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60604)];
                        if (dbCount == 0.0)
                            continue;
                        long nGoodsID = (long)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60616)];
                        double dbPrice = (double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60624)];
                        double dbSalePrice = (double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60636)];
                        double dbMoney = (double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60646)];
                        bOk = DataCRUD.AddLibInInit(nGoodsID, strName, dbCount, dbPrice, dbSalePrice, dbMoney, strRemark);
                        if (!bOk)
                            break;
                    }
                    if (bOk)
                        this.ExecuteNonQuery(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60658), new object[0]);
                }
                if (bOk)
                {
                    // Member balances are carried over in the same way: zero balances are skipped
                    // and the first failed recharge ends the loop.
                    DataTable dtMember = this.ExecuteForTable(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60746));
                    string strRemark = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60790);
                    foreach (DataRow dataRow in dtMember.Rows)
                    {
                        long nID = (long)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60810)];
                        double dbBalance = (double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60818)];
                        if (dbBalance == 0.0)
                            continue;
                        bOk = DataCRUD.SaveMemberRechargeWhenInit(nID, dbBalance, strRemark);
                        if (!bOk)
                            break;
                    }
                }
            }
            if (bOk)
                bOk = DataCRUD.DeleteStocktaking();
            if (bOk)
            {
                bOk = DataCRUD.RecalcGoodsAccount(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60830));
                // The second call runs only when the first succeeds, so both results decide
                // between commit and rollback.
                if (bOk)
                    bOk = DataCRUD.RecalcGoodsAccount(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60850));
            }
            if (!bOk)
            {
                // A failure in any step undoes everything since BeginTrans. The backup file taken
                // first stays on disk.
                this.Rollback();
                return false;
            }
            this.Commit();
            // Shrinking runs only after a successful commit, outside the transaction.
            this.ShrinkDb();
            return true;
        }

        /// <summary>
        /// The settlement ticket of the given settlement as an RTF document.
        /// </summary>
        public string GenSettlementRTF(long nID)
        {
            // A null ticket gives an RTF document with an empty body.
            string strText = obriTro.POS.Print.TicketBuilder.GetTicketSettlement(nID) ?? "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 SimSun;}}\f0 ");
            foreach (char c in strText)
            {
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c == '\n')
                    sb.Append(@"\par ");
                else if (c > 127)
                    sb.Append(@"\u").Append((int)(short)c).Append('?');
                else if (c != '\r')
                    sb.Append(c);
            }
            // Closes the group opened by the header.
            return sb.Append('}').ToString();
        }

        /// <summary>
        /// The rows behind a grid's data source (DataView or DataTable) as a DataTable.
        /// </summary>
        public DataTable DataView2Table(object dataSource)
        {
            DataView dv = dataSource as DataView;
            // A DataView yields a new table with the view's filter and sort applied. A DataTable
            // is returned as the same instance, and anything else, including null, gives an empty
            // table.
            return dv != null ? dv.ToTable() : dataSource as DataTable ?? new DataTable();
        }

        public bool ValidateDb()
        {
            // There are twelve names, and the final count is compared with this array's length, so
            // adding a table here also changes the expected count.
            string[] entryTables = new string[12];
            entryTables[0] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60870);
            entryTables[1] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60886);
            entryTables[2] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60900);
            entryTables[3] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60918);
            entryTables[4] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60938);
            entryTables[5] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60954);
            entryTables[6] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60964);
            entryTables[7] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(60986);
            entryTables[8] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61010);
            entryTables[9] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61036);
            entryTables[10] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61050);
            entryTables[11] = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61064);
            string strSql = "";
            foreach (string entryTable in entryTables)
            {
                // The separator goes only between pieces, never before the first one.
                if (strSql != "")
                    strSql = strSql + PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61088);
                strSql = strSql + string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61110), entryTable);
            }
            strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(61238), strSql);
            // Queries the shared instance, not necessarily this one.
            object result = DataMgr.Instance.ExecuteScale(strSql, new object[0]);
            if (result is long)
                return (long)result == entryTables.Length;
            return false;
        }
    }
}
