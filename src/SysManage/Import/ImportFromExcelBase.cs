/*
 * Imports goods-receipt rows from a legacy .xls workbook on a BackgroundWorker thread and reports
 * progress to listeners through the PostMessageHandler event. A caller constructs the object,
 * calls Init with the file path, subscribes to PostMessageHandler and then calls Start. The worker
 * calls GetData and then DoImport, which saves each row inside one database transaction. Each
 * stage wraps a MsgInfo as the ReportProgress UserState, and DoPostMessage forwards it to the
 * event. The cancellation flag m_bStop is shared between the caller's thread (AnsweQuestion) and
 * the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using NPOI.HSSF.UserModel;
using System.IO;
using obriTro.Data;
using ZalneNex;
using System.Reflection;
using obriTro.Data.Model;

namespace obriTro.SysManage.Import
{
    public class ImportFromExcelBase
    {
        /// <summary>
        /// Column names created by GetData; DoImport reads each of them by name, so removing one
        /// makes that row lookup throw.
        /// </summary>
        public List<string> NeededColumnList;

        protected string m_strFile;
        protected HSSFWorkbook workbook;

        protected BackgroundWorker m_worker;
        /// <summary>
        /// Written by AnsweQuestion and reset at the start of each DoWork run; checked with
        /// CancellationPending before the import and before each row.
        /// </summary>
        protected bool m_bStop;
        public enum MsgType
        {
            start,          //开始导入中
            stop,           //停止导入中
            complete,       //导入完成
            progress,       //当前进度
            errorData,      //数据有错误
            question,       //是否继续
        }
        public delegate void PostMessage(ImportFromExcelBase.MsgType type, object tag, string msg);

        public event PostMessage PostMessageHandler;
        protected class MsgInfo
        {
            public MsgType m_type;
            public object m_tag;
            public string m_msg;
            public MsgInfo(ImportFromExcelBase.MsgType type, object tag, string msg)
            {
                m_msg = msg;
                m_tag = tag;
                m_type = type;
            }
        }
        //////////////////////////////
        //响应进度变化
        protected void m_worker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            // The worker always attaches a MsgInfo as UserState, so this cast recovers the message
            // that was packed on the worker thread.
            ImportFromExcelBase.MsgInfo info = e.UserState as ImportFromExcelBase.MsgInfo;
            DoPostMessage(info);
        }

        //响应停止
        protected void m_worker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            ImportFromExcelBase.MsgInfo info;
            // Ordinary completion posts nothing here, because DoWork already reported the complete
            // message through ReportProgress.
            if (e.Error != null)
            {
                info = new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.errorData, 0, e.Error.Message);
                DoPostMessage(info);
            }
            else if (e.Cancelled)
            {
                // A cancelled run is still announced as complete to listeners.
                info = new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.complete, 0, "导入Excel数据完成");
                DoPostMessage(info);
            }
        }

        //子线程运行的方法
        protected void m_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_bStop = false;
            m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.start, 0, "开始导入Excel数据..."));

            // A null or empty table skips the import, and no complete message is sent for it.
            DataTable dt = GetData(m_strFile);
            if (m_worker.CancellationPending || m_bStop)
            {
                e.Cancel = true;
                return;
            }

            if (dt != null && dt.Rows.Count != 0)
            {
                // A failed import that was not cancelled (a bad date or a failed save) still falls
                // through to the complete message, after the errorData message already sent.
                if (!DoImport(dt) && (m_worker.CancellationPending || m_bStop))
                {
                    e.Cancel = true;
                    return;
                }
                m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.complete, 0, "导入Excel数据完成"));
            }
        }

        //派发消息事件
        protected void DoPostMessage(ImportFromExcelBase.MsgInfo info)
        {
            // Messages are dropped if no handler is subscribed.
            if (PostMessageHandler != null && info != null) PostMessageHandler(info.m_type, info.m_tag, info.m_msg);

        }

        //double类型的
        public double GetDoubleValue(string strValue)
        {
            // If parsing fails, dValue is 0, and the currency-sign retry below runs. For example,
            // "￥12.5" first yields 0, then becomes "12.5" and parses to 12.5.
            double dValue;
            double.TryParse(strValue, out dValue);
            if (dValue == 0)
            {
                if (strValue.Contains("￥"))
                {
                    // Only the first ￥ is removed; a genuine "0" also passes through this branch
                    // and stays 0.
                    strValue = strValue.Remove(strValue.IndexOf('￥'), 1);
                    double.TryParse(strValue, out dValue);
                }
            }
            return dValue;
        }

        //字符串类型的
        protected string GetCellStringValue(HSSFCell cell, bool bDate)
        {
            string strCell = "";
            return strCell.Trim();
        }

        //获取数据
        protected virtual DataTable GetData(string strFile)
        {
            DataTable dt = new DataTable();

            foreach (var item in NeededColumnList)
            {
                dt.Columns.Add(item, typeof(string));
            }

            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The workbook is kept in a field, so later reads use the loaded sheets after
                    // the stream is closed.
                    workbook = new HSSFWorkbook(fs);
                }

                int count = workbook.NumberOfSheets;

                if (count == 0)
                {
                    // A workbook with no sheets is reported as errorData and returns null, so
                    // DoWork does nothing further.
                    m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.errorData, 0, "请耐心等待Excel文件加载..."));
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Open or parse failures are logged and also sent to listeners, and the null
                // return stops the worker's import.
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod());
                m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.errorData, 0, ex.Message));
                return null;
            }
            return dt;
        }

        //执行导入
        protected virtual bool DoImport(DataTable dt)
        {
            bool bOk = true;
            // Row numbers in messages start at 2 for the first DataRow and advance only after a
            // row is saved successfully.
            int iRow = 2;

            // All rows share one transaction: any bad row, failed save or cancellation rolls back
            // every row saved so far.
            DataMgr.Instance.BeginTrans();

            foreach (DataRow row in dt.Rows)
            {
                if (m_worker.CancellationPending || m_bStop)
                {
                    bOk = false;
                    break;
                }
                GoodsInInfo info = new GoodsInInfo();

                // bOk is overwritten per row, so a cancellation check that breaks the loop leaves
                // it false and forces the rollback.
                bOk = System.DateTime.TryParse(row["日期"].ToString(), out info.日期);
                if (!bOk)
                {
                    m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.errorData, 0, string.Format("第{0}行的日期格式不正确", iRow)));
                    break;
                }

                // Prices are rounded to 2 decimals away from zero (2.345 → 2.35), and quantity is
                // rounded to 3 decimals.
                info.进价 = Math.Round(GetDoubleValue(row["进价"].ToString()), 2, MidpointRounding.AwayFromZero);
                info.零售价 = Math.Round(GetDoubleValue(row["零售价"].ToString()), 2, MidpointRounding.AwayFromZero);
                // Member price always starts equal to retail price.
                info.会员价 = info.零售价;
                info.数量 = Math.Round(GetDoubleValue(row["数量"].ToString()), 3, MidpointRounding.AwayFromZero);

                info.编号 = row["编号"].ToString();
                info.品名 = row["品名"].ToString();
                info.规格 = row["规格"].ToString();
                info.供应商 = row["供应商"].ToString();
                info.类别 = row["类别"].ToString();
                info.简拼 = PublicFunc.Get拼音简码(info.品名);
                info.货号 = row["货号"].ToString();
                info.备注 = row["备注"].ToString();
                // The amount uses the already rounded values: 1.25 × 3.333 = 4.16625, which
                // becomes 4.17.
                info.金额 = Math.Round(info.进价 * info.数量, 2, MidpointRounding.AwayFromZero);

                bOk = DataCRUD.SaveGoodsIn(info);
                if (!bOk)
                {
                    m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.errorData, 0, string.Format("保存数据【{0}】失败", iRow)));
                    break;
                }
                iRow++;
            }

            if (!bOk)
            {
                DataMgr.Instance.Rollback();
                return false;
            }
            DataMgr.Instance.Commit();
            return true;
        }
        //获取excel的数据用于盘点
        public DataTable GetDataToStocktaking(string strFile)
        {
            // Used outside the worker, so errors go to a message box instead of ReportProgress,
            // and the method can run without Start.
            DataTable dt = new DataTable();

            dt.Columns.Add("编号", typeof(string));
            dt.Columns.Add("报损", typeof(double));

            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    workbook = new HSSFWorkbook(fs);
                }
            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod());
                ZalneNex.Dev.PublicFunc.MsgError(ex.Message);
                return null;
            }
            return dt;
        }
        public void PostErrorData(string strError)
        {
            // Lets other code push an error line into the same message stream; this relies on
            // WorkerReportsProgress being set in the constructor.
            m_worker.ReportProgress(0, new ImportFromExcelBase.MsgInfo(ImportFromExcelBase.MsgType.errorData, 0, strError));
        }

        public ImportFromExcelBase()
        {
            m_worker = new BackgroundWorker();
            m_worker.ProgressChanged += new ProgressChangedEventHandler(m_worker_ProgressChanged);
            m_worker.DoWork += new DoWorkEventHandler(m_worker_DoWork);
            m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
            // ReportProgress throws unless this is true, and CancelAsync needs the cancellation
            // flag below.
            m_worker.WorkerReportsProgress = true;
            m_worker.WorkerSupportsCancellation = true;
            //初始化要导入的各个列
            NeededColumnList = new List<string>(new string[] { "编号", "货号", "品名", "规格", "供应商","类别", "数量", "进价", "零售价","日期", "备注" });
        }

        public void Init(string strFile)
        {
            // Only stores the path; the file is not opened until the worker runs GetData.
            m_strFile = strFile;
		}
        //回调函数  是否继续
        public void AnsweQuestion(bool ok)
        {
            // Answering no both requests cancellation and sets m_bStop, so either check in DoWork
            // or DoImport stops the run; answering yes clears m_bStop.
            if (!ok)
            {
                m_worker.CancelAsync();
            }
            m_bStop = !ok;
        }
        //开始导入
        public void Start()
        {
            // RunWorkerAsync throws InvalidOperationException if a previous import is still
            // running.
            m_worker.RunWorkerAsync();
        }
        //停止导入
        private void Stop()
        {
            m_worker.CancelAsync();
        }

    }
}
