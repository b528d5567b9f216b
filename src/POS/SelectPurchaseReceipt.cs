using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.POS
{
    /// <summary>
    /// Confirms deleting the return lines with the given unique numbers (column 唯一号): Display
    /// asks, GetResult gives their row handles, last first so earlier handles stay valid while
    /// deleting.
    /// </summary>
    public class SelectPurchaseReceipt
    {
        private List<int> m_rows = new List<int>();

        public SelectPurchaseReceipt(string strPosID, GridView view, List<long> quirkList)
        {
            for (int i = view.RowCount - 1; i >= 0; i--)
            {
                if (quirkList.Contains(System.Convert.ToInt64(view.GetRowCellValue(i, "唯一号"))))
                {
                    m_rows.Add(i);
                }
            }
        }

        public bool Display()
        {
            return m_rows.Count > 0
                && MessageBox.Show(string.Format("删除选中的 {0} 行?", m_rows.Count), "", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public List<int> GetResult()
        {
            return m_rows;
        }
    }
}
