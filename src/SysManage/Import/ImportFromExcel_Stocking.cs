/*
 * Imports stock-in rows from a spreadsheet. InitTitle registers the two expected column titles,
 * and ParseRowData checks each row and converts the price cell in place. DoImport then saves the
 * collected GoodsInInfo items in one database transaction, reporting progress through m_worker. A
 * failed save rolls back every earlier save of the run.
 */
using System;
using System.Data;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.SysManage.Import
{
    public class ImportFromExcel_Stocking : ImportFromExcelEx
    {
        protected override void InitTitle()
        {
            // Both titles are registered with false as the second argument.
            AddCol("编号", false);
            AddCol("价格", false);
        }

        public override string ParseRowData(DataRow dr, int nRowIndex)
        {
            int i = 0;
            string strValue;
            string strTitle;

            for (i = 0; i < ExcelData.Columns.Count; i++)
            {
                strValue = dr[i].ToString();  //这是行里的列数据值
                // The first blank cell in a column that disallows empty values stops parsing of
                // the row and returns a message instead of the empty string.
                if (!m_dictCol[ExcelData.Columns[i].ColumnName].AllowEmpty)
                {
                    if (strValue == "")
                    {
                        return string.Format("第{0}行数据为空\n", nRowIndex, ExcelData.Columns[i].ColumnName);
                    }
                }

                strTitle = ExcelData.Columns[i].ColumnName;  //这是行里的头数据值
                if (strTitle == "编号")
                {
                    dr[i] = strValue;
                }
                else if (strTitle == "价格")
                {
                    // The cell is overwritten with GetDoubleValue's result, so later steps read
                    // the converted price from the row itself.
                    dr[i] = GetDoubleValue(strValue, 3);
                }
            }

            return ""; 
        }

        protected override bool DoImport()
        {
            // Starting at 2 makes the first item report as row 2, the row after the header, and
            // makes irow - 2 the count saved so far.
            int irow = 2;
            bool bRes = true;

            m_worker.ReportProgress(0, new MsgInfo(MsgType.start, m_listData.Count, "数据转化中..."));

            DataMgr.Instance.BeginTrans();

            foreach (GoodsInInfo data in m_listData)
            {
                bRes = DataCRUD.SaveGoodsIn(data);
                if (false == bRes)
                {
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, string.Format("保存第{0}行数据失败\n", irow)));
                    break;
                }

                irow++;

                m_worker.ReportProgress(0, new MsgInfo(MsgType.start, irow - 2, "正在处理第{0}条数据"));
            }

            // With an empty m_listData the loop is skipped, and the run still commits and returns
            // true.
            if (!bRes)
            { 
                DataMgr.Instance.Rollback();
                return false;
            }

            DataMgr.Instance.Commit();

            return true;
        }
    }
}
