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
		/// Each checkbox handler ties one calculator field to one checkbox: unticked means
		/// read-only, so a field can only take input while its filter is switched on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void aCeHdk2EU(object sender, EventArgs e)
		{
			
			// Negation is required because ReadOnly is the inverse of Checked; dropping the "!"
			// would lock the field exactly when the user enables its filter.
			TApUQOc3A.Properties.ReadOnly = !AsT9gPqlq.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void yXxhrZlo2(object sender, EventArgs e)
		{
			
			sFKeSh4v4.Properties.ReadOnly = !rxGqp7lvw.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NNuKbLKrg(object sender, EventArgs e)
		{
			
			dxY6C9e4w.Properties.ReadOnly = !NenmUpyjY.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cdl(object sender, EventArgs e)
		{
			
			w3fOmFPX9.Properties.ReadOnly = !VsgYO6eKX.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NZRC6r5uc(object sender, EventArgs e)
		{
			
			bl6zwy770.Properties.ReadOnly = !mxcb1YdA4k.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CvdRkVKuR(object sender, EventArgs e)
		{
			
			Ijplq1qcN.Properties.ReadOnly = !L9Bbb4fe7K.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tXJaang9b(object sender, EventArgs e)
		{
			
			I3TsFvDwM.Properties.ReadOnly = !XxrbjY6xDx.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TBQDQcKLA(object sender, EventArgs e)
		{
			
			kRkGAOgYh.Properties.ReadOnly = !WONVY2SkY.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cdm(object sender, EventArgs e)
		{
			
			hmF4m817r.Properties.ReadOnly = !IlQx4vrCq.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gslkM9w2q(object sender, EventArgs e)
		{
			
			JwwWdKVso.Properties.ReadOnly = !lcYoQUI0K.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PXJ3xXa92(object sender, EventArgs e)
		{
			
			I1dbckOGKq.Properties.ReadOnly = !J6lbrgMtLG.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void uEmJKCj3j(object sender, EventArgs e)
		{
			
			// This handler pairs TalbtaOTnI with cdg; the pairing is by field, not by handler
			// name, so renaming or reordering handlers does not change which field unlocks.
			cdg.Properties.ReadOnly = !TalbtaOTnI.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void VEUwVRWQY(object sender, EventArgs e)
		{
			
			QQcbJMCHSu.Properties.ReadOnly = !peebQgcQvT.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Md6gvOncs(object sender, EventArgs e)
		{
			
			NNtbR18hK2.Properties.ReadOnly = !suabwE2XnN.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZYfEyILBX(object sender, EventArgs e)
		{
			
			uw1bu2pT8c.Properties.ReadOnly = !WnObEda4iM.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cdn(object sender, EventArgs e)
		{
			
			tUibCIu2qK.Properties.ReadOnly = !r7Kb3h0eOV.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OoYQl1vm9(object sender, EventArgs e)
		{
			
			sKUbDmbbbn.Properties.ReadOnly = !rI0bgb9lZj.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void n6ZtHA8dp(object sender, EventArgs e)
		{
			
			eGjbTn0fYK.Properties.ReadOnly = !BAybkRBv2n.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void N4XMyjqe4(object sender, EventArgs e)
		{
			
			MBVbZjITux.Properties.ReadOnly = !NoEbSQpVqU.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void vpDpNViJl(object sender, EventArgs e)
		{
			
			YFybiXKZRX.Properties.ReadOnly = !y3Eb5FqgkS.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void auerQWY0e(object sender, EventArgs e)
		{
			
			// Here the checkbox is cdj and the field YKrb2sFigv; any event wired to this method
			// toggles only that one field.
			YKrb2sFigv.Properties.ReadOnly = !cdj.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ombIfhXLH(object sender, EventArgs e)
		{
			
			rRDbBOvIHs.Properties.ReadOnly = !wZjb03pfvv.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			
			// Only managed resources are released on an explicit Dispose; during finalization
			// components may already be collected, so it is skipped then, and the null check covers
			// a form disposed before it was created.
			if (disposing && components != null)
			{
				
				components.Dispose();
			}
			
			// The base call must still run in every case so the form's own handle and controls are
			// released even when components is null.
			base.Dispose(disposing);
		}
	}
}
