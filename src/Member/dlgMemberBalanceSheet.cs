/*
 * Shows one member's rows from the Bm_Member_Balance table in a grid, narrowed by a date range, a
 * transaction-number text, income/expense check boxes and a value comparison. The constructor
 * fills the date-range choices and hooks the date editors to RefreshTheData. Load binds the member
 * lookup and grid helpers, then sets bInitial so that refreshes can run. RefreshTheData queries
 * the database for the selected member and date range, then calls Filter, which narrows the loaded
 * table in memory through its DefaultView row filter. ShowDetail opens the dialog for a given
 * member id over the whole date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Db;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace obriTro.Member
{
    public partial class dlgMemberBalanceSheet : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh,ZalneNex.Interface.IPrint,ZalneNex.Interface.IExport
    {
        /// <summary>
        /// Stays false until the end of Load, so RefreshTheData and Filter do nothing while the
        /// constructor and ShowDetail are setting editor values that raise change events.
        /// </summary>
        bool bInitial = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit dtpDateCondition;
        private DevExpress.XtraEditors.DateEdit dteAnchor2;
        private DevExpress.XtraEditors.DateEdit dteAnchor1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 帮助F1ToolStripMenuItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.CalcEdit calcValue;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCompare;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.TextEdit txtbTransNo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// EditValue must be a boxed Int64 member id; RefreshTheData does nothing for any other
        /// value, including null.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit lueMember;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        /// <summary>
        /// The two boxes work as a pair in Filter: only checkEdit2 keeps ChangeValue&gt;0, only
        /// checkEdit1 keeps ChangeValue&lt;0, and both or neither leave the sign unfiltered.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;

        /// <summary>
        /// 显示现金流
        /// </summary>
        public static void ShowDetail(long nID)
        {
            // The form is built before any member is chosen; the member id set on the next line is
            // only queried once Load sets bInitial and refreshes.
            dlgMemberBalanceSheet dlg = new dlgMemberBalanceSheet();
            dlg.lueMember.EditValue = nID;
            // Passing DateTime.MinValue selects the "全部" entry (index 6), so the query has no date
            // condition; the MaxValue argument is not used in that case.
            dlg.DateChange(DateTime.MinValue, DateTime.MaxValue);
            dlg.ShowDialog();
        }

        #region 初始化
        public dlgMemberBalanceSheet()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the designer-created editors.
            InitializeTheForm();
        }

        private void dlgMemberBalanceSheet_Load(object sender, EventArgs e)
        {
            ConvenientDev.gridViewSetting(this.gridView1);
            ConvenientDev.bindMemberLookUpEdit(this.lueMember);
            // The item order matters: Filter maps index 1 to ">", 2 to "<" and 3 to "=", and the
            // empty index 0 means no comparison.
            this.cbxCompare.Properties.Items.AddRange(new string[] { "", ">", "<", "=" });
            this.cbxCompare.SelectedIndex = 0;
            InitializeHelp();
            InitPopMenu();
            ZalneNex.Dev.GridViewLayoutManager.Instance.Attach(this.gridView1, this.contextMenuStrip1, this.Name);
            // Set only after all binding is done, then the first query runs directly because
            // earlier change events were ignored.
            bInitial = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void InitializeHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.SetFormHelp(this, ZalneNex.Utility.HelpType.会员收支明细);
            ZalneNex.Utility.HelpManager.Instance.SetItemHelp(btnHelp, ZalneNex.Utility.HelpType.会员收支明细);
            ZalneNex.Utility.HelpManager.Instance.SetItemHelp(帮助F1ToolStripMenuItem, ZalneNex.Utility.HelpType.会员收支明细);
            this.dtpDateCondition.Select();
        }

        private void InitializeTheForm()
        {
            dteAnchor1.EditValue = DateTime.Now;
            dteAnchor2.EditValue = DateTime.Now;
            // The handlers are attached after the initial values are set, so those assignments
            // raise no events.
            dteAnchor1.EditValueChanged += new EventHandler(RefreshTheData);
            dteAnchor2.EditValueChanged += new EventHandler(RefreshTheData);
            dtpDateCondition.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            dtpDateCondition.Properties.Items.Add("今天");
            dtpDateCondition.Properties.Items.Add("最近三天");
            dtpDateCondition.Properties.Items.Add("本周");
            dtpDateCondition.Properties.Items.Add("本月");
            dtpDateCondition.Properties.Items.Add("本季");
            dtpDateCondition.Properties.Items.Add("本年");
            dtpDateCondition.Properties.Items.Add("全部");
            // The handler is subscribed before SelectedIndex is set, so selecting "最近三天" raises
            // SelectedIndexChanged once during construction.
            dtpDateCondition.SelectedIndexChanged += new EventHandler(dtpDateCondition_SelectedIndexChanged);
            dtpDateCondition.SelectedIndex = 1;
        }
        #endregion

        /// <summary>
        /// 刷新数据的方法
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!bInitial)
            {
                return;
            }
            // A lookup with no member selected, or holding a non-Int64 value, leaves the grid as
            // it was.
            if (!(this.lueMember.EditValue is Int64))
            {
                return;
            }
            // The focused row and scroll position are saved before the data source is replaced,
            // then restored by RestoreGridViewPosition.
            int nFocusRow = this.gridView1.FocusedRowHandle;
            int nTopRow = this.gridView1.TopRowIndex;
            long nID = (Int64)this.lueMember.EditValue;

            string sql = string.Format("SELECT * FROM Bm_Member_Balance WHERE PersonID ={0}", nID);
            // The date condition is skipped by comparing the displayed text, so it depends on the
            // exact "全部" item text added in InitializeTheForm.
            if (dtpDateCondition.Text != "全部")
            {
                sql += string.Format(" AND {0}", ConvenientDev.GetDateRangeCondition(dteAnchor1, dteAnchor2));
            }
            sql += " ORDER BY ID";
            DataTable dtLs = obriTro.Data.DataMgr.Instance.ExecuteForTable(sql);

            this.gridControl1.DataSource = dtLs;
            // The database query applies only member and date; the remaining conditions are
            // applied in memory so that changing them needs no new query.
            Filter();
            ConvenientDev.RestoreGridViewPosition(this.gridView1, nFocusRow, nTopRow);
        }

        /// <summary>
        /// 按照各种条件过滤
        /// </summary>
        protected void Filter()
        {
            if (!bInitial)
            {
                return;
            }
            // Each clause is appended with a leading " AND" so they join without tracking which
            // came first.
            string strFilter = "";

            if ("" != this.txtbTransNo.Text.Trim())
            {
                // Single quotes are doubled so the typed text stays inside the LIKE string
                // literal.
                strFilter = string.Format(" AND TransNoS LIKE '%{0}%'", this.txtbTransNo.Text.Trim().Replace("'", "''"));
            }
            if (checkEdit2.Checked && !checkEdit1.Checked)
            {
                strFilter += string.Format(" AND ChangeValue>0");
            }
            else if (!checkEdit2.Checked && checkEdit1.Checked)
            {
                strFilter += string.Format(" AND ChangeValue<0");
            }
            // This comparison stacks with the sign filter above; for example ">" with 50 and only
            // checkEdit2 gives "ChangeValue>0 AND ChangeValue>50".
            switch (cbxCompare.SelectedIndex)
            {
                case 1:
                    strFilter += string.Format(" AND ChangeValue>{0}", calcValue.Value);
                    break;
                case 2:
                    strFilter += string.Format(" AND ChangeValue<{0}", calcValue.Value);
                    break;
                case 3:
                    strFilter += string.Format(" AND ChangeValue={0}", calcValue.Value);
                    break;
                default:
                    break;
            }
            if (strFilter.Length > 0)
            {
                // Strips the first four characters, the space and "AND", leaving a leading space;
                // for example " AND ChangeValue<0" becomes " ChangeValue<0". An empty string
                // clears the row filter.
                strFilter = strFilter.Remove(0, 4);
            }
            try
            {
                ((DataTable)this.gridControl1.DataSource).DefaultView.RowFilter = strFilter;
            }
            catch (Exception ex)
            {
                // An invalid filter expression is reported together with the filter text instead
                // of closing the form.
                ConvenientDev.ExceptionDeal(ex, MethodBase.GetCurrentMethod(), strFilter);
            }
        }

        private void DateChange(DateTime t1, DateTime t2)
        {
            // DateTime.MinValue means no date limit and selects "全部"; otherwise the two date
            // editors are set, and their EditValueChanged handlers call RefreshTheData once Load
            // has set bInitial.
            if (DateTime.MinValue == t1)
            {
                dtpDateCondition.SelectedIndex = 6;
            }
            else
            {
                dteAnchor1.EditValue = t1;
                dteAnchor2.EditValue = t2;
            }
        }
    }
}
