using System.Data;

namespace obriTro.Report
{
	partial class dlgReplenish
	{
		private void qOBK8VQ98(object sender, System.EventArgs e)
		{
			// Default quantity for moved rows is 1 unless the entered minimum is enabled, in which
			// case that value must be positive or the move is refused.
			var MinNum = 1.0;
			if (SUN132Bv9OFNMWwhnmY(ISR3WmRMs))
			{
				MinNum = (double)mZgdpMBdTrJ8DC1Masm(lOUxtSB1tCxBWT9M4kD(tx(th)));
				if (MinNum <= 0)
				{
					IqtjpNBGXowXijOmeyE(th, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62844));
					return;
				}
			}

			j7nUCVBJGBWwkkMB7NP(this.ByymP7cdV, -1);
			var dtLeft = xv1lbStY8X6IWLguLaS(ijp9Kj0Nn) as DataTable;
			var dtRight = xv1lbStY8X6IWLguLaS(dd8bF6UI2T) as DataTable;

			var moved = false;

			// Iterates from the last index down because each checked row is removed from the left
			// table inside the loop; counting upward would skip the row that shifts into the
			// removed slot.
			for (int i = pRlxU7BDHYQngP4v1eN(wLmtcoBhLIVIstJOYr0(dtLeft)) - 1; i >= 0; i--)
			{
				var dr = (DataRow)HmRrqHBVOwblrSurplH(wLmtcoBhLIVIstJOYr0(dtLeft), i);

				var chk = (bool)pUywmCBOVWeevp43any(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62868));
				if (!chk)
				{
					continue;
				}
				// Clears the check before the row is added to the right table, so moved rows
				// arrive unmarked.
				aoopaXBRK5m3CqZNxMQ(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62878), false);
				aoopaXBRK5m3CqZNxMQ(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62888), MinNum);
				// The row is added to the right table before it is removed from the left one; keep
				// this order so the row is still readable while it is copied.
				tRLU3qBWKIhVm0dxU7d(dtRight, dr);
				vuO9FTBlstinB2FSimK(wLmtcoBhLIVIstJOYr0(dtLeft), dr);
				moved = true;
			}

			// Nothing was checked, so the user is told and the Modify flag stays unchanged.
			if (!moved)
			{
				yScERsBZuMfW85WykGV(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62900));
				return;
			}

			if (!Modify)
			{
				Modify = true;
			}
		}

		private void PgD6deUg8(object sender, System.EventArgs e)
		{
			j7nUCVBJGBWwkkMB7NP(this.L8DblwlM40, -1);
			var dtLeft = xv1lbStY8X6IWLguLaS(ijp9Kj0Nn) as DataTable;
			var dtRight = xv1lbStY8X6IWLguLaS(dd8bF6UI2T) as DataTable;

			var moved = false;

			// Walks backwards for the same reason as the left-to-right move: rows are removed
			// during the loop.
			for (int i = pRlxU7BDHYQngP4v1eN(wLmtcoBhLIVIstJOYr0(dtRight)) - 1; i >= 0; i--)
			{
				var dr = (DataRow)HmRrqHBVOwblrSurplH(wLmtcoBhLIVIstJOYr0(dtRight), i);

				var chk = (bool)pUywmCBOVWeevp43any(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62936));
				if (chk)
				{
					aoopaXBRK5m3CqZNxMQ(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62946), false);
					tRLU3qBWKIhVm0dxU7d(dtLeft, dr);
					vuO9FTBlstinB2FSimK(wLmtcoBhLIVIstJOYr0(dtRight), dr);
					moved = true;
				}
			}

			if (!moved)
			{
				yScERsBZuMfW85WykGV(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62956));
				return;
			}

			if (!Modify)
			{
				Modify = true;
			}
		}

		private void FlIoSk4kl(object sender, System.EventArgs e)
		{
			SelSupply(true, true);
		}

		private void VBJPBcSsf(object sender, System.EventArgs e)
		{
			SelSupply(false, true);
		}

		private void cJPXacpMq(object sender, System.EventArgs e)
		{
			SelSupply(true, false);
		}

		private void rJUB27QXF(object sender, System.EventArgs e)
		{
			SelSupply(false, false);
		}

		/// <summary>
		/// bType is the value written to the check column of every selected row; LeftFlag picks the
		/// left grid when true, otherwise the right one.
		/// </summary>
		private void SelSupply(bool bType, bool LeftFlag)
		{
			DevExpress.XtraGrid.Views.Grid.GridView pOrder;
			if (LeftFlag)
			{
				pOrder = this.ByymP7cdV;
			}
			else
			{
				pOrder = this.L8DblwlM40;
			}

			var selectedRowHandles = (int[])ISU9rQBAqhW7UFMjsJO(pOrder);
			if (selectedRowHandles.Length < 1)
			{
				yScERsBZuMfW85WykGV(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(62998));
				return;
			}

			foreach (var i in selectedRowHandles)
			{
				var dr = (DataRow)ty(pOrder, i);

				aoopaXBRK5m3CqZNxMQ(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63030), bType);

			}

		}

		//反选左边表格
		private void XNxWmEiAv(object sender, System.EventArgs e)
		{
			var dr = (DataRow)HRYKPoBSPSI5RGXycMc(ByymP7cdV);
			if (dr != null)
			{
				var chk = (bool)pUywmCBOVWeevp43any(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63040));
				aoopaXBRK5m3CqZNxMQ(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63050), !chk);
			}
		}

		//反选右边边表格
		private void medk6Ohe4(object sender, System.EventArgs e)
		{
			var dr = (DataRow)HRYKPoBSPSI5RGXycMc(L8DblwlM40);
			if (dr != null)
			{
				var chk = (bool)pUywmCBOVWeevp43any(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63060));
				aoopaXBRK5m3CqZNxMQ(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63070), !chk);
			}
		}

		private void JEA25q4mO(object sender, System.EventArgs e)
		{
			YAfSeuBu8XGYumpVKpZ(th, !SUN132Bv9OFNMWwhnmY(ISR3WmRMs));
		}

		private void gUchvdKBX(object sender, System.EventArgs e)
		{
			var dt = xv1lbStY8X6IWLguLaS(ijp9Kj0Nn) as DataTable;
			foreach (DataRowView dr in giQuGstyMS6UuNglBnH(dt))
			{
				BcZJU6BoUiKyjW8tpdA(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63080), SUN132Bv9OFNMWwhnmY(lCtEUIUbH));
			}
		}

		private void tn(object sender, System.EventArgs e)
		{
			var dt = xv1lbStY8X6IWLguLaS(dd8bF6UI2T) as DataTable;
			foreach (DataRowView dr in giQuGstyMS6UuNglBnH(dt))
			{
				BcZJU6BoUiKyjW8tpdA(dr, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63090), SUN132Bv9OFNMWwhnmY(FyWi97Vkf));
			}
		}

		//修改协议价格
		private void chEsJ51FN(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Re-entry guard: writing the rounded value back raises this event again, and the flag
			// stops that second pass.
			if (EPy89mNwx)
			{
				return;
			}
			EPy89mNwx = true;

			var dr = (DataRow)ty(this.L8DblwlM40, tz(e));
			var fieldName = W3PnyMB6D1K9aJi6QwI(YGC1IMBx67YpLt1mcOZ(e));

			if ((bZZmm4B4bjVNgbn2UWA(fieldName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63100))
				|| bZZmm4B4bjVNgbn2UWA(fieldName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63112)))
				&& YwpAPLBrThq4VSJHjd6(e) is double)
			{
				var MinZero = (double)YwpAPLBrThq4VSJHjd6(e);
				// The first field is a quantity: zero or negative becomes 1, then it is rounded to
				// 3 decimals, so 2.34567 becomes 2.346.
				if (bZZmm4B4bjVNgbn2UWA(fieldName, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63124)))
				{
					if (MinZero <= 0.0)
					{
						MinZero = 1.0;
					}
					MinZero = ua(MinZero, 3);
				}
				else
				{
					// The other field is a price: zero is kept, a negative becomes 1, then it is
					// rounded to 2 decimals, so 9.999 becomes 10.00.
					if (MinZero < 0.0)
					{
						MinZero = 1.0;
					}
					MinZero = ua(MinZero, 2);
				}

				aoopaXBRK5m3CqZNxMQ(dr, fieldName, MinZero);
				if (!Modify)
				{
					Modify = true;
				}
			}

			// Runs even when the value was not a double or the field did not match, so the guard
			// flag is always reset.
			GDePFCBsyHbVH83muG7(L8DblwlM40);
			EPy89mNwx = false;
		}

		private void to(object sender, System.EventArgs e)
		{
			var dt = xv1lbStY8X6IWLguLaS(this.dd8bF6UI2T) as DataTable;

			// The right table is saved inside a transaction; a false result rolls it back and
			// keeps Modify set, so the unsaved state is still reported.
			b0w6XtBe5PtWp01slUl(tv());
			var chk = Q9iC4TBtxqgSFOJEvVY(dt);

			if (!chk)
			{
				wn6B8uBB70SuQw7SLvT(tv());
				yScERsBZuMfW85WykGV(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63136));
				return;
			}

			figANMBKCQOOp4i3Keh(tv());
			CZH3BeBXF4gu43AKXlk(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(63158));
			this.Modify = false;

		}

		private void Z1GNLaX0T()
		{
			// Exactly one of the two controls is active at a time, depending on ateDyEMgy.
			YAfSeuBu8XGYumpVKpZ(xCXbjhXAXj, ateDyEMgy);
			YAfSeuBu8XGYumpVKpZ(V67bWrKv0e, !ateDyEMgy);
		}

		private void vmeJDI421(object sender, System.EventArgs e)
		{
			Filter();
		}

		private void tp(object sender, System.EventArgs e)
		{
			FilterRight();
		}

		private void tq(object sender, System.EventArgs e)
		{
			// A zero value is not filtered on; instead the control is reset to 1.
			if (!Xpj2KkBQTMuOHNGgWy4(tx(BjKbyFRaRp), new decimal(0)))
			{
				Filter();
			}
			else
			{
				YeBg98BFrAKHmfNmXlB(BjKbyFRaRp, new decimal(1));
			}
		}

		private void v2EtScMXE(object sender, System.EventArgs e)
		{
			Print(true);
		}

		private void BR4yVIc8r(object sender, System.EventArgs e)
		{
			Export();
		}

		/// <summary>
		/// 前台单据直接以右边表格为数据来源
		/// </summary>
		public void Print(bool bPreview)
		{
			ZTmi3ABiyyWooQhwvZv(dd8bF6UI2T, kwRSXJtPDOo3tI8Vu8T(this));
		}
	}
}
