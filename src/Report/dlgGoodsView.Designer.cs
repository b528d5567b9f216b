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
            F2SxiR2T2.OptionsBehavior.Editable = false;
            F2SxiR2T2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView1_CustomDrawCell);

            ThisPublic.InitGoodsPartInfo(aou, GoodsPartInfo.供应商);
            ThisPublic.InitGoodsPartInfo(Qxy07FXhw, GoodsPartInfo.规格);
            ThisPublic.InitGoodsPartInfo(VniTlwMqp, GoodsPartInfo.类别);
            ThisPublic.InitGoodsPartInfo(ohiCwZ5ye, GoodsPartInfo.单位);

            ThisPublic.InitGoodsCountPattern(new GridColumn[] {
                T8L6L1aB4, owQSkpqg4, wJt9jpmCg, ZU8bniK4Uo, NNbbBJwbmI });

            if (!DataUser.HasPower(PowerType.其他功能_查看成本))
            {
                F2SxiR2T2.Columns.Remove(glPNa0ISp);
                F2SxiR2T2.Columns.Remove(ysw53yAcG);
                F2SxiR2T2.Columns.Remove(HeHbm0Qe8L);
                F2SxiR2T2.Columns.Remove(HTquED3Fl);
            }

            if (!DataUser.HasPower(PowerType.其他功能_查看利润))
                F2SxiR2T2.Columns.Remove(W5PE86iJ7);

            InitPopMenu();
            InitAllControl();

            GlobalDefine.GridViewSaver.Init(F2SxiR2T2, d9FbPJAiu2, this.Name);

            TTGbsaMSb8 = true;
            RefreshTheData(null, System.EventArgs.Empty);
        }

        private void GridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (!SysCfg.m_bUseLibAlarm)
                return;

            DataRow dw = (DataRow)F2SxiR2T2.GetDataRow(e.RowHandle);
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
            if (!TTGbsaMSb8)
                return;

            int rowHandle = F2SxiR2T2.FocusedRowHandle;
            int topRowIndex = F2SxiR2T2.TopRowIndex;

            string ls_goodId = string.Format(" GOODS_No NOT IN ({0}) ", GlobalDefine.g_stringBadCode);

            // Goods with their stock, and the quantities taken in and sold within the period.
            DataTable dt = DataMgr.Instance.ExecuteForTable(GoodsListSql + (SysCfg.m_bShowSpecialGoods ? "" : " AND" + ls_goodId),
                ((DateTime)l4OZ7o0Ml.EditValue).ToString("yyyy-MM-dd"), ((DateTime)aov.EditValue).ToString("yyyy-MM-dd"));
            bTOLM6SkH.DataSource = dt;

            Filter();

            RestoreFocusedRow(F2SxiR2T2, rowHandle, topRowIndex);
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
                (bTOLM6SkH.DataSource as DataTable).DefaultView.RowFilter = szFilter;
            }
            catch (Exception ex)
            {
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod(), GlobalDefine.ERR_BADFILTER, szFilter);
            }
        }

        private string GetFilterString()
        {
            string szFilter = "";
            if (VniTlwMqp.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.类别] + " = '" + VniTlwMqp.Text.Trim().Replace("'", "''") + "'";
            }
            if (ohiCwZ5ye.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.单位] + " = '" + ohiCwZ5ye.Text.Trim().Replace("'", "''") + "'";
            }
            if (Qxy07FXhw.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.规格] + " = '" + Qxy07FXhw.Text.Trim().Replace("'", "''") + "'";
            }
            if (h1MGEWt7d.EditValue != null && h1MGEWt7d.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.代码] + " = '" + h1MGEWt7d.Text.Trim().Replace("'", "''") + "'";
            }
            if (RZXX5uBcU.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.品名] + " = '" + RZXX5uBcU.Text.Trim().Replace("'", "''") + "'";
            }
            if (aou.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.供应商] + " = '" + aou.Text.Trim().Replace("'", "''") + "'";
            }
            if (apb.Text.Trim() != "")
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.备注] + " = '" + apb.Text.Trim().Replace("'", "''") + "'";
            }

            if (aow.Checked)
            {
                szFilter += " AND " + GlobalDefine.GoodPart[GoodsPartInfo.库存] + " < " + GlobalDefine.GoodPart[GoodsPartInfo.告警];
            }
            if (ERNbNxUPqb.Checked ^ Z7MbSB4xqN.Checked)
            {
                if (ERNbNxUPqb.Checked)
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
            ThisPublic.InitComboBoxStyle(kThbvIZVJ9);
        }

        private void InitPeriodControls()
        {
            l4OZ7o0Ml.EditValue = DateTime.Now;
            aov.EditValue = DateTime.Now;
            l4OZ7o0Ml.EditValueChanged += new EventHandler(RefreshTheData);
            aov.EditValueChanged += new EventHandler(RefreshTheData);

            kThbvIZVJ9.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            kThbvIZVJ9.Properties.Items.Add("期间1");
            kThbvIZVJ9.Properties.Items.Add("期间2");
            kThbvIZVJ9.Properties.Items.Add("期间3");
            kThbvIZVJ9.Properties.Items.Add("期间4");
            kThbvIZVJ9.Properties.Items.Add("期间5");
            kThbvIZVJ9.Properties.Items.Add("期间6");
            kThbvIZVJ9.Properties.Items.Add("期间7");
            kThbvIZVJ9.SelectedIndexChanged += new EventHandler(Init);
            kThbvIZVJ9.SelectedIndex = 6;
        }

        private void SetDateRange(DateTime start, DateTime end)
        {
            if (start == DateTime.MinValue)
            {
                kThbvIZVJ9.SelectedIndex = 6;
                return;
            }

            l4OZ7o0Ml.EditValue = start;
            aov.EditValue = end;
        }
    }
}
