/*
 * Lists settlement records from the settlements table in a banded grid for a chosen date range,
 * then narrows the loaded rows in memory by cashier and goods number. The constructor presets the
 * date editors and period combo and wires their change events. The Load handler finishes setup,
 * sets _loaded and runs the first query. RefreshTheData and Filter both return at once while
 * _loaded is false, so value changes made during construction never reach the database. ShowDetail
 * opens the form with a goods number and date range already filled in.
 */
using System;
using System.Data;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;

using ZalneNex;
using ZalneNex.Interface;
using ZalneNex.Utility;

namespace obriTro.Report
{
    public partial class dlgSettlementList : XtraForm,IRefresh,IPrint,IExport
    {
        /// <summary>
        /// Stays false until the end of the Load handler and gates both querying and filtering.
        /// </summary>
        private bool _loaded;
        private System.ComponentModel.IContainer components;
        private GroupControl groupControl1;
        private ComboBoxEdit comboBoxPeriod;
        private DateEdit dateEditEnd;
        private DateEdit dateEditBegin;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit textEditGoodsNo;
        private LabelControl labelControl3;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton btnHelp;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private SimpleButton simpleButton7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private GridControl gridControl;
        private BandedGridView bandedGridView;
        private BandedGridColumn bandedGridColumn1;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private BandedGridColumn bandedGridColumn4;
        private BandedGridColumn bandedGridColumn5;
        private BandedGridColumn bandedGridColumn6;
        private BandedGridColumn bandedGridColumn7;
        private BandedGridColumn bandedGridColumn8;
        private BandedGridColumn bandedGridColumn9;
        private BandedGridColumn bandedGridColumn10;
        private BandedGridColumn bandedGridColumn11;
        private BandedGridColumn bandedGridColumn12;
        private BandedGridColumn bandedGridColumn13;
        private BandedGridColumn bandedGridColumn14;
        private BandedGridColumn bandedGridColumn15;
        private BandedGridColumn bandedGridColumn16;
        private BandedGridColumn bandedGridColumn17;
        private BandedGridColumn bandedGridColumn18;
        private BandedGridColumn bandedGridColumn19;
        private BandedGridColumn bandedGridColumn20;
        private BandedGridColumn bandedGridColumn21;
        private ComboBoxEdit comboBoxHandler;
        private LabelControl labelControl4;
        private BandedGridColumn bandedGridColumn22;
        private BandedGridColumn bandedGridColumn23;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand6;
        private GridBand gridBand7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;

        #region 静态引用
        /// <summary>
        /// Runs before the form loads, so the values set here do not query on their own; the first
        /// query runs when Load calls RefreshTheData with them.
        /// </summary>
        static public void ShowDetail(DateTime dt1, DateTime dt2,string strGoodsNo)
        {
            dlgSettlementList dlg = new dlgSettlementList();
            dlg.textEditGoodsNo.Text =  strGoodsNo;
            // A DateTime.MinValue begin selects the seventh period entry instead of setting
            // explicit dates.
            dlg.ShowQueryResults(dt1, dt2);
            dlg.Show();
        }
        #endregion


        #region 窗体接口
        public dlgSettlementList()
        {
            InitializeComponent();
            LoadDate();
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// A DoubleClick on the grid calls OnViewPayment.
        /// </summary>
        private void dlgSettlementList_Load(object sender, EventArgs e)
        {
            bandedGridView.BestFitColumns();
            bandedGridView.DoubleClick += new EventHandler(bandedGridView_DoubleClick);
            // The handler combo's text is set to the current user's name before the list is
            // refilled, so the first Filter limits the rows to that cashier. Clearing the text
            // shows every cashier.
            comboBoxHandler.Properties.Items.Clear();
            InitPopMenu();
            InitHelp();
            comboBoxHandler.Text = Data.DataUser.CurrentUser.姓名;
            comboBoxHandler.Properties.Items.AddRange(GetSaleMans());
            // Column configuration is keyed by the form's Name and hooked to the grid's context
            // menu.
            ZalneNex.Dev.DevColumnConfig.Instance.InitGridColumnConfig(bandedGridView, contextMenuStrip, this.Name);

            // Set only after all controls are prepared, so the refresh below is the first one that
            // actually runs.
            _loaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }


        /// <summary>
        /// The start values are assigned before EditValueChanged is subscribed, so they raise no
        /// refresh. Setting SelectedIndex last, after its handler is attached, fires
        /// OnQuickDateChanged once with the default period.
        /// </summary>
        private void LoadDate()
        {
            dateEditBegin.EditValue = DateTime.Now;
            dateEditEnd.EditValue = DateTime.Now;


            dateEditBegin.EditValueChanged += new EventHandler(RefreshTheData);
            dateEditEnd.EditValueChanged += new EventHandler(RefreshTheData);

            // Blocks free typing, so the combo text can only be one of the listed entries.
            comboBoxPeriod.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxPeriod.Properties.Items.Add("选项1");
            comboBoxPeriod.Properties.Items.Add("选项2");
            comboBoxPeriod.Properties.Items.Add("选项3");
            comboBoxPeriod.Properties.Items.Add("选项4");
            comboBoxPeriod.Properties.Items.Add("选项5");
            comboBoxPeriod.Properties.Items.Add("选项6");
            comboBoxPeriod.Properties.Items.Add("选项7");
            comboBoxPeriod.SelectedIndexChanged += new EventHandler(OnQuickDateChanged);
            comboBoxPeriod.SelectedIndex = 1;
        }

        private void ShowQueryResults(DateTime dtBegin, DateTime dtEnd)
        {
            if (dtBegin == DateTime.MinValue)
            {
                comboBoxPeriod.SelectedIndex = 6;
                return;
            }

            dateEditBegin.EditValue = dtBegin;
            dateEditEnd.EditValue = dtEnd;
        }

        #endregion

        #region 刷新
        /// <summary>
        /// Serves as the handler for both date editors. It reloads the whole table, rebinds the
        /// grid and reapplies the text filter. Cashier and goods-number criteria are applied
        /// afterwards by Filter, not in SQL.
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!_loaded)
                return;

            string sql = "select * from settlements where 1=1";
            object[] pars = new object[0];

            // The date clause is added unless the period text equals "按经手人". Without the clause,
            // pars stays empty and every settlement is fetched.
            if (comboBoxPeriod.Text != "按经手人")
            {
                sql += " and 下班时间 between ? and ?";
                // The range covers whole days. For a begin date of day A and an end date of day D,
                // the bounds are A 00:00:00 and D 23:59:59: midnight after D minus one second. The
                // values are passed as formatted strings for the two ? placeholders.
                pars = new object[] { dateEditBegin.DateTime.Date.ToString("yyyy-MM-dd HH:mm:ss"),
                    dateEditEnd.DateTime.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss") };
            }
            sql += " order by 下班时间 desc";

            // The result is newest first by 下班时间.
            System.Data.DataTable dt = obriTro.Data.DataMgr.Instance.ExecuteForTable(sql, pars);
            gridControl.DataSource = dt;

            Filter();

        }

        /// <summary>
        /// Builds a DataView RowFilter from the two text boxes. Each clause is a substring LIKE,
        /// and single quotes are doubled so that O'Neil becomes '%O''Neil%'. An empty expression
        /// clears the filter and shows every loaded row.
        /// </summary>
        protected void Filter()
        {
            if (!_loaded)
                return;

            string except = "";
            if (comboBoxHandler.Text.Trim() != "")
                except += string.Format(" and (收银员 like '%{0}%')", comboBoxHandler.Text.Trim().Replace("'", "''"));
            if (textEditGoodsNo.Text.Trim() != "")
                except += string.Format(" and (商品编号 like '%{0}%')", textEditGoodsNo.Text.Trim().Replace("'", "''"));

            // Drops the leading " and ": " and (A) and (B)" becomes "(A) and (B)".
            if (except.Length > 0)
                except = except.Remove(0, " and ".Length);

            try
            {
                (gridControl.DataSource as System.Data.DataTable).DefaultView.RowFilter = except;
            }
            catch (Exception ex)
            {
                // A rejected filter expression is reported together with the expression text, and
                // the previous filter stays in place.
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[] { except });

            }

        }

        #endregion


        #region 弹出菜单及其事件
        private void InitHelp()
        {
            // The form, the help button and the help menu item all open the same help topic.
            HelpManager.Instance.SetHelp(this, ZalneNex.Utility.HelpType.交班统计);
            HelpManager.Instance.SetHelp(btnHelp, ZalneNex.Utility.HelpType.交班统计);
            HelpManager.Instance.SetHelp(menuItemHelp, ZalneNex.Utility.HelpType.交班统计);
            comboBoxPeriod.Focus();
        }


        private void bandedGridView_DoubleClick(object sender, EventArgs e)
        {
            OnViewPayment();
        }
        #endregion

    }
}
