/*
 * Imports goods-receipt rows from an .xls workbook into the database on a BackgroundWorker and
 * reports each stage to the caller through the PostMessageHandler event. Call Init with the file
 * path, then Start; DoWork reads the sheet through GetData and, when rows exist, writes them with
 * SaveDataIntoDB inside one transaction. Progress, errors, completion and cancellation all become
 * MsgInfo objects that travel as ReportProgress user state, so subscribers receive them from
 * ProgressChanged or RunWorkerCompleted. AnsweQuestion and cancellation share the worker's
 * CancellationPending flag, which the row loop checks before each row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using ZalneNex;
using ZalneNex.Dev;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.SysManage.Import
{
    /// <summary>
    /// 从Excel导入数据
    /// </summary>
    public class ImportFromExcel
    {
        /// <summary>
        /// Message kinds passed to PostMessageHandler subscribers; start, complete and errorData
        /// are the kinds produced here.
        /// </summary>
        public enum MsgType
        {
            start = 0,
            stop,
            complete,
            progress,
            errorData,       //文件中数据有错误
            question,
        };

        /// <summary>
        /// Bundles a message so it can ride in ReportProgress's UserState and be unpacked in
        /// BackgroundWorker1ProgressChanged.
        /// </summary>
        protected class MsgInfo
        {
            public MsgType m_type;
            public object  m_tag;
            public string m_msg;

            public MsgInfo(MsgType type, object tag, string msg)
            {
                this.m_type = type;
                this.m_tag = tag;
                this.m_msg = msg;
            }
        };


        //几个字段是必须的
        public static List<string> NeededColumnList = new List<string>(
                new string[]{

                    "编号"
                    , "类别"                   
                    , "品名"
                    , "货号"
                    , "规格"
                    , "日期"
                    , "数量"
                    , "进价"
                    , "金额"
                    , "零售价"
                    , "供应商"
            });


        private string m_strFile;                                     //Excel文件名称
        private System.ComponentModel.BackgroundWorker m_worker = null;    //异步工作线程


        public delegate void PostMessage(MsgType type, object tag, string msg);
        public event PostMessage PostMessageHandler;
        /// <summary>
        /// Does nothing when no subscriber is attached or when info is null.
        /// </summary>
        protected void DoPostMessage(MsgInfo info)
        {
            if (PostMessageHandler != null)
            {
                if (info == null)
                {
                    return;
                }

                PostMessageHandler(info.m_type, info.m_tag, info.m_msg);
            }
        }
        void BackgroundWorker1ProgressChanged(object sender
            , ProgressChangedEventArgs e)
        {
            // A UserState that is not a MsgInfo becomes null here and is then dropped by
            // DoPostMessage.
            MsgInfo info = e.UserState as MsgInfo;
            DoPostMessage(info);
        }

        public ImportFromExcel()
        {
            m_worker = new BackgroundWorker();
            // Both flags are required: without them, ReportProgress and CancelAsync throw
            // InvalidOperationException.
            m_worker.WorkerReportsProgress = true;
            m_worker.WorkerSupportsCancellation = true;

            m_worker.DoWork += new DoWorkEventHandler(this.BackgroundWorker1DoWork);
            m_worker.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorker1ProgressChanged);
            m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker1RunWorkerCompleted);
        }
        /// <summary>
        /// A normal finish posts nothing here. A faulted run posts its error, and a cancelled run
        /// produces the "cancelled" message.
        /// </summary>
        void BackgroundWorker1RunWorkerCompleted(object sender
            , RunWorkerCompletedEventArgs e)
        {
            MsgInfo info = null;
            if (e.Error != null)
            {
                info = new MsgInfo(MsgType.errorData, 0, e.Error.Message);
            }
            else if (e.Cancelled == true)
            {
                info = new MsgInfo(MsgType.complete, 0, "取消任务成功！");
            }
            else
            {
                return;
            }

            DoPostMessage(info);
        }
        void BackgroundWorker1DoWork(object sender, DoWorkEventArgs e)
        {
            // Reset on each run so an answer from a previous import does not carry over.
            m_bAnswer = false;

            m_worker.ReportProgress(0
                , new MsgInfo(MsgType.start, 0, "开始读取Excel文件..."));
            DataTable dataTable = GetData(m_strFile);

            // A null table means GetData has already posted an errorData message, so nothing more
            // is reported; an empty table ends the run without any message.
            if (dataTable != null)
            {
                if (dataTable.Rows.Count != 0)
                {
                    SaveDataIntoDB(dataTable);

                    // Setting e.Cancel makes RunWorkerCompleted see Cancelled and post the
                    // cancellation message.
                    if (m_worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The success message is sent from DoWork, because the completed handler only
                    // reports errors and cancellation.
                    m_worker.ReportProgress(0
                        , new MsgInfo(MsgType.complete, 0, "读取Excel文件内容成功！"));
                }
            }
        }


        private bool m_bAnswer = false;          //用户对于是否继续导入数据
        /// <summary>
        /// Passing false requests cancellation and sets m_bAnswer to true; passing true leaves the
        /// worker running and sets m_bAnswer to false.
        /// </summary>
        public void AnsweQuestion(bool ok)
        {
            if (!ok)
                m_worker.CancelAsync();

            m_bAnswer = !ok;
        }

        /// <summary>
        /// Must be called before Start, because DoWork reads m_strFile.
        /// </summary>
        public void Init(string strFile)
        {
            this.m_strFile = strFile;
        }

        public void Start()
        {
            // Throws InvalidOperationException if an import is already running on this worker.
            m_worker.RunWorkerAsync();
        }
        private void StopWorkerExecute()
        {
            m_worker.CancelAsync();
        }

        /// <summary>
        /// All-or-nothing save: the whole table goes into one transaction, and any cancel, bad date
        /// or failed SaveGoodsIn rolls every row back.
        /// </summary>
        private bool SaveDataIntoDB(DataTable dataTable)
        {
            bool bok = true;
            // Starts at 2, so the first data row is reported as row 2, and it increases by one
            // after each saved row.
            int iCount = 2;
            DataMgr.Instance.BeginTrans();
            try
            {
            foreach (DataRow row in dataTable.Rows)
            {
                if (m_worker.CancellationPending)
                {
                    bok = false;
                    break;
                }

                GoodsInInfo info = new GoodsInInfo();

                // A date that does not parse stops the import at this row and the error message
                // names the row.
                bok = DateTime.TryParse(row["日期"].ToString(), out info.日期);
                if (false == bok)
                {
                    m_worker.ReportProgress(0
                        , new MsgInfo(MsgType.errorData, 0, string.Format("第{0}行出现错误数据！", iCount)));

                    break;
                }

                info.编号 = row["编号"].ToString();
                info.品名 = row["品名"].ToString();
                info.简拼 = ZalneNex.PublicFunc.Get拼音简码(info.品名);
                info.货号 = row["货号"].ToString();
                info.规格 = row["规格"].ToString();
                info.类别 = row["类别"].ToString();
                // Quantity is kept to 3 decimals, and prices to 2 decimals, rounding halves away
                // from zero.
                info.数量 = Math.Round(GetDoubleValue(row["数量"].ToString()), 3, MidpointRounding.AwayFromZero);

                info.供应商 = row["供应商"].ToString();
                info.进价 = (double)Math.Round(GetDoubleValue(row["进价"].ToString()), 2, MidpointRounding.AwayFromZero);
                // The amount is recomputed from price times quantity rather than read from the 金额
                // column; for example 进价 3.2 and 数量 2.5 give 8.00.
                info.金额 = Math.Round(info.进价 * info.数量, 2, MidpointRounding.AwayFromZero);
                info.零售价 = (double)Math.Round(GetDoubleValue(row["零售价"].ToString()), 2,
                    MidpointRounding.AwayFromZero);
                // The member price starts equal to the retail price.
                info.会员价 = info.零售价;

                // 备注 is optional and defaults to an empty string when the column is absent.
                info.备注 = dataTable.Columns.Contains("备注") ? row["备注"].ToString() : "";
                bok = DataCRUD.SaveGoodsIn(info);
                if (false == bok)
                {
                    m_worker.ReportProgress(0
                        , new MsgInfo(MsgType.errorData, 0, string.Format("第{0}行出现错误数据！", iCount)));

                    break;
                }

                iCount++;
            }
            }
            catch
            {
                // An exception undoes the transaction before it is rethrown; the worker then
                // passes it to RunWorkerCompleted as e.Error, which posts it as errorData.
                DataMgr.Instance.Rollback();
                throw;
            }

            if (false == bok)
            {
                DataMgr.Instance.Rollback();
                return false;
            }

            DataMgr.Instance.Commit();
            return true;
        }

        public double GetDoubleValue(string strValue)
        {
            // Only the first ￥ sign is removed, so "￥12.50" becomes 12.5.
            if (strValue.Contains("￥"))
            {
                strValue = strValue.Remove(strValue.IndexOf('￥'), 1);
            }

            double dValue = 0d;
            // The parse result is ignored: text that does not parse, such as "abc", yields 0
            // because TryParse sets the out value to 0 on failure.
            double.TryParse(strValue, out dValue);
            return dValue;
        }


        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        protected DataTable GetData(string strFile)
        {
            DataTable dataTable = new DataTable();

            // Every column is typed as string; SaveDataIntoDB converts the values itself.
            foreach(string col in NeededColumnList)
            {
                dataTable.Columns.Add(col, typeof(string));
            }

            try
            {
                // FileShare.ReadWrite lets the file be read even while another process has it open
                // for writing; HSSFWorkbook reads only the binary .xls format.
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    m_hssfworkbook = new HSSFWorkbook(fs);
                }

                int row_count = 0;
                // A workbook with no sheets is reported as empty and returns null, like a read
                // failure.
                if (m_hssfworkbook.NumberOfSheets <= 0)
                {
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, "Excel文件中没有记录"));
                    return null;
                }

                ISheet sheet = m_hssfworkbook.GetSheetAt(0);
                row_count = sheet.PhysicalNumberOfRows;
            }
            catch (System.Exception ex)
            {
                // Failures are both shown locally and posted as errorData; this path runs on the
                // worker thread, where ReportProgress is valid.
                ZalneNex.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[0]);

                m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, ex.Message));
                return null;
            }

            return dataTable;
        }
        /// <summary>
        /// Shared by GetData and GetDataToStocktaking; each call replaces the previously loaded
        /// workbook.
        /// </summary>
        private HSSFWorkbook m_hssfworkbook;
        protected string GetCellStringValue(HSSFCell cell, bool bDate)
        {
            string strValue = "";

            return strValue.Trim();
        }

        /// <summary>
        /// 以库存出库形式获取数据
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        public DataTable GetDataToStocktaking(string strFile)
        {
            // Builds a stocktaking table with a string product-number column and a decimal
            // counted-quantity column.
            DataTable dataTable = new DataTable();
            string[] needColumns = new string[2];

            dataTable.Columns.Add("商品编号", typeof(string));
            dataTable.Columns.Add("盘点数量", typeof(decimal));

            needColumns[0] = "商品编号";
            needColumns[1] = "盘点数量";

            List<string> cols = new List<string>(needColumns);

            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    m_hssfworkbook = new HSSFWorkbook(fs);
                }
            }
            catch (System.Exception ex)
            {
                // This method does not use the worker, so errors are shown directly through
                // MsgError, and null is returned on failure.
                ZalneNex.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[0]);

                ZalneNex.Dev.PublicFunc.MsgError(ex.Message);
                return null;
            }

            return dataTable;
        }
    }
}
