using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using ZalneNex;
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
            bqa.Click += DeleteSelectedRecords;
            bpz.Click += PopMenuCommand_Click;
            //过滤栏
            uaLbRb69yV.Click += ToggleFilterRow;
            PxOzQt6gJ.Click += bqf;
            cXWbvvmrfW.Click += PubDevExpressSortGridColumn;
            HRVbhKnEo8.Click += FocusedRecord_Click;
            InCb1GPbdT.Click += PubDevExpressSaveExcelGridColumn;
        }

        /// <summary>
        /// 打印表格
        /// </summary>
        /// <param name="bPreview"></param>
        public void Print(bool bPreview)
        {
            Dl.PUB.DevGridPrint(a9mc1lKeQ, this.Text);
        }

        /// <summary>
        /// 将GridControl控件生成Excel文件
        /// </summary>
        public void Export()
        {
            Dl.PUB.ExportToExcel(a9mc1lKeQ, this.Text);
        }

        /// <summary>
        /// 初始化日期
        /// </summary>
        private void ojD9sFCfu()
        {
            ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0, Ks673xvGjHdIH2TUKWw4());
            ijWXaZvGbq2YkfUcDkl4(bpx, Ks673xvGjHdIH2TUKWw4());
            bqm(gr2ejIWM0, RefreshTheData);
            bqm(bpx, RefreshTheData);
            P5Hth2vGdSmZVro51QWB(uuwurhvG1p7RUabUopFR(Omp3Ve7tO), DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor);
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "今天");
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "最近30天");
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "本月");
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "上月");
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "本季度");
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "本年");
            PEb3cBvGJ0JiZM1gqmWv(cRcj8JvGGeNdAttKMaal(uuwurhvG1p7RUabUopFR(Omp3Ve7tO)), "自定义");
            //输入快捷键。
            LHtx0LvGhq8qU84rh8m9(Omp3Ve7tO, DateMenu_SelectedIndexChanged);
            bqn(Omp3Ve7tO, 1);
        }

        /// <summary>
        /// 设置查询的时间段
        /// </summary>
        private void KbLFfNPok(DateTime e, DateTime f)
        {
            if (e == DateTime.MinValue)
            {
                bqn(Omp3Ve7tO, 6);
                return;
            }
            ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0, e);
            ijWXaZvGbq2YkfUcDkl4(bpx, f);
        }

        /// <summary>
        /// 下拉文本框中的日期控件快捷键实现
        /// </summary>
        private void DateMenu_SelectedIndexChanged(object e, EventArgs f)
        {
            bool suspended = wjgt868k5;
            if (suspended)
                wjgt868k5 = false;
            switch (Omp3Ve7tO.Text)
            {
                case "今天":
                    {
                        object today = Ks673xvGjHdIH2TUKWw4();
                        ijWXaZvGbq2YkfUcDkl4(bpx, today);
                        ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0, today);
                    }
                    break;
                case "最近30天":
                    ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0, Ks673xvGjHdIH2TUKWw4().AddDays(-30));
                    ijWXaZvGbq2YkfUcDkl4(bpx, Ks673xvGjHdIH2TUKWw4());
                    break;
                case "本月":
                    ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0,
                        lqQExKvGOQoCX5Mihvjl(Ks673xvGjHdIH2TUKWw4().ToString("yyyyMM")));
                    ijWXaZvGbq2YkfUcDkl4(bpx, ((DateTime)kRBFL3vd0ZPT6ycTaDNU(gr2ejIWM0)).AddMonths(1).AddDays(-1));
                    break;
                case "上月":
                    ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0,
                        lqQExKvGOQoCX5Mihvjl(Ks673xvGjHdIH2TUKWw4().AddMonths(-1).ToString("yyyyMM")));
                    ijWXaZvGbq2YkfUcDkl4(bpx, ((DateTime)kRBFL3vd0ZPT6ycTaDNU(gr2ejIWM0)).AddMonths(1).AddDays(-1));
                    break;
                case "本季度":
                    {
                        DateTime now = Ks673xvGjHdIH2TUKWw4();
                        int s_m_tmp = (now.Month - 1) / 3 * 3 + 1;
                        DateTime s_tmp = lqQExKvGOQoCX5Mihvjl(string.Format("{0}{1}01", now.Year, s_m_tmp.ToString().PadLeft(2, '0')));
                        ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0, s_tmp);
                        ijWXaZvGbq2YkfUcDkl4(bpx, ((DateTime)kRBFL3vd0ZPT6ycTaDNU(gr2ejIWM0)).AddMonths(3).AddDays(-1));
                    }
                    break;
                case "本年":
                    ijWXaZvGbq2YkfUcDkl4(gr2ejIWM0,
                        lqQExKvGOQoCX5Mihvjl(Ks673xvGjHdIH2TUKWw4().ToString("yyyy")));
                    ijWXaZvGbq2YkfUcDkl4(bpx, ((DateTime)kRBFL3vd0ZPT6ycTaDNU(gr2ejIWM0)).AddYears(1).AddDays(-1));
                    break;
                case "自定义":
                    break;
                default:
                    break;
            }
            bqo(gr2ejIWM0, EPBnMGvdEBZ4nF3qWrh9(Omp3Ve7tO.Text, "开始日期"));
            bqo(bpx, EPBnMGvdEBZ4nF3qWrh9(Omp3Ve7tO.Text, "结束日期"));
            if (suspended)
                wjgt868k5 = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        /// <summary>
        /// 清空查询条件并刷新
        /// </summary>
        private void bqe(object sender, EventArgs e)
        {  
            wjgt868k5 = false;
            d4JwITldM.Text="";
            YjVLBuox1.Text="";
            GTVpatr9y.Text="";
            fKX2NeStL.Text = "";
            joyuY0xRt.Text = "";
            ijWXaZvGbq2YkfUcDkl4(bGo7DaO0U, null);
            HRmaDovGl1IS1dcc3jCn(Omp3Ve7tO, "");
            wjgt868k5 = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void PopMenuCommand_Click(object e, EventArgs f)
        {
            whAqdjvGMUiuFmKhYsT7(J0VSZwvGIjiJtg6FAu2Y());            
        }

        /// <summary>
        /// 程序运行的方法。删除商品入库记录
        /// </summary>       
        private void DeleteSelectedRecords(object e, EventArgs f)
        {
            if (!omGgYgvGo6l8D8t0gYGb(PowerType.商品入库_删除))
                return;
            if (wTO3JKvG28EQrD5P2aGA(p5x6v1HLC) == 0)
            {
                YgVp5PvGUR4LBF2eBJbu("请先选择要删除的入库记录！");
                return;
            }
            if (!bqs(J0VSZwvGIjiJtg6FAu2Y()))
                return;
            if (!bqt("您确定要删除选中的入库记录？\r\n\r\n相关的销售记录可能受影响！")) 
                return;
            bool success = true;
            int[] rows = (int[])srpKUCvGxieiSUUqwgp0(p5x6v1HLC);
            int firstRow = rows[0];
            bqu(ZorIvjvdfftjZDaAN9NS());
            foreach (int row in rows)
            {
                System.Data.DataRow dr = (System.Data.DataRow)kFIFSNvG4JGPsxLdjpow(p5x6v1HLC, row);
                long id = (long)bqq(dr, "入库表_ID");
                if (!bqv(id))
                {
                    success = false;
                    break;
                }
            }
            if (success)
            {
                NwMFH2vGk80fiBuyv0d4(ZorIvjvdfftjZDaAN9NS());
                MZT4YJvGsHKbJvxPOc0V(J0VSZwvGIjiJtg6FAu2Y());
                AUBpyKvGeIWbU3QSEwbt(p5x6v1HLC, firstRow - 1);
                MHbnUWvGtyhvocR6150o("删除成功！");
            }
            else
            {
                lrVmDtvGBvvwNvpYikq6(ZorIvjvdfftjZDaAN9NS());
                YgVp5PvGUR4LBF2eBJbu("删除失败！");
            }
        }

        private void FocusedRecord_Click(object e, EventArgs f)
        {
            System.Data.DataRow dr = (System.Data.DataRow)bqp(p5x6v1HLC);
            if (dr == null || !bqs(J0VSZwvGIjiJtg6FAu2Y()))
                return;
            long id = (long)bqq(dr, "入库表_ID");
            ey81dWvGpagO7cYHGUEf(J0VSZwvGIjiJtg6FAu2Y(), id);
        }

        /// <summary>
        /// “显示过滤栏”与“隐藏过滤器”
        /// </summary>
        private void ToggleFilterRow(object e, EventArgs f)
        {
            i2JDYevGF4IZdtER9C3D(p5x6v1HLC);
        }

        /// <summary>
        /// 查询单个商品入库记录
        /// </summary>  
        private void olPKn1vZ4(object e, EventArgs f)
        {
            Filter();
        }

        /// <summary>
        /// 编辑单个商品入库记录
        /// </summary>       
        private void bqf(object e, EventArgs f)
        {
            string id = "";
            System.Data.DataRow dr = (System.Data.DataRow)bqp(p5x6v1HLC);
            if (dr != null)
                id = bqq(dr, "入库表_ID").ToString();
            bqr(J0VSZwvGIjiJtg6FAu2Y(), id);
        }

        private void bqg(object e, EventArgs f)
        {
            VesMkgvGiHFVJ3imO2fH(Ys6bGqOZM2);
        }
    }
}
