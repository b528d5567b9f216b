/*
 * Saves the stocktaking result: after the user confirms, each grid row with a nonzero count
 * difference is written as a stock-in or stock-out record inside one transaction, committed only
 * if every write succeeds and rolled back otherwise.
 */
using System;
using System.Data;
using System.Windows.Forms;
using obriTro.Data;

namespace obriTro.Report
{
    /// <summary>
    /// 盘点
    /// </summary>
    public partial class dlgStocktaking : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        private void OnSave(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要保存盘点结果吗？", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // Copying the default view saves only rows that pass the grid's current filter.
            DataTable table = (this.gridControl.DataSource as DataTable).DefaultView.ToTable();
            int lineNum = 0;
            bool flag = true;

            obriTro.Data.DataMgr.Instance.BeginTrans();
            foreach (DataRow row in table.Rows)
            {
                if (Convert.IsDBNull(row["cQuantity"])) continue;
                double quantity = (double)row["cGoodsCnt"];
                if (quantity == 0) continue;
                string goodsCode = row["cGoodsCode"].ToString();
                double price = 0;
                double middlePrice = 0;
                // Rows whose cost price can't be found are skipped without failing the save.
                if (ThisPublic.GetCostPrice(goodsCode, ref price, ref middlePrice, 0) == false)
                {
                    continue;
                }
                // A positive difference is booked as stock in; a negative one as stock out with
                // the sign flipped, so -3 becomes an outflow of 3.
                if (quantity > 0)
                {
                    flag = DataCRUD.AddLibIn(goodsCode, quantity, price, middlePrice, string.Format("盘点人:{0}", m_strNo));
                }
                else
                {
                    flag = DataCRUD.AddLibOut(goodsCode, -quantity, price, string.Format("盘点人:{0}", m_strNo));
                }
                // Stopping at the first failed write leads to a rollback of the whole batch.
                if (flag == false) break;
                lineNum++;
            }

            if (flag)
            {
                obriTro.Data.DataMgr.Instance.Commit();
                MessageBox.Show(string.Format("成功插入{0}行", lineNum));
            }
            else
            {
                obriTro.Data.DataMgr.Instance.Rollback();
                MessageBox.Show("盘点保存失败！");
            }
        }
    }
}
