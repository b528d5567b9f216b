/*
 * Lets the user switch range limits on and off in a goods query dialog. Each limit pairs a check
 * box with a calculator editor, for stock, alarm and replenish levels, buy, retail and member
 * prices, in and sale counts, sale money, cost and profit. Each limit has a CheckedChanged handler
 * that makes its editor editable only while its box is ticked. The handlers share no state and can
 * run in any order. Dispose releases the form's component container and then the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Properties;
using Resources=obriTro.Properties.Resources;
using ZalneNex;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Runtime.CompilerServices;

namespace obriTro.Report
{
	public partial class dlgGoodsView_Query : XtraForm
	{
		/// <summary>
		/// Every handler below follows one pattern: it reads its own check box and sets ReadOnly on
		/// the matching editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkStockMin_CheckedChanged(object sender, EventArgs e)
		{
			
			// ReadOnly is the negation of Checked: ticking the box gives ReadOnly false, so the
			// user can type a lower stock bound; clearing it gives ReadOnly true. The editor's
			// value is never touched, so a number entered earlier stays in the editor after the
			// box is cleared.
			calcStockMin.Properties.ReadOnly = !chkStockMin.Checked;
		}
		
		/// <summary>
		/// The Max handler is independent of the Min handler: ticking only chkStockMax leaves
		/// calcStockMin as it was, so a range can be bounded on one side only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkStockMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcStockMax.Properties.ReadOnly = !chkStockMax.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkStockAlarmMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcStockAlarmMin.Properties.ReadOnly = !chkStockAlarmMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkStockAlarmMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcStockAlarmMax.Properties.ReadOnly = !chkStockAlarmMax.Checked;
		}
		
		/// <summary>
		/// Replenish limits use the same toggle, so the two editors' lock states change only
		/// through their own boxes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkReplenishMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcReplenishMin.Properties.ReadOnly = !chkReplenishMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkReplenishMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcReplenishMax.Properties.ReadOnly = !chkReplenishMax.Checked;
		}
		
		/// <summary>
		/// Price limits keep the same pattern; nothing here checks that a minimum does not exceed
		/// its maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkBuyPriceMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcBuyPriceMin.Properties.ReadOnly = !chkBuyPriceMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkBuyPriceMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcBuyPriceMax.Properties.ReadOnly = !chkBuyPriceMax.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkRetailPriceMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcRetailPriceMin.Properties.ReadOnly = !chkRetailPriceMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkRetailPriceMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcRetailPriceMax.Properties.ReadOnly = !chkRetailPriceMax.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkMemberPriceMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcMemberPriceMin.Properties.ReadOnly = !chkMemberPriceMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkMemberPriceMax_CheckedChanged(object sender, EventArgs e)
		{
			
			// This handler pairs chkMemberPriceMax with calcMemberPriceMax; the pairing is by field, not by handler
			// name, so renaming or reordering handlers does not change which field unlocks.
			calcMemberPriceMax.Properties.ReadOnly = !chkMemberPriceMax.Checked;
		}
		
		/// <summary>
		/// Count limits for goods taken in are toggled the same way, one editor per box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkInCountMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcInCountMin.Properties.ReadOnly = !chkInCountMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkInCountMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcInCountMax.Properties.ReadOnly = !chkInCountMax.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleCountMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleCountMin.Properties.ReadOnly = !chkSaleCountMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleCountMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleCountMax.Properties.ReadOnly = !chkSaleCountMax.Checked;
		}
		
		/// <summary>
		/// Sale money bounds unlock and lock just like the others; the editor keeps any value typed
		/// before.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleMoneyMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleMoneyMin.Properties.ReadOnly = !chkSaleMoneyMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleMoneyMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleMoneyMax.Properties.ReadOnly = !chkSaleMoneyMax.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleCostMin_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleCostMin.Properties.ReadOnly = !chkSaleCostMin.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleCostMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleCostMax.Properties.ReadOnly = !chkSaleCostMax.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleProfitMin_CheckedChanged(object sender, EventArgs e)
		{
			
			// Here the checkbox is chkSaleProfitMin and the field calcSaleProfitMin; any event wired to this method
			// toggles only that one field.
			calcSaleProfitMin.Properties.ReadOnly = !chkSaleProfitMin.Checked;
		}
		
		/// <summary>
		/// Last of the paired toggles: only calcSaleProfitMax responds to this box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSaleProfitMax_CheckedChanged(object sender, EventArgs e)
		{
			
			calcSaleProfitMax.Properties.ReadOnly = !chkSaleProfitMax.Checked;
		}
		
		/// <summary>
		/// Runs when the form is disposed, either from a call to Dispose or from the finalizer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			
			// Only managed resources are released on an explicit Dispose; during finalization
			// components may already be collected, so it is skipped then, and the null check covers
			// a form disposed before it was created.
			if (disposing && components != null)
			{
				
				// One call here releases the whole component container, not each component one at
				// a time.
				components.Dispose();
			}
			
			// The base call must still run in every case so the form's own handle and controls are
			// released even when components is null.
			base.Dispose(disposing);
		}
	}
}
