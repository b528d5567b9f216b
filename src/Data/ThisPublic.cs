/*
 * Shared static helpers for the retail forms. They fill DevExpress combo boxes from DataCRUD
 * lookup tables, lay out query bars and colour grid cells. Copy, print and export are gated by a
 * permission check with message, then by Main.Instance.CanUse. The pricing helpers choose cost,
 * member price, count format, money rounding, points and profit rate from SysCfg fields read on
 * every call, so a changed setting takes effect on the next call. The only state the class keeps
 * itself is the installed-font list, built on the first read of FontList and reused by
 * InitComboxFontName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Utility;
using System.Data;
using ZalneNex.Dev;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.Data;
using System.Drawing.Text;

namespace obriTro.Data
{
    /// <summary>
    /// 公用函数
    /// </summary>
    public class ThisPublic
    {
        /// <summary>
        /// Cache behind FontList. It is null until the first read and is then kept for the life of
        /// the process, so fonts installed later are not listed.
        /// </summary>
        private static List<string> m_lstFontList;
        /// <summary>
        /// 系统字体
        /// </summary>
        public static List<string> FontList
        {
            get
            {
                if (m_lstFontList == null) 
                {
                    m_lstFontList = new List<string>();
                    InstalledFontCollection f = new InstalledFontCollection();
                    FontFamily[] fonts = f.Families;
                    // Families with neither a regular nor a bold style, such as italic-only
                    // families, are left out of the list.
                    foreach (FontFamily ft in fonts) 
                    {
                        if (ft.IsStyleAvailable(FontStyle.Regular) || ft.IsStyleAvailable(FontStyle.Bold))
                        {                            
                            m_lstFontList.Add(ft.Name);
                        }
                    }
                }
                return m_lstFontList;
            }
        }
        /// <summary>
        /// 初始化年月
        /// </summary>
        /// <param name="combo">年下拉框</param>
        public static void InitComboYearMonth(ComboBoxEdit combo, bool bYear, DateTime dtNow)
        {
            // Items are appended to whatever the combo already holds. The year list runs from the
            // clock's current year down through 19 years earlier, 20 entries with the newest
            // first; months are "01" to "12".
            if (bYear)
            {
                for (int i = DateTime.Now.Year; i > DateTime.Now.Year - 20; i--)
                {
                    combo.Properties.Items.Add(i.ToString());
                }
            }
            else
            {
                for (int i = 1; i <= 12; i++)
                {
                    combo.Properties.Items.Add(i.ToString("00"));
                }
            }

            // The shown text comes from dtNow, not the clock. It uses the same formatting as the
            // items, so a month such as 3 matches the item "03".
            if (bYear)
            {
                combo.Text = dtNow.Year.ToString();
            }
            else
            {               
                combo.Text = dtNow.Month.ToString("00");               
            }         
        }

        /// <summary>
        /// 表格的统一绘制格式（自定义格式 需要在外面调用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only cells of the column captioned "退" are touched. A value of "负" or "退" is drawn
            // red, and every other cell keeps the caller's appearance; null values are skipped
            // before ToString.
            if (e.Column.Caption == "退" && e.CellValue != null)
            {
                if (e.CellValue.ToString() == "负" || e.CellValue.ToString() == "退")
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Lays out a query bar on the panel in two rows of 22-pixel-high controls: a string is a
        /// label, a control is followed by its width, and null starts the second row.
        /// </summary>
        public static void LayoutQueryBar(Control panel, object[] items)
        {
            // x moves left to right with a 6-pixel gap, and y is 8 for the first row and 36 for
            // the second. Example: {"名称", edit, 120} puts the label at (6, 11) and moves x to 6 +
            // 2*13 + 6 = 38. It then places edit at (38, 8), 120 wide, and leaves x at 164.
            int x = 6, y = 8;
            for (int i = 0; i < items.Length; i++)
            {
                // A null sets y to 36 rather than adding to it, so a later null restarts the same
                // second row instead of opening a third.
                if (items[i] == null) { x = 6; y = 36; continue; }
                // Labels are sized by estimate, at 13 pixels per character plus a gap. They sit 3
                // pixels lower than the controls so their text lines up.
                if (items[i] is string) { LabelControl l = new LabelControl { Text = (string)items[i], Location = new Point(x, y + 3) }; panel.Controls.Add(l); x += l.Text.Length * 13 + 6; continue; }
                Control c = (Control)items[i];
                // The pre-increment takes the next array entry as the width, which must be a boxed
                // int or the unboxing throws InvalidCastException. The loop's own increment then
                // steps past it.
                c.SetBounds(x, y, (int)items[++i], 22);
                panel.Controls.Add(c);
                x += c.Width + 6;
            }
        }

        /// <summary>
        /// 初始化排序方式
        /// </summary>
        /// <param name="combo"></param>
        public static void InitGoodsPartInfo(ComboBoxEdit combo, GoodsPartInfo infoType)
        {
            // Each lookup filler below follows one pattern: the first column of each returned row
            // becomes one item, in the table's row order, and DBNull shows as an empty string.
            DataTable dt = DataCRUD.GetGoodsPartInfo(infoType);
            // Here the query runs before Clear, so if it throws the old items stay in place.
            combo.Properties.Items.Clear();

            foreach (DataRow dr in dt.Rows) 
            {                
                combo.Properties.Items.Add(dr[0].ToString());            
            }
        }

        /// <summary>
        /// 会员类型信息
        /// </summary>
        /// <param name="combo"></param>
        public static void InitMemberTypeInfo(ComboBoxEdit combo)
        {
            DataTable dt = DataCRUD.GetMemberTypeInfo();
            combo.Properties.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                combo.Properties.Items.Add(dr[0].ToString());
            }

        }

        /// <summary>
        /// 会员充值信息类型
        /// </summary>
        /// <param name="combo"></param>
        public static void InitMemberRechargeTypeInfo(ComboBoxEdit combo)
        {
            DataTable dt = DataCRUD.GetMemberRechargeTypeInfo();
            combo.Properties.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                combo.Properties.Items.Add(dr[0].ToString());
            }

        }
        
        /// <summary>
        /// 初始化经营方式
        /// </summary>
        /// <param name="combo"></param>
        public static void InitOperatorComboInfo(ComboBoxEdit combo)
        {
            // This method and InitComboPayType clear first, so a failing query leaves the combo
            // empty.
            combo.Properties.Items.Clear();
            DataTable dt = DataCRUD.GetOperatorInfo();
            foreach (DataRow dr in dt.Rows) {
                combo.Properties.Items.Add(dr[0].ToString());
            }                   
        }

        /// <summary>
        /// 初始化付款方式
        /// </summary>
        /// <param name="combo"></param>
        public static void InitComboPayType(ComboBoxEdit combo)
        {
            combo.Properties.Items.Clear();
            DataTable dt = DataCRUD.GetPayTypeInfo();
            foreach (DataRow dr in dt.Rows)
            {
                combo.Properties.Items.Add(dr[0].ToString());
            }
        }

        /// <summary>
        /// 初始化经手人
        /// </summary>
        /// <param name="combo"></param>
        public static void InitComboSellers(ComboBoxEdit combo)
        {
            DataTable dt = DataCRUD.GetSeller();
            combo.Properties.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                combo.Properties.Items.Add(dr[0].ToString());
            }
        }

        /// <summary>
        /// 初始化顾客类型
        /// </summary>
        /// <param name="combo"></param>
        public static void InitCustomerTypeInfo(ComboBoxEdit combo)
        {
            DataTable dt = DataCRUD.GetCustomerTypeInfo();
            combo.Properties.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                combo.Properties.Items.Add(dr[0].ToString());
            }
        }

        public static void Copy(GridView grid)
        {
            // The permission check comes first and Main.Instance.CanUse second. Failing either
            // ends the method without copying.
            if (DataUser.HasPowerWithMsg(PowerType.其他功能_复制))
            {
                if (Main.Instance.CanUse()) 
                {
                    try
                    {
                        // The success sound plays only after the copy returns. Any exception is
                        // reported with this method's reflection info, and the error sound plays
                        // instead.
                        grid.CopyToClipboard();
                        ZalneNex.PublicFunc.PlayOKSound();
                    }
                    catch (Exception ex)
                    {
                        ZalneNex.PublicFunc.ShowExceptionErr(ex, System.Reflection.MethodBase.GetCurrentMethod());
                        ZalneNex.PublicFunc.PlayErrorSound();
                    }
                }
            }
        }

        /// <summary>
        /// 打印GridControl
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="strTitle"></param>
        public static void Print(GridControl grid, string strTitle)
        {
            if (DataUser.HasPowerWithMsg(PowerType.其他功能_打印))
            {
                if (!Main.Instance.CanUse())
                {
                    return;
                }

                // The footer adds the current user's 姓名 after a fixed system caption.
                DevPrint.Print(grid, strTitle, "商品管理系统  经手人：" + DataUser.CurrentUser.姓名);

            }
        }

        /// <summary>
        /// 导出GridControl
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="strTitle"></param>
        public static void Export(GridControl grid, string strTitle)
        {
            if (DataUser.HasPowerWithMsg(PowerType.其他功能_导出))
            {
                if (!Main.Instance.CanUse()) {
                    return;
                }

                // Export uses the same two gates as Print, and the title is passed to
                // DevFunc.ExportExcel2 as given.
                DevFunc.ExportExcel2(grid, strTitle);
            }
        }

        /// <summary>
        /// 根据成本结算方式获取相应成本
        /// </summary>
        /// <param name="最近进价"></param>
        /// <param name="平均进价"></param>
        /// <returns></returns>
        public static double GetCostPrice(double 最近进价, double 平均进价)
        {
            // A setting of 0 uses the most recent purchase price, and every other value uses the
            // average. Example: recent 8.5 and average 8.0 with setting 1 gives 8.0.
            if (SysCfg.m_nCostSettleType == 0)
            {
                return 最近进价;
            }
            else
            {
                return 平均进价;
            }
        }

        public static bool GetCostPrice(string strNo, ref double dbCostPrice, ref double dbSalePrice, int nCostType)
        {            
            // A null code is treated as empty, and single quotes are doubled before the code goes
            // into the filter. 最近进价 and 进价 both come from the 进价 column, and ifnull turns missing
            // prices into 0.0.
            DataRow dr = ZalneNex.Db.Sqlite.GetRowValue("GoodsInfo", "编号='" + (strNo ?? string.Empty).Replace("'", "''") + "'",
                "ifnull(零售价,0.0) as 售价,ifnull(进价,0.0) as 进价,ifnull(进价,0.0) as 最近进价,ifnull(库存均价,0.0) as 平均进价");
            if (dr != null)
            {
                // -1 takes the sale price as the cost, and 1 the last purchase price, 进价. Any
                // other value follows the cost-settlement setting through GetCostPrice.
                if (nCostType == -1)
                {
                    dbCostPrice = (double)dr["售价"];
                }
                else if (nCostType == 1)
                {
                    dbCostPrice = (double)dr["进价"];
                }
                else
                {
                    dbCostPrice = GetCostPrice((double)dr["最近进价"], (double)dr["平均进价"]);
                }

                // On success the sale price is always 零售价, whatever nCostType chose for the cost.
                dbSalePrice = (double)dr["售价"];
                return true;
            }

            // With no matching row, both ref values stay as the caller passed them.
            return false;

        }

        /// <summary>
        /// 根据价格组合选择获取会员价
        /// </summary>
        /// <param name="dbMemberPrice">会员价</param>
        /// <param name="dbMemberDiscountPrice">会员折扣价</param>
        /// <param name="bUseMemberDiscount">[ByRef参数]标记是否使用会员折扣</param>
        /// <returns></returns>
        public static double GetGoodsPrice(double dbMemberPrice, double dbMemberDiscountPrice, ref bool bUseMemberDiscount)
        {
            double dbPrice ;
            // Values outside the four named strategies fall back to the plain member price.
            switch ((MemberPriceType)SysCfg.m_nMemberPriceStratage)
            {
                case MemberPriceType.商品会员价:
                    dbPrice = dbMemberPrice;
                    break;
                case MemberPriceType.会员折扣价:
                    dbPrice = dbMemberDiscountPrice;
                    break;
                case MemberPriceType.取二者较高价:
                    dbPrice = Math.Max(dbMemberDiscountPrice, dbMemberPrice);
                    break;
                case MemberPriceType.取二者较低价:
                    dbPrice = Math.Min(dbMemberDiscountPrice, dbMemberPrice);
                    break;
                default:
                    dbPrice = dbMemberPrice;
                    break;
            }

            // The flag compares the chosen price with the discount price, so it is also true when
            // the two inputs are equal. Example: member 10 and discount 9 under 取二者较低价 give 9 and
            // true, while under 取二者较高价 they give 10 and false.
            bUseMemberDiscount = dbPrice ==dbMemberDiscountPrice;

            return dbPrice;
        }

        /// <summary>
        /// 返回商品数量的显示格式
        /// </summary>
        /// <returns></returns>
        public static string GetGoodsCountPattern()
        {
            string strReturn;
            // Example: 1234.5 shows as "1,234.5" with gcd_1 and as "1,235" with gcd_0. Any other
            // type returns an empty pattern.
            switch (SysCfg.m_gcdType)
            {
                case GoodsCountDemacials.gcd_0:
                    strReturn = "#,###,##0";
                    break;
                case GoodsCountDemacials.gcd_1:
                    strReturn = "#,###,##0.0";
                    break;
                case GoodsCountDemacials.gcd_2:
                    strReturn = "#,###,##0.00";
                    break;
                case GoodsCountDemacials.gcd_3:
                    strReturn = "#,###,##0.000";
                    break;
                default:
                    strReturn = "";
                    break;
            }

            return strReturn;
        }

        /// <summary>
        /// 初始化显示的商品数量格式
        /// </summary>
        public static void InitGoodsCountPattern(params GridColumn[] gridCols)
        {
            string strFomat = GetGoodsCountPattern();

            for (int i = 0; i < gridCols.Length; i++)
            {
                gridCols[i].DisplayFormat.FormatString = strFomat;
                // The summary caption is fixed to "小计：{0}" and does not take the count pattern.
                gridCols[i].SummaryItem.DisplayFormat = "小计：{0}";
            }
        }

        /// <summary>
        /// 获取本POS中机应收款
        /// </summary>
        /// <param name="dbMoney"></param>
        /// <returns></returns>
        public static double GetPosShoudPay(double dbMoney)
        {
            // The whole-bill amount uses the POS decimal settings, while GetPosRowMoney uses the
            // per-row goods settings. Both go through the same rounding.
            return GoodsMoneyHandler(dbMoney, SysCfg.m_PosDecimalCount, SysCfg.m_PosDecimalType);
        }

        /// <summary>
        /// 获取本POS中机单行金额
        /// </summary>
        /// <param name="dbMoney"></param>
        /// <returns></returns>
        public static double GetPosRowMoney(double dbMoney)
        {
            return GoodsMoneyHandler(dbMoney, SysCfg.m_GoodsDecimalCount, SysCfg.m_GoodsDecimalType);
        }

        //私有函数计算金额小数位
        private static double GoodsMoneyHandler(double dbMoney, DecimalCountType decType,DecimalHandleType dhType)
        {
            // 二位 returns the amount as given, with no rounding at all.
            if (decType == DecimalCountType.二位)
            {
                return dbMoney;
            }

            // Casting NaN, infinity or a value beyond decimal range to decimal throws
            // OverflowException.
            decimal PubDecimal = (decimal)dbMoney;
            decimal ReturnDecimal = PubDecimal;
            // The three parts are taken toward zero. For 12.34, decBig is 12, dec is 3 (the first
            // decimal) and decSmall is 4 (the second decimal). Digits past the second decimal
            // never enter the 进位 and 舍去 cases.
            decimal decBig = Math.Truncate(PubDecimal);
            decimal dec = Math.Truncate(PubDecimal * 10 % 10);
            decimal decSmall = Math.Truncate(PubDecimal * 100 % 10);

            switch (dhType)
            {
                case DecimalHandleType.四舍五入:
                    // The decimal-count enum's numeric value is passed as the digit count.
                    ReturnDecimal = ZalneNex.Utility.DlMath.Round(PubDecimal, (int)decType);
                    break;
                case DecimalHandleType.进位:
                    if (decType == DecimalCountType.一位)
                    {
                        // Rounding up to one decimal: 12.34 gives 12.4 and 12.30 stays 12.3. For
                        // 12.95, dec carries to 10, so the result is 12 + 1.0 = 13.0.
                        if (decSmall > 0)
                        {
                            dec = dec + 1;
                        }
                        ReturnDecimal = decBig + dec / 10;
                    }
                    else
                    {
                        // Any fraction raises to the next whole unit: 12.05 becomes 13.
                        if (dec > 0 || decSmall > 0)
                        {
                            decBig = decBig + 1;
                        }
                        ReturnDecimal = decBig;
                    }
                    break;
                case DecimalHandleType.舍去:
                    if (decType == DecimalCountType.一位)
                    {
                        // Cutting off: 12.37 gives 12.3 with one decimal and 12 with none.
                        ReturnDecimal = decBig + dec / 10;
                    }
                    else
                    {
                        ReturnDecimal = decBig;
                    }
                    break;
            }

            // A handling type outside the three cases returns the amount unchanged, since
            // ReturnDecimal starts as the input.
            return (double)ReturnDecimal;
        }

        /// <summary>
        /// 获取忽略小数点后积分值
        /// </summary>
        /// <param name="dbPoint"></param>
        /// <returns></returns>
        public static double GetPosTotalPoint(double dbPoint)
        {
            // Truncation is toward zero: 12.7 becomes 12 and -12.7 becomes -12.
            if (SysCfg.m_bIgnorePointDecimal)
            {
                dbPoint = Math.Truncate(dbPoint);
            }
            return dbPoint;
        }

        /// <summary>
        /// POS专有功能正在使用
        /// </summary>
        /// <param name="strNo"></param>
        /// <returns></returns>
        public static bool IsSpecialGoods(string strNo)
        {
            // Only the quick-query and quick-edit codes are compared here; the member-recharge
            // code takes no part.
            return strNo == SysCfg.m_strQuickQueryGoods || strNo == SysCfg.m_strQuickEditGoods;
        }

        /// <summary>
        /// 返回POS中特殊功能的商品
        /// </summary>
        /// <returns></returns>
        public static string GetSpecialGoods()
        {
            //返回格式：'码1','码2','码3'
            return string.Format("'{0}','{1}','{2}'", SysCfg.m_strQuickQueryGoods, SysCfg.m_strQuickEditGoods,SysCfg.m_strMemberRecharge);
        }

        /// <summary>
        /// 初始化字体名称
        /// </summary>
        /// <param name="comb"></param>
        public static void InitComboxFontName(ComboBoxEdit comb)
        {
            comb.Properties.Items.Clear();
            // The first read of FontList anywhere triggers the font enumeration, and later calls
            // reuse the cached list.
            foreach (string str in ThisPublic.FontList)
            {
                comb.Properties.Items.Add(str);
            }
        }

        /// <summary>
        /// 计算利润率或点数,传进价和售价过来计算
        /// </summary>
        /// <param name="dcCost">成本（进价）</param>
        /// <param name="dcPrice">价格（售价）</param>
        /// <returns></returns>
        public static decimal CalcProfitPercent(decimal dcCost, decimal dcPrice)
        {
            // Rate type 0 measures profit against the sale price and type 1 against cost. Example:
            // cost 80 and price 100 give 20 under type 0 and 25 under type 1.
            if (SysCfg.m_nProfitRateType == 0)
            {
                if (dcPrice == 0)
                {//避免因售价为0出现计算错误
                    return 0;
                }
            }
            else if (SysCfg.m_nProfitRateType == 1)
            {
                if (dcCost == 0)
                {//避免因进价为0出现计算错误
                    return 0;
                }
            }

            // Any type other than 0 divides by cost.
            decimal basenumber;
            if (SysCfg.m_nProfitRateType == 0)
            {
                basenumber = dcPrice;
            }
            else
            {
                basenumber = dcCost;
            }

            return ZalneNex.Utility.DlMath.Round((dcPrice - dcCost) / basenumber * 100);

        }


        #region 窗体调用的转接（权限、界面初始化）

        /// <summary>
        /// All three methods forward to DataUser.HasPower, the variant without Msg. The Copy, Print
        /// and Export gates use HasPowerWithMsg instead.
        /// </summary>
        public static bool UseRight(PowerType ptType)
        {
            return DataUser.HasPower(ptType);
        }

        public static bool HasPower(PowerType ptType)
        {
            return DataUser.HasPower(ptType);
        }

        public static bool CheckPowerById(PowerType ptType)
        {
            return DataUser.HasPower(ptType);
        }

        /// <summary>
        /// 超级管理员验证：非超级管理员时提示并返回false
        /// </summary>
        public static bool checkSuperPwd()
        {
            return DataUser.HasAdminPowerWithMsg();
        }

        public static void InitGridView(GridView view)
        {
            ZalneNex.Dev.DevFunc.InitGrid(view);
        }

        public static void InitGoodsPartCombobox(ComboBoxEdit combo, GoodsPartInfo infoType)
        {
            InitGoodsPartInfo(combo, infoType);
        }

        public static void InitMemberTypeList(ComboBoxEdit combo)
        {
            InitMemberTypeInfo(combo);
        }

        /// <summary>
        /// 商品附属信息下拉框，只能从列表中选择
        /// </summary>
        public static void SetEditReadOnly(ComboBoxEdit combo, GoodsPartInfo infoType)
        {
            // The items are loaded before typing is disabled, so the user can only pick among the
            // loaded entries.
            InitGoodsPartInfo(combo, infoType);
            InitComboBoxStyle(combo);
        }

        /// <summary>
        /// 下拉框只能从列表中选择
        /// </summary>
        public static void InitComboBoxStyle(ComboBoxEdit combo)
        {
            combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// 窗体居中显示
        /// </summary>
        public static void InitFormStyle(Form form)
        {
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 下拉框默认选中第一项
        /// </summary>
        public static void InitComboBox(ComboBoxEdit combo)
        {
            // An empty list leaves the selection untouched.
            if (combo.Properties.Items.Count > 0)
                combo.SelectedIndex = 0;
        }

        public static double ParseDouble(object oValue, decimal dcDefault)
        {
            double dbValue;
            // double.TryParse here uses the current culture. Null, DBNull or unparsable text
            // returns the default: "12.5" gives 12.5, and "abc" gives dcDefault as a double.
            if (oValue == null || oValue == DBNull.Value || !double.TryParse(oValue.ToString(), out dbValue))
                return (double)dcDefault;
            return dbValue;
        }

        /// <summary>
        /// 积分可抵用的金额：积分除以会员积分扣除基数（会员配置）
        /// </summary>
        public static double GetPosMoneyByPoint(double dbPoint)
        {
            // The base is read from systable on every call.
            object oBase = DataMgr.Instance.ExecuteScale("select 会员积分扣除基数 from systable");
            // Only a double result counts. Any other type, including null or DBNull, makes the
            // base 0.
            double dbBase = oBase is double ? (double)oBase : 0;
            // A base of 0 or less yields 0. Example: 250 points with base 100 gives 2.5.
            // Math.Round here rounds half to even at two places.
            return dbBase > 0 ? Math.Round(dbPoint / dbBase, 2) : 0;
        }

        #endregion
    }
}
