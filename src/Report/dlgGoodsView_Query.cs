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
		private void aCeHdk2EU(object HD8tv9xFLb, EventArgs l)
		{
			
			// Negation is required because ReadOnly is the inverse of Checked; dropping the "!"
			// would lock the field exactly when the user enables its filter.
			TApUQOc3A.Properties.ReadOnly = !AsT9gPqlq.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void yXxhrZlo2(object NvKVjKrkxP, EventArgs KlTTDUU2xa)
		{
			
			sFKeSh4v4.Properties.ReadOnly = !rxGqp7lvw.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NNuKbLKrg(object ndUJWKbWaR, EventArgs lrW6S3x3am)
		{
			
			dxY6C9e4w.Properties.ReadOnly = !NenmUpyjY.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cdl(object HT2gpCcF4c, EventArgs e1pOrhby69)
		{
			
			w3fOmFPX9.Properties.ReadOnly = !VsgYO6eKX.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NZRC6r5uc(object Sk6oBAv04E, EventArgs t4pdrm1RHc)
		{
			
			bl6zwy770.Properties.ReadOnly = !mxcb1YdA4k.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CvdRkVKuR(object qD0xAnvWBe, EventArgs Hndfa94Zbo)
		{
			
			Ijplq1qcN.Properties.ReadOnly = !L9Bbb4fe7K.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tXJaang9b(object Q5gb2QRpMe, EventArgs riQj7I1hcN)
		{
			
			I3TsFvDwM.Properties.ReadOnly = !XxrbjY6xDx.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TBQDQcKLA(object Cnw2jbJfTd, EventArgs sUhVGSVtUe)
		{
			
			kRkGAOgYh.Properties.ReadOnly = !WONVY2SkY.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cdm(object jvYjuVUwNe, EventArgs bjFmso1Kyb)
		{
			
			hmF4m817r.Properties.ReadOnly = !IlQx4vrCq.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gslkM9w2q(object cWl70RBeTt, EventArgs AmPUrklqtl)
		{
			
			JwwWdKVso.Properties.ReadOnly = !lcYoQUI0K.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PXJ3xXa92(object WVdLVdgGic, EventArgs y53R0xmuAn)
		{
			
			I1dbckOGKq.Properties.ReadOnly = !J6lbrgMtLG.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void uEmJKCj3j(object JaAUSOsjbY, EventArgs hEas2rsO5T)
		{
			
			// This handler pairs TalbtaOTnI with cdg; the pairing is by field, not by handler
			// name, so renaming or reordering handlers does not change which field unlocks.
			cdg.Properties.ReadOnly = !TalbtaOTnI.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void VEUwVRWQY(object g2yUO2EAHL, EventArgs dO1wUfcmie)
		{
			
			QQcbJMCHSu.Properties.ReadOnly = !peebQgcQvT.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Md6gvOncs(object OjrtQPZKiJ, EventArgs phSuSrraww)
		{
			
			NNtbR18hK2.Properties.ReadOnly = !suabwE2XnN.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZYfEyILBX(object W8rGgjlGWF, EventArgs JpfDWSHtVW)
		{
			
			uw1bu2pT8c.Properties.ReadOnly = !WnObEda4iM.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cdn(object S8ZKEenwbw, EventArgs YyPbrHtb6N)
		{
			
			tUibCIu2qK.Properties.ReadOnly = !r7Kb3h0eOV.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OoYQl1vm9(object VCxeYtxKEJ, EventArgs eC5EOJw1rF)
		{
			
			sKUbDmbbbn.Properties.ReadOnly = !rI0bgb9lZj.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void n6ZtHA8dp(object GceaSNajjh, EventArgs iZvaodrZFm)
		{
			
			eGjbTn0fYK.Properties.ReadOnly = !BAybkRBv2n.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void N4XMyjqe4(object li56RbFyxF, EventArgs RjQSPp6u5R)
		{
			
			MBVbZjITux.Properties.ReadOnly = !NoEbSQpVqU.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void vpDpNViJl(object AnVoTYD2My, EventArgs qtjKqXUIle)
		{
			
			YFybiXKZRX.Properties.ReadOnly = !y3Eb5FqgkS.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void auerQWY0e(object Ac8RaMY9Mm, EventArgs mNgkhCUh1L)
		{
			
			// Here the checkbox is cdj and the field YKrb2sFigv; any event wired to this method
			// toggles only that one field.
			YKrb2sFigv.Properties.ReadOnly = !cdj.Checked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ombIfhXLH(object D0jTZ0MugL, EventArgs D4rl4rUqrt)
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
