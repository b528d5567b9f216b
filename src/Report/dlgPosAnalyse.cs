/*
 * A form that charts query results as two bar series, either month by month or day by day over a
 * chosen date range. Load fills in default ranges, sets the ready flag and runs the first query.
 * Changes to the date editors or to the month/day choice then rebuild the SQL through
 * RefreshTheData and rebind the chart. The series checkboxes only toggle series visibility, and
 * Print and Export run only when Main.Instance.CanUse() allows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using obriTro.Data;

namespace obriTro.Report
{
    public class dlgPosAnalyse : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        /// <summary>
        /// RefreshTheData returns early while this is false, so defaults assigned by
        /// InitializeComponent and Load do not each trigger a query.
        /// </summary>
        private bool _isFormLoad = false;

        public dlgPosAnalyse()
        {
            InitializeComponent();
        }

        private void frmReportTaxFee_Load(object sender, EventArgs e)
        {
            // Day mode starts at the last ten days; month mode spans eleven months back, which
            // RefreshTheData widens to whole months, twelve in all counting the current one.
            this.dtDetailFrom.EditValue = DateTime.Now.AddDays(-10);
            this.dtDetailTo.EditValue = DateTime.Now;
            this.dtFrom.EditValue = DateTime.Now.AddMonths(-11);
            this.dtTo.EditValue = DateTime.Now;
            this.RefreshDateEnabled();

            // Must be set after the defaults above and before the explicit refresh, or no query
            // would run until the user edits something.
            this._isFormLoad = true;

            this.RefreshTheData(null, EventArgs.Empty);

            this.AddHelp();
        }

        private void AddHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.销售分析);
        }

        private void dt_EditValueChanged(object sender, EventArgs e)
        {
            this.RefreshTheData(sender, e);
        }


        /// <summary>
        /// Builds one column expression per month or per day into strColumns, formats them and the
        /// date range into the SQL, and binds the resulting table to the chart.
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!this._isFormLoad) return;

            string strSql = "";
            string strColumns = "";

            if (this.cbMonth.Checked)
            {
                //  按月 - - - - - - - - - - - - - - - - - - - - - - - -
                DateTime dtMonthFrom = (DateTime)this.dtFrom.EditValue;
                DateTime dtMonthTo = (DateTime)this.dtTo.EditValue;
                // Rounds From down to day 1 of its month and To up to day 1 of the following
                // month, giving a half-open range. Example: From on day 15 of month M and To on
                // day 20 of month M+2 become M/1 and (M+3)/1, producing columns for M, M+1 and
                // M+2.
                dtMonthFrom = dtMonthFrom.Date.AddDays(-dtMonthFrom.Day + 1);
                dtMonthTo = dtMonthTo.Date.AddDays(-dtMonthTo.Day + 1).AddMonths(1);

                strColumns = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(48244), dtMonthFrom.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(48340)));
                DateTime dtMonthTemp = dtMonthFrom.AddMonths(1);
                // Strict less-than because the upper bound is already past the last month; the
                // first column is added before the loop, so a reversed range still yields one
                // column.
                while (dtMonthTemp < dtMonthTo)
                {
                    strColumns += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(48356), dtMonthTemp.ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(48478)));
                    dtMonthTemp = dtMonthTemp.AddMonths(1);
                }
                strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(48496), strColumns, ZalneNex.Dev.DevDateEdit.FormatBetweenDate2(dtMonthFrom, dtMonthTo));
            }
            else
            {
                //  按日 - - - - - - - - - - - - - - - - - - - - - - - -
                DateTime dtDayFrom = (DateTime)this.dtDetailFrom.EditValue;
                DateTime dtDayTo = (DateTime)this.dtDetailTo.EditValue;
                string strGroup;
                string strFormat;
                // The grouping and format pair depends only on whether both ends fall in the same
                // calendar year and month.
                if (dtDayFrom.ToString("yyyy-MM") == dtDayTo.ToString("yyyy-MM"))
                {
                    strGroup = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49224);
                    strFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49232);
                }
                else
                {
                    strGroup = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49240);
                    strFormat = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49254);
                }
                // Dropping the time of day lets the inclusive loop below cover every calendar day.
                // Example: day 3 to day 5 gives three columns.
                dtDayFrom = dtDayFrom.Date;
                dtDayTo = dtDayTo.Date;

                strColumns = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49268), dtDayFrom.ToString(strFormat));
                DateTime dtTemp = dtDayFrom.AddDays(1);
                while (dtTemp <= dtDayTo)
                {
                    strColumns += string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49364), dtTemp.ToString(strFormat));
                    dtTemp = dtTemp.AddDays(1);
                }
                strSql = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(49486), strColumns, ZalneNex.Dev.DevDateEdit.FormatBetweenDate(dtDayFrom, dtDayTo), strGroup);
            }

            // Each series binds to this table through the argument and value members set in
            // InitializeComponent.
            DataTable dt2 = DataMgr.Instance.ExecuteForTable(strSql);
            chartControl1.DataSource = dt2;
        }

        /// <summary>
        /// Keeps at least one series visible. If the user unchecks the last one, the other box is
        /// re-checked, and that re-check fires this handler again to apply visibility. The return
        /// prevents hiding both series.
        /// </summary>
        private void cbSeries_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbSeries1.Checked && !this.cbSeries2.Checked)
            {
                if (sender != this.cbSeries1)
                {
                    this.cbSeries1.Checked = true;
                }
                else
                {
                    this.cbSeries2.Checked = true;
                }
                return;
            }
            // Series 0 and 1 are the two series created in InitializeComponent, in that order.
            this.chartControl1.Series[0].Visible = this.cbSeries1.Checked;
            this.chartControl1.Series[1].Visible = this.cbSeries2.Checked;
        }

        /// <summary>
        /// cbDay and cbMonth share RadioGroupIndex 1, so switching fires both. The unchecking event
        /// is ignored, so a switch runs only one query.
        /// </summary>
        private void cbSelector_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as DevExpress.XtraEditors.CheckEdit).Checked) return;

            this.RefreshTheData(sender, e);

            this.RefreshDateEnabled();
        }

        private void RefreshDateEnabled()
        {
            this.dtDetailFrom.Enabled = this.cbDay.Checked;
            this.dtDetailTo.Enabled = this.cbDay.Checked;
            this.dtFrom.Enabled = this.cbMonth.Checked;
            this.dtTo.Enabled = this.cbMonth.Checked;
        }

        #region IPrint Members

        /// <summary>
        /// Prints the chart only if Main.Instance.CanUse() returns true. bPreview is not passed on.
        /// </summary>
        public void Print(bool bPreview)
        {
            if (!Main.Instance.CanUse()) return;
            ZalneNex.Dev.DevChart.Print(this.chartControl1);
        }

        #endregion

        #region IExport Members

        public void Export()
        {
            if (!Main.Instance.CanUse()) return;
            // The form's Text is passed as the export title.
            ZalneNex.Dev.DevChart.ExportExcel2(this.chartControl1, this.Text);
        }

        #endregion

        private void frmReportTaxFee_EditValueChanged(object sender, EventArgs e)
        {
            // Forwards to Print with preview requested.
            this.Print(true);
        }

        private void frmReportTaxFee_EditValueChanged_1(object sender, EventArgs e)
        {
            // Forwards to Export.
            this.Export();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions2 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.lblMonthFrom = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dtDetailTo = new DevExpress.XtraEditors.DateEdit();
            this.dtTo = new DevExpress.XtraEditors.DateEdit();
            this.dtDetailFrom = new DevExpress.XtraEditors.DateEdit();
            this.dtFrom = new DevExpress.XtraEditors.DateEdit();
            this.cbSeries2 = new DevExpress.XtraEditors.CheckEdit();
            this.cbSeries1 = new DevExpress.XtraEditors.CheckEdit();
            this.cbDay = new DevExpress.XtraEditors.CheckEdit();
            this.lblDayTo = new DevExpress.XtraEditors.LabelControl();
            this.cbMonth = new DevExpress.XtraEditors.CheckEdit();
            this.lblDayFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblMonthTo = new DevExpress.XtraEditors.LabelControl();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeries2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeries1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMonthFrom
            // 
            this.lblMonthFrom.Location = new System.Drawing.Point(105, 31);
            this.lblMonthFrom.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50146);
            this.lblMonthFrom.Size = new System.Drawing.Size(36, 14);
            this.lblMonthFrom.TabIndex = 1;
            this.lblMonthFrom.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50176);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dtDetailTo);
            this.groupControl1.Controls.Add(this.dtTo);
            this.groupControl1.Controls.Add(this.dtDetailFrom);
            this.groupControl1.Controls.Add(this.dtFrom);
            this.groupControl1.Controls.Add(this.cbSeries2);
            this.groupControl1.Controls.Add(this.cbSeries1);
            this.groupControl1.Controls.Add(this.cbDay);
            this.groupControl1.Controls.Add(this.lblDayTo);
            this.groupControl1.Controls.Add(this.cbMonth);
            this.groupControl1.Controls.Add(this.lblDayFrom);
            this.groupControl1.Controls.Add(this.lblMonthTo);
            this.groupControl1.Controls.Add(this.lblMonthFrom);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 388);
            this.groupControl1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50186);
            this.groupControl1.Size = new System.Drawing.Size(616, 85);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50216);
            // 
            // dtDetailTo
            // 
            this.dtDetailTo.EditValue = new System.DateTime(2010, 8, 9, 12, 13, 39, 0);
            this.dtDetailTo.Location = new System.Drawing.Point(322, 53);
            this.dtDetailTo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50224);
            this.dtDetailTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDetailTo.Properties.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50248);
            this.dtDetailTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDetailTo.Properties.Mask.EditMask = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50284);
            this.dtDetailTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDetailTo.Size = new System.Drawing.Size(139, 21);
            this.dtDetailTo.TabIndex = 9;
            this.dtDetailTo.EditValueChanged += new System.EventHandler(this.dt_EditValueChanged);
            // 
            // dtTo
            // 
            this.dtTo.EditValue = new System.DateTime(2010, 8, 11, 0, 0, 0, 0);
            this.dtTo.Location = new System.Drawing.Point(322, 28);
            this.dtTo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50320);
            this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Properties.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50344);
            this.dtTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtTo.Properties.Mask.EditMask = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50370);
            this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTo.Size = new System.Drawing.Size(139, 21);
            this.dtTo.TabIndex = 4;
            this.dtTo.EditValueChanged += new System.EventHandler(this.dt_EditValueChanged);
            // 
            // dtDetailFrom
            // 
            this.dtDetailFrom.EditValue = new System.DateTime(2010, 8, 9, 12, 13, 35, 0);
            this.dtDetailFrom.Location = new System.Drawing.Point(147, 53);
            this.dtDetailFrom.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50396);
            this.dtDetailFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDetailFrom.Properties.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50420);
            this.dtDetailFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDetailFrom.Properties.Mask.EditMask = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50456);
            this.dtDetailFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDetailFrom.Size = new System.Drawing.Size(139, 21);
            this.dtDetailFrom.TabIndex = 7;
            this.dtDetailFrom.EditValueChanged += new System.EventHandler(this.dt_EditValueChanged);
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = new System.DateTime(2010, 8, 9, 12, 10, 56, 0);
            this.dtFrom.Location = new System.Drawing.Point(147, 28);
            this.dtFrom.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50492);
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.DisplayFormat.FormatString = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50516);
            this.dtFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtFrom.Properties.Mask.EditMask = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50542);
            this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFrom.Size = new System.Drawing.Size(139, 21);
            this.dtFrom.TabIndex = 2;
            this.dtFrom.EditValueChanged += new System.EventHandler(this.dt_EditValueChanged);
            // 
            // cbSeries2
            // 
            this.cbSeries2.EditValue = true;
            this.cbSeries2.Location = new System.Drawing.Point(486, 55);
            this.cbSeries2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50568);
            this.cbSeries2.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50600);
            this.cbSeries2.Size = new System.Drawing.Size(75, 19);
            this.cbSeries2.TabIndex = 11;
            this.cbSeries2.CheckedChanged += new System.EventHandler(this.cbSeries_CheckedChanged);
            // 
            // cbSeries1
            // 
            this.cbSeries1.EditValue = true;
            this.cbSeries1.Location = new System.Drawing.Point(486, 31);
            this.cbSeries1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50610);
            this.cbSeries1.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50642);
            this.cbSeries1.Size = new System.Drawing.Size(110, 19);
            this.cbSeries1.TabIndex = 10;
            this.cbSeries1.CheckedChanged += new System.EventHandler(this.cbSeries_CheckedChanged);
            // 
            // cbDay
            // 
            this.cbDay.Location = new System.Drawing.Point(12, 54);
            this.cbDay.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50652);
            this.cbDay.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50676);
            this.cbDay.Properties.RadioGroupIndex = 1;
            this.cbDay.Size = new System.Drawing.Size(75, 19);
            this.cbDay.TabIndex = 5;
            this.cbDay.TabStop = false;
            this.cbDay.CheckedChanged += new System.EventHandler(this.cbSelector_CheckedChanged);
            // 
            // lblDayTo
            // 
            this.lblDayTo.Location = new System.Drawing.Point(292, 57);
            this.lblDayTo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50686);
            this.lblDayTo.Size = new System.Drawing.Size(24, 14);
            this.lblDayTo.TabIndex = 8;
            this.lblDayTo.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50716);
            // 
            // cbMonth
            // 
            this.cbMonth.EditValue = true;
            this.cbMonth.Location = new System.Drawing.Point(12, 30);
            this.cbMonth.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50724);
            this.cbMonth.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50748);
            this.cbMonth.Properties.RadioGroupIndex = 1;
            this.cbMonth.Size = new System.Drawing.Size(75, 19);
            this.cbMonth.TabIndex = 0;
            this.cbMonth.CheckedChanged += new System.EventHandler(this.cbSelector_CheckedChanged);
            // 
            // lblDayFrom
            // 
            this.lblDayFrom.Location = new System.Drawing.Point(105, 56);
            this.lblDayFrom.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50758);
            this.lblDayFrom.Size = new System.Drawing.Size(36, 14);
            this.lblDayFrom.TabIndex = 6;
            this.lblDayFrom.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50788);
            // 
            // lblMonthTo
            // 
            this.lblMonthTo.Location = new System.Drawing.Point(292, 32);
            this.lblMonthTo.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50798);
            this.lblMonthTo.Size = new System.Drawing.Size(24, 14);
            this.lblMonthTo.TabIndex = 3;
            this.lblMonthTo.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50828);
            // 
            // chartControl1
            // 
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50836);
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50844);
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            this.chartControl1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50852);
            series1.ArgumentDataMember = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50882);
            sideBySideBarSeriesLabel1.LineVisible = true;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50890);
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Currency;
            series1.PointOptions = pointOptions1;
            series1.ValueDataMembersSerializable = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50900);
            sideBySideBarSeriesView1.Shadow.Visible = true;
            series1.View = sideBySideBarSeriesView1;
            series2.ArgumentDataMember = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50910);
            sideBySideBarSeriesLabel2.LineVisible = true;
            series2.Label = sideBySideBarSeriesLabel2;
            series2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50918);
            pointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Currency;
            series2.PointOptions = pointOptions2;
            series2.ValueDataMembersSerializable = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50928);
            sideBySideBarSeriesView2.Color = System.Drawing.Color.FromArgb(128, 128, 255);
            sideBySideBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
            sideBySideBarSeriesView2.Shadow.Visible = true;
            series2.View = sideBySideBarSeriesView2;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            sideBySideBarSeriesLabel3.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
            this.chartControl1.Size = new System.Drawing.Size(616, 388);
            this.chartControl1.TabIndex = 0;
            // 
            // dlgPosAnalyse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 473);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50936);
            this.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(50966);
            this.Load += new System.EventHandler(this.frmReportTaxFee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDetailFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeries2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeries1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds designer components that Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblMonthFrom;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraEditors.DateEdit dtTo;
        private DevExpress.XtraEditors.DateEdit dtFrom;
        private DevExpress.XtraEditors.CheckEdit cbDay;
        private DevExpress.XtraEditors.CheckEdit cbMonth;
        private DevExpress.XtraEditors.LabelControl lblMonthTo;
        private DevExpress.XtraEditors.DateEdit dtDetailTo;
        private DevExpress.XtraEditors.DateEdit dtDetailFrom;
        private DevExpress.XtraEditors.CheckEdit cbSeries2;
        private DevExpress.XtraEditors.CheckEdit cbSeries1;
        private DevExpress.XtraEditors.LabelControl lblDayTo;
        private DevExpress.XtraEditors.LabelControl lblDayFrom;
    }
}
