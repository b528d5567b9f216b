/*
 * Builds the sale ticket summary from the form's running totals, checks a cash payment, and adds
 * looked-up goods to the sale grid's DataTable. mCashCheck sets the shared payment fields
 * (m_dbCash, m_dbStore, m_dbReturn, m_ptType), and mGetPosInfo copies those same fields into a
 * PosInfo, so the check has to run first for the ticket to hold current payment figures. A barcode
 * goes through mCheckGoodsContent(string), which reports an error when the lookup returns null and
 * opens a picker grid when several goods match. With one match it hands off to the two-argument
 * overload, which either increases an existing line's quantity or appends a new line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.POS.Print;
using ZalneNex;
using obriTro.Data.Model;
using DevExpress.XtraGrid.Columns;
using ZalneNex.Dev;
using System.IO.Ports;
using DevExpress.XtraGrid;

namespace obriTro.POS
{
    /// <summary>
    /// 销售框
    /// </summary>
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 获取销售信息
        /// </summary>
        private PosInfo mGetPosInfo()
        {
            DataTable DataPosDetail = gridSale.DataSource as DataTable;
            ParseDouble(edtReceivedMoney.Text.Trim());
            PosInfo mPosInfo = new PosInfo();
            // Totals are read from form fields kept by other code; this method only copies them
            // and computes nothing except 抹零 and 实收.
            mPosInfo.金额 = m_dbTotalBeforeDiscount;
            mPosInfo.应收 = m_dbShouldPay;
            // The recorded write-off is the sum of the two rounding amounts, e.g. 0.30 plus 0.02
            // gives 0.32.
            mPosInfo.抹零 = m_dbMaLing + m_dbRound;
            mPosInfo.商品额 = m_dbGoodsMoney;
            mPosInfo.税额 = m_dbTaxMoney;
            mPosInfo.税后额 = m_dbAfterTax;
            SetTaxType(mPosInfo, m_posTaxType);
            // The tax rate is filled in only when the ticket has a non-default tax type; otherwise
            // 税率 keeps the PosInfo default.
            if (GetTaxType(mPosInfo) != default(TaxType))
            {
                mPosInfo.税率 = (GetLangManage() as LangManage).m_dbTax;
            }
            // Member ID and points are set only for a member sale, so a walk-in ticket leaves them
            // at their defaults.
            if (m_member != null)
            {
                mPosInfo.会员ID = m_member.ID;
                mPosInfo.积分 = m_dbTotalPoint;
            }
            mPosInfo.结账方式 = cboPayType.Text.Trim();
            mPosInfo.现金 = m_dbCash;
            mPosInfo.储值卡 = m_dbStore;
            mPosInfo.银行卡 = m_dbBank;
            mPosInfo.代金券 = m_dbCoupon;
            mPosInfo.付款方式 = m_ptType;
            mPosInfo.找零 = m_dbReturn;
            mPosInfo.导购员 = cboSeller.Text.Trim();
            // 实收 is the sum of all four tenders, before change is taken off. With 95 due and 100
            // cash, 实收 is 100 and 找零 is 5.
            mPosInfo.实收 = m_dbCash + m_dbStore + m_dbBank + m_dbCoupon;
            mPosInfo.收银员 = DataUser.CurrentUser.姓名;
            mPosInfo.流水号 = lblFlowNoValue.Text;
            mPosInfo.备注 = m_sMemo;
            mPosInfo.折扣额 = m_dbDiscount;
            mPosInfo.利润 = m_dbProfit;
            mPosInfo.数量 = m_dbQuantity;
            mPosInfo.DataPosDetail = DataPosDetail;
            mPosInfo.类型 = PosType.销售;
            return mPosInfo;
        }

        /// <summary>
        /// 验证现金结账
        /// </summary>
        private bool mCashCheck()
        {
            double payResult = 0d;

            // An empty entry is replaced with a fixed text before parsing, so a blank field does
            // not fail the numeric check.
            if (edtReceivedMoney.Text.Trim() == "")
            {
                edtReceivedMoney.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256116);
            }
            if (double.TryParse(edtReceivedMoney.Text.Trim(), out payResult) == false)
            {
                ShowTextEditError(edtReceivedMoney, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256122));
                return false;
            }
            // The field is rewritten with two decimals so the screen shows the value that was
            // actually parsed.
            edtReceivedMoney.Text = payResult.ToString("f2");
            edtChange.Text = (payResult - m_dbShouldPay).ToString("f2");
            m_dbCash = payResult;
            // When cash falls short and a member is present, the stored-value account covers the
            // gap, up to its balance. With 100 due, 60 cash and a balance of 30, m_dbStore becomes
            // 30, m_dbReturn becomes -10, and the check fails.
            if (payResult < m_dbShouldPay && m_member != null)
            {
                m_dbStore = m_dbShouldPay - m_dbCash;
                if (m_member.账户余额 < m_dbStore)
                {
                    m_dbStore = m_member.账户余额;
                }
            }
            m_dbReturn = (m_dbCash + m_dbStore - m_dbShouldPay);
            if (m_dbReturn < 0)
            {
                ShowTextEditError(edtReceivedMoney, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256172));
                return false;
            }
            // The payment type follows from which tenders are non-zero: only cash, only stored
            // value, or both (联合结账).
            if (m_dbStore == 0)
            {
                m_ptType = PayType.现金;
            }
            else if (m_dbCash == 0)
            {
                m_ptType = PayType.储值卡;
            }
            else
            {
                m_ptType = PayType.联合结账;
            }
            return true;

        }
        /// <summary>
        /// 验证条码数据
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        private DataRow mCheckGoodsContent(string goodsID)
        {

            DataTable dt = (DataTable)GetGoodsInfoPos(goodsID);
            string erroinfo ;
            if (dt == null)
            {
                erroinfo = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256186), goodsID);
                ShowTextEditError(tedtBarcode, erroinfo);
                tedtBarcode.Text = "";
                return null;
            }
            // Several matches show the goods grid with its first row focused and return null, so
            // no sale line is added here.
            if (dt.Rows.Count > 1)
            {
                SetControlVisible(gridGoods, true);
                gridGoods.DataSource = dt;
                SelectControl(gridGoods);
                gridViewGoods.FocusedRowHandle = 0;
                return null;
            }
            GoodsInfo goodsInfo = (GoodsInfo)GetGoodsInfo(dt.Rows[0]);
            return mCheckGoodsContent(goodsID, goodsInfo);

        }

        /// <summary>
        /// 添加商品到销售单
        /// </summary>
        /// <param name="goodsID"></param>
        /// <param name="gi"></param>
        /// <returns></returns>
        private DataRow mCheckGoodsContent(string goodsID, GoodsInfo gi)
        {
            double dbGoodsCount = 1d;
            double dbPrice = gi.零售价;
            double dbMemberPrice = gi.会员价;

            // A barcode that differs from the item number but starts with it is treated as a scale
            // barcode. Weight and price are taken from it only when the matching config flag is
            // on; otherwise the count stays 1 and the list price is kept.
            if (gi.编号 != goodsID && StartsWithText(goodsID, gi.编号))
            {
                double dbScalePrice = 0d;
                double dbWeight = DataCRUD.GetScaleBarWeight(goodsID, out dbScalePrice);
                if (SysCfg.m_bUseScaleBar_Weight)
                {
                    dbGoodsCount = dbWeight;
                }
                if (SysCfg.m_bUseScaleBar_Price)
                {
                    dbPrice = dbScalePrice;
                    // When the item has no member price, it falls back to the scale price so that
                    // members are not charged zero.
                    if (dbMemberPrice == 0d)
                    {
                        dbMemberPrice = dbPrice;
                    }
                }
            }

            DataTable DataPosDetail = gridSale.DataSource as DataTable;
            // Lines are merged by item number. A repeat scan adds 1, or the scaled weight, to the
            // existing quantity. The price is then recalculated and the same row is returned.
            foreach (DataRow dr in DataPosDetail.Rows)
            {
                if (dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256216)].ToString() == gi.编号)
                {
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256224)] = (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256232)] + dbGoodsCount;
                    ShowLibNegMsg(gi.编号, (double)dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256240)]);
                    tedtBarcode.Text = "";
                    if (SysCfg.m_bUseScannerSound)
                    {
                        PlayOkSound();
                    }
                    SelectRowByBarcode(goodsID);
                    ChangeSinglePrice(dr, true);
                    return dr;
                }
            }

            // No line matched, so a new row is filled from the goods record, using the count and
            // prices worked out above.
            DataRow gdr = DataPosDetail.NewRow();
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256248)] = gi.GoodsID;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256266)] = gi.编号;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256274)] = gi.品名;
            gdr["规格"] = gi.规格;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256290)] = dbGoodsCount;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256298)] = dbPrice;
            gdr["会员价"] = dbMemberPrice;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256316)] = gi.折扣率;
            // The cost price stored on the line comes from GetCostPrice, which is given both the
            // purchase price and the average stock price.
            gdr["进价"] = GetCostPrice(gi.进价, gi.库存均价);
            gdr["参与打折"] = gi.参与打折;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256348)] = gi.参与积分;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256360)] = gi.积分价格;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256372)] = 0d;
            gdr["供应商"] = gi.供应商;
            gdr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(256390)] = gi.备注;
            // Production date and shelf life are written only for goods whose shelf-life flag is
            // above zero; other rows keep the column defaults.
            if (gi.使用保质期>0)
            {
                gdr["生产日期"] = gi.生产日期;
                gdr["保质期"] = gi.保质期;
            }
            DataPosDetail.Rows.Add(gdr);

            ShowLibNegMsg(gi.编号, dbGoodsCount);
            tedtBarcode.Text = "";
            if (SysCfg.m_bUseScannerSound)
            {
                PlayOkSound();
            }
            SelectRowByBarcode(goodsID);
            // The member price calculation runs only after the row has been added to the table.
            Cul_MemberPrice(gdr, true);
            return gdr;
        }
    }
}
