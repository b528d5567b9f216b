using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZalneNex.Interface;
using ZalneNex.Utility;
using ZalneNex.Dev;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using ZalneNex.Db;
using obriTro.Data;
using ZalneNex;

namespace obriTro.Report
{
    public partial class dlgGoodsView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatInStock_Click(object sender, EventArgs e)
        {
            string item;
            DateTime from;
            DateTime to;
            DataRow dr;
            if (!DataUser.HasPowerWithMsg(PowerType.商品入库_统计))
            {
                return;
            }
            dr = this.gridView1.GetFocusedDataRow();
            if (dr == null)
            {
                return;
            }
            item = dr["GOODS_No"].ToString();
            from = (DateTime)this.dteFrom.EditValue;
            to = (DateTime)this.dteTo.EditValue;
            if (this.cboPeriod.Text == "")
            {
                from = DateTime.MinValue;
            }
            ShowGoodsInDetail(from, to, item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustStock_Click(object sender, EventArgs e)
        {
            DataRow dr;
            string No;
            if (DataUser.HasPowerWithMsg(PowerType.商品管理_调整库存))
            {
                dr = this.gridView1.GetFocusedDataRow();
                if (dr == null)
                {
                    return;
                }
                No = dr["GOODS_No"].ToString();
                if (No.Trim() != "")
                {
                    ShowAdjustInventory(No);
                    this.gridView1.SetRowCellValue(this.gridView1.FocusedRowHandle, "GOODS_COUNT_STOXK", GetStockCount(No));
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoNothing_Click(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Help_Click(object sender, EventArgs e)
        {
            ShowHelpFor(HelpManager.Instance, this, HelpType.商品浏览);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoodsFlow_Click(object sender, EventArgs e)
        {
            DataRow dr;
            dr = this.gridView1.GetFocusedDataRow();
            if (dr != null)
            {
                if (Main.Instance != null)
                {
                    String GOODS_No = dr["GOODS_No"].ToString();
                    ShowPosDetail(DateTime.MinValue, DateTime.Now, GOODS_No);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HighLight_CheckedChanged(object sender, EventArgs e)
        {
            this.OnOff(this.chkHighLight.Checked);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOff(bool flag)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] cols;
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col;
            int index;
            cols = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[]
            {
                this.colStockCount,
                this.colSaleCost,
                this.colStockMoney,
                this.colSaleCount,
                this.colSaleMoney,
                this.colRetailPrice,
                this.colSaleProfit
            };
            for (index = 0; index < cols.Length; index++)
            {
                col = cols[index];
                SetColumnColor(col, flag);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetColumnColor(DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col, bool flag)
        {
            col.AppearanceCell.Options.UseBackColor = flag;
            if (flag)
            {
                col.AppearanceCell.BackColor = Color.FromArgb(224, 224, 224);
                col.AppearanceCell.BackColor2 = Color.FromArgb(192, 192, 192);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UseLibAlarm_CheckedChanged(object sender, EventArgs e)
        {
            SysCfg.m_bUseLibAlarm = this.chkUseLibAlarm.Checked;
            SaveDbConfig();
            this.gridView1.RefreshData();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Export_Click(object sender, EventArgs e)
        {
            string fileName;
            if (!CanExport())
            {
                return;
            }
            fileName = DefaultExportName();
            if (fileName.Trim() == "")
            {
                fileName = fileName + "";
            }
            fileName = fileName + ExportNameSuffix();
            try
            {
                ExportGrid(this.gridControl1, fileName);
            }
            catch (Exception ex)
            {
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), fileName);
            }
        }
    }
}
