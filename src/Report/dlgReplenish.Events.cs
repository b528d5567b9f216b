/*
 * Moves rows between two grid-bound DataTables for a replenishment dialog, and lets the user edit
 * and save the right-hand table. Rows are marked through a boolean column, either one row at a
 * time by double-click, by menu items on the selected rows, or for all rows by check boxes. The
 * move buttons then carry the marked rows across. Each successful move or valid cell edit sets
 * Modify. Saving writes only the right table inside a transaction and clears Modify.
 */
using System;
using System.Data;
using obriTro.Data;
using PublicFunc = ZalneNex.Dev.PublicFunc;

namespace obriTro.Report
{
	partial class dlgReplenish
	{
		private void simpleButton2_Click(object sender, System.EventArgs e)
		{
			// Moved rows get 1.0 unless checkEdit1 is checked, in which case calcEdit1 must hold a
			// positive value or nothing is moved.
			var MinNum = 1.0;
			if (IsChecked(checkEdit1))
			{
				MinNum = (double)GetCalcValue(calcEdit1);
				if (MinNum <= 0)
				{
					ShowError(calcEdit1, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62844));
					return;
				}
			}

			// Focus is taken off any row before rows are removed from the table behind the grid.
			SetFocusedRow(this.gridView1, -1);
			var dtLeft = GetDataSource(gridControl1) as DataTable;
			var dtRight = GetDataSource(gridControl2) as DataTable;

			var moved = false;

			// The loop walks backwards so that removing row i leaves the indices of the rows still
			// to visit unchanged.
			for (int i = GetCount(GetRows(dtLeft)) - 1; i >= 0; i--)
			{
				var dr = (DataRow)GetRowAt(GetRows(dtLeft), i);

				var chk = (bool)GetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62868));
				if (!chk)
				{
					continue;
				}
				// The mark is cleared before ImportRow copies the row, so the row arrives in the
				// right table unmarked.
				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62878), false);
				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62888), MinNum);
				ImportRow(dtRight, dr);
				RemoveRow(GetRows(dtLeft), dr);
				moved = true;
			}

			// When no row was marked, an error is shown and Modify keeps its value.
			if (!moved)
			{
				PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62900));
				return;
			}

			if (!Modify)
			{
				Modify = true;
			}
		}

		private void simpleButton3_Click(object sender, System.EventArgs e)
		{
			SetFocusedRow(this.gridView2, -1);
			var dtLeft = GetDataSource(gridControl1) as DataTable;
			var dtRight = GetDataSource(gridControl2) as DataTable;

			var moved = false;

			// This mirrors the left-to-right move, but leaves the quantity column as it is.
			for (int i = GetCount(GetRows(dtRight)) - 1; i >= 0; i--)
			{
				var dr = (DataRow)GetRowAt(GetRows(dtRight), i);

				var chk = (bool)GetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62936));
				if (chk)
				{
					SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62946), false);
					ImportRow(dtLeft, dr);
					RemoveRow(GetRows(dtRight), dr);
					moved = true;
				}
			}

			if (!moved)
			{
				PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62956));
				return;
			}

			if (!Modify)
			{
				Modify = true;
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			SelSupply(true, true);
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			SelSupply(false, true);
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			SelSupply(true, false);
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			SelSupply(false, false);
		}

		/// <summary>
		/// bType is the value written to the mark column, and LeftFlag picks the grid. Menu items 1
		/// to 4 cover the four combinations.
		/// </summary>
		private void SelSupply(bool bType, bool LeftFlag)
		{
			DevExpress.XtraGrid.Views.Grid.GridView pOrder;
			if (LeftFlag)
			{
				pOrder = this.gridView1;
			}
			else
			{
				pOrder = this.gridView2;
			}

			var selectedRowHandles = (int[])GetSelectedRows(pOrder);
			if (selectedRowHandles.Length < 1)
			{
				PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62998));
				return;
			}

			// Only rows selected in the grid are touched, and each one is set to bType rather than
			// toggled.
			foreach (var i in selectedRowHandles)
			{
				var dr = (DataRow)GetDataRow(pOrder, i);

				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63030), bType);

			}

		}

		//反选左边表格
		private void gridView1_DoubleClick(object sender, System.EventArgs e)
		{
			var dr = (DataRow)GetFocusedRow(gridView1);
			if (dr != null)
			{
				var chk = (bool)GetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63040));
				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63050), !chk);
			}
		}

		//反选右边边表格
		private void gridView2_DoubleClick(object sender, System.EventArgs e)
		{
			var dr = (DataRow)GetFocusedRow(gridView2);
			if (dr != null)
			{
				var chk = (bool)GetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63060));
				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63070), !chk);
			}
		}

		private void checkEdit1_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnabled(calcEdit1, !IsChecked(checkEdit1));
		}

		private void checkEdit2_CheckedChanged(object sender, System.EventArgs e)
		{
			var dt = GetDataSource(gridControl1) as DataTable;
			foreach (DataRowView dr in GetView(dt))
			{
				// Every row the table's view enumerates is set to the box's new state.
				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63080), IsChecked(checkEdit2));
			}
		}

		private void checkEdit3_CheckedChanged(object sender, System.EventArgs e)
		{
			var dt = GetDataSource(gridControl2) as DataTable;
			foreach (DataRowView dr in GetView(dt))
			{
				SetValue(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63090), IsChecked(checkEdit3));
			}
		}

		//修改协议价格
		private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// The SetValue below raises this event again, and isBusy stops that nested call from
			// doing any work.
			if (isBusy)
			{
				return;
			}
			isBusy = true;

			var dr = (DataRow)GetDataRow(this.gridView2, GetRowHandle(e));
			var fieldName = GetFieldName(GetColumn(e));

			// The code acts only when the edited column is one of the two matched fields and the
			// new value is a double. Other edits just refresh the grid.
			if ((TextEquals(fieldName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63100))
				|| TextEquals(fieldName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63112)))
				&& GetCellValue(e) is double)
			{
				var MinZero = (double)GetCellValue(e);
				if (TextEquals(fieldName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63124)))
				{
					// For this field, zero or a negative value becomes 1, and the value is rounded
					// to 3 places. For example, 2.34567 becomes 2.346, and -5 becomes 1.
					if (MinZero <= 0.0)
					{
						MinZero = 1.0;
					}
					MinZero = Math.Round(MinZero, 3);
				}
				else
				{
					// For the other field, zero is kept and only a negative value becomes 1. The
					// value is rounded to 2 places, so 2.345 becomes 2.35 under Math.Round's
					// default rounding to even.
					if (MinZero < 0.0)
					{
						MinZero = 1.0;
					}
					MinZero = Math.Round(MinZero, 2);
				}

				SetValue(dr, fieldName, MinZero);
				if (!Modify)
				{
					Modify = true;
				}
			}

			RefreshView(gridView2);
			isBusy = false;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			var dt = GetDataSource(this.gridControl2) as DataTable;

			// The save runs in a transaction, so a failed save is rolled back and Modify stays
			// set.
			DataMgr.Instance.BeginTrans();
			var chk = DataCRUD.SaveResplenish(dt);

			if (!chk)
			{
				DataMgr.Instance.Rollback();
				PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63136));
				return;
			}

			DataMgr.Instance.Commit();
			PublicFunc.MsgSuccess(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63158));
			this.Modify = false;

		}

		private void RefreshMenu()
		{
			// Exactly one of the two controls is active at a time, depending on modify.
			SetEnabled(btnSave, modify);
			SetEnabled(simpleButton1, !modify);
		}

		private void Filter_EditValueChanged(object sender, System.EventArgs e)
		{
			Filter();
		}

		private void FilterRight_EditValueChanged(object sender, System.EventArgs e)
		{
			FilterRight();
		}

		private void HasNum_EditValueChanged(object sender, System.EventArgs e)
		{
			// A value of zero is replaced with 1 instead of being used to filter.
			if (!decimal.Equals(GetCalcValue(HasNum), new decimal(0)))
			{
				Filter();
			}
			else
			{
				SetCalcValue(HasNum, new decimal(1));
			}
		}

		private void menuPrint_Click(object sender, System.EventArgs e)
		{
			Print(true);
		}

		private void menuExport_Click(object sender, System.EventArgs e)
		{
			Export();
		}

		/// <summary>
		/// 前台单据直接以右边表格为数据来源
		/// </summary>
		public void Print(bool bPreview)
		{
			// The right grid is printed together with the form's own text.
			ThisPublic.Print(gridControl2, GetText(this));
		}
	}
}
