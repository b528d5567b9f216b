/*
 * Maps goods data rows to model objects, looks up goods by number or prefix, splits scale barcodes
 * into goods number, weight and price, and deletes or saves stock movement records. SQL text comes
 * from StrTable by key and runs through DataMgr.Instance. After a write that changes at least one
 * row, the delete and save paths call UpdateGoodsStock with the affected GoodsID and return its
 * result. GetScaleBarWeight relies on GetScaleBarNo to check the barcode length before it takes
 * any Substring.
 */
using System;
using System.Data;
using ZalneNex;

namespace obriTro.Data
{
    public partial class DataCRUD
    {
        /// <summary>
        /// Every column named here must exist in the row's table, or the indexer throws. Text
        /// fields use ToString, and numeric and date fields go through the UT conversion helpers.
        /// </summary>
        public static Model.GoodsInfo GetGoodsInfo(DataRow dr)
        {
            Model.GoodsInfo info = new Model.GoodsInfo
                                       {
                                           编号 = dr["编号"].ToString(),
                                           品名 = dr["品名"].ToString(),
                                           简拼 = dr["简拼"].ToString(),
                                           单位 = dr["单位"].ToString(),
                                           规格 = dr["规格"].ToString(),
                                           类别 = dr["类别"].ToString(),
                                           货号 = dr["货号"].ToString(),
                                           供应商 = dr["供应商"].ToString(),
                                           进价 = UT.f_DBToDouble(dr["进价"]),
                                           零售价 = UT.f_DBToDouble(dr["零售价"]),
                                           GoodsID = UT.f_DBToInt64(dr["GoodsID"]),
                                           折扣率 = UT.f_DBToDouble(dr["折扣率"]),
                                           会员价 = UT.f_DBToDouble(dr["会员价"]),
                                           积分价格 = UT.f_DBToDouble(dr["积分价格"]),
                                           参与积分 = UT.f_DBToInt64(dr["参与积分"]),
                                           参与打折 = UT.f_DBToInt64(dr["参与打折"]),
                                           备注 = dr["备注"].ToString(),
                                           库存数量 = UT.f_DBToDouble(dr["库存数量"]),
                                           库存金额 = UT.f_DBToDouble(dr["库存金额"]),
                                           生产批号 = dr["生产批号"].ToString(),
                                           保质期 = UT.f_DBToInt64(dr["保质期"]),
                                           生产日期 = UT.f_DBToDateTime(dr["生产日期"]),
                                           到期日期 = UT.f_DBToDateTime(dr["到期日期"]),
                                           库存均价 = UT.f_DBToDouble(dr["库存均价"]),
                                           库存报警 = UT.f_DBToDouble(dr["库存报警"]),
                                           使用保质期 = UT.f_DBToInt64(dr["使用保质期"]),
                                           品牌 = dr["品牌"].ToString(),
                                       };
            return info;
        }

        public static long GetGoodsID(string strGoodsNo)
        {
            // Delegates to GetRecordID with two StrTable texts and the goods number.
            return GetRecordID(StrTable.Get(190256), StrTable.Get(190270), strGoodsNo);
        }
        public static bool IsGoodsExistStartAs(string strPrefix)
        {
            // Single quotes are doubled so the prefix can sit inside a quoted SQL literal. A null
            // prefix is treated as empty.
            string strSQL = string.Format(StrTable.Get(190278), (strPrefix ?? "").Replace("'", "''"));
            object nRecCount = DataMgr.Instance.ExecuteScale(strSQL);
            // Only a long scalar above zero counts as a match. Any other result type, such as
            // DBNull or an int, gives false.
            return (nRecCount is long && ((long)nRecCount) > 0);
        }

        /// <summary>
        /// 通过条形码获取 编号
        /// </summary>
        public static string GetScaleBarNo(string strGoodsNo)
        {
            int nWeightEnd, nPriceEnd;
            // With scale barcodes off, the empty string tells callers this is not a scale barcode.
            if (!SysCfg.m_bUseScaleBar)
                return "";
            nWeightEnd = SysCfg.m_nScaleBarGoodsLen;
            nPriceEnd = SysCfg.m_nScaleBarGoodsLen;
            if (SysCfg.m_bUseScaleBar_Weight)
                nWeightEnd = SysCfg.m_nScaleBarWeightPos + SysCfg.m_nScaleBarWeightLen - 1;
            if (SysCfg.m_bUseScaleBar_Price)
                nPriceEnd = SysCfg.m_nScaleBarPricePos + SysCfg.m_nScaleBarPriceLen - 1;
            // The code must reach the furthest enabled field. For example, goods length 7 and a
            // weight field ending at 12 accept a 12-character code and reject an 11-character one.
            if (strGoodsNo.Length < Math.Max(nWeightEnd, nPriceEnd))
                return "";
            // The goods number is the leading m_nScaleBarGoodsLen characters.
            return strGoodsNo.Substring(0, SysCfg.m_nScaleBarGoodsLen);
        }
        public static double GetScaleBarWeight(string strGoodsNo, out double dbPrice)
        {
            dbPrice = 0;
            double dbWeight = 0;
            string str = GetScaleBarNo(strGoodsNo);
            // A non-scale code leaves both weight and price at 0.
            if (str != "")
            {
                if (SysCfg.m_bUseScaleBar_Weight)
                    str = strGoodsNo.Substring(SysCfg.m_nScaleBarWeightPos - 1, SysCfg.m_nScaleBarWeightLen);
                else str = "";
                // Weight digits are read in thousandths, so "01250" gives 1.25. A failed parse
                // leaves TryParse's 0.
                if (double.TryParse(str, out dbWeight))
                    dbWeight = Math.Round(dbWeight / 1000, 3);
                if (SysCfg.m_bUseScaleBar_Price)
                    str = strGoodsNo.Substring(SysCfg.m_nScaleBarPricePos - 1, SysCfg.m_nScaleBarPriceLen);
                else str = "";
                // Price digits are read in hundredths, so "01999" gives 19.99. A disabled or
                // unparsable field gives 0.
                if (!double.TryParse(str, out dbPrice))
                {
                    dbPrice = 0;
                }
                dbPrice = dbPrice / 100;
            }
            return dbWeight;
        }
        public static bool DeleteGoodsIn(long nID)
        {
            string strSQL = string.Format(StrTable.Get(190380), nID);
            // The first query's result is used as the GoodsID whose average cost is recomputed
            // after the delete. No row (an ID already deleted) gives 0, and so false.
            long nTmp = (long)IsDBNull0(DataMgr.Instance.ExecuteScale(strSQL), 0L);
            if (nTmp > 0)
            {
                strSQL = string.Format(StrTable.Get(190464), nID);
                // Stock is recomputed only when the delete removed a row. Otherwise the method
                // returns false.
                if (DataMgr.Instance.ExecuteNonQuery(strSQL) > 0)
                {
                    return UpdateGoodsStock(nTmp);
                }
            }
            return false;
        }
        public static bool SaveGoodsOut(Model.GoodsOutInfo info)
        {
            string strSQL;
            int nRet = 0;
            // An ID of zero or less means a new record, so an insert runs with seven parameters.
            // Otherwise an update runs with the ID appended as the last parameter.
            if (info.ID <= 0)
            {
                strSQL = string.Format(StrTable.Get(190736));
                nRet = DataMgr.Instance.ExecuteNonQuery(strSQL, new object[]{
                    info.日期.ToString(StrTable.Get(190910)),
                    info.GoodsID,
                    info.编号,
                    info.出库价,
                    info.数量,
                    info.金额,
                    info.备注});
            } else
            {
                strSQL = string.Format(StrTable.Get(190532));
                nRet = DataMgr.Instance.ExecuteNonQuery(strSQL, new object[]{
                    info.日期.ToString(StrTable.Get(190694)),
                    info.GoodsID,
                    info.编号,
                    info.出库价,
                    info.数量,
                    info.金额,
                    info.备注,
                    info.ID});
            }
            // No changed row gives false without touching stock. Otherwise the result is
            // UpdateGoodsStock's.
            if (nRet > 0)
            {
                return UpdateGoodsStock(info.GoodsID);
            }
            return false;
        }
    }
}
