/*
 * Sets up the POS detail query dialog and builds its filter text. InitInfo fills the order-type
 * combo with six fixed entries. It also presets the dates from the first day of the previous month
 * to now. BuildFilter rebuilds Filter from the checked controls, starting from " 1=1 " so each
 * condition can be added with AND. Text input has its single quotes doubled before it goes into a
 * LIKE pattern.
 */
using System;
using System.Windows.Forms;
using ZalneNex.Interface;
using ZalneNex;
using ZalneNex.Dev;

namespace obriTro.Report
{
    public partial class dlgPosDetail_Query : DevExpress.XtraEditors.XtraForm
    {
        private void InitInfo()
        {
            //采购票据
            cboxOrderType.Properties.Items.Clear();
            cboxOrderType.Properties.Items.Add("采购来源");
            cboxOrderType.Properties.Items.Add("手工订单");
            cboxOrderType.Properties.Items.Add("销售出库");
            cboxOrderType.Properties.Items.Add("退货入库");

            cboxOrderType.Properties.Items.Add("库存盘点");
            cboxOrderType.Properties.Items.Add("收银损益");

            //当前月和上一个月的开始时间和结束时间
            DateTime dtBase = DateTime.Now;

            // The time is turned into the SQLite format string and parsed back, so the picker
            // holds the same value that is later written into the filter.
            string strNow = ZalneNex.Db.Sqlite.GetSqliteFormatNow(dtBase);
            dtpEndTime.DateTime = DateTime.Parse(strNow);
            dtBase = dtBase.AddMonths(-1);

            // For example, run on 31 March: AddMonths(-1) gives 28 or 29 February, and this line
            // moves it to 1 February at 00:00.
            dtBase = new DateTime(dtBase.Year, dtBase.Month, 1);

            strNow = ZalneNex.Db.Sqlite.GetSqliteFormatNow(dtBase);
            dtpStartTime.DateTime = DateTime.Parse(strNow);
        }

        /// <summary>
        /// 生成过滤条件：
        /// 订单日期
        /// </summary>
        public void BuildFilter()
        {
            //处理时间过滤
            if (chkUseStartTime.Checked)
            {
                // This runs only when the start date is used. If start and end are equal, the end
                // moves one day later so the range is not empty. Midnight to midnight becomes a
                // full day. The picker shows the new end date.
                if (dtpStartTime.DateTime == dtpEndTime.DateTime)
                {
                    DateTime dtBase = dtpEndTime.DateTime;
                    dtpEndTime.DateTime = dtBase.AddDays(1);
                }
            }

            // Filter is reset on each call, so calling again does not stack up old conditions.
            Filter = " 1=1 ";

            if (chkUseStartTime.Checked)
            {
                //已经为起始时间
                Filter += (" AND (dtTime >= '" + ZalneNex.Db.Sqlite.GetSqliteFormatNow(dtpStartTime.DateTime) + "')");
            }
            if (chkUseEndTime.Checked)
            {
                //已经到最后结束时间
                Filter += (" AND (dtTime <= '" + ZalneNex.Db.Sqlite.GetSqliteFormatNow(dtpEndTime.DateTime) + "')");
            }

            //在使用
            if (chkNo.Checked)
            {
                //单号
                string strNo = txtNo.Text.Trim().Replace("'", "''");
                // Matches rows where either strNo or OriNo contains the text. For example, O'Neil
                // becomes O''Neil before it is inserted.
                Filter += "AND (strNo like '%" + strNo + "%' or OriNo like '%" + strNo + "%')";
            }
            if (chkNumOver.Checked)
            {
                txtNumStart.EditValue = 3;
            }
            //对过滤：需是上面的项目被选中
            {
                // A checked box adds its condition only while it is visible, so hiding a field
                // leaves it out of the filter.
                if (chkCode.Checked && chkCode.Visible)
                {
                    //条码
                    string strCode = txtCode.Text.Trim().Replace("'", "''");
                    Filter += "AND (strCode like '%" + strCode + "%')";
                }
                if (chkName.Checked && chkName.Visible)
                {
                    //名称
                    string strName = txtName.Text.Trim().Replace("'", "''");
                    Filter += "AND (strName like '%" + strName + "%')";
                }
                if (chkStandard.Checked && chkStandard.Visible)
                {
                    //规格
                    string strStandard = txtStandard.Text.Trim().Replace("'", "''");
                    Filter += "AND (strStandard like '%" + strStandard + "%')";
                }
                if (chkType.Checked && chkType.Visible)
                {
                    //型号
                    string strType = txtType.Text.Trim().Replace("'", "''");
                    Filter += "AND (strType like '%" + strType + "%')";
                }
            }
        }
    }
}
