/*
 * Loads the first sheet of an .xls workbook on a BackgroundWorker into a DataTable, keeps only the
 * columns whose header titles were registered, then validates each row and calls an overridable
 * import step. Start runs worker_DoWork, which calls GetData and then DoImport. Every status
 * travels as a MsgInfo through ReportProgress and worker_ProgressChanged, then DoPostMessage hands
 * it to PostMessageHandler subscribers. Titles must be registered through AddCol, from InitTitle
 * or before Start, and Init must set the file path before Start. m_dtData and m_listData are
 * reused across runs and cleared at the start of each GetData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ComponentModel;
using NPOI.HSSF.UserModel;

namespace obriTro.SysManage.Import
{
    public class ImportFromExcelEx
    {
        public enum MsgType { start = 0, stop, complete, progress, errorData, question };
        /// <summary>
        /// The tag carries a row count for start, a row index for progress, and 0 for the other
        /// messages posted here.
        /// </summary>
        public delegate void PostMessage(MsgType type, object tag, string msg);
        public event PostMessage PostMessageHandler;

        /// <summary>
        /// Columns are first named by Convert.ToChar(65 + i), so the 100 names run from 'A' upward
        /// in character code. Past the 26th column the names are no longer letters.
        /// </summary>
        public const int MAX_COL_COUNT = 100;

        /// <summary>
        /// Keyed by header title. AddCol uses Dictionary.Add, so registering the same title twice
        /// throws ArgumentException.
        /// </summary>
        protected Dictionary<string, TitleItem> m_dictCol;
        /// <summary>
        /// Cleared in GetData. Its Count is quoted in the completion message after DoImport
        /// succeeds.
        /// </summary>
        protected List<object> m_listData;
        private string m_strFile;

        protected BackgroundWorker m_worker;
        private System.Data.DataTable m_dtData;
        /// <summary>
        /// Reset to false at the start of each run and set to !ok by AnsweQuestion.
        /// </summary>
        private bool m_bError;

        /// <summary>
        /// Holds the most recently opened workbook, replaced by both GetData and
        /// GetDataToStocktaking.
        /// </summary>
        protected HSSFWorkbook workbook = null;

        public System.Data.DataTable ExcelData
        {
            get
            {
                return m_dtData;
            }
        }

        #region backgroundworker所有事件处理代码
        /// <summary>
        /// BackgroundWorker raises this on the synchronization context captured by RunWorkerAsync,
        /// so subscribers receive messages there rather than on the worker thread.
        /// </summary>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            MsgInfo info = e.UserState as MsgInfo;
            DoPostMessage(info);
        }

        /// <summary>
        /// Only cancellation and unhandled exceptions are reported here. Normal completion returns
        /// silently because worker_DoWork has already reported either completion or the error.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MsgInfo info = null;
            if (e.Cancelled)
            {
                info = new MsgInfo(MsgType.complete, 0, "处理完成");
            }
            else if (e.Error != null)
            {
                info = new MsgInfo(MsgType.errorData, 0, e.Error.Message);
            }
            else
            {
                return;
            }
            DoPostMessage(info);
        }

        /// <summary>
        /// The do/while(false) block serves as a breakable block. A null or empty table ends the
        /// run without a further message, because GetData has already reported its own errors.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Data.DataTable dtData = null;
            m_bError = false;
            do
            {
                dtData = GetData(m_strFile);
                if( dtData == null )
                {
                    break;
                }

                // GetData can still return zero rows, for example when the only row under the
                // header is blank and gets trimmed. The run then ends with no message at all.
                if (dtData.Rows.Count == 0)
                {
                    break;
                }
                bool bImported = DoImport();
                // Cancellation is checked only after DoImport, so AnsweQuestion(false) takes
                // effect at this point. RunWorkerCompleted then posts a complete message.
                if (m_worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // When DoImport returns false, the run ends without a completion message, so any
                // explanation must come from DoImport itself.
                if (!bImported)
                {
                    break;
                }
                m_worker.ReportProgress(0, new MsgInfo(MsgType.complete, 0, 
                    string.Format("导入完成，共处理{0}行数据。正在提交到数据库，请稍等...", m_listData.Count)));
                return;
            } while (false);
        }

        #endregion

        /// <summary>
        /// Does nothing when nobody has subscribed or when info is null.
        /// </summary>
        protected void DoPostMessage(MsgInfo info)
        {
            if (PostMessageHandler != null)
            {
                if (info != null)
                {
                    PostMessageHandler(info.m_type, info.m_tag, info.m_msg );
                }
            }
        }

        /// <summary>
        /// Reads the sheet into m_dtData, maps the header row to registered titles, checks that all
        /// required titles are present, trims the table at the first blank row, and then runs
        /// ParseRowData on each row. It returns null after reporting the first problem it finds.
        /// </summary>
        protected System.Data.DataTable GetData(string strFile)
        {
            try
            {
                m_dtData.Columns.Clear();
                m_dtData.Rows.Clear();
                //导入的各数据列
                for (int i = 0; i < MAX_COL_COUNT; i++)
                {
                    m_dtData.Columns.Add(Convert.ToChar(65 + i).ToString());
                }
                m_listData.Clear();

                // The workbook is read from a temporary copy rather than from strFile itself.
                string strTmpFile = Path.GetTempFileName();
                File.Copy(strFile, strTmpFile, true );

                FileStream file = new FileStream(strTmpFile, FileMode.Open, FileAccess.Read);
                workbook = new HSSFWorkbook(file);
                file.Close();

                int nSheets = workbook.NumberOfSheets;
                if (nSheets == 0)
                {
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, "导入文件格式不正确"));
                    return null;
                }
                // Only the first sheet is read; any other sheets are ignored.
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);

                //开始枚举行
                System.Collections.IEnumerator rows = sheet.GetRowEnumerator();

                m_worker.ReportProgress(0, new MsgInfo(MsgType.start, sheet.PhysicalNumberOfRows, "开始读取Excel数据"));
                
                int nIdx = 0;
                // The enumerator yields only rows that physically exist in the sheet. Rows absent
                // from the file produce no DataRow, so they are not seen as blank rows.
                while (rows.MoveNext())
                {
                    HSSFRow row = (HSSFRow)rows.Current;
                    DataRow rData = m_dtData.NewRow();
                    // A null cell becomes "". Columns at or beyond LastCellNum, or beyond the
                    // 100th, stay DBNull, which later prints as "".
                    for (int i = 0; i < row.LastCellNum && i < MAX_COL_COUNT; i++)
                    {
                        HSSFCell cell = (HSSFCell)row.GetCell(i);
                        rData[i] = Cell2String(cell);
                    }
                    m_dtData.Rows.Add(rData);
                    nIdx++;
                    Console.WriteLine(nIdx);
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.progress, nIdx, "导入进度"));
                }
                // At least a header row plus one data row is required.
                if (m_dtData.Rows.Count < 2)
                {
                    PostErrorData("错误！[文件不包含任何数据，请根据提示信息，准备好数据文件（不能有单元格合并），然后单击本窗口，然后才能做数据导入。]");
                    return null;
                }
                //根据模板确定允许空列
                //获得表头
                DataRow drTitle = m_dtData.Rows[0];
                int i2;
                // Removing a column shifts the later columns left, so i2-- rechecks the same
                // index. The bound is re-read each pass. Example: headers ["名称", "", "数量"] with
                // both titles registered: index 1 is removed, and index 1 is then retried and now
                // holds "数量".
                for (i2 = 0; i2 < drTitle.ItemArray.Length; i2++)
                {
                    string strTitle = drTitle[i2] as string;
                    if (strTitle != null && strTitle.Length > 0)
                    {
                        strTitle = strTitle.Trim();
                    }
                    if (strTitle == null || strTitle == "" || !m_dictCol.ContainsKey(strTitle) )
                    {
                        //移除改列，表示该列无效
                        m_dtData.Columns.RemoveAt(i2);
                        i2--;
                    }
                    else
                    {
                        // If two header cells carry the same title, this rename throws. The catch
                        // below then reports the message as errorData.
                        m_dtData.Columns[i2].ColumnName = strTitle;
                    }
                }
                // Optional titles may be absent from the file, but a missing required title stops
                // the import.
                foreach( KeyValuePair<string,TitleItem> kv in m_dictCol)
                {
                    if (kv.Value.AllowEmpty)    //允许该列为空
                    {
                    }
                    else
                    {
                        //确定该列是否存在
                        if (!m_dtData.Columns.Contains(kv.Key))
                        {
                            m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0,
                                string.Format("错误！[导入文件的表头不匹配，缺失“{0}”列]", kv.Key)));
                            return null;
                        }
                    }
                }
                //移除首行，首行没有任何意义。
                m_dtData.Rows.RemoveAt(0);

                m_worker.ReportProgress(0, new MsgInfo(MsgType.start, m_dtData.Rows.Count, "开始处理数据"));

                bool bAllNull = true;
                int nUsedSplitRow = -1;

                //查找第一个全空行，该行及其后的行全部移除
                for (int i = 0; i < m_dtData.Rows.Count; i++)
                {
                    if (nUsedSplitRow == -1)
                    {
                        bAllNull = true;
                        for (int j = 0; j < m_dtData.Columns.Count; j++)
                        {
                            if (m_dtData.Rows[i][j].ToString() != "")
                            {
                                bAllNull = false;
                                break;
                            }
                        }
                        if (bAllNull)
                        {
                            nUsedSplitRow = i;
                        }
                    }
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.progress, i, "清除空行"));
                }
                // Removing at the same index repeatedly deletes the whole tail.
                while (nUsedSplitRow >= 0 && m_dtData.Rows.Count > nUsedSplitRow)
                {
                    m_dtData.Rows.RemoveAt(nUsedSplitRow);
                }
                m_worker.ReportProgress(0, new MsgInfo(MsgType.start, m_dtData.Rows.Count, "开始转换数据"));

                // Starts at 2 because the header is spreadsheet row 1. The count drifts if the
                // sheet has physically missing rows.
                int nRowIndex = 2;
                foreach (DataRow dr in m_dtData.Rows)
                {
                    string strError = ParseRowData(dr, nRowIndex);
                    if (strError != "")
                    {
                        m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, strError));
                        return null;
                    }
                    nRowIndex++;
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.progress, nRowIndex, "数据解析"));
                }
            }
            catch (Exception e)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(e, System.Reflection.MethodBase.GetCurrentMethod());
                m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, e.Message));
                return null;
            }
            return m_dtData;
        }

        /// <summary>
        /// Converts one cell to text. Numeric cells whose formatted text has two distinct hyphens,
        /// the first not at index 0, are treated as dates. A negative number such as "-5" has its
        /// hyphen at index 0, so it stays numeric. Formula cells use only their cached numeric or
        /// string result; any other result type yields "".
        /// </summary>
        private string Cell2String(HSSFCell cell)
        {
            string str = "";
            if (cell == null)
            {
                return "";
            }

            switch (cell.CellType)
            {
                case NPOI.SS.UserModel.CellType.Numeric:
                    try
                    {
                        str = cell.ToString();
                        do
                        {
                            //判断是否日期类型
                            int i = str.IndexOf('-');  //从第一个字符开始查，查找字符'-'在字符串中的位置

                            int j = str.LastIndexOf('-');  //从最后一个字符开始查，查找字符'-'在字符串中的位置
                            if (i > 0 && j > 0 && i != j)
                            {
                                DateTime date = cell.DateCellValue.Value;
                                str = date.ToString();
                                break;
                            }
                            //数字类型
                            double dd = cell.NumericCellValue;
                            str = dd.ToString();
                        } while (false);
                    }
                    catch (System.Exception)
                    {
                        // Reached when the date or number read throws, for example when
                        // DateCellValue has no value. The plain formatted text is used instead.
                        str = cell.ToString();
                    }
                    break;
                case NPOI.SS.UserModel.CellType.String:
                    str = cell.StringCellValue;
                    break;
                case NPOI.SS.UserModel.CellType.Boolean:
                    bool by = cell.BooleanCellValue;
                    str = by.ToString();
                    break;
                case NPOI.SS.UserModel.CellType.Blank:
                    str = "";
                    break;
                case NPOI.SS.UserModel.CellType.Error:
                    str = "";
                    break;
                case NPOI.SS.UserModel.CellType.Formula:
                    NPOI.SS.UserModel.CellType resultType = cell.CachedFormulaResultType;
                    switch (resultType)
                    {
                        case NPOI.SS.UserModel.CellType.Numeric:
                            double d = cell.NumericCellValue;
                            str = d.ToString();
                            break;
                        case NPOI.SS.UserModel.CellType.String:
                            str = cell.StringCellValue;
                            break;
                        default:
                            str = "";
                            break;
                    }
                    break;
                default:
                    break;
            }

            return str;
        }

        /// <summary>
        /// 初始化标题
        /// </summary>
        protected virtual void InitTitle()
        {
        }

        /// <summary>
        /// 处理每一行的数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns>错误原因</returns>
        public virtual string ParseRowData(DataRow dr, int nRowIndex)
        {
            // The base check returns a message for the first empty value in a required column, and
            // "" when the row passes. The m_dictCol lookup cannot miss, because GetData kept only
            // columns whose names are keys. Overrides return a non-empty string to stop the whole
            // import.
            int i;

            //先判断必填项是否已填
            for (i = 0; i < m_dtData.Columns.Count; i++)
            {
                string strValue = dr[i].ToString();
                if (m_dictCol[ m_dtData.Columns[i].ColumnName ].AllowEmpty)    //允许空的列
                {
                    continue;
                }
                else
                {
                    if (strValue == "")
                    {
                        return string.Format("错误！[第{0}行数据缺失，该行数据不可为空。]",
                            nRowIndex, m_dtData.Columns[i].ColumnName );
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The base version reports success without doing anything. Returning false ends the run
        /// without a completion message.
        /// </summary>
        protected virtual bool DoImport()
        {
            return true;
        }

        /// <summary>
        /// Removes only the first '￥'. TryParse leaves 0 when parsing fails, so "￥12.5" gives 12.5
        /// and "abc" gives 0.
        /// </summary>
        public double GetDoubleValue(string strValue)
        {
            double dValue;
            int nUnit;

            do
            {
                if (strValue.Contains("￥"))
                {
                    //去掉货币符号
                    nUnit = strValue.IndexOf('￥');
                    strValue = strValue.Remove(nUnit, 1);
                }

                double.TryParse(strValue, out dValue);
            } while (false);

            return dValue;
        }

        public double GetDoubleValue(string strValue, int nDecimals)
        {
            // The value is parsed as above before rounding to nDecimals, so unparsable text also
            // rounds from 0.
            double dValue = GetDoubleValue(strValue);
            dValue = ZalneNex.Utility.DlMath.Round(dValue, nDecimals);
            return dValue;
        }
        
        public DateTime GetDateValue(string strValue)
        {
            DateTime time = DateTime.MinValue;
            // On failure TryParse sets time to DateTime.MinValue, so unparsable text returns
            // MinValue.
            DateTime.TryParse(strValue, out time);
            return time;
        }

        /// <summary>
        /// Opens the file directly with FileShare.ReadWrite and builds a two-column table typed
        /// String and Double. Exceptions are shown with MsgError, not reported through the worker.
        /// </summary>
        public System.Data.DataTable GetDataToStocktaking(string strFile)
        {
            System.Data.DataTable dtData = new System.Data.DataTable();
            dtData.Columns.Add("物料编码", System.Type.GetType("System.String"));
            dtData.Columns.Add("盘点数量", System.Type.GetType("System.Double"));

            try
            {
                FileStream file = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                workbook = new HSSFWorkbook(file);
                file.Close();

                int nSheets = workbook.NumberOfSheets;
                if (nSheets == 0)
                {
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, "导入文件格式不正确"));
                    return null;
                }
            }
            catch (System.Exception e)
            {
                ZalneNex.PublicFunc.ShowExceptionErr(e, System.Reflection.MethodBase.GetCurrentMethod());
                ZalneNex.Dev.PublicFunc.MsgError(e.Message);
                return null;
            }

            return dtData;
        }

        /// <summary>
        /// 添加列标题
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="bAllowEmpty"></param>
        public void AddCol(string strName, bool bAllowEmpty)
        {
            m_dictCol.Add(strName, new TitleItem(strName, bAllowEmpty));
        }

        /// <summary>
        /// 取得列名
        /// </summary>
        /// <param name="bJustNotAllowEmpty">是否只列出必填项</param>
        public List<string> ShowColumns(bool bJustNotAllowEmpty)
        {
            List<string> list = new List<string>();
            foreach (KeyValuePair<string, TitleItem> kv in m_dictCol)
            {
                if (bJustNotAllowEmpty)
                {
                    if (!kv.Value.AllowEmpty)
                    {
                        list.Add(kv.Key);
                    }
                }
                else
                {
                    list.Add(kv.Key);
                }
            }
            return list;
        }

        /// <summary>
        /// 发布错误提示
        /// </summary>
        /// <param name="strError"></param>
        public void PostErrorData(string strError)
        {
            m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, strError));
        }

        /// <summary>
        /// m_dictCol must exist before InitTitle runs so that overrides can call AddCol. m_listData
        /// and m_dtData are created afterwards, so InitTitle must not touch them.
        /// </summary>
        public ImportFromExcelEx()
        {
            m_worker = new BackgroundWorker();
            m_worker.WorkerSupportsCancellation = true;
            m_worker.WorkerReportsProgress = true;
            m_worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            m_worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            m_dictCol = new Dictionary<string, TitleItem>();

            InitTitle();
            m_listData = new List<object>();
            m_dtData = new DataTable();

        }

        public void Init( string strFile )
        {
            m_strFile = strFile;
        }

        /// <summary>
        /// Passing false requests cancellation. worker_DoWork honours it only after DoImport
        /// returns.
        /// </summary>
        public void AnsweQuestion(bool ok)
        {
            m_bError = !ok;
            if (!ok)
            {
                m_worker.CancelAsync();
            }
        }

        /// <summary>
        /// BackgroundWorker throws InvalidOperationException if a run is already in progress.
        /// </summary>
        public void Start()
        {
            m_worker.RunWorkerAsync();
        }

        private void CancelAsync()
        {
            m_worker.CancelAsync();
        }

        /// <summary>
        /// 发送进度信息
        /// </summary>
        public class MsgInfo
        {
            public MsgType m_type;
            public object m_tag;
            public string m_msg;

            public MsgInfo(MsgType type, object tag, string msg)
            {
                m_type = type;
                m_tag = tag;
                m_msg = msg;
            }
        }
    }
}
