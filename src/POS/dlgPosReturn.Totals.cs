/*
 * Recomputes the pricing fields of return detail rows and rolls them up into the form's totals.
 * CalPriceEx picks a unit price from the current member's price and discount settings and hands
 * off to Calculate, which derives the line amount, discount amount, profit and points. CalPrice
 * instead works either from the discount or back from an entered 零售额. CalTotal resums every grid
 * row into the shared m_db fields, applies tax according to m_posTaxType, rounds through afr and
 * shows the result. The quantity and delete handlers change the focused row and then retotal.
 */
using DevExpress.XtraEditors;
using ZalneNex;
using System;
using System.Data;
using System.Windows.Forms;
using obriTro.Data;
using obriTro.Data.Model;
namespace obriTro.POS
{
	public partial class dlgPosReturn : XtraForm
	{
		#region 界面功能
		/// <summary>
		/// When inputWhich is true the price follows from 折扣; when false 折扣 is solved from the
		/// entered 零售额, e.g. 零售价 10, 数量 2, 零售额 16 gives 16/20*100 = 80 and 折后价 8.
		/// </summary>
		private void CalPrice(DataRow dr, bool inputWhich, bool blMemberDcount)
		{
			double dbAmount = (double)dr["数量"];
			if (inputWhich)
			{
				dr["折后价"] = DataConvert.ToDouble((double)dr["零售价"] * (double)dr["折扣"] / 100);
				dr["零售额"] = DataConvert.ToDouble((double)dr["折后价"] * dbAmount);
			}
			else
			{
				dr["折扣"] = DataConvert.ToDouble((double)dr["零售额"] / DataConvert.ToDouble((double)dr["零售价"] * dbAmount) * 100);
				// For a single unit, 零售额 is copied as the price, so it is kept exactly rather than
				// rebuilt from the rounded discount.
				if (dbAmount == 1)
				{
					dr["折后价"] = dr["零售额"];
				}
				else
				{
					dr["折后价"] = DataConvert.ToDouble((double)dr["零售价"] * (double)dr["折扣"] / 100);
				}
			}
			dr["折扣金额"] = DataConvert.ToDouble((double)dr["零售价"] * dbAmount) - (double)dr["零售额"];
			dr["毛利"] = (double)dr["零售额"] - DataConvert.ToDouble((double)dr["成本单价"] * dbAmount);
			if ((long)dr["积分设置"] == 1)
			{
				dr["积分"] = DataConvert.ToDouble((double)dr["零售额"] / (double)dr["设置积分"]);
			}
			// Totals are recomputed only when the third argument is true.
			if (blMemberDcount)
			{
				CalTotal();
			}
		}
		private void CalPriceEx(DataRow dr, bool inputWhich)
		{
			double dbRetailPrice = (double)dr["零售价"];
			double dbPrice = dbRetailPrice;
			double dbDiscount = 100;
			// With no member, the price stays at 零售价 and 折扣 at 100.
			if (m_member != null)
			{
				bool blMemberDcount = (long)dr["会员价设置"] == 1;
				double dbMemberPrice = (double)dr["会员价"];
				double dbDiscountPrice = DataConvert.ToDouble(dbRetailPrice * m_member.会员折扣 / 100);
				if (m_member.使用会员价 == 0 && m_member.使用折扣率 > 0 && blMemberDcount)
				{
					dbPrice = dbDiscountPrice;
					dbDiscount = m_member.会员折扣;
				}
				else if (m_member.使用会员价 > 0 && m_member.使用折扣率 == 0)
				{
					dbPrice = dbMemberPrice;
				}
				else if (m_member.使用会员价 > 0 && m_member.使用折扣率 > 0 && blMemberDcount)
				{
					bool blUseDiscount = false;
					dbPrice = ThisPublic.GetGoodsPrice(dbMemberPrice, dbDiscountPrice, ref blUseDiscount);
					// blUseDiscount is set by the call; only when it is true is the member
					// discount rate recorded.
					if (blUseDiscount)
					{
						dbDiscount = m_member.会员折扣;
					}
				}
			}
			dr["折后价"] = dbPrice;
			// With no rate chosen, 折扣 comes from the price ratio, e.g. member price 9 on retail 10
			// gives 90.
			if (dbDiscount != 100)
			{
				dr["折扣"] = dbDiscount;
			}
			else
			{
				dr["折扣"] = DataConvert.ToDouble(dbPrice / dbRetailPrice * 100);
			}
			Calculate(dr, inputWhich);
		}
		private void Calculate(DataRow dr, bool inputWhich)
		{
			double dbAmount = (double)dr["数量"];
			dr["零售额"] = DataConvert.ToDouble((double)dr["折后价"] * dbAmount);
			dr["折扣金额"] = DataConvert.ToDouble((double)dr["零售价"] * dbAmount) - (double)dr["零售额"];
			dr["毛利"] = (double)dr["零售额"] - DataConvert.ToDouble((double)dr["成本单价"] * dbAmount);
			if ((long)dr["积分设置"] == 1)
			{
				dr["积分"] = DataConvert.ToDouble((double)dr["零售额"] / (double)dr["设置积分"]);
			}
			if (inputWhich)
			{
				CalTotal();
			}
		}
		private void CalTotal()
		{
			m_dbQuantity = 0;
			m_dbTotalBeforeDiscount = 0;
			m_dbGoodsMoney = 0;
			m_dbProfit = 0;
			m_dbDiscount = 0;
			m_dbTotalPoint = 0;
			m_dbTaxMoney = 0;
			DataTable dt = gridDetail.DataSource as DataTable;
			foreach (DataRow dr in dt.Rows)
			{
				m_dbQuantity += (double)dr["数量"];
				m_dbGoodsMoney += (double)dr["零售额"];
				m_dbProfit += (double)dr["毛利"];
				m_dbDiscount += (double)dr["折扣金额"];
				m_dbTotalPoint += (double)dr["积分"];
			}
			// Adding the discount back gives the total at list price.
			m_dbTotalBeforeDiscount = m_dbGoodsMoney + m_dbDiscount;
			m_dbAfterTax = m_dbGoodsMoney;
			// 不计税 adds no tax; 价外税 adds the tax to the amount due; any other type computes the tax
			// without adding it.
			if (m_posTaxType != TaxType.不计税)
			{
				m_dbTaxMoney = DataConvert.ToDouble(m_dbGoodsMoney * ((Print.LangManage)ThisPublic.Lang()).m_dbTax);
				if (m_posTaxType == TaxType.价外税)
				{
					m_dbAfterTax = m_dbGoodsMoney + m_dbTaxMoney;
				}
			}
			m_dbShouldPay = afr(m_dbAfterTax);
			// m_dbRound keeps what afr removed from the after-tax amount.
			m_dbRound = m_dbAfterTax - m_dbShouldPay;
			edtPoint.Value = (decimal)Math.Floor(m_dbTotalPoint);
			ShowTotalInfo();
		}
		/// <summary>
		/// 显示统计信息
		/// </summary>
		private void ShowTotalInfo()
		{
			lblTotal.Text = string.Format("{0}  {1}", m_dbQuantity, m_dbShouldPay);
			grRm3EDgY();
		}
		#endregion
		#region 数量框
		private void RefreshAmount()
		{
			DataRow dr = gvDetail.GetFocusedDataRow();
			if (dr == null)
			{
				return;
			}
			double dbAmount = (double)dr["数量"];
			// A typed quantity is rounded to a whole number, e.g. 2.6 becomes 3; if the rounded
			// value is not positive, the row is left unchanged.
			dbAmount = Math.Round(dbAmount);
			if (dbAmount > 0)
			{
				dr["数量"] = dbAmount;
				Calculate(dr, true);
			}
		}
		private void ChangeAmount(DataRow dr, double dbStep)
		{
			// dbStep may be negative; a result at or below zero is refused and the row is not
			// changed.
			double dbAmount = (double)dr["数量"] + dbStep;
			if (dbAmount <= 0)
			{
				MessageBox.Show("数量必须大于0！");
				return;
			}
			dr["数量"] = dbAmount;
			Calculate(dr, true);
		}
		#endregion
		#region 数据库读写
		private void DelRecord()
		{
			DataRow dr = gvDetail.GetFocusedDataRow();
			if (dr == null)
			{
				return;
			}
			if (MessageBox.Show("确定要删除选中的商品吗？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// Totals are rebuilt after deletion so the removed row no longer counts.
			gvDetail.DeleteRow(gvDetail.FocusedRowHandle);
			CalTotal();
		}
		#endregion
	}

}
