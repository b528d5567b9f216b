/*
 * Builds a ticket whose item section is a four-column table: a header row of localized labels, a
 * light rule, one row per detail record, another rule and then the totals. The header, footer and
 * member sections come from the base builder, and the footer is taken from GetBottom2. Column
 * widths are read from m_nColCharWidth, so that array must have at least four entries.
 */
using System.Data;
using System.Text;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS14 : TicketBuilderPOS
	{
		public TicketBuilderPOS14(obriTro.Data.Model.PosInfo info) : base(info)
		{
			InitializeRuntime();
		}

		public TicketBuilderPOS14()
		{
			InitializeRuntime();
		}

		/// <summary>
		/// The fourth cell is the only one padded with true as the last AddBlankChar argument, both
		/// in the header and in every row, so the rows keep the same flags as the labels above
		/// them.
		/// </summary>
		protected override string GetContent()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(AddBlankChar(LangManage.Instance.FindValue("商品名称"), m_nColCharWidth[0], false));
			stringBuilder.Append(AddBlankChar(LangManage.Instance.FindValue("数量"), m_nColCharWidth[1], false));
			stringBuilder.Append(AddBlankChar(LangManage.Instance.FindValue("日期"), m_nColCharWidth[2], false));
			stringBuilder.Append(AddBlankChar(LangManage.Instance.FindValue("地点"), m_nColCharWidth[3], true));
			stringBuilder.Append(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140350));
			stringBuilder.Append(CreateLineLight());
			// Rows are read in table order, and an empty DataPosDetail still yields the header,
			// both rules and the total.
			for (int num = 0; num < m_info.DataPosDetail.Rows.Count; num++)
			{
				DataRow dataRow = m_info.DataPosDetail.Rows[num];
				string text = AddBlankChar(dataRow["daGoodsName1"].ToString(), m_nColCharWidth[0], false);
				text = text + AddBlankChar(dataRow["daReq1"].ToString(), m_nColCharWidth[1], false);
				// These casts to double throw if a cell holds DBNull or a non-double value, so
				// both columns must carry real numbers in every row.
				text = text + AddBlankChar(((double)dataRow[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140374)]).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140382)), m_nColCharWidth[2], false);
				text = text + AddBlankChar(((double)dataRow["daLastAmt1"]).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140404)), m_nColCharWidth[3], true);
				// SplitOneLine runs only after all four padded cells have been joined into one
				// string.
				text = SplitOneLine(text);
				stringBuilder.Append(text);
				stringBuilder.Append(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(140416));
			}
			stringBuilder.Append(CreateLineLight());
			stringBuilder.Append(GetTotal());
			return stringBuilder.ToString();
		}

		protected override string GetTop()
		{
			return base.GetTop();
		}

		protected override string GetBottom()
		{
			return base.GetBottom2();
		}

		protected override string GetMember()
		{
			return base.GetMember();
		}

		internal static void InitializeRuntime()
		{
			b.s.DycTmKFzxfyX4();
		}
	}
}
