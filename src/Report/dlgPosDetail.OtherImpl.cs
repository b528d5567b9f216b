/*
 * Shows POS sales detail rows in a grid and supplies the print, export and refresh actions for
 * that view. Refresh loads every row of vPosDetail, labels columns 1–10 by position, hides columns
 * 11–13, then resets the row filter. Print and Export pass the grid and the report title to the
 * shared ThisPublic helpers. A checkbox switches alternating row colours on and off, and a combo
 * change clears that checkbox before reloading. Exceptions in Refresh and in the colour toggle go
 * to PublicFunc.ShowExceptionErr and are not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZalneNex;
using ZalneNex.Interface;
using ZalneNex.Dev;
using obriTro.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace obriTro.Report
{
    /// <summary>
    /// POS销售流水明细
    /// </summary>
    public partial class dlgPosDetail : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        private void setC()
        {
            DevDateEdit.FormatBetweenDateTime(dtpStartTime, dtpEndTime);
        }
        
        public void Refresh()
        {
            try
            {
                // The query has no real condition, so the whole view is loaded no matter what the
                // date pickers hold.
                DataTable selectTable = DataMgr.Instance.ExecuteForTable(
                     @" SELECT vPosDetail.* FROM    vPosDetail where 1=1 ");

                gridControl1.DataSource = selectTable;

                // Captions are set by position, so they stay correct only while vPosDetail keeps
                // this column order. Column 0 keeps its default caption.
                viewgridInfo.Columns[1].Caption = "店内编码";
                viewgridInfo.Columns[2].Caption = "销售单号";
                viewgridInfo.Columns[3].Caption = "金额";
                viewgridInfo.Columns[4].Caption = "优惠金额";
                viewgridInfo.Columns[5].Caption = "实收";
                viewgridInfo.Columns[6].Caption = "交易时间";
                viewgridInfo.Columns[7].Caption = "商品名称";
                viewgridInfo.Columns[8].Caption = "进价";
                viewgridInfo.Columns[9].Caption = "售价";
                viewgridInfo.Columns[10].Caption = "数量";
                viewgridInfo.Columns[11].VisibleIndex = 2;//停用

                viewgridInfo.Columns[11].Visible = false;
                viewgridInfo.Columns[11].OptionsColumn.ShowInCustomizationForm = false;

                // These columns are hidden and also left out of the customization form, so users
                // cannot show them again from the grid menu.
                viewgridInfo.Columns[12].Visible = false;
                viewgridInfo.Columns[12].OptionsColumn.ShowInCustomizationForm = false;
                viewgridInfo.Columns[13].Visible = false;
                viewgridInfo.Columns[13].OptionsColumn.ShowInCustomizationForm = false;

                // Runs after the rebind so the new data starts with the reset filter.
                View_Filter();
            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodInfo.GetCurrentMethod());
            } 
        }
        /// <summary>
        /// 按条件过滤
        /// </summary>
        private void View_Filter()
        {
            // The condition is always true, so every row stays visible.
            dv.RowFilter = "1=1 ";
        }

        #region IPrint 成员

        public void Print()
        {
           //打印接口
            ThisPublic.Print(gridControl1, "POS销售流水明细");
        }

        #endregion

        #region IExport 成员

        public void Export()
        {
           //多格式导出接口
            ThisPublic.Export(gridControl1, "POS销售流水明细");
        }

        #endregion

        private void chkColorShow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkColorShow.Checked == false)
                {
                    //过滤无效：如果需要不同行的数据，则使用OnCellsCustomDraw
                    viewgridInfo.OptionsView.EnableAppearanceOddRow = false;
                    viewgridInfo.OptionsView.EnableAppearanceEvenRow = false;
                }
                else
                {
                    viewgridInfo.OptionsView.EnableAppearanceOddRow = true;
                    viewgridInfo.OptionsView.EnableAppearanceEvenRow = true;
                }

                // Redraws the grid so the colour change shows at once.
                gridControl1.RefreshDataSource();
            }
            catch (Exception ex)
            {
                PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        private void cboxQuyu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkColorShow.Checked)
            {
                // Unchecking raises chkColorShow_CheckedChanged, which turns the alternating
                // colours off before the reload.
                chkColorShow.Checked = false;
            }

            Refresh();
        }


    }
}
