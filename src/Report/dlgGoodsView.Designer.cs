using obriTro;
using obriTro.Data;
using ZalneNex;
using System;
using System.Data;
using DevExpress.XtraGrid.Columns;

namespace obriTro.Report
{
    public partial class dlgGoodsView : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        public dlgGoodsView()
        {
            InitializeComponent();
            InitPeriodControls();
        }

        private void dlgGoodsView_Load(object sender, System.EventArgs e)
        {
            gridView1.OptionsBehavior.Editable = false;
            gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView1_CustomDrawCell);

            ThisPublic.InitGoodsPartInfo(cboSupplier, GoodsPartInfo.供应商);
            ThisPublic.InitGoodsPartInfo(cboSpec, GoodsPartInfo.规格);
            ThisPublic.InitGoodsPartInfo(cboCategory, GoodsPartInfo.类别);
            ThisPublic.InitGoodsPartInfo(cboUnit, GoodsPartInfo.单位);

            ThisPublic.InitGoodsCountPattern(new GridColumn[] {
                colStockCount, colInCount, colSaleCount, colStockAlarm, colReplenishCount });

            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                gridView1.Columns.Remove(colBuyPrice);
                gridView1.Columns.Remove(colStockAvgPrice);
                gridView1.Columns.Remove(colStockMoney);
                gridView1.Columns.Remove(colSaleCost);
            }

            if (!DataUser.HasPower(PowerType.其他功能_查看利润))
                gridView1.Columns.Remove(colSaleProfit);

            InitPopMenu();
            InitAllControl();

            GlobalDefine.GridViewSaver.Init(gridView1, popMenu, this.Name);

            isLoaded = true;
            RefreshTheData(null, System.EventArgs.Empty);
        }

        private void GridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (!SysCfg.m_bUseLibAlarm)
                return;

            DataRow dw = gridView1.GetDataRow(e.RowHandle);
            if (dw == null)
                return;

            double dou上次销价 = ThisPublic.ParseDouble(dw["上次销价"], 0M);
            double dou成本价 = ThisPublic.ParseDouble(dw["上次进价"], 0M);
            if (dou成本价 > 0 && dou上次销价 < dou成本价)
                e.Appearance.BackColor = GlobalDefine.m_color商品预警;
        }

        #region IRefresh 成员

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RefreshTheData(object sender, System.EventArgs e)
        {
            if (!isLoaded)
                return;

            int rowHandle = gridView1.FocusedRowHandle;
            int topRowIndex = gridView1.TopRowIndex;

            string ls_goodId = string.Format(" GOODS_No NOT IN ({0}) ", GlobalDefine.g_stringBadCode);

            // Goods with their stock, and the quantities taken in and sold within the period.
            DataTable dt = DataMgr.Instance.ExecuteForTable(GoodsListSql + (SysCfg.m_bShowSpecialGoods ? "" : " AND" + ls_goodId),
                ((DateTime)dteFrom.EditValue).ToString("yyyy-MM-dd"), ((DateTime)dteTo.EditValue).ToString("yyyy-MM-dd"));
            gridControl1.DataSource = dt;

            Filter();

            RestoreFocusedRow(gridView1, rowHandle, topRowIndex);
        }

        #endregion

        #region IFilter

        /// <summary>
        /// 筛选 Where 字段
        /// </summary>
        protected void Filter()
        {
            string szFilter = GetFilterString();

            try
            {
                (gridControl1.DataSource as DataTable).DefaultView.RowFilter = szFilter;
            }
            catch (Exception ex)
            {
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), GlobalDefine.ERR_BADFILTER, szFilter);
            }
        }

        private string GetFilterString()
        {
            string szFilter = "";
            if (cboCategory.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.类别] + " = '" + cboCategory.Text.Trim().Replace("'", "''") + "'";
            }
            if (cboUnit.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.单位] + " = '" + cboUnit.Text.Trim().Replace("'", "''") + "'";
            }
            if (cboSpec.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.规格] + " = '" + cboSpec.Text.Trim().Replace("'", "''") + "'";
            }
            if (txtCode.EditValue != null && txtCode.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.代码] + " = '" + txtCode.Text.Trim().Replace("'", "''") + "'";
            }
            if (txtName.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.品名] + " = '" + txtName.Text.Trim().Replace("'", "''") + "'";
            }
            if (cboSupplier.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.供应商] + " = '" + cboSupplier.Text.Trim().Replace("'", "''") + "'";
            }
            if (txtRemark.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.备注] + " = '" + txtRemark.Text.Trim().Replace("'", "''") + "'";
            }

            if (chkBelowAlarm.Checked)
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.库存] + " < " + GlobalDefine.GoodPart[GoodsPartInfo.告警];
            }
            if (chkInStock.Checked ^ chkZeroStock.Checked)
            {
                if (chkInStock.Checked)
                {
                    szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.库存] + " <> 0";
                }
                else
                {
                    szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.库存] + " = 0";
                }
            }
            if (szFilter.Length > 0)
            {
                szFilter = szFilter.Substring(5, szFilter.Length - 5);
            }
            return szFilter;
        }

        #endregion

        private void InitAllControl()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.商品浏览);
            ThisPublic.InitComboBoxStyle(cboPeriod);
        }

        private void InitPeriodControls()
        {
            dteFrom.EditValue = DateTime.Now;
            dteTo.EditValue = DateTime.Now;
            dteFrom.EditValueChanged += new EventHandler(RefreshTheData);
            dteTo.EditValueChanged += new EventHandler(RefreshTheData);

            cboPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboPeriod.Properties.Items.Add("期间1");
            cboPeriod.Properties.Items.Add("期间2");
            cboPeriod.Properties.Items.Add("期间3");
            cboPeriod.Properties.Items.Add("期间4");
            cboPeriod.Properties.Items.Add("期间5");
            cboPeriod.Properties.Items.Add("期间6");
            cboPeriod.Properties.Items.Add("期间7");
            cboPeriod.SelectedIndexChanged += new EventHandler(Init);
            cboPeriod.SelectedIndex = 6;
        }

        private void SetDateRange(DateTime start, DateTime end)
        {
            if (start == DateTime.MinValue)
            {
                cboPeriod.SelectedIndex = 6;
                return;
            }

            dteFrom.EditValue = start;
            dteTo.EditValue = end;
        }
    }
}
