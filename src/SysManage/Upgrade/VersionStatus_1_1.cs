/*
 * Upgrades stored data from one version to the next and advances the upgrade chain. When the given
 * version matches, Upgrade runs one statement and reads a set of parent rows. For each parent row
 * it reads its child rows and writes four recomputed values for each one. It then rewrites the
 * parent's saved total if the new sum differs from it. A failed write or an exception returns
 * false. Otherwise, whether or not the version matched, the status moves to the next version's
 * singleton.
 */
using System;
using System.Data;
using ZalneNex;
using ZalneNex.Utility;
using obriTro.Data;


namespace obriTro.SysManage.Upgrade
{
    public class VersionStatus_1_1 : VersionStatusBase
    {
        /// <summary>
        /// Shared by every call to GetInstance, so one instance serves the whole process.
        /// </summary>
        protected static VersionStatusBase m_status = null;

        protected VersionStatus_1_1(UpgradeVersion upgrade) : base(upgrade)
        {
        }

        override public bool Upgrade(string strVersion)
        {
            if (IsThisVersion(strVersion))
            {
                try
                {
                	// 具体工作
                	int nCount = DataMgr.Instance.ExecuteNonQueryEx(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(311774));
                	
                	string strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313286));
                    DataTable dt = (DataTable)DataMgr.Instance.ExecuteForTable(strSql);
				    foreach (DataRow row in dt.Rows)
				    {
						double dbGain = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313348)];
						double dbLastbidprice = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313358)];
						// A percentage rounded by DlMath: with 200 and 50 read above, (200 - 50) /
						// 200 * 100 gives 75.
						double dbGainShare = DlMath.Round((dbLastbidprice - dbGain) / dbLastbidprice * 100);
						double dbSavedTotal = (double)row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313366)];
						// Running sums over the child rows of this parent only; they restart at
						// zero for each parent row.
						double dbTotal5 = 0;
						double dbTotal6 = 0;

				    	strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313374), row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313456)]);
						DataTable dtchengjiao = (DataTable)DataMgr.Instance.ExecuteForTable(strSql);
				        // With no child rows, both totals stay zero and only the total check below
				        // runs. With one child row, only the else branch runs.
				        for (int i=0; i<dtchengjiao.Rows.Count; i++)
				        {
				        	DataRow rowchengjiao = dtchengjiao.Rows[i];
				        	
							double dbCol2 = 0;
							double dbCol4 = 0;
							double dbCol5 = 0;
							double dbCol6 = 0;

							// 计算当前利润成分
							if (i < dtchengjiao.Rows.Count - 1)
							{
								dbCol2 = DlMath.Round((double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313466)] * dbGainShare / 100);
								dbCol4 = DlMath.Round(dbCol2 * (double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313474)]);
								dbCol5 = DlMath.Round((double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313482)] * (double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313490)]) - dbCol4;
								dbCol6 = dbCol4 - DlMath.Round((double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313498)] * (double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313508)]);
							}
							else
							{
								// The last child row takes the remainder, so the written col5
								// values add up to dbGain. For example, with a gain of 50 and
								// earlier col5 values summing to 30, this gives 20.
								dbCol5 = dbGain - dbTotal5;
								double dbAmount = DlMath.Round((double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313516)] * (double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313524)]);
								dbCol4 = dbAmount - dbCol5;
								// The share is recomputed from the last row's own amount: an
								// amount of 80 with col5 at 20 gives col4 60 and a share of 75.
								dbGainShare = DlMath.Round(dbCol4 / dbAmount * 100);
								dbCol2 = DlMath.Round((double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313532)] * dbGainShare / 100);
								dbCol6 = dbCol4 - DlMath.Round((double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313540)] * (double)rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313550)]);
							}

							// The totals are updated after the statement is built and before it
							// runs, so a failed write still returns false with them already
							// changed.
							strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313558), rowchengjiao[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313720)], dbCol4, dbGainShare, dbCol2, dbCol5, dbCol6);
							dbTotal5 += dbCol5;
							dbTotal6 += dbCol6;

							nCount = DataMgr.Instance.ExecuteNonQueryEx(strSql);
							if (nCount <= 0)
							{
								return false;
							}
				        }

				        // This is an exact double comparison, so any rounding difference causes
				        // the parent row to be rewritten.
				        if (dbTotal6 != dbSavedTotal)
				        {
				        	strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313728), dbTotal6, row[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313806)]);
				        	nCount = DataMgr.Instance.ExecuteNonQueryEx(strSql);
				        	if (nCount <= 0)
				        	{
				        		return false;
				        	}
				        }
				    }
				}
				catch (Exception ex)
				{
					// The exception is reported and false is returned, so the status does not
					// advance.
					ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
					return false;
				}
			}
			
			m_update.SetStatus(UpperVersion());
			
			return true;
        }

        /// <summary>
        /// The upgrade argument is used only on the first call. Later calls return the existing
        /// instance.
        /// </summary>
        static public VersionStatusBase GetInstance(UpgradeVersion upgrade)
        {
            if (m_status == null)
            {
                m_status = new VersionStatus_1_1(upgrade);
            }
            return m_status;
        }

        public override bool IsThisVersion(string strVersion)
        {
            return (strVersion == PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313816));
        }

		public override string Version
		{
			get
			{
				return PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(313826);
			}
		}

        /// <summary>
        /// Links this step to the next one in the chain. Upgrade sets this as the new status.
        /// </summary>
        public override VersionStatusBase UpperVersion()
        {
            return VersionStatus_1_2.GetInstance(m_update);
        }
    }
}
