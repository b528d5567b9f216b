/*
 * Goods discount setup dialog: a left grid holds loaded goods, and a right grid of the same
 * columns holds the rows moved over for preview. Rows whose check column is true move between the
 * two tables. A move to the right first writes a preview price and status into each row. Each side
 * is narrowed by a category combo and a name box, applied as a DataView RowFilter. The isLoaded
 * flag keeps the refresh and the filters idle until the VisibleChanged setup has run.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;   
using ZalneNex;

namespace obriTro.Report
{
	public partial class dlgGoodsDiscountSetup : DevExpress.XtraEditors.XtraForm
	{
		public dlgGoodsDiscountSetup()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Every visibility change repeats the whole setup and reload. isLoaded is set only after
        /// the combos, grids, listeners and help topics are ready, so the RefreshTheData call below
        /// is the first one that does any work.
        /// </summary>
        private void dlgGoodsDiscountSetup_VisibleChanged(object sender, EventArgs e)
        {
            InitializeComboItem(cboLeftCategory, obriTro.Data.GoodsPartInfo.类别);//分类
            InitializeComboItem(cboRightCategory, obriTro.Data.GoodsPartInfo.类别);//分类
            SetDataGridViewAbility(viewLeft);
            SetInputControlListener(viewLeft.GridControl, true); //设置事件
            SetDataGridViewAbility(viewRight);
            SetInputControlListener(viewRight.GridControl, true); //设置事件
            SetControlContext();
            isLoaded = true;
            RefreshTheData(null, EventArgs.Empty);
        }
		private void SetControlContext()
		{
            RegistHelpTopicID(BasicHelper, this, ZalneNex.Utility.HelpType.商品折扣设置);
            RegistHelpTopicID(BasicHelper, btnHelp, ZalneNex.Utility.HelpType.商品折扣设置);
            RegistHelpTopicID(BasicHelper, lblHint, ZalneNex.Utility.HelpType.商品折扣设置);
		}
        /// <summary>
        /// Public, so it can be called from outside, but it returns early until the dialog has
        /// loaded.
        /// </summary>
        public void RefreshTheData(object sender, EventArgs e)
        {
            if (!isLoaded) return;

            string sDbCd = string.Concat("", "", "");
			DataTable 表格数据=obriTro.Data.DataMgr.Instance.ExecuteForTable(sDbCd);
			ShowDataInUI(gridLeft, 表格数据);
            // The preview side gets an empty table with the same columns, so it starts with no
            // rows.
            ShowDataInUI(gridRight, 表格数据.Clone());
            // Reapplies the left-side conditions to the view of the freshly loaded table; the
            // right table is empty, so it gets no filter here.
            Filter(); //查询
		}

        //查询左侧
        protected void Filter()
        {
            if (!isLoaded) return;
            string sql = "";
            // Each generated fragment must begin with " and ". With both a category and a name,
            // the string reads " and A and B" until the cut below turns it into "A and B".
            if (SqlString(cboLeftCategory.Text) != "")
            {
                sql = sql + 形成对数据库字段判断sql查询字符串(obriTro.Data.GoodsPartInfo.类别, SqlString(cboLeftCategory.Text));
            }
            // A null EditValue, as set by the clear button, drops the name condition even if the
            // control still shows text.
            if (txtLeftName.EditValue != null && SqlString(txtLeftName.Text) != "")
            {
                sql = sql + 形成对数据库字段判断sql查询字符串(obriTro.Data.GoodsPartInfo.名称, SqlString(txtLeftName.Text));
            }
            // The first condition's leading " and " is cut off to leave a valid expression.
            if (sql.Length > 0)
            {
                sql = sql.Remove(0, " and ".Length);
            }
            // A malformed expression makes the RowFilter setter throw; the error is reported
            // together with the expression that caused it.
            try
            {
                (gridLeft.DataSource as DataTable).DefaultView.RowFilter = sql;
            }
            catch (Exception ex)
            {
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[] { sql });
            }
        }
        //查询右侧
        protected void FilterRight()
        {
            if (!isLoaded) return;
            string sql = "";
            if (SqlString(cboRightCategory.Text) != "")
            {
                sql = sql + 形成对数据库字段判断sql查询字符串(obriTro.Data.GoodsPartInfo.类别, SqlString(cboRightCategory.Text));
            }
            if (txtRightName.EditValue != null && SqlString(txtRightName.Text) != "")
            {
                sql = sql + 形成对数据库字段判断sql查询字符串(obriTro.Data.GoodsPartInfo.名称, SqlString(txtRightName.Text));
            }
            if (sql.Length > 0)
            {
                sql = sql.Remove(0, " and ".Length);
            }
            try
            {
                (gridRight.DataSource as DataTable).DefaultView.RowFilter = sql;
            }
            catch (Exception ex)
            {
                ZalneNex.Dev.PublicFunc.ShowExceptionErr(ex, MethodBase.GetCurrentMethod(), new string[] { sql });
            }
        }
		/// <summary>
		/// Re-runs the left filter on each text change, so the grid narrows as the user types.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			Filter();
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			FilterRight();
		}

        /// <summary>
        /// The next Filter run then omits the name condition.
        /// </summary>
        private void btnClearLeftName_Click(object sender, EventArgs e)
        {
            txtLeftName.EditValue = null;
        }

        private void btnClearRightName_Click(object sender, EventArgs e)
        {
            txtRightName.EditValue = null;
        }

		private void btnMoveRight_Click(object sender, System.EventArgs e)
		{
            // The defaults leave a price unchanged: 折扣 is a percentage where 100 means full price,
            // and 减价 is subtracted, so 0 means no reduction.
            bool 计算售价 = false;
            bool 按折扣 = false;
            double 折扣 = 100;
            double 减价 = 0;
            bool 设置状态 = false;
            bool 状态 = true;
            if (this.chkCalcPrice.Checked)
            {
                计算售价 = true;
                if (chkByRate.Checked)
                {
                    按折扣 = true;
                    折扣 = ZalneNex.Utility.DlMath.TryParse<double>(this.txtRate.Text); //折扣
                    // A negative entry clears its box and aborts before any row moves.
                    if (折扣 < 0)
                    {
                        this.txtRate.Text = "";
                        return;
                    }
                }
                else
                {
                    减价 = ZalneNex.Utility.DlMath.TryParse<double>(this.txtReduce.Text);
                    if (减价 < 0)
                    {
                        this.txtReduce.Text = "";
                        return;
                    }
                }
            }
            if (chkSetStatus.Checked)
            {
                设置状态 = true;
                状态 = chkStatus.Checked;
            }
            // Unless a price option or a status option is chosen, there is nothing to write, so no
            // row moves.
            if (计算售价 == false && 设置状态 == false)
            {
                MessageBox.Show("");
                return;
            }
            viewLeft.FocusedRowHandle = -1;
			DataTable dataTable = gridLeft.DataSource as DataTable;
            DataTable 目标表 = gridRight.DataSource as DataTable;
            bool 已移动 = false;
		    // Walks from the last row to the first, so removing the current row never shifts the
		    // rows still to be visited.
		    int num=dataTable.Rows.Count-1;
		    DataRow dataRow;
		    double number;
		    while(true)
		    {
			    if (num < 0)
			    {
			    	break;
			    }
				dataRow=dataTable.Rows[num];

                // The check column must hold a bool in every row; a null value would make this
                // cast throw.
                if ((bool)dataRow[CheckStatusColName])
                {
                    // Cleared before ImportRow so the copy arrives unchecked in the other table.
                    dataRow[CheckStatusColName] = false;
                    if (计算售价)
                    {
                        // The price column must store doubles for this unboxing cast to work.
                        number = (double)dataRow[PriceColName];
                        if (按折扣)
                        {
                            // Price 250 at 折扣 80 gives 200. Math.Round rounds halves to even, so
                            // 35 at 90 gives 31.5, which becomes 32.
                            dataRow[sViewPriceColName] = Math.Round(number * 折扣 / 100);
                        }
                        else
                        {
                            // Price 250 with 减价 30 gives 220.
                            dataRow[sViewPriceColName] = Math.Round(number - 减价);
                        }
                    }
                    else
                    {
                        // Without a price calculation, the preview price repeats the row's current
                        // real price.
                        dataRow[sViewPriceColName] = dataRow[NowRealPriceColName];
                    }
                    if (设置状态)
                    {
                        dataRow[sViewCheckStatusColName] = 状态;
                    }
                    else
                    {
                        dataRow[sViewCheckStatusColName] = dataRow[sRealCheckStatusColName];
                    }
                    // ImportRow copies the values into the target table. Rows.Remove then drops
                    // the original outright, so the source table keeps no deleted-row record of
                    // it.
                    目标表.ImportRow(dataRow);
                    dataTable.Rows.Remove(dataRow);
                    已移动 = true;
                }
				num--;
			}
            if (!已移动)
            {
                MessageBox.Show("");
            }
		}

		/// <summary>
		/// Moves checked rows back without resetting them, so the preview price and status written
		/// on the way right travel back unchanged.
		/// </summary>
		private void btnMoveLeft_Click(object sender, EventArgs e)
		{
            viewRight.FocusedRowHandle = -1;
			DataTable dataTable = gridLeft.DataSource as DataTable;
            DataTable 来源表 = gridRight.DataSource as DataTable;
			// Iterates backwards for the same reason as the right-hand move: removals must not
			// skip rows.
			int num=来源表.Rows.Count - 1;
            bool flag = false;
			while(true)
			{
				if(num < 0)
				{
					break;
				}
                DataRow dataRow = 来源表.Rows[num];
                if ((bool)dataRow[CheckStatusColName])
                {
                    dataRow[CheckStatusColName] = false;
                    dataTable.ImportRow(dataRow);
                    来源表.Rows.Remove(dataRow);
                    flag = true;
                }
				num--;
			}
			if(!flag)
			{
				MessageBox.Show("");
			}
		}

        private void menuCheckAll_Click(object sender, EventArgs e)
        {
            // Compares menuCheck.Tag with gridLeft by reference, so the flag is true only when the
            // menu belongs to the left grid.
            bool checkedData = menuCheck.Tag == (object)gridLeft;
            ResetCheckState(true, checkedData);
        }

        private void menuUncheckAll_Click(object sender, EventArgs e)
        {
            bool checkedData = menuCheck.Tag == (object)gridLeft;
            ResetCheckState(false, checkedData);
        }
	}
}
