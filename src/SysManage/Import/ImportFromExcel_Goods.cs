/*
 * Reads goods rows from an Excel sheet into goods-in records and saves them in one database
 * transaction. InitTitle declares the expected column headers. ParseRowData runs once per sheet
 * row: it checks required cells, maps each cell by header name onto a GoodsInInfo, derives amount,
 * member price and expiry, and then queues the record in the shared m_listData. DoImport later
 * walks that list, looks up each goods ID from its code, stores the records and reports progress
 * through m_worker. A row that fails parsing returns a message and is never queued, so only
 * accepted rows reach DoImport.
 */
using System;
using System.Data;

namespace obriTro.SysManage.Import
{
    public class ImportFromExcel_Goods : ImportFromExcelEx
    {
        /// <summary>
        /// These header names must match the sheet's column names exactly, because ParseRowData
        /// switches on them. The first two are registered with false and all the rest with true,
        /// and ParseRowData checks each column's AllowEmpty before mapping its cell.
        /// </summary>
        protected override void InitTitle()
        {
            AddCol("商品编号", false);
            AddCol("商品名称", false);
            AddCol("日期", true);
            AddCol("类别", true);
            AddCol("货号", true);
            AddCol("规格", true);
            AddCol("品牌", true);
            AddCol("单位", true);
            AddCol("进价", true);
            AddCol("零售价", true);
            AddCol("会员价", true);
            AddCol("数量", true);
            AddCol("供应商", true);
            AddCol("生产日期", true);
            AddCol("保质期(月)", true);
            AddCol("生产批号", true);
            AddCol("库存报警", true);
            AddCol("积分价格", true);
            AddCol("是否参与打折", true);
            AddCol("备注", true);
        }

        /// <summary>
        /// Returns an empty string when the row is accepted. Otherwise it returns a message naming
        /// the row index and the first required column found empty, and the row is then never added
        /// to m_listData. nRowIndex is used only in that message.
        /// </summary>
        public override string ParseRowData(DataRow dr, int nRowIndex)
        {
            obriTro.Data.Model.GoodsInInfo goodsRec = new obriTro.Data.Model.GoodsInInfo();
            DateTime dtDateValue;
            DateTime dt生产日期;
            string cell;
            string colName;

            for (int i = 0; i < ExcelData.Columns.Count; i++)
            {
                // Cells are trimmed, so a cell holding only spaces counts as empty for both the
                // required-column check and the discount flag.
                cell = dr[i].ToString().Trim();
                colName = ExcelData.Columns[i].ColumnName;
                if (!m_dictCol[colName].AllowEmpty && cell == "")
                {
                    return String.Format("第{0}行第{1}列不允许为空", nRowIndex, colName);
                }

                if (colName != null)
                {
                    switch (colName)
                    {
                        case "商品编号":
                            {
                                goodsRec.编号 = cell;
                                break;
                            }
                        case "商品名称":
                            {
                                goodsRec.品名 = cell;
                                break;
                            }
                        case "日期":
                            {
                                // A date that GetDateValue returns as DateTime.MinValue is
                                // replaced with the current time rather than rejected.
                                dtDateValue = GetDateValue(cell);
                                if (dtDateValue == DateTime.MinValue)
                                {
                                    dtDateValue = DateTime.Now;
                                }
                                goodsRec.日期 = dtDateValue;
                                break;
                            }
                        case "类别":
                            {
                                goodsRec.类别 = cell;
                                break;
                            }
                        case "货号":
                            {
                                goodsRec.货号 = cell;
                                break;
                            }
                        case "规格":
                            {
                                goodsRec.规格 = cell;
                                break;
                            }
                        case "品牌":
                            {
                                goodsRec.品牌 = cell;
                                break;
                            }
                        case "单位":
                            {
                                goodsRec.单位 = cell;
                                break;
                            }
                        case "进价":
                            {
                                goodsRec.进价 = GetDoubleValue(cell, 2);
                                break;
                            }
                        case "零售价":
                            {
                                goodsRec.零售价 = GetDoubleValue(cell, 2);
                                break;
                            }
                        case "会员价":
                            {
                                goodsRec.会员价 = GetDoubleValue(cell, 2);
                                break;
                            }
                        case "数量":
                            {
                                goodsRec.数量 = GetDoubleValue(cell, 3);
                                break;
                            }
                        case "供应商":
                            {
                                goodsRec.供应商 = cell;
                                break;
                            }
                        case "生产日期":
                            {
                                dt生产日期 = GetDateValue(cell);
                                if (dt生产日期 == DateTime.MinValue)
                                {
                                    dt生产日期 = DateTime.Now;
                                }
                                else
                                {
                                    goodsRec.使用保质期 = 1;
                                }
                                goodsRec.生产日期 = dt生产日期;
                                break;
                            }
                        case "保质期(月)":
                            {
                                // The sheet gives this value in months. It stays in months for the
                                // whole column loop and is turned into days only after the loop
                                // ends.
                                goodsRec.保质期 = (long)GetDoubleValue(cell, 0);
                                break;
                            }
                        case "生产批号":
                            {
                                goodsRec.生产批号 = cell;
                                break;
                            }
                        case "库存报警":
                            {
                                goodsRec.库存报警 = GetDoubleValue(cell, 3);
                                break;
                            }
                        case "积分价格":
                            {
                                goodsRec.积分价格 = GetDoubleValue(cell, 2);
                                if (goodsRec.积分价格 > 0) // 自动转换为参与积分
                                {
                                    goodsRec.参与积分 = 1;
                                }
                                break;
                            }
                        case "是否参与打折":
                            {
                                // Only the exact text 是 or an empty cell turns discounting on. Any
                                // other text, such as 否, turns it off.
                                goodsRec.参与打折 = (cell == "是" || cell == "") ? 1 : 0;
                                break;
                            }
                        case "备注":
                            {
                                goodsRec.备注 = cell;
                                break;
                            }
                        default:
                            break;
                    }
                }

                // These derived values are recomputed after every column, not once per row. The
                // last pass therefore sees every cell, whatever the sheet's column order. For
                // example, if 会员价 comes before 零售价, an early pass copies a retail price that is
                // still zero, and a later pass copies the real one.
                goodsRec.简拼 = ZalneNex.PublicFunc.Get拼音简码(goodsRec.品名);
                // For example, 进价 3.5 and 数量 4 give 金额 14.
                goodsRec.金额 = ZalneNex.Utility.DlMath.Round(goodsRec.进价 * goodsRec.数量, 2);
                if (goodsRec.会员价 == 0)
                {// 会员价为零时，自动设为零售价
                    goodsRec.会员价 = goodsRec.零售价;
                }

                // The months-to-days conversion below must stay outside the loop. If it ran
                // inside, the next pass would read a day count as months and push the expiry date
                // far out.
                if (goodsRec.使用保质期 == 1)
                {
                    // The expiry date is the production date plus 保质期 counted as months, so a cell
                    // of 6 gives a date six months later. It is set only when a production date cell
                    // parsed, because an unparsed one falls back to today and leaves 使用保质期 unset.
                    goodsRec.到期日期 = goodsRec.生产日期.Date.AddMonths((int)goodsRec.保质期);
                }
            }

            // 保质期 is kept in days, as the goods forms read it: the days from the production date
            // to the expiry date worked out from the sheet's months.
            if (goodsRec.使用保质期 == 1)
                goodsRec.保质期 = (long)(goodsRec.到期日期 - goodsRec.生产日期.Date).TotalDays;

            // Records are queued in row order, and DoImport saves them in that same order.
            m_listData.Add(goodsRec);
            return "";
        }

        /// <summary>
        /// Saves every queued record inside one transaction. The first failed save stops the loop,
        /// rolls back every earlier save from this import and returns false. If all saves succeed,
        /// it commits and returns true. An empty list simply commits and returns true.
        /// </summary>
        protected override bool DoImport()
        {
            m_worker.ReportProgress(0, new MsgInfo(MsgType.start, m_listData.Count, "开始导入商品"));
            bool bOk = true;
            // Because i starts at 2, the first record is reported as row 2 in the error message
            // and each later record one higher. After the increment, i - 2 is the number saved so
            // far, so the first successful save reports 1.
            int i = 2;
            obriTro.Data.DataMgr.Instance.BeginTrans();
            foreach (obriTro.Data.Model.GoodsInInfo rec in m_listData)
            {
                // The goods ID is looked up from the goods code before saving, so SaveGoodsIn
                // receives the record with its ID already set.
                rec.GoodsID = obriTro.Data.DataCRUD.GetGoodsID(rec.编号);
                bOk = obriTro.Data.DataCRUD.SaveGoodsIn(rec);
                if (!bOk)
                {
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, String.Format("{0}行数据存储错误", i)));
                    break;
                }
                i++;
                m_worker.ReportProgress(0, new MsgInfo(MsgType.progress, i - 2, "编号:"));
            }

            if (!bOk)
            {
                obriTro.Data.DataMgr.Instance.Rollback();
                return false;
            }
            obriTro.Data.DataMgr.Instance.Commit();

            return true;
        }
    }
}
