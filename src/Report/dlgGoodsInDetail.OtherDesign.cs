/*
 * Shows goods-received lines from tGoodsIn, joined to their tGoods records, for a chosen date
 * range in a DevExpress grid, with footer totals and a batch delete. On load the form sets the
 * range to the last seven days, sets up the grid and removes the columns the current user may not
 * see. DelayRefresh then reads the two date editors and the supplier box and calls ShowQuery,
 * which fills the grid and the subtotal label. GetSum reads footer summary values, and both the
 * subtotal label and the custom purchase-amount footer depend on it. Batch delete removes the
 * selected goods-in records inside one transaction and then refreshes every open form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Utility;
using obriTro.Data;
using ZalneNex.Interface;

namespace obriTro.Report
{
    /// <summary>
    /// 商品入库明细
    /// </summary>
    public partial class dlgGoodsInDetail : XtraForm, IRefresh, IPrint, IExport
    {
        public dlgGoodsInDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both bounds are inclusive and are written into the SQL text in the standard long date
        /// format; only rows whose tempstore is 1 are returned, oldest first.
        /// </summary>
        private void ShowQuery(DateTime dtBegin, DateTime dtEnd)
        {
            dlbl开始日期.Text = dtBegin.ToString(DevDateEdit.DateFormatLong);
            dlbl结束日期.Text = dtEnd.ToString(DevDateEdit.DateFormatLong);

            // Each amount column is a unit value times iNum, worked out in SQL: a line with dcCost
            // 2.5 and iNum 4 shows 进价金额 10. The aliases become grid column names that GetSum,
            // SetBottomSummary and the load handler look up by string, so renaming one here breaks
            // those lookups; nGoodsInID is read back by the batch delete.
            string strSql = "SELECT tGoodsIn.dtDate as 日期,tGoodsIn.strBillNo as 单据单号,tGoods.strCode as 商品编码,tGoods.strBarcode as 商品条码,tGoods.strName as 商品名称 "
                + ",tGoodsIn.strUnitName as 单位,tGoodsIn.iNum as 数量,tGoodsIn.strDescribe as 说明 "

                + ",tGoodsIn.dcCost as 单位进价, tGoodsIn.dcCost * tGoodsIn.iNum as 进价金额"
                + ",tGoodsIn.dcPrice as 单位售价, tGoodsIn.dcPrice * tGoodsIn.iNum as 售价金额"
                + ", tGoodsIn.dcPrice45 AS 会员单价, tGoodsIn.dcPrice45 * tGoodsIn.iNum as 会员金额, tGoodsIn.dcPrice1 AS 特价, tGoodsIn.dcPrice1 * tGoodsIn.iNum as 特价金额"
                + ", tGoodsIn.dcPrice2 AS 批发价, tGoodsIn.dcPrice2 * tGoodsIn.iNum as 批发价金额, tGoodsIn.dcPrice3 AS 批发价2, tGoodsIn.dcPrice3 * tGoodsIn.iNum as 批发价金额2"
                + ", tGoods.strBrandName AS 品牌, tGoods.strProductingAreaName AS [产地], tGoods.dcBQJ AS 保千金"
                + ", tGoods.dcGJ AS 国际价, tGoods.dcGJ * tGoodsIn.iNum as 国际价金额, tGoods.dcJD AS 京东价, tGoods.dcJD * tGoodsIn.iNum as 京东价金额"
                + ", tGoods.dcLSJ AS 零售价, tGoods.dcLSJ * tGoodsIn.iNum as 零售价金额, tGoods.dcPFJ AS 批发价3, tGoods.dcPFJ * tGoodsIn.iNum as 批发价金额3"
                + ", tGoods.strSource AS 来源, tGoods.strSourceAddr AS 地点"
                
                + ", tGoods.ID as 商品ID, tGoods.nTypeID as 类别ID, tGoodsIn.iPackingNum as 包装系数, tGoodsIn.ID as nGoodsInID "

                + "FROM tGoodsIn inner join tGoods on tGoodsIn.nGoodsID=tGoods.ID "
                + string.Format("where tempstore=1 And tGoodsIn.dtDate>='{0}' and tGoodsIn.dtDate<='{1}' ", dtBegin.ToString(PublicVar.StandardDateFormatLong), dtEnd.ToString(PublicVar.StandardDateFormatLong))
                + "ORDER BY tGoodsIn.dtDate ASC";

            this.igcShow.DataSource = DataMgr.Instance.ExecuteForTable(strSql);

            // The subtotal is read from the grid footer right after the data source is replaced,
            // so it shows the footer summary of the sale-amount column and comes from no separate
            // query.
            this.dlbl小计金额.Text = GetSum("售价金额").ToString(PublicVar.StandardDecNumFormat);
        }

        /// <summary>
        /// Returns the named column's current footer summary when it is a decimal, and 0 when the
        /// main view is not a DevGrid or the summary holds anything else, such as null. The column
        /// must exist in the view, because the result of Columns[name] is dereferenced directly.
        /// </summary>
        private decimal GetSum(string strColumnName)
        {
            DevGrid dgMain = this.igcShow.MainView as DevGrid;
            if (dgMain == null)
                return 0;

            Object objFooter = dgMain.Columns[strColumnName].SummaryItem.SummaryValue;

            if (objFooter is decimal)
            return (decimal)objFooter;
            else
                return 0;
        }

        #region IRefresh 成员

        /// <summary>
        /// 重载
        /// </summary>
        public void DelayRefresh()
        {
            // Tag must hold a string or null.
            string strSupplierName = (string)this.dtxt供应商.Tag;

            // A null or blank name leaves the previous label text in place.
            if (strSupplierName != null && strSupplierName.Trim().Length > 0)
                this.dlbl查询供应商.Text = strSupplierName;

            // Both date editors must hold DateTime values, since they are unboxed directly; the
            // load handler gives them their first values.
            this.ShowQuery((DateTime)this.dde左日期.EditValue, (DateTime)this.dde右日期.EditValue);
        }

        #endregion

        /// <summary>
        /// Keeps the range ordered: the right editor cannot go below the left date and the left
        /// cannot go past the right one. Both editors must already hold DateTime values, since each
        /// is unboxed.
        /// </summary>
        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            this.dde右日期.Properties.MinValue = (DateTime)this.dde左日期.EditValue;
            this.dde左日期.Properties.MaxValue = (DateTime)this.dde右日期.EditValue;
        }

        /// <summary>
        /// Switches the purchase and sale amount footers to custom summaries and hooks the handler
        /// that computes the purchase-amount footer text.
        /// </summary>
        private void SetBottomSummary()
        {
            DevGrid dgMain = this.igcShow.MainView as DevGrid;
            if (dgMain == null)
                return;

            #region 设置底部合计
            List<GridColumn> lts = new List<GridColumn>();

            GridColumn gc售价金额 = dgMain.Columns["售价金额"];
            gc售价金额.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            lts.Add(gc售价金额);

            GridColumn gc进价金额 = dgMain.Columns["进价金额"];
            gc进价金额.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            lts.Add(gc进价金额);

            //标记可以统计底部
            foreach (GridColumn gc in dgMain.Columns)
            {
                // List.Find returns null when nothing matches, so each column's Tag becomes the
                // column itself for 售价金额 and 进价金额 and null for every other column, for example 数量.
                gc.Tag = (GridColumn)(lts.Find(delegate(GridColumn gc1)
                {
                    return gc == gc1;
                }));
            }

            //当底部自定义合计时
            dgMain.CustomSummaryCalculate += delegate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
            {
                string strFieldName = ((e.Item as GridSummaryItem).FieldName);

                // Only the purchase-amount footer gets a value here; other custom footers receive
                // none from this handler.
                if (strFieldName == "进价金额")
                {
                    // The cost and price bases multiply two footer totals (the quantity total
                    // times the unit-cost total, and the quantity total times the unit-price
                    // total) rather than summing row by row, and both feed
                    // ThisPublic.CalcProfitPercent.
                    decimal dcCost = GetSum("数量") * GetSum("单位进价");
                    decimal dcPrice = GetSum("数量") * GetSum("单位售价");

                    decimal dcResult = ThisPublic.CalcProfitPercent(dcCost, dcPrice);
                    // The gap between the sale and purchase footer totals: a sale total of 500 and
                    // a purchase total of 400 give 100.
                    decimal dcValue = GetSum("售价金额") - GetSum("进价金额");

                    // Shows that gap, then in brackets the gap less 17 percent of itself (100
                    // gives 83), then the margin percent; TotalValueReady makes the grid use this
                    // string.
                    e.TotalValue = string.Format("{0}((￥{1})，毛利：{2}%)", dcValue.ToString(PublicVar.StandardDecNumFormat), (dcValue - dcValue * 0.17M).ToString(PublicVar.StandardDecNumFormat), dcResult.ToString(PublicVar.StandardDecNumFormat));
                    e.TotalValueReady = true;
                }
            };
            #endregion
        }

        private void dlgGoodsReport商品进销_Load(object sender, EventArgs e)
        {
            // Sets the range to the seven days ending now; both ends carry the current time of
            // day.
            this.dde左日期.EditValue = DateTime.Now.AddDays(-7);
            this.dde右日期.EditValue = DateTime.Now;

            DevColumnConfig.Instance.InitGridColumnConfig(this.igcShow.MainView, this.devPopupMain, this.Name);
            DevFunc.InitGrid((this.igcShow.MainView as DevExpress.XtraGrid.Views.Grid.GridView));

            DevGrid dgMain = this.igcShow.MainView as DevGrid;

            DevColumn gc来源 = dgMain.Columns["来源"] as DevColumn;
            DevColumn gc地点 = dgMain.Columns["地点"] as DevColumn;
            DevColumn gc特价 = dgMain.Columns["特价"] as DevColumn;
            DevColumn gc会员单价 = dgMain.Columns["会员单价"] as DevColumn;
            DevColumn gc会员金额 = dgMain.Columns["会员金额"] as DevColumn;
            DevColumn gc特价金额 = dgMain.Columns["特价金额"] as DevColumn;
            DevColumn gc批发价 = dgMain.Columns["批发价"] as DevColumn;
            DevColumn gc批发价金额 = dgMain.Columns["批发价金额"] as DevColumn;
            DevColumn gc批发价2 = dgMain.Columns["批发价2"] as DevColumn;
            DevColumn gc批发价金额2 = dgMain.Columns["批发价金额2"] as DevColumn;
            DevColumn gc国际价 = dgMain.Columns["国际价"] as DevColumn;
            DevColumn gc国际价金额 = dgMain.Columns["国际价金额"] as DevColumn;
            DevColumn gc京东价 = dgMain.Columns["京东价"] as DevColumn;
            DevColumn gc京东价金额 = dgMain.Columns["京东价金额"] as DevColumn;
            DevColumn gc零售价 = dgMain.Columns["零售价"] as DevColumn;
            DevColumn gc零售价金额 = dgMain.Columns["零售价金额"] as DevColumn;
            DevColumn gc批发价3 = dgMain.Columns["批发价3"] as DevColumn;
            DevColumn gc批发价金额3 = dgMain.Columns["批发价金额3"] as DevColumn;
            DevColumn gc品牌 = dgMain.Columns["品牌"] as DevColumn;
            DevColumn gc产地 = dgMain.Columns["产地"] as DevColumn;
            DevColumn gc保千金 = dgMain.Columns["保千金"] as DevColumn;

            DevColumn gc类别ID = dgMain.Columns["类别ID"] as DevColumn;
            DevColumn gc商品ID = dgMain.Columns["商品ID"] as DevColumn;
            DevColumn gc包装系数 = dgMain.Columns["包装系数"] as DevColumn;
            DevColumn gc单据编号 = dgMain.Columns["单据单号"] as DevColumn;

            DevColumn gcnGoodsInID = dgMain.Columns["nGoodsInID"] as DevColumn;

            DevColumnConfig.Instance.ClearPopup(this.devPopupMain);

            //供应商权限
            if (!DataUser.HasPower(PowerType.MI_GoodsReportSupplierQuery))
            {
                // Without the supplier-query power the form is retitled, and the source, special,
                // member, wholesale, list-price, brand, origin and 保千金 columns are removed along
                // with the internal ID columns.
                this.Text = "商品发票进货明细";

                this.dlbl报表.Text = "商品发票进货明细";

                dgMain.Columns.Remove(gc来源);
                dgMain.Columns.Remove(gc地点);

                dgMain.Columns.Remove(gc特价);
                dgMain.Columns.Remove(gc会员单价);
                dgMain.Columns.Remove(gc会员金额);
                dgMain.Columns.Remove(gc特价金额);

                dgMain.Columns.Remove(gc批发价);
                dgMain.Columns.Remove(gc批发价金额);
                dgMain.Columns.Remove(gc批发价2);
                dgMain.Columns.Remove(gc批发价金额2);

                dgMain.Columns.Remove(gc国际价);
                dgMain.Columns.Remove(gc国际价金额);
                dgMain.Columns.Remove(gc京东价);
                dgMain.Columns.Remove(gc京东价金额);

                dgMain.Columns.Remove(gc零售价);
                dgMain.Columns.Remove(gc零售价金额);
                dgMain.Columns.Remove(gc批发价3);
                dgMain.Columns.Remove(gc批发价金额3);

                dgMain.Columns.Remove(gc品牌);
                dgMain.Columns.Remove(gc产地);
                dgMain.Columns.Remove(gc保千金);

                dgMain.Columns.Remove(gc类别ID);
                dgMain.Columns.Remove(gc商品ID);
                dgMain.Columns.Remove(gc包装系数);
                dgMain.Columns.Remove(gc单据编号);

                dgMain.Columns.Remove(gcnGoodsInID);
            }
            else
            {
                //供应商权限
                dgMain.Columns.Remove(gc类别ID);
                // Users with the power keep the price columns; only the IDs, the packing factor
                // and the bill number are hidden.
                dgMain.Columns.Remove(gc商品ID);
                dgMain.Columns.Remove(gc包装系数);
                dgMain.Columns.Remove(gc单据编号);

                dgMain.Columns.Remove(gcnGoodsInID);
            }

            HelpManager.Instance.Add(this.wkeHelp.GetCurHelpString(), HelpType.Module);
            HelpManager.Instance.Add(this.dlbl报表, HelpType.Normal);

            // The fixed note is added to the report label after the label is registered with the
            // help manager and before its click help is attached.
            this.dlbl报表.Text = this.dlbl报表.Text + "（空心字理解成空星星）";

            HelpManager.Instance.AddClick(this.dlbl报表, HelpType.Normal);

            ZalneNex.Dev.Help.TipManager.SetTipInfo(this.wkeHelp);
        }

        /// <summary>
        /// Stores the query flag in Tag and, when it is true, opens the supplier picker before
        /// showing this form modally.
        /// </summary>
        public void ShowDialog(Boolean bIsQuery)
        {
            this.Tag = bIsQuery;

            if (bIsQuery == true)
                this.dlgQuerySupplier_Click(null, null);

            this.ShowDialog();
        }

        /// <summary>
        /// Opens the single-item query dialog in supplier mode and copies the chosen name and its
        /// Tag into the supplier box, where DelayRefresh later reads that Tag as the supplier name.
        /// </summary>
        private void dlgQuerySupplier_Click(object sender, EventArgs e)
        {
            dlgQuerySingle dlgNew = new dlgQuerySingle();

            dlgNew.ShowSupplier(true);

            this.dtxt供应商.EditValue = dlgNew.dteName.Text;
            this.dtxt供应商.Tag = dlgNew.dteName.Tag;
        }

        private void dlbl小计金额_Click(object sender, EventArgs e)
        {
            // Shows both footer totals from GetSum in one warning box.
            ZalneNex.Dev.PublicFunc.MsgWarning(string.Format("总进价金额:{0}\t\n总售价金额:{1}", GetSum("进价金额").ToString(PublicVar.StandardDecNumFormat), GetSum("售价金额").ToString(PublicVar.StandardDecNumFormat)));
        }

        /// <summary>
        /// Checks the delete-bill power, a non-empty selection and the user's confirmation in that
        /// order, and any failed check returns false before anything changes.
        /// </summary>
        public Boolean 批量删除单据()
        {
            if (DataUser.HasPowerWithMsg(PowerType.MI_DeleteBill) == false)
                return false;

            if (this.dgvMain.SelectedRowsCount <= 0)
            {
                ZalneNex.Dev.PublicFunc.MsgError("无单据被选中!");
                return false;
            }

            if (ZalneNex.Dev.PublicFunc.MsgQuestion("批量删除单据不可恢复, 你确认吗?") == false)
                return false;

            Int32[] iIndex = this.dgvMain.GetSelectedRows();

            // All deletions share one transaction. A false result from DataCRUD.DeleteGoodsIn
            // rolls back and returns false, an exception rolls back and is rethrown, and only a
            // full pass commits.
            this.mSqlite.BeginTrans();
            try
            {
                for (int i = 0; i < iIndex.Length; i++)
                {
                    DataRow drTemp = this.dgvMain.GetDataRow(iIndex[i]);

                    // nGoodsInID comes from the query's tGoodsIn.ID and must be boxed as Int64 for
                    // this cast; it stays in the data row even though its grid column was removed
                    // on load.
                    if (DataCRUD.DeleteGoodsIn((Int64)drTemp["nGoodsInID"]) == false)
                    {
                        this.mSqlite.Rollback();
                        return false;
                    }
                }
            }
            catch
            {
                this.mSqlite.Rollback();
                throw;
            }
            this.mSqlite.Commit();

            // Reached only after a successful commit, so other forms are refreshed only when every
            // selected record was deleted.
            Main.Instance.RefreshAllForm();

            ZalneNex.Dev.PublicFunc.MsgSuccess("删除单据成功!");

            return true;
        }

    }
}
