/*
 * Keyboard handling for dlgPosReturn: a form-level KeyDown moves focus between txtCode, txtSeller,
 * txtCardNo, txtBillNo, gridDetail and btnAction, or starts actions, while per-control handlers
 * act on Return. A code in txtCode is added with TryAddGoods, or passed to SearchGoods if that
 * fails. A bill number in txtBillNo is looked up with GetPosInfo and its lines are copied into
 * gridDetail's DataTable. Grid keys delete, edit or step the focused row, and changed rows are
 * recalculated with CalcDetailRow.
 */
using System;
using System.Data ;
using System.Windows.Forms;
  
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

using ZalneNex.UI;
using ZalneNex.Db;
using ZalneNex;


using obriTro.Data.Model;

namespace obriTro.POS
{
	/// <summary>
	/// dlgPosReturn 的摘要说明。
	/// </summary>

	public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm
	{

		/// <summary>
		/// Each case either sets focus or starts an action and then returns, so at most one branch
		/// runs per key press; keys with no case are ignored here.
		/// </summary>
		private void dlgPosReturn_KeyDown( object sender , System.Windows.Forms.KeyEventArgs e ) {
			Console.WriteLine(e.KeyCode);
			Keys key = e.KeyCode;
			switch (key)
			{
				case Keys.Return:
					// Return only jumps to the action button when the grid has focus. In the code
					// box or the gridGoodsPicker list it does nothing here, so those controls' own
					// Return handling runs instead.
					if (txtCode.Focused || gridGoodsPicker.Focused || !gridDetail.Focused)
					{
						return;
					}
					btnAction.Focus();
					return;
				// Escape unwinds one level per press: it closes the gridGoodsPicker list, then clears
				// the code text, then leaves full-screen mode if that is configured. Only when
				// none of these apply does it close the dialog.
				case Keys.Escape:
					if (gridGoodsPicker.Focused)
					{
						gridGoodsPicker.Visible = false;
						txtCode.Text = "";
						txtCode.Focus();
					}
					else if (txtCode.Text.Trim() != "")
					{
						txtCode.Text = "";
						txtCode.Focus();
					}
					else if (obriTro.Data.SysCfg.m_bPosFullScreen)
					{
						barFullScreen.Checked = false;
					}
					else
					{
						this.Close();
					}
					return;
				// Right and Left step between the text boxes: txtCode to txtSeller (selecting its
				// text so typing replaces it), txtCardNo to btnAction, and txtSeller back to
				// txtCode; from other controls they do nothing here.
				case Keys.Right:
					if (txtCode.Focused)
					{
						txtSeller.Focus();
						txtSeller.SelectAll();
					}
					else if (txtCardNo.Focused)
					{
						btnAction.Focus();
					}
					return;
				case Keys.Left:
					if (txtSeller.Focused)
					{
						txtCode.Focus();
						txtCode.SelectAll();
					}
					return;
				// Down enters gridDetail from any control except the gridGoodsPicker list, which
				// is left alone.
				case Keys.Down:
					if (gridGoodsPicker.Focused)
					{
						return;
					}
					if (!gridDetail.Focused)
					{
						gridDetail.Focus();
					}
					return;
				case Keys.Up:
					// Up does nothing from the gridGoodsPicker list or the code box. This way those
					// controls keep their own Up handling.
					if (gridGoodsPicker.Focused || txtCode.Focused)
					{
						return;
					}
					// From txtCardNo, Up goes back to txtCode; from any other control outside the
					// grid it enters gridDetail.
					if (txtCardNo.Focused)
					{
						txtCode.Focus();
					}
					else if (!gridDetail.Focused)
					{
						gridDetail.Focus();
					}
					return;
				case Keys.F2:
					txtCode.Focus();
					return;
				case Keys.F3:
					txtBillNo.Focus();
					return;
				// F4 goes through PerformClick, so btnAction_Click runs RunAction; F7 calls
				// RunAction directly after moving focus to gridDetail.
				case Keys.F4:
					btnAction.PerformClick();
					return;
				case Keys.F6:
					gridDetail.Focus();
					return;
				case Keys.F7:
					gridDetail.Focus();
					RunAction();
					return;
				case Keys.F8:
					HandleF8Key();
					return;
				case Keys.F9:
					this.Print();
					return;
			}
		}

		/// <summary>
		/// Acts only when a focused data row exists: Delete or keypad decimal removes it, divide or
		/// the '/' key opens EditDetailRow, plus or minus (main or keypad) steps qty by one, and
		/// any other key is ignored.
		/// </summary>
		private void gridDetail_KeyDown( object sender , System.Windows.Forms.KeyEventArgs e ) {
			DataRow dataRow = gvDetail.GetFocusedDataRow();
			if (dataRow == null)
			{
				return;
			}
			Console.WriteLine(e.KeyCode.ToString());
			Keys key = e.KeyCode;
			switch (key)
			{
				case Keys.Delete:
				case Keys.Decimal:
					DeleteCurrentRow();
					return;
				case Keys.Divide:
				case Keys.OemQuestion:
					EditDetailRow(dataRow);
					return;
				case Keys.Add:
				case Keys.Subtract:
				case Keys.Oemplus:
				case Keys.OemMinus:
					break;
				default:
					return;
			}
			double step = 1d;
			if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
			{
				step = -1d;
			}
			// The cast unboxes, so the field must hold a double, or an InvalidCastException is
			// thrown. Example: qty 1 with minus gives 0, which is refused with a message and the
			// row is unchanged; qty 2.5 with minus gives 1.5, which is stored.
			double qty = (double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87490)] + step;
			if (qty <= 0d)
			{
				XtraMessageBox.Show(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87498));
				return;
			}
			dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87518)] = qty;
			// Passes true to CalcDetailRow, unlike the bill-loading path, which passes false.
			CalcDetailRow(dataRow, true);
		}

		private void btnAction_Click( object sender , System.EventArgs e ) {
			RunAction();
		}

		/// <summary>
		/// This handler and txtEdit2_ButtonClick only show an information message.
		/// </summary>
		private void txtEdit1_ButtonClick( object sender , ButtonPressedEventArgs e ) {
			clsFrmMsg.ShowMessageBoxInfo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87526));
		}

		/// <summary>
		/// A blank code shows a message. Otherwise the box is cleared only when TryAddGoods
		/// succeeds; on failure the text stays and is passed to SearchGoods.
		/// </summary>
		private void txtCode_KeyDown( object sender , System.Windows.Forms.KeyEventArgs e ) {
			Keys key = e.KeyCode;
			if (key == Keys.Return)
			{
				string text = txtCode.Text.Trim();
				if (text == "")
				{
					clsFrmMsg.ShowMessageBoxInfo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87544));
					return;
				}
				if (TryAddGoods(text))
				{
					txtCode.Text = "";
				}
				else
				{
					SearchGoods(text);
				}
			}
			else if (key == Keys.Escape)
			{
				txtCode.Text = "";
			}
		}

		private void txtEdit2_ButtonClick( object sender , ButtonPressedEventArgs e ) {
			clsFrmMsg.ShowMessageBoxInfo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87558));
		}

		/// <summary>
		/// Escape clears the box and any key other than Return is ignored; a blank or unknown bill
		/// number shows a message, and an unknown one also clears the box.
		/// </summary>
		private void txtBillNo_KeyDown( object sender , System.Windows.Forms.KeyEventArgs e ) {
			if (e.KeyCode == Keys.Escape)
			{
				txtBillNo.Text = "";
				return;
			}
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			string text = txtBillNo.Text.Trim();
			if (text == "")
			{
				clsFrmMsg.ShowMessageBoxInfo(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87576));
				return;
			}
			PosInfo aPosInfo = GetPosInfo(text);
			if (aPosInfo == null)
			{
				XtraMessageBox.Show(txtBillNo, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87590) + text);
				txtBillNo.Text = "";
				return;
			}
			// The grid's DataSource must be a DataTable, or the as-cast yields null and NewRow
			// throws. Lines are appended to whatever the table already holds.
			System.Data.DataTable dataTable = gridDetail.DataSource as DataTable;
			foreach (DataRow dataRow in aPosInfo.DataPosDetail.Rows)
			{
				DataRow newRow = dataTable.NewRow();
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87616)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87634)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87652)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87660)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87668)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87676)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87684)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87692)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87700)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87708)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87716)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87726)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87736)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87746)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87756)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87766)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87776)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87788)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87800)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87812)];
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87824)] = dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87836)];
				// After eleven fields are copied from the bill line, this field starts at zero in
				// the new row.
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87848)] = 0d;
				// The row is added to the table before the price is set and the row is
				// recalculated. A line whose goods item is not found is skipped.
				GoodsInfo goodsInfo = GetGoodsInfo(dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87856)].ToString());
				if (goodsInfo == null)
				{
					continue;
				}
				dataTable.Rows.Add(newRow);
				newRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(87864)] = goodsInfo.会员价;
				CalcDetailRow(newRow, false);
			}
			// Totals are refreshed once after all lines are added, then the box is cleared and
			// AfterLoadBill runs.
			UpdateSummary();
			txtBillNo.Text = "";
			AfterLoadBill();
		}
	
	}
}
