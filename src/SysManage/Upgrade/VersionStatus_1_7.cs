/*
 * Runs one version's upgrade step. When the given version string matches, it renames one goods
 * number, inserts a placeholder goods record and recalculates its stock account, then runs one
 * further statement and a statement against every stocktaking table. It then reloads device
 * settings from the INI file, rewrites the scale-barcode layout and saves configuration to the
 * database. Each instance comes from a static, lazily created singleton, and UpperVersion hands
 * the chain on to the 1.8 handler. Every statement runs through the shared DataMgr instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalneNex.Db;
using ZalneNex.Utility;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using ZalneNex;
using log4net;
using obriTro.Data.Model;

namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_1_7 : VersionStatusBase
    {
        /// <summary>
        /// Shared by all callers of GetInstance and never reset, so the UpgradeVersion passed on
        /// the first call is the one kept.
        /// </summary>
        protected static VersionStatusBase m_status = null;

        /// <summary>
        /// Protected so outside code obtains the instance through GetInstance.
        /// </summary>
        protected VersionStatus_1_7(UpgradeVersion upgrade)
            : base(upgrade)
        {

        }

        public override bool Upgrade(string strVersion)
        {
            string sql;
            // Never set to false; failures leave through the early return statements, so reaching
            // the end always yields true.
            bool bRet = true;
            do
            {
                // A version mismatch breaks out of the do/while(false) block, skipping every step
                // but still advancing the status below and returning true.
                if (!IsThisVersion(strVersion))
                    break;
                try
                {
                    // The rename result is ignored, so the upgrade goes on whether or not any row
                    // changed.
                    RenameGoodsNo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(162778), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(162798));

                    //1:50是商品信息
                    if (!InsertSpecialGoods())
                        return false;

                    sql = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(162820);
                    obriTro.Data.DataMgr.Instance.ExecuteNonQueryEx(sql, new object[0]);

                    // Runs one statement per stocktaking table found; an exception there is caught
                    // below.
                    UpdateStockTaking();

                    //重读一次配置文件，有些设置会覆盖
                    ReadFileConfig();

                    //2:更新秤条码长度格式
                    obriTro.Data.SysCfg.m_bUseScaleBar_Weight = true;
                    // The weight field starts right after the price field: with a price length of
                    // 5, the weight position becomes 6.
                    obriTro.Data.SysCfg.m_nScaleBarWeightPos = obriTro.Data.SysCfg.m_nScaleBarPriceLen + 1;
                    obriTro.Data.SysCfg.m_bUseScaleBar_Price = false;

                    // Called after ReadFileConfig and the barcode assignments so the values just
                    // loaded and set are in SysCfg when it runs.
                    obriTro.Data.SysCfg.SaveDbConfig();
                }
                catch (Exception ee)
                {
                    PublicFunc.ShowExceptionErr(ee, MethodBase.GetCurrentMethod(), new string[0]);
                    // Returning here skips SetStatus, so the status stays on this version.
                    return false;
                }
            } while (false);

            // Reached only on a version mismatch or after every step succeeds; moves the upgrade
            // status to the 1.8 handler.
            m_update.SetStatus(UpperVersion());
            return bRet;
        }

        /// <summary>
        /// Builds a goods record whose item number equals its code, with cost, retail, member and
        /// points prices all 1 and empty text fields, and inserts it; the short pinyin code is
        /// derived from the name.
        /// </summary>
        public bool InsertSpecialGoods()
        {
            //插入不存在的商品条码
            GoodsInfo info = new GoodsInfo();
            info.编号 = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163012);
            info.品名 = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163032);
            info.简拼 = PublicFunc.Get拼音简码(info.品名);
            info.货号 = info.编号;
            info.规格 = "";
            info.类别 = "";
            info.供应商 = "";
            info.进价 = 1;
            info.零售价 = 1;
            info.会员价 = 1;
            info.备注 = "";
            info.参与积分 = 1;
            info.积分价格 = 1;

            return InsertGoodsInfo_Update1(info);
        }

        /// <summary>
        /// Formats the new number into placeholder {0} and the old one into {1}; returns true only
        /// when at least one row changed.
        /// </summary>
        public static bool RenameGoodsNo(string strOldNo, string strNewNo)
        {
            string sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163044), strNewNo, strOldNo);
            return obriTro.Data.DataMgr.Instance.ExecuteNonQuery(sql, new object[0]) > 0;
        }

        /// <summary>
        /// Copies printer, customer display and cash box settings from the INI file into static
        /// SysCfg fields; integer keys become true only when greater than zero, so negative values
        /// count as off.
        /// </summary>
        public void ReadFileConfig()
        {
            //配置参数
            do
            {
                ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini();
                obriTro.Data.SysCfg.m_bManualPrint = ini.IniReadInt(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163584), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163602), 0) > 0;
                obriTro.Data.SysCfg.m_bUseDisplay = ini.IniReadInt(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163618), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163636), 0) > 0;
                obriTro.Data.SysCfg.m_strDisplayPort = (string)ini.IniReadValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163708), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163726), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163738));
                obriTro.Data.SysCfg.m_bUseBox = ini.IniReadInt(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163646), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163656), 0) > 0;
                obriTro.Data.SysCfg.m_strPrinterPort = (string)ini.IniReadValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163666), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163684), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163696));
                // Unlike the other flags this one defaults to 1, so it is true when the key is
                // absent.
                obriTro.Data.SysCfg.m_bInformWhenNotPrint = ini.IniReadInt(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163550), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163568), 1) > 0;
                obriTro.Data.SysCfg.m_bUsePrinter = ini.IniReadInt(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163522), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163540), 0) > 0;

                obriTro.Data.SysCfg.m_strBoxPort = (string)ini.IniReadValue(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163750), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163760), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163772));
            } while (false);
        }

        /// <summary>
        /// Reads a set of rows, turns each row's id column into a stocktaking table name and runs
        /// one statement against that table; an empty result runs nothing.
        /// </summary>
        public void UpdateStockTaking()
        {
            string sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163784), new object[0]);
            DataTable dt = (DataTable)obriTro.Data.DataMgr.Instance.ExecuteForTable(sql);
            foreach (DataRow dr in dt.Rows)
            {
                // The column value must be boxed as long or the cast throws, which Upgrade catches
                // and turns into false; nTime holds a table name.
                string nTime = obriTro.Data.DataCRUD.GetStocktakingTableName((long)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163838)]);
                sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(163846), nTime);
                obriTro.Data.DataMgr.Instance.ExecuteNonQueryEx(sql, new object[0]);
            }
        }

        /// <summary>
        /// 插入商品信息，没有记录则插入
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool InsertGoodsInfo_Update1(GoodsInfo info)
        {
            string sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(164108), new object[0]);
            List<object> prams = new List<object>();
            // The order of these values must match the placeholder order in the SQL text.
            prams.AddRange(new object[] { 
                        info.编号,
                        info.品名,
                        info.简拼,
                        info.货号,
                        info.规格,
                        info.类别,
                        info.供应商,
                        info.进价,
                        info.零售价,
                        info.会员价,
                        info.备注,
                        info.参与积分,
                        info.积分价格
                    });
            int nRet = obriTro.Data.DataMgr.Instance.ExecuteNonQuery(sql, prams.ToArray());
            // When no row is affected, the stock account is not recalculated and false is
            // returned, which makes Upgrade return false.
            if (nRet > 0)
            {
                return RecalcGoodsAccount_Update1(info.编号);
            }
            return false;
        }

        /// <summary>
        /// 计算库存，否则会折算库存出错
        /// </summary>
        /// <param name="strNo"></param>
        /// <returns></returns>
        public static bool RecalcGoodsAccount_Update1(string strNo)
        {
            // The goods number is placed into the SQL text by string.Format; returns true only if
            // a row changed.
            string sql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(164400), strNo);
            return obriTro.Data.DataMgr.Instance.ExecuteNonQuery(sql, new object[0]) > 0;
        }

        /// <summary>
        /// Hides the base GetInstance; creates the instance on the first call only, so later
        /// upgrade arguments are ignored.
        /// </summary>
        public static new VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_1_7(upgrade);
            }
            return m_status;
        }

        /// <summary>
        /// Exact, case-sensitive comparison with one fixed version string.
        /// </summary>
        public override bool IsThisVersion(string strVersion)
        {
            return strVersion == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(166064);
        }

        /// <summary>
        /// Passes the same UpgradeVersion on to the 1.8 handler's singleton.
        /// </summary>
        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_1_8.GetInstance(m_update);
        }

        public override string Version
        {
            get { return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(166074); }
        }
    }
}
