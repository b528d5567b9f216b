/*
 * Turns a scanned code into a row of the DataTable bound to gridDetail, the detail list of this
 * return dialog. ScanGoodsDt looks the code up. No match clears the input with a message. Several
 * matches open the picker grid. A single match goes to AddGoodsRow, which adds to the quantity of
 * a row with the same 编号 or appends a new row, then clears txtCode, may play the scanner sound and
 * focuses the row through LocateGoodsRow. AddFixedGoodsRow uses the same path for the fixed code
 * "99999999" and adds amounts and points to that row.
 */
namespace obriTro.POS
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTab;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using obriTro.Data;
    using obriTro.Data.Model;
    using obriTro.DbSession;
    using ZalneNex.Net;
    using ZalneNex.Dev;
    using ZalneNex;
    using DevExpress.XtraEditors.Repository;
    using log4net;

    /// <summary>
    /// POS机退货
    /// </summary>
    public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 扫描条码
        /// </summary>
        private DataRow ScanGoodsDt(string BarCode)
        {
            DataTable dtGoods;
            string strMsg;
            obriTro.Data.Model.GoodsInfo goods;

            // A null table means the code matched no goods.
            dtGoods = DataCRUD.ScanGoods(BarCode);
            if (dtGoods == null)
            {
                strMsg = string.Format("条码[{0}]没有对应的商品", BarCode);
                ClearBarCodeAndDisplayMsg(txtCode, strMsg);
                txtCode.Text = "";
                return null;
            }

            //多个商品匹配时列出供选择
            if (dtGoods.Rows.Count > 1)
            {
                // With several matches nothing is added yet, and null is returned just as when
                // nothing matched, so callers stop here.
                gridGoodsPicker.Visible = true;
                gridGoodsPicker.DataSource = dtGoods;
                gridGoodsPicker.Focus();
                gvGoodsPicker.FocusedRowHandle = 0;
                return null;
            }

            // Exactly one match, so its goods info is added directly.
            goods = DataCRUD.GetGoodsInfo(dtGoods.Rows[0]);
            return AddGoodsRow(BarCode, goods);
        }

        /// <summary>
        /// 添加商品，列表中已有则累加数量
        /// </summary>
        private DataRow AddGoodsRow(string BarCode, obriTro.Data.Model.GoodsInfo goods)
        {
            double dQty = 1;
            double dPrice = goods.零售价;
            double dMPrice = goods.会员价;

            //称重条码
            if (goods.编号 != BarCode && BarCode.StartsWith(goods.编号))
            {
                // The code is longer than 编号 and begins with it, so it is a scale code. For
                // example, with 编号 "2001" a scan of "2001…" takes this branch, but "2001" alone
                // does not.
                double dWeight = 0;
                double dScalePrice = 0;

                // Weight comes back as the result and price through the out parameter. Each is
                // used only when its SysCfg flag is on.
                dWeight = obriTro.Data.DataCRUD.GetScaleBarWeight(BarCode, out dScalePrice);
                if (SysCfg.m_bUseScaleBar_Weight)
                {
                    dQty = dWeight;
                }
                if (SysCfg.m_bUseScaleBar_Price)
                {
                    dPrice = dScalePrice;
                    if (dMPrice == 0)
                    {
                        // Without a member price, the member price falls back to the scale price.
                        dMPrice = dPrice;
                    }
                }
            }

            DataTable dtGoods = gridDetail.DataSource as DataTable;
            // Rows are matched on 编号, not on the scanned code, so repeated scale scans of the same
            // goods add their weights to one row.
            foreach (DataRow dr in dtGoods.Rows)
            {
                if (dr["编号"].ToString() == goods.编号)
                {
                    dr["数量"] = (double)dr["数量"] + dQty;
                    txtCode.Text = "";
                    if (SysCfg.m_bUseScannerSound)
                    {
                        PlayScannerSound();
                    }
                    // LocateGoodsRow compares against 编号, so for a scale code it finds no row and
                    // leaves the focus unchanged.
                    LocateGoodsRow(BarCode);
                    UpdateGoodsRow(dr, true);
                    return dr;
                }
            }

            DataRow drAdd = dtGoods.NewRow();
            drAdd["GoodsID"] = goods.GoodsID;
            drAdd["编号"] = goods.编号;
            drAdd["名称"] = goods.品名;
            drAdd["规格"] = goods.规格;
            drAdd["数量"] = dQty;
            drAdd["单价"] = dPrice;
            drAdd["特价"] = dMPrice;
            drAdd["折扣率"] = goods.折扣率;
            // The row's cost is the larger of the purchase price and the average stock cost.
            drAdd["进价"] = Math.Max(goods.进价, goods.库存均价);
            drAdd["参与打折"] = goods.参与打折;
            drAdd["参与积分"] = goods.参与积分;
            drAdd["积分价格"] = goods.积分价格;
            drAdd["折让"] = 0d;
            drAdd["供应商"] = goods.供应商;
            drAdd["备注"] = goods.备注;
            // Production date and shelf life are copied only when 使用保质期 is positive.
            if (goods.使用保质期 > 0)
            {
                drAdd["生产日期"] = goods.生产日期;
                drAdd["保质期"] = goods.保质期;
            }
            dtGoods.Rows.Add(drAdd);

            txtCode.Text = "";
            if (SysCfg.m_bUseScannerSound)
            {
                PlayScannerSound();
            }
            LocateGoodsRow(BarCode);
            InitGoodsRow(drAdd, true);
            return drAdd;
        }

        /// <summary>
        /// 添加固定编码的收费项目
        /// </summary>
        private void AddFixedGoodsRow(double dDeduct, double dAmount, double dPoints)
        {
            // The first call creates the fixed row by scanning it. Its price, discount and points
            // fields are then zeroed, so only the amounts passed in here count.
            DataRow dr = LocateGoodsRow("99999999");
            if (dr == null)
            {
                dr = ScanGoodsDt("99999999");
                if (dr == null)
                {
                    return;
                }
                dr["单价"] = 0d;
                dr["赠品"] = 0;
                dr["折扣率"] = 100d;
                dr["特价"] = 0d;
                dr["会员折扣"] = 0;
                dr["组合ID"] = 0;
                dr["促销"] = 0;
                dr["参与打折"] = 0;
                dr["参与积分"] = 0;
                dr["积分价格"] = 0;
                dr["赠送"] = 0;
            }

            dr["类型"] = 1;
            // 金额, 合计, 实收 and the two points fields add up across calls, while 抵扣额 is replaced each
            // time. For example, with 实收 10, dAmount 5 and dDeduct 2, 实收 becomes 13.
            dr["金额"] = (double)dr["金额"] + dAmount;
            dr["优惠率"] = 100d;
            dr["优惠额"] = 0d;
            dr["合计"] = (double)dr["合计"] + dAmount;
            dr["抵扣额"] = dDeduct;
            dr["实收"] = (double)dr["实收"] + dAmount - dDeduct;
            dr["优惠金额"] = 0;
            dr["抵扣积分"] = 0;
            dr["累计积分"] = (double)dr["累计积分"] + dPoints;
            dr["积分"] = (double)dr["积分"] + dPoints;
            RecalcGoodsRow(dr, false, true);
        }

        /// <summary>
        /// 定位到指定商品行
        /// </summary>
        private DataRow LocateGoodsRow(string BarCode)
        {
            DataTable dtGoods = gridDetail.DataSource as DataTable;
            // index counts the table's rows so that GetRowHandle can turn a row's position into
            // its grid handle.
            int index = 0;

            foreach (DataRow dr in dtGoods.Rows)
            {
                if (dr["编号"].ToString() == BarCode)
                {
                    // The old selection is cleared so that only the found row stays selected.
                    int[] selRows = gvDetail.GetSelectedRows();
                    for (int i = 0; i < selRows.Length; i++)
                    {
                        gvDetail.UnselectRow(selRows[i]);
                    }

                    int rowHandle = gvDetail.GetRowHandle(index);
                    gvDetail.FocusedRowHandle = rowHandle;
                    gvDetail.SelectRow(rowHandle);
                    return dr;
                }
                index++;
            }
            return null;
        }
    }
}
