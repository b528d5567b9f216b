using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using ZalneNex.Dev;
using obriTro.Data;

namespace obriTro.Report
{
    public partial class dlgGoodsInDetail
    : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    { 
        private void PubDevExpressSortGridColumn(object sender, EventArgs e)
        {
            Print(true);
        }

        private void PubDevExpressSaveExcelGridColumn(object sender, EventArgs e)
        {
            Export();
        }

        /// <summary>
        /// 初始化右键菜单，设置右键菜单事件，功能
        /// </summary>
        public void InitPopMenu()
        {
            //删除商品入库记录
            miDelete.Click += DeleteSelectedRecords;
            miStockIn.Click += PopMenuCommand_Click;
            //过滤栏
            miFilterRow.Click += ToggleFilterRow;
            miGoodsIn.Click += miGoodsIn_Click;
            miPrint.Click += PubDevExpressSortGridColumn;
            miGotoDetail.Click += FocusedRecord_Click;
            miExportExcel.Click += PubDevExpressSaveExcelGridColumn;
        }

        /// <summary>
        /// 打印表格
        /// </summary>
        /// <param name="bPreview"></param>
        public void Print(bool bPreview)
        {
            ThisPublic.Print(gridControl, this.Text);
        }

        /// <summary>
        /// 将GridControl控件生成Excel文件
        /// </summary>
        public void Export()
        {
            ThisPublic.Export(gridControl, this.Text);
        }

        /// <summary>
        /// 初始化日期
        /// </summary>
        private void InitDateRange()
        {
            SetEditValue(dateEditBegin, DateTime.Now);
            SetEditValue(dateTimeEnd, DateTime.Now);
            dateEditBegin.EditValueChanged += RefreshTheData;
            dateTimeEnd.EditValueChanged += RefreshTheData;
            cboDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboDateRange.Properties.Items.Add("今天");
            cboDateRange.Properties.Items.Add("最近30天");
            cboDateRange.Properties.Items.Add("本月");
            cboDateRange.Properties.Items.Add("上月");
            cboDateRange.Properties.Items.Add("本季度");
            cboDateRange.Properties.Items.Add("本年");
            cboDateRange.Properties.Items.Add("自定义");
            //输入快捷键。
            cboDateRange.SelectedIndexChanged += DateMenu_SelectedIndexChanged;
            cboDateRange.SelectedIndex = 1;
        }

        /// <summary>
        /// 设置查询的时间段
        /// </summary>
        private void SetQueryRange(DateTime e, DateTime f)
        {
            if (e == DateTime.MinValue)
            {
                cboDateRange.SelectedIndex = 6;
                return;
            }
            SetEditValue(dateEditBegin, e);
            SetEditValue(dateTimeEnd, f);
        }

        /// <summary>
        /// 下拉文本框中的日期控件快捷键实现
        /// </summary>
        private void DateMenu_SelectedIndexChanged(object e, EventArgs f)
        {
            bool suspended = m_bInited;
            if (suspended)
                m_bInited = false;
            switch (cboDateRange.Text)
            {
                case "今天":
                    {
                        object today = DateTime.Now;
                        SetEditValue(dateTimeEnd, today);
                        SetEditValue(dateEditBegin, today);
                    }
                    break;
                case "最近30天":
                    SetEditValue(dateEditBegin, DateTime.Now.AddDays(-30));
                    SetEditValue(dateTimeEnd, DateTime.Now);
                    break;
                case "本月":
                    SetEditValue(dateEditBegin,
                        ParseDate(DateTime.Now.ToString("yyyyMM")));
                    SetEditValue(dateTimeEnd, ((DateTime)dateEditBegin.EditValue).AddMonths(1).AddDays(-1));
                    break;
                case "上月":
                    SetEditValue(dateEditBegin,
                        ParseDate(DateTime.Now.AddMonths(-1).ToString("yyyyMM")));
                    SetEditValue(dateTimeEnd, ((DateTime)dateEditBegin.EditValue).AddMonths(1).AddDays(-1));
                    break;
                case "本季度":
                    {
                        DateTime now = DateTime.Now;
                        int s_m_tmp = (now.Month - 1) / 3 * 3 + 1;
                        DateTime s_tmp = ParseDate(string.Format("{0}{1}01", now.Year, s_m_tmp.ToString().PadLeft(2, '0')));
                        SetEditValue(dateEditBegin, s_tmp);
                        SetEditValue(dateTimeEnd, ((DateTime)dateEditBegin.EditValue).AddMonths(3).AddDays(-1));
                    }
                    break;
                case "本年":
                    SetEditValue(dateEditBegin,
                        ParseDate(DateTime.Now.ToString("yyyy")));
                    SetEditValue(dateTimeEnd, ((DateTime)dateEditBegin.EditValue).AddYears(1).AddDays(-1));
                    break;
                case "自定义":
                    break;
                default:
                    break;
            }
            dateEditBegin.Enabled = IsCustomRange(cboDateRange.Text, "开始日期");
            dateTimeEnd.Enabled = IsCustomRange(cboDateRange.Text, "结束日期");
            if (suspended)
                m_bInited = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// 清空查询条件并刷新
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {  
            m_bInited = false;
            txtGoodsNo.Text="";
            cboGoodsPartInfoType.Text="";
            cboGoodsPartInfoModel.Text="";
            txtPayBackNote.Text = "";
            txtImImportNo.Text = "";
            SetEditValue(txtImExportNote, null);
            cboDateRange.Text = "";
            m_bInited = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void PopMenuCommand_Click(object e, EventArgs f)
        {
            Main.Instance.商品入库("");            
        }

        /// <summary>
        /// 程序运行的方法。删除商品入库记录
        /// </summary>       
        private void DeleteSelectedRecords(object e, EventArgs f)
        {
            if (!DataUser.HasPowerWithMsg(PowerType.商品入库_删除))
                return;
            if (gridView.SelectedRowsCount == 0)
            {
                PublicFunc.MsgError("请先选择要删除的入库记录！");
                return;
            }
            if (!Main.Instance.CanUse())
                return;
            if (!PublicFunc.MsgQuestion("您确定要删除选中的入库记录？\r\n\r\n相关的销售记录可能受影响！")) 
                return;
            bool success = true;
            int[] rows = gridView.GetSelectedRows();
            int firstRow = rows[0];
            DataMgr.Instance.BeginTrans();
            try
            {
            foreach (int row in rows)
            {
                System.Data.DataRow dr = gridView.GetDataRow(row);
                long id = (long)dr["入库表_ID"];
                if (!DataCRUD.DeleteGoodsIn(id))
                {
                    success = false;
                    break;
                }
            }
            }
            catch
            {
                // An exception in the loop, such as a missing column, rolls back like a failed delete.
                success = false;
            }
            if (success)
            {
                DataMgr.Instance.Commit();
                Main.Instance.RefreshAllForm();
                gridView.FocusedRowHandle = firstRow - 1;
                PublicFunc.MsgSuccess("删除成功！");
            }
            else
            {
                DataMgr.Instance.Rollback();
                PublicFunc.MsgError("删除失败！");
            }
        }

        private void FocusedRecord_Click(object e, EventArgs f)
        {
            System.Data.DataRow dr = gridView.GetFocusedDataRow();
            if (dr == null || !Main.Instance.CanUse())
                return;
            long id = (long)dr["入库表_ID"];
            Main.Instance.修改入库(id);
        }

        /// <summary>
        /// “显示过滤栏”与“隐藏过滤器”
        /// </summary>
        private void ToggleFilterRow(object e, EventArgs f)
        {
            gridView.OptionsView.ShowAutoFilterRow = !gridView.OptionsView.ShowAutoFilterRow;
        }

        /// <summary>
        /// 查询单个商品入库记录
        /// </summary>  
        private void GoodsPartInfo_SelectedIndexChanged(object e, EventArgs f)
        {
            Filter();
        }

        /// <summary>
        /// 编辑单个商品入库记录
        /// </summary>       
        private void miGoodsIn_Click(object e, EventArgs f)
        {
            string id = "";
            System.Data.DataRow dr = gridView.GetFocusedDataRow();
            if (dr != null)
                id = dr["入库表_ID"].ToString();
            Main.Instance.商品入库(id);
        }

        private void FocusGoodsNo(object e, EventArgs f)
        {
            txtGoodsNo.Focus();
        }
    }
}
