/*
 * Shows goods-out detail rows for a date range in a DevExpress grid on a modal form. The
 * constructor reshapes the grid's configured columns: it hides price columns without the matching
 * permission, renames and reorders the leading columns, and adds sums and number formats. Refresh
 * and the sell-report button pass the visible column field names, client text and goods-name
 * filter to BuildSQL, which builds one SQLite UNION query. Refresh binds the query result to the
 * grid and writes order counts to the label and status bar. BuildSQL reads the grid's columns, so
 * it must run after the constructor has set them up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using obriTro.Data;
using obriTro.Data.Model;
using ZalneNex.Db;
using ZalneNex.Dev;
using ZalneNex.Utility;
using ZalneNex.Dev.Help;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace obriTro.Report
{
    public partial class dlgGoodsOutDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        public dlgGoodsOutDetail(DateTime dtBegin, DateTime dtEnd)
        {
            InitializeComponent();

            // Every column is made read-only here, and the view as a whole is made non-editable
            // below.
            DevFunc.InitGrid(gridView1);
            foreach (GridColumn gridColumn in gridView1.Columns)
                gridColumn.OptionsColumn.AllowEdit = false;
            
            ThisPublic.InitGoodsPartInfo(cbbGoodsUnit, GoodsPartInfo.Unit);
            ThisPublic.InitGoodsPartInfo(cbbGoodsPlace, GoodsPartInfo.Place);

            gridView1.OptionsBehavior.Editable = false;
            

            //检查权限
            gridView1.OptionsSelection.MultiSelect = DataUser.HasPower(PowerType.Report_ListShowPrice);
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowFooter = true;
            // Without the price permission, the buy and sell price columns and the manage-type
            // column are removed. BuildSQL only reads columns still present, so those fields also
            // drop out of the query.
            if (!DataUser.HasPower(PowerType.Report_ListShowPrice))
            {
                gridView1.Columns.Remove(this.gridView1.Columns[GoodsInfo.BuyPriceTitle]);
                gridView1.Columns.Remove(this.gridView1.Columns[GoodsInfo.BuyPriceOneTitle]);
                gridView1.Columns.Remove(this.gridView1.Columns[GoodsInfo.SellPriceOneTitle]);
                gridView1.Columns.Remove(this.gridView1.Columns[GoodsInfo.SellPriceTitle]);
                gridView1.Columns.Remove(this.gridView1.Columns[GoodsInfo.ManagerTypeTitle]);
            }

            this.gridControl1.MainView = gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});

            this.gridView1.Name = "gridView1";
            this.gridView1.GridControl = this.gridControl1;

            DevColumnConfig.Instance.InitGridColumnConfig(gridView1, this.contextMenuStrip1, this.Name);
            // The export helper is only wired up while GridHelpManager is still null, so the grid
            // and menu items are not registered twice.
            if (GridHelpManager == null)
            {
                GridHelpManager = HelpManager.Instance;
                GridHelpManager.Add(this.gridControl1, HelpType.Excel);
                GridHelpManager.AddClick(this.toolStripExcelMenuItem, HelpType.Excel);
                GridHelpManager.AddClick(this.toolStripHTMLMenuItem, HelpType.Html);
                GridHelpManager.AddClick(this.toolStripRtfMenuItem, HelpType.Rtf);
                GridHelpManager.AddClick(this.toolStripTextMenuItem, HelpType.Text);
            }

            TipManager.SetTipInfo(this);

            // The check must run before the captions are renamed below. It expects the saved
            // column settings to give these four columns exactly these captions, joined without
            // separators. Any other saved layout stops the form from opening, and the message
            // tells the user to reset the field display in the goods report form first.
            if (string.Format("{0}{1}{2}{3}", gridView1.Columns[GoodsInfo.NumberTitle].Caption,
                gridView1.Columns[GoodsInfo.NameTitle].Caption, gridView1.Columns[GoodsInfo.NameExTitle].Caption,
                gridView1.Columns[GoodsInfo.UnitTitle].Caption) != "编号名称尺寸单位")
            {
                throw new System.Exception("请打开“物品报表”界面，重新设置字段的显示属性。\n然后，再打开“物品进销明细”界面。");
            }

            //字段修改
            gridView1.Columns[GoodsInfo.NumberTitle].Caption = "序号";
            // Pointing this column at a different field changes what BuildSQL sees, because
            // BuildSQL uses FieldName rather than the caption.
            gridView1.Columns[GoodsInfo.NumberTitle].FieldName = GoodsInfo.NumberTitleID;
            gridView1.Columns[GoodsInfo.NameTitle].Caption = "单号";
            // Renaming the column lets it be found later with ColumnByName("colOutId").
            gridView1.Columns[GoodsInfo.NameTitle].Name = "colOutId";
            gridView1.Columns[GoodsInfo.NameExTitle].Caption = "名称";
            gridView1.Columns[GoodsInfo.OutDateTitle].Caption = "出库日";
            gridView1.Columns[GoodsInfo.ClientNameTitle].Caption = "客户名";
            gridView1.Columns[GoodsInfo.NumberTitle].Caption = "编号";

            gridView1.Columns[GoodsInfo.OutDateTitle].Visible = true;
            // VisibleIndex values 0, 1, 2, 4 and 5 fix the order of the leading columns; the
            // remaining visible columns follow after them.
            gridView1.Columns[GoodsInfo.OutDateTitle].VisibleIndex = 4;
            gridView1.Columns[GoodsInfo.ClientNameTitle].Visible = true;
            gridView1.Columns[GoodsInfo.ClientNameTitle].VisibleIndex = 5;
            gridView1.Columns[GoodsInfo.NumberTitle].Visible = true;
            gridView1.Columns[GoodsInfo.NumberTitle].VisibleIndex = 0;
            gridView1.Columns[GoodsInfo.NameTitle].Visible = true;
            gridView1.Columns[GoodsInfo.NameTitle].VisibleIndex = 1;
            gridView1.Columns[GoodsInfo.NameExTitle].Visible = true;
            gridView1.Columns[GoodsInfo.NameExTitle].VisibleIndex = 2;
            gridView1.Columns[GoodsInfo.OutDateTitle].Width = 117;

            gridView1.Columns["colID"].Visible = false;

            // ColumnByName("colOutId") returns the column renamed above, which is the same column
            // as the name-title entry, so it is centred once per entry.
            GridColumn[] gridColumns = { gridView1.Columns[GoodsInfo.NumberTitle], gridView1.Columns.ColumnByName("colOutId"),
                                      gridView1.Columns[GoodsInfo.NameTitle], gridView1.Columns[GoodsInfo.NameExTitle],
                                      gridView1.Columns[GoodsInfo.OutDateTitle], gridView1.Columns[GoodsInfo.ClientNameTitle]};
            foreach (GridColumn head in gridColumns)
            {
                head.AppearanceCell.Options.UseTextOptions = true;
                head.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                head.AppearanceHeader.Options.UseTextOptions = true;
                head.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            //添加汇总
            gridView1.Columns[GoodsInfo.OutNumberTitle].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gridView1.Columns[GoodsInfo.OutNumberTitle].SummaryItem.DisplayFormat = "{0:N}";
            gridView1.Columns[GoodsInfo.OutCountTitle].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // The quantity sum is shown with N formatting and the amount sum as currency with two
            // decimals. These formats match the cell formats set below.
            gridView1.Columns[GoodsInfo.OutCountTitle].SummaryItem.DisplayFormat = "{0:C2}";

            gridView1.Columns[GoodsInfo.NumberTitle].DisplayFormat.FormatString = "n4";
            gridView1.Columns[GoodsInfo.NumberTitle].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView1.Columns[GoodsInfo.OutCountTitle].DisplayFormat.FormatString = "c2";
            gridView1.Columns[GoodsInfo.OutCountTitle].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView1.Columns[GoodsInfo.OutNumberTitle].DisplayFormat.FormatString = "n2";
            gridView1.Columns[GoodsInfo.OutNumberTitle].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;

            // Any left or right pinning from the saved layout is cleared first, so that only the
            // number column stays fixed on the left.
            for (int i = 0; i < gridView1.Columns.Count; i++)
                gridView1.Columns[i].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
            gridView1.Columns[GoodsInfo.NumberTitle].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;            

            this.dtCheckBegin.DateTime = dtBegin;
            this.dtCheckEnd.DateTime = dtEnd;

            this.Text = string.Format("物品进销明细 - {0}", ZalneNex.Dev.DevDateEdit.FormatBetweenDate(dtBegin, dtEnd)); 

            cbxGoodsName.SuperTip = new SuperToolTip();
            cbxGoodsName.SuperTip.AllowHtmlText = DefaultBoolean.True ;
            
            string helpCbxText = Data.InitHelpText.InitGoodsCheckText();
                        
            ToolTipItem toolTipItem = new ToolTipItem();
            toolTipItem.Text = helpCbxText;
            cbxGoodsName.SuperTip.Items.Add(toolTipItem);
            // The editor starts as an empty string, not null, because BuildSQL calls
            // EditValue.ToString(). The NullText set below is what shows while the box is empty.
            cbxGoodsName.EditValue = "";
            btnCbxHelp.Image = Properties.Resources.help_example16;
            // The help button keeps the same tooltip text in its Tag.
            btnCbxHelp.Tag = helpCbxText;
            RepositoryItemButtonEdit repositoryItem = cbxGoodsName.Properties;
            repositoryItem.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Delete, "清除", -1, true, true, false, HorzAlignment.Center, null) });
            repositoryItem.NullText = "任意物品名称";
        }

        /// <summary>
        /// The first query runs on form load, after the grid has been set up.
        /// </summary>
        private void DgGoodsOutDetail_Load(object sender, EventArgs e)
        {
            SetGridIdle(gridView1);
            Refresh();
        }

        /// <summary>
        /// Searches only the direct children of control, not deeper levels. It matches the exact
        /// runtime type, so subclasses do not count. It returns the first match through o, or false
        /// with o set to null.
        /// </summary>
        private bool FindEditor(Control control, Type t, out object o)
        {
            o = null;
            bool bol = false;

            foreach (Control con in control.Controls)
            {
                if (con.GetType() == t)
                {
                    o = con;
                    bol = true;
                    break;
                }
            }

            return bol;
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            // With the checkbox ticked, the goods-name editor gets the formatted date range;
            // otherwise it is set to null before the query is rebuilt.
            this.cbxGoodsName.EditValue = ckeThisEdit.Checked ? DevDateEdit.FormatBetweenDate2(dtCheckBegin.DateTime, dtCheckEnd.DateTime) : null;
            this.Refresh();
        }

        /// <summary>
        /// Declared with new, so it hides Control.Refresh. Calls made inside this class reach this
        /// method, but a call through a Control reference would reach the base method.
        /// </summary>
        private new void Refresh()
        {
            int noSend = Convert.ToInt32(Data.DataMgr.Instance.ExecuteScale("select count(*) from OUTS where OUTS_YESNO=0;"));
            int yesWareBack = Convert.ToInt32(Data.DataMgr.Instance.ExecuteScale("select count(*) from OUTS where OUTS_WAREBACK=1;"));
            // The 0.0001 tolerance keeps floating-point leftovers from counting an order as
            // unpaid. For example, money 100 and pay 99.99999 gives a difference of 0.00001, so
            // that order is not counted.
            int remainPay = Convert.ToInt32(Data.DataMgr.Instance.ExecuteScale("select count(*) from OUTS where OUTS_MONEY-OUTS_PAY>0.0001;"));
            string s = string.Format("全部出库单 {0} 张，未发货 {1} 张，有需退货数 {2} 张，有未付款 {3} 张",
                Convert.ToInt32(Data.DataMgr.Instance.ExecuteScale("select count(*) from OUTS;")), noSend, yesWareBack, remainPay);
            this.labmsg.Text = s;
            UpdateStatusEvent(s);
            // Refresh always applies the date range, unlike the sell-report button. Because of
            // that, the status message below is always chosen with true.
            string strWhere = " and (OUTS.OUTS_DATE between " + Sqlite.DateTimeToDbString(dtCheckBegin.DateTime)
                + " and " + Sqlite.DateTimeToDbString(dtCheckEnd.DateTime) + ")";
            string str = BuildSQL(this.cbxClientName.Text.Trim(), strWhere);
            gridControl1.DataSource = Data.DataMgr.Instance.ExecuteForTable(str);
            // The row count is taken from the grid's bound data after the assignment above, so it
            // reflects the rows just loaded.
            UpdateStatusEvent(string.Format(Data.InitHelpText.InitShowDataServerMsg(strWhere.Length != 0), Data.DataMgr.Instance.DataView2Table(gridView1.DataSource).Rows.Count));
        }

        private void DoBeforePrint()
        {
            // With the checkbox ticked, the printed page header includes the date range; otherwise
            // it is the plain title.
            if (ckeThisEdit.Checked)
            {
                this.pageHeader1.Clear();
                this.pageHeader1.Append(string.Format("{0} 物品进销明细", DevDateEdit.FormatBetweenDate(this.dtCheckBegin, this.dtCheckEnd)));
            }
            else
            {
                this.pageHeader1.Clear();
                this.pageHeader1.Append("物品进销明细");
            }
        }

        private void btnSellReport_Click(object sender, EventArgs e)
        {
            string strWhere = "";
            // The date filter is added only when begin is earlier than end. Equal dates produce no
            // date condition at all, so every date is included.
            if (dtCheckBegin.DateTime < dtCheckEnd.DateTime)
            {
                strWhere = " and (OUTS.OUTS_DATE between " + Sqlite.DateTimeToDbString(dtCheckBegin.DateTime)
                    + " and " + Sqlite.DateTimeToDbString(dtCheckEnd.DateTime) + ")";
            }
            string str = BuildSQL(this.cbxClientName.Text.Trim(), strWhere);            
            // The finished SQL text is passed to the in-detail report dialog, which is shown
            // modally.
            dlgInDetailReport dlg = new dlgInDetailReport(str);
            dlg.ShowDialog();
        }

        /// <summary>
        /// strWhere must be empty or begin with " and ", because it is appended directly after the
        /// join conditions in both halves of the UNION.
        /// </summary>
        private string BuildSQL(string strClientName, string strWhere)
        {
            string sTemp, sGoodsNameTitleTemp;
            string sGoodsName = "";
            System.Collections.ArrayList arrColumn = new System.Collections.ArrayList();
            // Only visible columns take part, so hidden or removed columns change both the select
            // list and the grouping.
            foreach (GridColumn gridcol in gridView1.Columns)
            {
                if (gridcol.Visible)
                    arrColumn.Add(gridcol.FieldName);
            }
            sTemp = "";
            sGoodsNameTitleTemp = "";
            foreach (string s in arrColumn)
            {
                // Visible goods-title fields build two strings. One is a comma list, and the other
                // concatenates the mapped SQL expressions with spaces. For example, fields A and B
                // mapped to X and Y give "A, B" and "X || ' ' || Y". Known out-detail fields are
                // accepted and add nothing. Any other field name throws, so a new grid column
                // needs an entry here.
                if (GoodsInfo.GoodsTitleFieldName.ContainsKey(s))
                {
                    sTemp += sTemp.Length > 1 ? ", " : "";
                    sTemp += s;
                    sGoodsNameTitleTemp += sGoodsNameTitleTemp.Length > 1 ? " || ' ' || " : "";
                    sGoodsNameTitleTemp += (GoodsInfo.GoodsTitleFieldName[s]);
                }
                else if (s.Equals(OutInfo.OutDateTitleFieldName)
                    || s.Equals(Data.OutInfo.NumberTitleFieldName)
                    || s.Equals(Data.OutInfo.OutPriceTitleFieldName)
                    || s.Equals(Data.OutInfo.RealOutPriceTitleFieldName)
                    || s.Equals(Data.OutInfo.OutCountTitleFieldName)
                    || s.Equals(Data.OutInfo.WarehouseTitleFieldName)
                    || s.Equals(Data.OutInfo.NameTitle)
                    || s.Equals(Data.OutInfo.ClientNameTitleFieldName))
                {
                }
                else throw new Exception("无法识别的字段: " + s);
            }

            // If no goods-title field is visible, the expression falls back to the goods-title
            // prefix joined with the unit title by a dot.
            if (sGoodsNameTitleTemp.Length == 0)
                sGoodsNameTitleTemp = string.Format("{0}.{1}", GoodsInfo.GoodsTitlePrefix, GoodsInfo.UnitTitle);

            sGoodsName = sGoodsNameTitleTemp + sGoodsName + ", GOODS.GOODS_MANAGETYPE";
            
            // Client and goods-name filters are appended to the date filter. All three go into
            // placeholder {2}, so both UNION halves share the same conditions.
            string strWhereFromHelp = this.BuildWhere2(cbxGoodsName.EditValue.ToString());
            string strClientNameFromHelp = this.BuildWhereClientName(strClientName);
            // The first half groups rows by the title expression and sell price, and sums quantity
            // and sent amount. Its cost column divides those two sums, and SQLite returns NULL
            // when the summed quantity is zero. The second half returns detail rows one by one:
            // rows with no goods ID, or rows with a GOODS_UPID set. It prefers the detail's own
            // name, spec and unit when they are not empty.
            string str = string.Format(@"select GOODS.GOODS_POSITION as 编号, GOODS.GOODS_NAME as 名称,
case IFNULL({0}, '') when '' then GOODS.GOODS_MODEL else {0} end as 型号,
GOODS_UNIT as 单位,
{1} as 单价, sum(OUT_DETAIL.OUTD_NUMBER) as 数量,
sum(OUT_DETAIL.OUTD_SENDCOUNT) as 金额,
sum(OUT_DETAIL.OUTD_SENDCOUNT)/sum(OUT_DETAIL.OUTD_NUMBER) as 成本, {0} as 备注
{3}
from OUTS, OUT_DETAIL, GOODS
where OUTS.OUTS_ID=OUT_DETAIL.OUTS_ID and 
		GOODS.GOODS_ID=OUT_DETAIL.GOODS_ID
{2}
group by {0}, {1}
UNION
select GOODS.GOODS_SPECIAL as 编号,  
case IFNULL(OUT_DETAIL.OUTD_NAME, '') when '' then GOODS.GOODS_NAME else OUT_DETAIL.OUTD_NAME end as 名称,
case IFNULL(OUT_DETAIL.OUTD_SPEC, '') when '' then GOODS.GOODS_MODEL else OUT_DETAIL.OUTD_SPEC end as 型号, 
case IFNULL(OUT_DETAIL.OUTD_UNIT, '') when '' then GOODS.GOODS_UNIT else OUT_DETAIL.OUTD_UNIT end as 单位,
OUT_DETAIL.OUTD_SELLPRICE as 单价, OUT_DETAIL.OUTD_NUMBER as 数量,
OUT_DETAIL.OUTD_COUNT as 金额,
OUT_DETAIL.OUTD_COUNT as 成本, OUT_DETAIL.OUTD_REMARK as 备注
{4}
from OUTS, OUT_DETAIL, GOODS
where OUTS.OUTS_ID=OUT_DETAIL.OUTS_ID and 
		((OUT_DETAIL.GOODS_ID is null) or (GOODS.GOODS_ID=OUT_DETAIL.GOODS_ID and OUT_DETAIL.GOODS_UPID is not null))
{2}", sGoodsNameTitleTemp, "OUT_DETAIL.OUTD_SELLPRICE",
    strWhere + strClientNameFromHelp + strWhereFromHelp, ", " + sGoodsName + ",OUT_DETAIL.GOODS_UPID as 物品ID",
    ", " + sGoodsName + ", OUT_DETAIL.GOODS_UPID as 物品ID");
            return str;
        }

    }
}
